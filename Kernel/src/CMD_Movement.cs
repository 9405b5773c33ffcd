/*
 * Base for commands that move the robot, holding their external-axis value.
 */
using MyMath;

namespace MyCore
{
	public abstract class CMD_Movement : CMD
    {
        private EAValue _eav;
        public EAValue ExternalAxis
        {
            get => _eav;
            set => _eav = value;
        }
    }
}
