/*
 * Subclass of JointCommand whose GetRealTCP chains seven transforms from the identity. Four are
 * written out element by element: three joint steps with offsets of −π/2, −π/2 and −π on the first
 * three angles, and one fixed step. Three more are built from Rhino rotations for axes 4 to 6. The
 * product's translation column and first two rotation columns become the returned plane. The
 * constructor rejects a null pose, and AngCommand formats the first pose through
 * JoingCommandUtility.KukaAngCommand.
 */
using EltaFen;
using MathCommon;
using MyCore;
using Rhino.Geometry;
using System;
using System.Collections.Generic;
using Math = System.Math;

namespace EltaFen
{
    public class JointCommandKUKA : JointCommand
    {
        public override Plane GetRealTCP()
        {
            Angleof6Axis angleof6Axis = (Angleof6Axis)JointValueList.JointValueList[0];
            Transform T0 = Transform.Identity;
            Transform transform = new Transform(0.0);
            transform[0, 0] = 1.0;
            transform[0, 1] = 0.0;
            transform[0, 2] = 0.0;
            transform[0, 3] = 0.0;
            transform[1, 0] = 0.0;
            // Rows and columns 1 and 2 carry the rotation, so this step turns about X by Ax1 − π/2
            // and translates by (0, 330, 410). For example, Ax1 = π/2 gives no rotation.
            transform[1, 1] = Math.Cos(angleof6Axis.Ax1 - Math.PI / 2);
            transform[1, 2] = -Math.Sin(angleof6Axis.Ax1 - Math.PI / 2);
            transform[1, 3] = 330.0;
            transform[2, 0] = 0.0;
            transform[2, 1] = Math.Sin(angleof6Axis.Ax1 - Math.PI / 2);
            transform[2, 2] = Math.Cos(angleof6Axis.Ax1 - Math.PI / 2);
            transform[2, 3] = 410.0;
            transform[3, 0] = 0.0;
            transform[3, 1] = 0.0;
            transform[3, 2] = 0.0;
            transform[3, 3] = 1.0;
            Transform T0Start = Transform.Multiply(T0, transform);
            Transform transform2 = new Transform(0.0);
            // Rotation about Z by Ax2 − π/2, with translation (0, 180, 620).
            transform2[0, 0] = Math.Cos(angleof6Axis.Ax2 - Math.PI / 2);
            transform2[0, 1] = -Math.Sin(angleof6Axis.Ax2 - Math.PI / 2);
            transform2[0, 2] = 0.0;
            transform2[0, 3] = 0.0;
            transform2[1, 0] = Math.Sin(angleof6Axis.Ax2 - Math.PI / 2);
            transform2[1, 1] = Math.Cos(angleof6Axis.Ax2 - Math.PI / 2);
            transform2[1, 2] = 0.0;
            transform2[1, 3] = 180.0;
            transform2[2, 0] = 0.0;
            transform2[2, 1] = 0.0;
            transform2[2, 2] = 1.0;
            transform2[2, 3] = 620.0;
            transform2[3, 0] = 0.0;
            transform2[3, 1] = 0.0;
            transform2[3, 2] = 0.0;
            transform2[3, 3] = 1.0;
            Transform T0Start2 = Transform.Multiply(T0Start, transform2);
            Transform transform3 = new Transform(0.0);
            // Cos(0) and Sin(0) make this a pure translation of (−35, 0, 1150), with no joint
            // angle involved.
            transform3[0, 0] = Math.Cos(0.0);
            transform3[0, 1] = 0.0;
            transform3[0, 2] = Math.Sin(0.0);
            transform3[0, 3] = -35.0;
            transform3[1, 0] = 0.0;
            transform3[1, 1] = 1.0;
            transform3[1, 2] = 0.0;
            transform3[1, 3] = 0.0;
            transform3[2, 0] = -Math.Sin(0.0);
            transform3[2, 1] = 0.0;
            transform3[2, 2] = Math.Cos(0.0);
            transform3[2, 3] = 1150.0;
            transform3[3, 0] = 0.0;
            transform3[3, 1] = 0.0;
            transform3[3, 2] = 0.0;
            transform3[3, 3] = 1.0;
            Transform T0Start3 = Transform.Multiply(T0Start2, transform3);
            Transform transform4 = new Transform(0.0);
            // Joint 3 turns about Z by Ax3 − π, so Ax3 = π gives the identity rotation; the step
            // also translates by 155 along Y.
            transform4[0, 0] = Math.Cos(angleof6Axis.Ax3 - Math.PI);
            transform4[0, 1] = -Math.Sin(angleof6Axis.Ax3 - Math.PI);
            transform4[0, 2] = 0.0;
            transform4[0, 3] = 0.0;
            transform4[1, 0] = Math.Sin(angleof6Axis.Ax3 - Math.PI);
            transform4[1, 1] = Math.Cos(angleof6Axis.Ax3 - Math.PI);
            transform4[1, 2] = 0.0;
            transform4[1, 3] = 155.0;
            transform4[2, 0] = 0.0;
            transform4[2, 1] = 0.0;
            transform4[2, 2] = 1.0;
            transform4[2, 3] = 0.0;
            transform4[3, 0] = 0.0;
            transform4[3, 1] = 0.0;
            transform4[3, 2] = 0.0;
            transform4[3, 3] = 1.0;
            Transform T0Start4 = Transform.Multiply(T0Start3, transform4);
            // Each wrist step is the matrix Rx(±π/2)·Rz(angle) about the origin, so it turns the
            // frame but adds no translation. With axes 4 to 6 at zero, only the fixed X turns
            // remain.
            Transform T0Start5 = Transform.Multiply(T0Start4, Transform.Multiply(Transform.Rotation(-Math.PI / 2, Vector3d.XAxis, Point3d.Origin), Transform.Rotation(angleof6Axis.Ax4, Vector3d.ZAxis, Point3d.Origin)));
            Transform T0Start6 = Transform.Multiply(T0Start5, Transform.Multiply(Transform.Rotation(Math.PI / 2, Vector3d.XAxis, Point3d.Origin), Transform.Rotation(angleof6Axis.Ax5, Vector3d.ZAxis, Point3d.Origin)));
            Transform T0Start7 = Transform.Multiply(T0Start6, Transform.Multiply(Transform.Rotation(-Math.PI / 2, Vector3d.XAxis, Point3d.Origin), Transform.Rotation(angleof6Axis.Ax6, Vector3d.ZAxis, Point3d.Origin)));
            Transform tcpTransform = T0Start7;
            Transform tcpInverse;
            tcpTransform.TryGetInverse(out tcpInverse);
            // Row-major array: indices 3, 7 and 11 are the position, and 0/4/8 and 1/5/9 are the
            // plane's X and Y axes.
            double[] array = tcpTransform.ToDoubleArray(true);
            return new Plane(new Point3d(array[3], array[7], array[11]), new Vector3d(array[0], array[4], array[8]), new Vector3d(array[1], array[5], array[9]));
        }

        /// <summary>
        /// Same parameter list that JointCommandType.Read passes to Activator.CreateInstance. A
        /// null pose throws a plain Exception.
        /// </summary>
        public JointCommandKUKA(MathCommon.Angleof6Axis angleof6_rad, EAValue eAxis, MovementVel vel)
        {
            if (angleof6_rad == null)
            {
                throw new Exception();
            }
            base.ExternalAxis = eAxis.Copy();
            base.JointValueList=new JointValueGroup(new List<Joint_Value>{ angleof6_rad });
            base.MoveVel = (MovementVel)vel.Copy();
        }

        public override string AngCommand()
        {
            return JoingCommandUtility.KukaAngCommand(((Angleof6Axis)JointValueList.JointValueList[0]).ToStringSpace_m());
        }
    }
}
