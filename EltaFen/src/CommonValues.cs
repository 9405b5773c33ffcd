using System;

namespace EltaFen
{
    public static partial class CommonValues
    {
        /// <summary>
        /// The robot in use: RobotKUKA, RobotABB or RobotUR.
        /// </summary>
        public static string ActiveRobot { get; set; }

        /// <summary>
        /// Read-only; every read returns the same "PTP" text.
        /// </summary>
        public static string TrajTypeStr_PTP
        {
            get { return "PTP"; }
        }

        /// <summary>
        /// Raised when JumpVel changes.
        /// </summary>
        public static event Action OnSyncJumpVel;
    }
}
