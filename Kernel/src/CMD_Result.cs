using MyMath;

namespace MyCore
{
    /// <summary>
    /// the robot's known state that a computed list starts from
    /// </summary>
    public class CMD_Result : CMD_Angle
    {
        public enum RESULTMODE
        {
            INITIAL
        }

        private readonly Frame rootfr;

        public RESULTMODE ResultMode { get; }

        /// <summary>
        /// The base's second argument is the angular velocity, so the start state carries 0.
        /// </summary>
        public CMD_Result(Angle6Radian ang, PureRobot robot, Frame rootfr) : base(ang, 0)
        {
            this.ResultMode = RESULTMODE.INITIAL;
            this.robot = robot;
            this.rootfr = rootfr;
        }

        /// <summary>
        /// the fill of the start state: the robot at these angles with its own tool on the root
        /// </summary>
        public CMD_Angle_Fill GetFilledCMD()
        {
            // Nothing precedes this state, so speeds are zero and the frames are the defaults, the
            // robot's own tool and the given root.
            return new CMD_Angle_Fill(this, robot, 0, 0, null, Common_Value.InitialDefaultWorkBase, robot.ToolFrame, rootfr);
        }
    }
}
