/*
 * Passes a robot package, its commands, the index map and the generator factory unchanged to the
 * wrapper-list task format.
 */
using System.Collections.Generic;
using EltaFen;
namespace RobotTaskFormats
{
	internal class ArmXDTaskFormat : ArmXDWrapperListTaskFormat
	{
		public ArmXDTaskFormat(RobotPackage package, List<X_CMD> commands, Dictionary<string, int> map, GetOffLineGenerator getog)
			: base(package, commands, map, getog)
		{
		}
	}
}
