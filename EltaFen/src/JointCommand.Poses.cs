using System;
using System.Collections.Generic;
using System.Linq;
using MathCommon;

namespace EltaFen
{
    public partial class JointCommand
    {
        /// <summary>
        /// The start pose of a robot whose start pose is not known: a joint command with no joint values.
        /// </summary>
        public static JointCommand Uknown
        {
            // Each read builds a new instance, so a caller can change its copy without touching
            // anyone else's.
            get { return new JointCommand(); }
        }

        /// <summary>
        /// A joint command of the trajectory type (CommonValues.TrajTypeStr_PTP: point to point, else linear) to the six
        /// joint values in degrees; the 7th and 8th values are the external axes E1 and E2 when hasE1 / hasE2.
        /// </summary>
        public JointCommand(string trajType, double[] axes_deg, bool hasE1, bool hasE2)
            : this(axes_deg.Take(6).ToList(),
                  new EAValue(hasE1 && axes_deg.Length > 6 ? axes_deg[6] : 0, hasE2 && axes_deg.Length > 7 ? axes_deg[7] : 0, 0, 0),
                  new MovementVel(0, "", trajType == CommonValues.TrajTypeStr_PTP ? MovementVel.Moveable_PTP : MovementVel.Moveable_LIN))
        {
        }

        /// <summary>
        /// Turns two joint poses of the same arm into the start (from) and the move (to), so that from.Add(to.MultiplyBy(t))
        /// goes from the first pose (t = 0) to the second (t = 1).
        /// </summary>
        public static void InterpolateSameArm(ref Angleof6Axis from, ref Angleof6Axis to)
        {
            // Only to is replaced; from keeps the first pose. With from 0.2 and to 0.5 on one
            // axis, the move becomes 0.3, and t = 0.5 gives 0.2 + 0.15 = 0.35.
            to = to - from;
        }
    }
}
