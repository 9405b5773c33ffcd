using EltaFen;
namespace RobotTaskFormats
{
	internal class ArmXDTaskFormat : ArmXDWrapperListTaskFormat
	{
	}
}
