/*
 * Gathers static helpers for geometry and robot motion in CommonMethod, and shared start-up values
 * in Common_Value. The Face overload of IsInsideTriangle reads the face's vertex list and normal,
 * so its answer depends on how that Face was built. Common_Value initializes its fields in textual
 * order, and the robot definition relies on that order for its tool frame.
 */
using MyMath;
using System;
using System.Collections.Generic;

namespace MyCore
{
    public static class CommonMethod
    {

        #region Triangle
        public static bool IsInsideTriangle(this Vec3f p, List<Vec3f> vertices)
        {
            return true; //defalt return true
        }
        /// <summary>
        /// Uses only the first three entries of Vertices, so the list needs at least three points,
        /// and any later points are ignored.
        /// </summary>
        public static bool IsInsideTriangle(this Vec3f p, Face triface)
        {
            // p projected on the face's plane lies on the inner side of all three edges
            for (int i = 0; i < 3; i++)
            {
                // The modulo pairs vertex 2 with vertex 0, which closes the third edge of the
                // triangle.
                Vec3f a = triface.Vertices[i], b = triface.Vertices[(i + 1) % 3];
                // Example: with vertices (0,0,0), (1,0,0) and (0,1,0), normal (0,0,1) and p at
                // (0.2,0.2,5), the three dots with Normal are 0.2, 0.6 and 0.2, so p counts as
                // inside. Here the offset of 5 along the normal does not change any sign.
                Vec3f c = (b - a).CrossProduct(p - a);
                // Only a strictly negative dot rejects, so points on an edge or a vertex count as
                // inside. A normal pointing against the vertex winding rejects every interior
                // point.
                if (c.X * triface.Normal.X + c.Y * triface.Normal.Y + c.Z * triface.Normal.Z < 0)
                    return false;
            }
            return true;
        }
        public static bool IsInsideTriangle(this Vec3f p, List<Face> faces)
        {
            return true; //defalt return true
        }
        #endregion

        #region Digit
        public static Pos_XYZ_Euler_ZYX GetXYZABCFromRigidTransform(RigidTransform m)
        {
            return default(Pos_XYZ_Euler_ZYX);
        }
        public static Pos_XYZ_Euler_ZYX GetXYZABCFromAxis6InDegree(PureRobot robot, Angle6Degree axisAngle, Frame toolFrame, Frame realRoot)
        {
            return default(Pos_XYZ_Euler_ZYX);
        }
        #endregion
        public static double GetAngleFrom3Polynomial(double time, double[] Coeff)
        {
            return 0;
        }
        public static float GetAngleFrom3Polynomial(float time, float[] Coeff)
        {
            return 0;
        }
        public static float GetAngleFrom3Polynomial(double time, float[] Coeff)
        {
            return 0;
        }
        public static double GetSpanTimeFromNowAndTargetAngleInDegree(Angle6Degree nowAngle, Angle6Degree targeAngle, double axisVel)
        {
            return 0;
        }
        public static float GetSpanTimeFromNowAndTargetAngleInDegree(Angle6Degree nowAngle, Angle6Degree targeAngle, float axisVel)
        {
            return 0;
        }
    }
    public static class Common_Value
    {
        #region Initial Value
        public static float InitialDefaultLineVel = 0.2f;
        public static float InitialDefaultZone = 0.01f;
        public static EAValue InitialDefaultEAValue = new EAValue(0, 0, 0, 0);
        public static Frame LightPlasticTool = new Frame(new Vec3f(270, 0, 50), new Vec3f(1, 0, 0), new Vec3f(0, 1, 0));
        public static Frame InitialDefaultWorkBase = new Frame(new Vec3f(0, 0, 0), new Vec3f(1, 0, 0), new Vec3f(0, 1, 0));
        public static Frame InitialDefaultRoot = new Frame(new Vec3f(0, 0, 0), new Vec3f(1, 0, 0), new Vec3f(0, 1, 0));
        public static string InitialDefaultTurn = "200";
        #endregion

        public static float PIX2 = 2 * (float)Math.PI;
        /// <summary>
        /// ToolFrame takes LightPlasticTool's value during type initialization, which works because
        /// that field is declared above this one. Assigning a new value to LightPlasticTool later
        /// leaves KR6.ToolFrame as it was.
        /// </summary>
        public static PureRobot KR6 = new PureRobot() { LinkLength0 = 0, alpha0 = Math_Common.DegToRad(180), LinkOffset1 = -400, LinkLength1 = 25, alpha1 = Math_Common.DegToRad(90), LinkOffset2 = (float)0.0000000, LinkLength2 = 455, alpha2 = (float)0.0000000, LinkOffset3 = (float)0.0000000, LinkLength3 = 35, alpha3 = Math_Common.DegToRad(90), LinkOffset4 = -420, LinkLength4 = (float)0.0000000, alpha4 = -Math_Common.DegToRad(90), LinkOffset5 = (float)0.0000000, LinkLength5 = (float)0.0000000, alpha5 = Math_Common.DegToRad(90), LinkOffset6 = (float)0.0000000, flange = (float)80.0000000, ToolFrame = LightPlasticTool };
    }
}
