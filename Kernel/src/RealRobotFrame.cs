/*
 * Value type pairing a TCP frame and a wrist frame, both expressed in the robot base.
 */
using MyMath;

namespace MyCore
{
	public struct RealRobotFrame
	{
		private Frame real_tcp_inBase;
		private Frame real_wrist_inBase;

		public RealRobotFrame(Frame realtcp, Frame realwrist)
		{
			real_tcp_inBase = realtcp;
			real_wrist_inBase = realwrist;
		}
		public Frame RealTCP { get => real_tcp_inBase; set => real_tcp_inBase = value; }
		public Frame RealWrist { get => real_wrist_inBase; set => real_wrist_inBase = value; }
	}
}
