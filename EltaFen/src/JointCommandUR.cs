/*
 * Subclass of JointCommand whose GetRealTCP starts from RobotCoordinateTFUtility.TF00 and
 * multiplies in eight more transforms: six driven by the pose's axis angles and two fixed quarter
 * turns about Y. Joints 1, 2, 4 and 5 turn about Y, with the rotation in rows and columns 0 and 2,
 * while joints 3 and 6 turn about Z. The product's translation column and first two rotation
 * columns become the returned plane. The constructor rejects a null pose, and AngCommand formats
 * the first pose through JoingCommandUtility.URAngCommand.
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
    public class JointCommandUR : JointCommand
    {
        public override Plane GetRealTCP()
        {
            Angleof6Axis angleof6Axis = (Angleof6Axis)JointValueList.JointValueList[0];

            // The chain's starting frame comes from TF00, so the returned plane moves with
            // whatever that transform holds.
            Transform transform = RobotCoordinateTFUtility.TF00;
            Transform transform2 = new Transform(0.0);
            transform2[0, 0] = Math.Cos(angleof6Axis.Ax1);
            transform2[0, 1] = 0.0;
            transform2[0, 2] = Math.Sin(angleof6Axis.Ax1);
            transform2[0, 3] = 0.0;
            transform2[1, 0] = 0.0;
            transform2[1, 1] = 1.0;
            transform2[1, 2] = 0.0;
            // Rotation by Ax1 about Y with a translation of 0.1625 along Y; Ax1 = 0 leaves only
            // that translation.
            transform2[1, 3] = 0.1625;
            transform2[2, 0] = -Math.Sin(angleof6Axis.Ax1);
            transform2[2, 1] = 0.0;
            transform2[2, 2] = Math.Cos(angleof6Axis.Ax1);
            transform2[2, 3] = 0.0;
            transform2[3, 0] = 0.0;
            transform2[3, 1] = 0.0;
            transform2[3, 2] = 0.0;
            transform2[3, 3] = 1.0;
            // This local shares the name TF00 with the starting transform, but it holds the
            // product after joint 1.
            Transform TF00 = Transform.Multiply(transform, transform2);
            Transform transform3 = new Transform(0.0);
            transform3[0, 0] = Math.Cos(angleof6Axis.Ax2);
            transform3[0, 1] = 0.0;
            transform3[0, 2] = Math.Sin(angleof6Axis.Ax2);
            transform3[0, 3] = 0.0;
            transform3[1, 0] = 0.0;
            transform3[1, 1] = 1.0;
            transform3[1, 2] = 0.0;
            transform3[1, 3] = 0.0;
            // Joint 2 adds a pure rotation about Y with no offset.
            transform3[2, 0] = -Math.Sin(angleof6Axis.Ax2);
            transform3[2, 1] = 0.0;
            transform3[2, 2] = Math.Cos(angleof6Axis.Ax2);
            transform3[2, 3] = 0.0;
            transform3[3, 0] = 0.0;
            transform3[3, 1] = 0.0;
            transform3[3, 2] = 0.0;
            transform3[3, 3] = 1.0;
            Transform TF01 = Transform.Multiply(TF00, transform3);
            Transform transform4 = new Transform(0.0);
            // A fixed π/2 turn about Y. Math.Cos(Math.PI / 2) evaluates to about 6.1E-17 rather
            // than exactly 0, so these entries carry that tiny residue.
            transform4[0, 0] = Math.Cos(Math.PI / 2);
            transform4[0, 1] = 0.0;
            transform4[0, 2] = Math.Sin(Math.PI / 2);
            // Offsets in this chain lie between about 0.08 and 0.97, against hundreds in the ABB
            // and KUKA chains, so planes from the two families come out on different scales.
            transform4[0, 3] = 0.425;
            transform4[1, 0] = 0.0;
            transform4[1, 1] = 1.0;
            transform4[1, 2] = 0.0;
            transform4[1, 3] = 0.0;
            transform4[2, 0] = -Math.Sin(Math.PI / 2);
            transform4[2, 1] = 0.0;
            transform4[2, 2] = Math.Cos(Math.PI / 2);
            transform4[2, 3] = 0.3922;
            transform4[3, 0] = 0.0;
            transform4[3, 1] = 0.0;
            transform4[3, 2] = 0.0;
            transform4[3, 3] = 1.0;
            Transform TF02 = Transform.Multiply(TF01, transform4);
            Transform transform5 = new Transform(0.0);
            // Joint 3 turns about Z, with offsets of 0.39225 along X and 0.9634 along Z.
            transform5[0, 0] = Math.Cos((angleof6Axis.Ax3));
            transform5[0, 1] = -Math.Sin((angleof6Axis.Ax3));
            transform5[0, 2] = 0.0;
            transform5[0, 3] = 0.39225;
            transform5[1, 0] = Math.Sin((angleof6Axis.Ax3));
            transform5[1, 1] = Math.Cos((angleof6Axis.Ax3));
            transform5[1, 2] = 0.0;
            transform5[1, 3] = 0.0;
            transform5[2, 0] = 0.0;
            transform5[2, 1] = 0.0;
            transform5[2, 2] = 1.0;
            transform5[2, 3] = 0.9634;
            transform5[3, 0] = 0.0;
            transform5[3, 1] = 0.0;
            transform5[3, 2] = 0.0;
            transform5[3, 3] = 1.0;
            Transform TF12 = Transform.Multiply(TF02, transform5);
            Transform transform6 = new Transform(0.0);
            // Math.PI + Ax4 − Math.PI equals Ax4 up to floating-point rounding, so joint 4 turns
            // about Y by Ax4.
            transform6[0, 0] = Math.Cos(Math.PI + angleof6Axis.Ax4 - Math.PI);
            transform6[0, 1] = 0.0;
            transform6[0, 2] = Math.Sin(Math.PI + angleof6Axis.Ax4 - Math.PI);
            transform6[0, 3] = 0.109;
            transform6[1, 0] = 0.0;
            transform6[1, 1] = 1.0;
            transform6[1, 2] = 0.0;
            transform6[1, 3] = 0.0;
            transform6[2, 0] = -Math.Sin(Math.PI + angleof6Axis.Ax4 - Math.PI);
            transform6[2, 1] = 0.0;
            transform6[2, 2] = Math.Cos(Math.PI + angleof6Axis.Ax4 - Math.PI);
            transform6[2, 3] = 0.9337;
            transform6[3, 0] = 0.0;
            transform6[3, 1] = 0.0;
            transform6[3, 2] = 0.0;
            transform6[3, 3] = 1.0;
            Transform TF22 = Transform.Multiply(TF12, transform6);
            Transform transform7 = new Transform(0.0);
            // The second fixed π/2 turn about Y, offset by 0.09475 along X.
            transform7[0, 0] = Math.Cos(Math.PI / 2);
            transform7[0, 1] = 0.0;
            transform7[0, 2] = Math.Sin(Math.PI / 2);
            transform7[0, 3] = 0.09475;
            transform7[1, 0] = 0.0;
            transform7[1, 1] = 1.0;
            transform7[1, 2] = 0.0;
            transform7[1, 3] = 0.0;
            transform7[2, 0] = -Math.Sin(Math.PI / 2);
            transform7[2, 1] = 0.0;
            transform7[2, 2] = Math.Cos(Math.PI / 2);
            transform7[2, 3] = 0.0;
            transform7[3, 0] = 0.0;
            transform7[3, 1] = 0.0;
            transform7[3, 2] = 0.0;
            transform7[3, 3] = 1.0;
            Transform TF23 = Transform.Multiply(TF22, transform7);
            Transform transform8 = new Transform(0.0);
            // Joint 5 turns about Y; joint 6 below turns about Z with a negative Z offset.
            transform8[0, 0] = Math.Cos((angleof6Axis.Ax5));
            transform8[0, 1] = 0.0;
            transform8[0, 2] = Math.Sin((angleof6Axis.Ax5));
            transform8[0, 3] = 0.1335;
            transform8[1, 0] = 0.0;
            transform8[1, 1] = 1.0;
            transform8[1, 2] = 0.0;
            transform8[1, 3] = 0.0;
            transform8[2, 0] = -Math.Sin((angleof6Axis.Ax5));
            transform8[2, 1] = 0.0;
            transform8[2, 2] = Math.Cos((angleof6Axis.Ax5));
            transform8[2, 3] = 0.09475;
            transform8[3, 0] = 0.0;
            transform8[3, 1] = 0.0;
            transform8[3, 2] = 0.0;
            transform8[3, 3] = 1.0;
            Transform TF24 = Transform.Multiply(TF23, transform8);
            Transform transform9 = new Transform(0.0);
            transform9[0, 0] = Math.Cos((angleof6Axis.Ax6));
            transform9[0, 1] = -Math.Sin((angleof6Axis.Ax6));
            transform9[0, 2] = 0.0;
            transform9[0, 3] = 0.08225;
            transform9[1, 0] = Math.Sin((angleof6Axis.Ax6));
            transform9[1, 1] = Math.Cos((angleof6Axis.Ax6));
            transform9[1, 2] = 0.0;
            transform9[1, 3] = 0.0;
            transform9[2, 0] = 0.0;
            transform9[2, 1] = 0.0;
            transform9[2, 2] = 1.0;
            transform9[2, 3] = -0.09475;
            transform9[3, 0] = 0.0;
            transform9[3, 1] = 0.0;
            transform9[3, 2] = 0.0;
            transform9[3, 3] = 1.0;
            Transform TF25 = Transform.Multiply(TF24, transform9);
            Transform tcpTransform = TF25;
            Transform tcpInverse;
            tcpTransform.TryGetInverse(out tcpInverse);
            // Row-major array: indices 3, 7 and 11 give the plane origin, and 0/4/8 and 1/5/9 give
            // its X and Y axes.
            double[] array = tcpTransform.ToDoubleArray(true);
            return new Plane(new Point3d(array[3], array[7], array[11]), new Vector3d(array[0], array[4], array[8]), new Vector3d(array[1], array[5], array[9]));
        }

        /// <summary>
        /// Shares the (Angleof6Axis, EAValue, MovementVel) signature that JointCommandType.Read
        /// invokes by reflection. A null pose throws a plain Exception.
        /// </summary>
        public JointCommandUR(MathCommon.Angleof6Axis angleof6_rad, EAValue eAxis, MovementVel vel)
        {
            if (angleof6_rad == null)
            {
                throw new Exception();
            }
            base.ExternalAxis = eAxis.Copy();
            base.JointValueList = new JointValueGroup(new List<Joint_Value>{ angleof6_rad });
            base.MoveVel = (MovementVel)vel.Copy();
        }

        public override string AngCommand()
        {
            // Formats only the first pose, via ToStringSpace_m.
            return JoingCommandUtility.URAngCommand(((Angleof6Axis)JointValueList.JointValueList[0]).ToStringSpace_m());
        }
    }
}
