/*
 * Holds one rotation in four forms at once: quaternion, rigid transform, and XYZ and ZYX Euler
 * angles in degrees. Every form is computed during construction and the properties only read them
 * back, so a Rotation never changes afterwards. All constructors but the KUKA one convert their
 * input to a RigidTransform and hand it to the main constructor.
 */
using Grasshopper.Kernel;
using MyMath;
using Rhino.Geometry;
using System;
using System.Runtime.CompilerServices;

namespace EltaFen
{
    [Serializable]
    public class Rotation
    {
        private Quat quaternion;
        private RigidTransform rigid_tf;
        private Euler_XYZ_deg e_xyz;
        private Euler_ZYX_deg e_zyx;

        public Quat Quaternion { get { return quaternion; } }
        public RigidTransform RigidTF { get { return rigid_tf; } }
        public Euler_XYZ_deg E_XYZ { get { return e_xyz; } }
        public Euler_ZYX_deg E_ZYX { get { return e_zyx; } }

        /// <summary>
        /// Only the upper-left 3×3 of the Rhino transform is copied, as floats. Its translation is
        /// dropped, and the last row and column become 0, 0, 0, 1.
        /// </summary>
        public Rotation(Transform tool_tf)
            : this(new RigidTransform(new float[,] { { (float)tool_tf.M00, (float)tool_tf.M01, (float)tool_tf.M02, 0 }, { (float)tool_tf.M10, (float)tool_tf.M11, (float)tool_tf.M12, 0 }, { (float)tool_tf.M20, (float)tool_tf.M21, (float)tool_tf.M22, 0 }, { 0, 0, 0, 1 } })) { }

        public Rotation(RigidTransform rigid_tf)
        {
            quaternion = rigid_tf.GetQuat();
            this.rigid_tf = rigid_tf;
            e_xyz = new Euler_XYZ_deg(rigid_tf);
            e_zyx = new Euler_ZYX_deg(rigid_tf);
        }

        public Rotation(Pos_XYZ_Euler_ZYX_KUKA kuka_euler)
        {
            double[] new_position = new double[] { kuka_euler.X_mm, kuka_euler.Y_mm, kuka_euler.Z_mm };
            // KUKA A, B, C are put into XYZ order as (C, B, -A), turned to radians and back. For
            // example, A=90, B=10, C=0 gives Euler XYZ (0, 10, -90) degrees.
            double[] new_rotation = new double[] { kuka_euler.C * (Math.PI / 180), kuka_euler.B * (Math.PI / 180), -kuka_euler.A * (Math.PI / 180) };
            // Unlike the Rhino-transform constructor, this one keeps the KUKA position in the
            // rigid transform.
            rigid_tf = new RigidTransform(new Euler_XYZ_deg(new_rotation[0] * (180 / Math.PI), new_rotation[1] * (180 / Math.PI), new_rotation[2] * (180 / Math.PI)).RigidTF.GetQuat(), new Vec3f(new_position[0], new_position[1], new_position[2])); // Zyx intrinsic: Rz(rot[2]) Ry(rot[1]) Rx(rot[0])
            quaternion = rigid_tf.GetQuat();
            e_xyz = new Euler_XYZ_deg(rigid_tf);
            e_zyx = new Euler_ZYX_deg(rigid_tf);
        }

        public Rotation(Euler_ZYX_deg ezyx) : this(ezyx.RigidTF) { }
        public Rotation(Euler_XYZ_deg exyz) : this(exyz.RigidTF) { }
        public Rotation(Axis_Angle_rad rotVector) : this(new RigidTransform(rotVector.GetQuat())) { }
        public Rotation(Pos_XYZ_Euler_XYZ_Step step_euler) : this(step_euler.GetRotationTransform()) { }
    }
}
