using System;

namespace EltaFen
{
    /// <summary>
    /// The kinematic state of an arm
    /// </summary>
    public static class FxStatus
    {
        /// <summary>
        /// The kinematic state of <paramref name="arm"/> after its last GetArmTrfmSequence, with <paramref name="transformCount"/> transforms from the root (tool and external axes) and the axis configuration <paramref name="axisConfig"/>
        /// </summary>
        public static X_Arm_Kinematic_State GetStatus(ArmXD arm, int transformCount, int axisConfig)
        {
            throw new NotImplementedException();
        }
    }
}
