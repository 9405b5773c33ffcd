/*
 * Declares the data a command-state computation needs (robot, command, frames, speeds and zone),
 * and a method that computes a new state from the previous one.
 */
using MyMath;

namespace MyCore
{
	/// <summary>
	/// CMDComputeState 填入所需的数据项
	/// </summary>
	public interface ICMDFillState
	{
		PureRobot Robot { get; }

		CMD Command { get; }

		EAValue ExternalAxisValue { get; }

		MyMath.Frame RootFrame { get; }

		float AngularVelocity { get; }

		float LinearVelocity { get; }

		float Zone { get; }

		string Turn { get; }

		MyMath.Frame WorkBaseFrame { get; }

		MyMath.Frame ToolFrame { get; }

		// 计算 CMDComputeState 实例并返回该实例
		CMDComputeState GetComputedCMD(CMDComputeState Prev_CMDComputeState);
	}
}
