using EltaFen;

namespace Interop.Tasks
{
	internal class TaskFormatAdapter : ArmXDWrapperListTaskFormat
	{
	}
}
