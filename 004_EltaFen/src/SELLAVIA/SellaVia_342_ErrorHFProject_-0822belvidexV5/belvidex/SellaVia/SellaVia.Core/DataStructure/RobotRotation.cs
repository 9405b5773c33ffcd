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

        public Rotation(Transform tool_tf)
            : this(new RigidTransform(tool_tf.M00, tool_tf.M01, tool_tf.M02, tool_tf.M10, tool_tf.M11, tool_tf.M12, tool_tf.M20, tool_tf.M21, tool_tf.M22)) { }

        public Rotation(RigidTransform rigid_tf)
        {
            quaternion = rigid_tf.as_Quat();
            this.rigid_tf = rigid_tf;
            e_xyz = rigid_tf.as_Euler_XYZ_deg();
            e_zyx = rigid_tf.as_Euler_ZYX_deg();
        }

        public Rotation(Pos_XYZ_Euler_ZYX_KUKA kuka_euler)
        {
            double[] new_position = new double[] { kuka_euler.X, kuka_euler.Y, kuka_euler.Z };
            double[] new_rotation = new double[] { kuka_euler.C * (Math.PI / 180), kuka_euler.B * (Math.PI / 180), -kuka_euler.A * (Math.PI / 180) };
            rigid_tf = new RigidTransform(new_position, new_rotation, MatrixOrder.Zyx_Intrinsic);
            quaternion = rigid_tf.as_Quat();
            e_xyz = rigid_tf.as_Euler_XYZ_deg();
            e_zyx = rigid_tf.as_Euler_ZYX_deg();
        }

        public Rotation(Euler_ZYX_deg ezyx) : this(new RigidTransform(0, 0, 0, ezyx)) { }
        public Rotation(Euler_XYZ_deg exyz) : this(new RigidTransform(0, 0, 0, exyz)) { }
        public Rotation(RotVector_rad rotVector) : this(new RigidTransform(0, 0, 0, rotVector)) { }
        public Rotation(Pos_XYZ_Euler_XYZ_Step step_euler) : this(new RigidTransform(step_euler)) { }
    }
}
