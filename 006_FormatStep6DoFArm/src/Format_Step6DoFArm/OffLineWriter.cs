using System.Collections.Generic;
using FUMath;
using EltaFen;

namespace Generation.Output
{
	internal class OffLineWriter : OffLineGenerator
	{
		public OffLineWriter(ArmXD arm, List<X_CMD> commands, List<X_CMD_Computed> computed, Dictionary<string, int> map)
			: base(arm, commands, computed, map)
		{
		}

		private string FormatStep(Pos_XYZ_Euler_XYZ_Step step, int index)
		{
			return null;
		}

		private string FormatCommand(int index, X_CMD command, ref string extra)
		{
			return null;
		}

		private string FormatValue(int index, double value, ref string extra)
		{
			return null;
		}

		public override void Generate(string path, string system)
		{
		}

		private void WriteLines(string path, List<string> lines)
		{
		}
	}
}
