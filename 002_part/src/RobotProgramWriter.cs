using System.Collections.Generic;
using EltaFen;
namespace OfflineGeneration
{
	internal class RobotProgramWriter : OffLineGenerator
	{
		public RobotProgramWriter(ArmXD arm, List<X_CMD> commands, List<X_CMD_Computed> computed, Dictionary<string, int> map)
			: base(arm, commands, computed, map)
		{
		}

		public override void Generate(string fileName, string option = null)
		{
		}
	}
}
