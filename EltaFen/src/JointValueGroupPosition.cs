using System;
using MyCore;
using Rhino.Geometry;

namespace EltaFen
{
    public static class JointValueGroupPosition
    {
        /// <summary>
        /// Item1: how far the TCP the joint values give on the arm is from the TCP the command asked for (mm); zero when no TCP was asked for.
        /// </summary>
        public static Tuple<Vector3d> Position(this TimerJVG t, ArmXD arm)
        {
            // An invalid target returns the zero vector without running the arm sequence.
            if (!t.Target_mm.IsValid) return Tuple.Create(Vector3d.Zero);
            // The sequence is computed on a new ArmXD built from arm, not on arm itself.
            ArmXD copy = new ArmXD(arm, false);
            copy.GetArmTrfmSequence(t.JVG);
            // Target minus reached, so the vector points from the arm's TCP toward the target.
            return Tuple.Create(t.Target_mm.Origin - copy.ArmOpt.CalPlane.Origin);
        }

        /// <summary>
        /// The joint group of the same axes as jvg holding the fixed values (mm / deg) a FIXVAL command keeps.
        /// </summary>
        public static JointValueGroup WithFixedValues(this JointValueGroup jvg, System.Collections.Generic.List<double> fixed_values_mm_deg)
        {
            // zero on every axis but the fixed ones (root, column, gantry, end: [0],[1],[8],[9], in the order of the values), which hold
            // the fixed value less jvg's, so that jvg + this group keeps the fixed values
            JointValueGroup fixedGroup = jvg.GetCopy();
            int[] fixedIndex = { 0, 1, 8, 9 };
            // Clearing every axis first means the non-fixed axes add nothing when this group is
            // summed with jvg.
            for (int i = 0; i < fixedGroup.Count; i++) fixedGroup[i].Value_m_rad = 0;
            // Stops at the shortest of the values, the four fixed indices and jvg's length. Extra
            // values are ignored.
            for (int i = 0; i < fixed_values_mm_deg.Count && i < fixedIndex.Length && fixedIndex[i] < jvg.Count; i++)
            {
                fixedGroup[fixedIndex[i]].SetValue(fixed_values_mm_deg[i]);
                // For example, a fixed entry of 0.5 with jvg holding 0.2 stores 0.3, so jvg + this
                // group gives 0.5.
                fixedGroup[fixedIndex[i]].Value_m_rad -= jvg[fixedIndex[i]].Value_m_rad;
            }
            return fixedGroup;
        }
    }
}
