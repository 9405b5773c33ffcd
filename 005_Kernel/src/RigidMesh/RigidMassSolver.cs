using System.Collections.Generic;
using MyMath;

namespace MyCore
{
    public class RigidMesh
    {
        public List<FastFace> RefFaces;
        public double Mass;
        public Mat3x3 RefInert;
        public KineticState KState;

        private double restitution;
        private double friction;

        public RigidMesh(double mass, Mat3x3 refinert,
            List<FastFace> refface, List<Vec3f> refvert,
            Quat rot, Vec3f pos, Vec3f vel, Vec3f omg)
        {
        }

        public void Collision(List<Face> faces, double dt,
            ref Vec3f dvel, ref Vec3f domg)
        {
        }

        public void Update(List<Face> faces, double dt)
        {
            dt = MathTool.Clamp(dt, 0, 1);

            var faces_local = new List<Face>();
            var faces_global = new List<Face>();
            foreach (var face in faces)
            {
                faces_local.Add(this.KState.Pose.ToLocal(face));
                faces_global.Add(face);
            }

            var dvel = new Vec3f(0f, 0f, 0f);
            var domg = new Vec3f(0f, 0f, 0f);
            this.Collision(faces_local, dt, ref dvel, ref domg);
            this.KState.Vel += dvel / 2;
            this.Collision(faces_global, dt, ref dvel, ref domg);
            this.KState.Vel += dvel / 2;

            var pos = this.KState.Pose.Pos;
            var quat = this.KState.Pose.Rot;

            if (dt > 0)
            {
                pos += this.KState.Vel * dt;
                quat += dt / 2 * quat * this.KState.Omg;
                quat = quat.Normalise();

                var omg = this.KState.Omg;
                omg += Mat3x3.Inverse(this.RefInert) * (
                        Vec3f.Cross(omg, this.RefInert * omg)) * dt;
                this.KState.Omg = omg;
            }

            this.KState.Pose.Rot = quat;
            this.KState.Pose.Pos = pos;
        }
    }
}
