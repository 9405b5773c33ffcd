/*
 * Steps a rigid body through one time step against a list of triangle faces. Update moves the
 * faces into the body frame using the pose in KState and asks Collision for velocity and
 * angular-velocity changes. It adds those changes to KState, then integrates position, orientation
 * and spin. KState is the state that both methods read and Update writes.
 */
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
        public List<Vec3f> RefVerts;
        public Vec3f Gravity = new Vec3f(0f, 0f, -9.81f);

        private double restitution;
        private double friction;

        public RigidMesh(double mass, Mat3x3 refinert,
            List<FastFace> refface, List<Vec3f> refvert,
            Quat rot, Vec3f pos, Vec3f vel, Vec3f omg)
        {
            this.Mass = mass; this.RefInert = refinert; this.RefFaces = refface; this.RefVerts = refvert;
            this.KState = new KineticState(vel, pos, omg, rot, mass, refinert);
        }

        public void Collision(List<Face> faces, double dt,
            ref Vec3f dvel, ref Vec3f domg)
        {
            // faces in the body frame: gravity for dt, then an impulse at each vertex that moves into a face
            Mat3x3 rot = new Mat3x3(this.KState.Rot);
            Mat3x3 invI = this.RefInert.GetInverse();
            // Gravity is added before rotating into the body frame, so v matches the frame of the
            // faces and RefVerts.
            Vec3f v = rot.GetTranspose() * (this.KState.Vel + this.Gravity * dt);
            Vec3f dw = new Vec3f(0f, 0f, 0f);
            foreach (var face in faces)
                foreach (var r in this.RefVerts)
                {
                    Vec3f n = face.Normal;
                    if (Dot(n, r - face.Vertices[0]) >= 0 || !r.IsInsideTriangle(face))
                        continue;
                    // dw holds impulses from earlier vertices, so each contact sees the ones
                    // already applied.
                    double un = Dot(n, v + (this.KState.Omg + dw).CrossProduct(r));
                    if (un >= 0)
                        continue;
                    Vec3f rn = r.CrossProduct(n);
                    // Example with no angular term, Mass 2, restitution 0 and un -3: j = 6, so v
                    // gains 3 along n and the approach stops.
                    double j = -(1 + this.restitution) * un / (1 / this.Mass + Dot(n, (invI * rn).CrossProduct(r)));
                    v += n * (j / this.Mass);
                    dw += invI * rn * j;
                }
            // v is rotated back to the world frame, so dvel carries gravity as well as the
            // impulses.
            dvel = rot * v - this.KState.Vel;
            domg = dw;
        }

        private static double Dot(Vec3f a, Vec3f b)
        {
            return a.X * b.X + a.Y * b.Y + a.Z * b.Z;
        }

        public void Update(List<Face> faces, double dt)
        {
            // dt is clamped to [0, 1]. At 0, impulses still apply but the pose and spin stay
            // unchanged.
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
            this.KState.Vel += dvel;
            this.KState.Omg += domg;

            var pos = this.KState.Pose.Pos;
            var quat = this.KState.Pose.Rot;

            if (dt > 0)
            {
                pos += this.KState.Vel * dt;
                // The rate is ½·q·ω with ω on the right, treating it as body-frame spin.
                // Normalizing removes the length drift of this step.
                quat += dt / 2 * quat * this.KState.Omg;
                quat = quat.Normalize();

                var omg = this.KState.Omg;
                // Explicit Euler step of the torque-free gyroscopic term −I⁻¹(ω × Iω).
                omg -= this.RefInert.GetInverse() * (
                        omg.CrossProduct(this.RefInert * omg)) * dt;
                this.KState.Omg = omg;
            }

            this.KState.Pose.Rot = quat;
            this.KState.Pose.Pos = pos;
        }
    }
}
