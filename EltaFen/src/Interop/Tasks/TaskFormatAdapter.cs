/*
 * Exposes ArmXDWrapperListTaskFormat under an internal name, passing all four constructor
 * arguments unchanged to its base.
 */
using System.Collections.Generic;
using EltaFen;

namespace Interop.Tasks
{
	internal class TaskFormatAdapter : ArmXDWrapperListTaskFormat
	{
		public TaskFormatAdapter(RobotPackage package, List<X_CMD> commands, Dictionary<string, int> map, GetOffLineGenerator getog)
			: base(package, commands, map, getog)
		{
		}
	}
}
