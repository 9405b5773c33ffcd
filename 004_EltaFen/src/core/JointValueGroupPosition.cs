using System;
using MyCore;
using Rhino.Geometry;

namespace EltaFen
{
    public static class JointValueGroupPosition
    {
        /// <summary>
        /// Item1: how far the TCP the joint values give on the arm is from the TCP the command asked for (mm).
        /// </summary>
        public static Tuple<Vector3d> Position(this JointValueGroup jvg, ArmXD arm)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The joint group of the same axes as jvg holding the fixed values (mm / deg) a FIXVAL command keeps.
        /// </summary>
        public static JointValueGroup WithFixedValues(this JointValueGroup jvg, System.Collections.Generic.List<double> fixed_values_mm_deg)
        {
            throw new NotImplementedException();
        }
    }
}
