using MyMath;
using Newtonsoft.Json.Linq;

namespace MyCore
{
    /// <summary>
    /// target pose of a command: position P and Euler angles Ang (degrees)
    /// </summary>
    public class Pose
    {
        public Vec3f P;
        public Euler_ZYX_deg Ang;

        /// <param name="xyzabc">x, y, z, a, b, c</param>
        public Pose(params float[] xyzabc)
        {
            // xyzabc needs at least six entries; fewer throws IndexOutOfRangeException.
            P = new Vec3f(xyzabc[0], xyzabc[1], xyzabc[2]);
            Ang = new Euler_ZYX_deg(xyzabc[3], xyzabc[4], xyzabc[5]);
        }

        public Frame ToFrame()
        {
            // The rotation is applied first and the translation after, so P is the frame origin.
            return new Frame(RigidTransform.Translate(P) * Ang.RigidTF);
        }

        public JToken ToJSON()
        {
            // Same order as the constructor takes.
            return new JArray(P.X, P.Y, P.Z, Ang.A_deg, Ang.B_deg, Ang.C_deg);
        }

        public string ToArrayString()
        {
            return ToJSON().ToString(Newtonsoft.Json.Formatting.None);
        }
    }
}
