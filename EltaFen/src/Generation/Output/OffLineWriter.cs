using System.Collections.Generic;
using System.IO;
using EltaFen;
using Newtonsoft.Json.Linq;
using Rhino.Geometry;

namespace Generation.Output
{
	internal class OffLineWriter : OffLineGenerator
	{
		public OffLineWriter(ArmXD arm, List<X_CMD> commands, List<X_CMD_Computed> computed, Dictionary<string, int> map)
			: base(arm, commands, computed, map)
		{
			// the commands solved on the arm, when they are not given solved
			if (CMDsComputed == null || CMDsComputed.Count == 0)
				CMDsComputed = new RobotPackage(arm).GenerateXCMDComputedArray(commands);
			// Built with arm.System here. Generate rebuilds Content with the system it is given.
			Content = Document(arm.System);
		}

		/// <summary>The pose entry of step index: X, Y, Z [mm], Euler XYZ A, B, C [deg]</summary>
		private string FormatStep(Pos_XYZ_Euler_XYZ_Step step, int index)
		{
			// Written without indentation so the fragment can be spliced into the step's object
			// text and parsed back.
			return "\"Pose\":" + new JObject { ["X"] = step.X_mm, ["Y"] = step.Y_mm, ["Z"] = step.Z_mm, ["A"] = step.A_deg, ["B"] = step.B_deg, ["C"] = step.C_deg }.ToString(Newtonsoft.Json.Formatting.None);
		}

		/// <summary>The external-axis zero point {ARRY_ZEROPOINT_index} of a line or PTP move (axisId: its name); null for other commands</summary>
		private string FormatCommand(int index, X_CMD command, ref string axisId)
		{
			if (!(command is X_CMD_LINE || command is X_CMD_PTJ || command is X_CMD_PTJoint))
				return null;
			// axisId is passed by ref so FormatValue labels the velocity with the same name. For
			// other commands it stays null and the velocity is written with "Axis": null.
			axisId = "ARRY_ZEROPOINT_" + index;
			// For index 3 this writes "ZeroPoint":"{ARRY_ZEROPOINT_3}" as a JSON string.
			return "\"ZeroPoint\":\"{" + axisId + "}\"";
		}

		/// <summary>The velocity entry [mm/s] of step index, for the axis named axisId</summary>
		private string FormatValue(int index, double value, ref string axisId)
		{
			return "\"Velocity\":" + new JObject { ["Axis"] = axisId, ["Value"] = value }.ToString(Newtonsoft.Json.Formatting.None);
		}

		/// <summary>The offline program: the system and its duration, then one step per command</summary>
		private string Document(string system)
		{
			var steps = new JArray();
			for (int i = 0; i < CMDs.Count; i++)
			{
				X_CMD command = CMDs[i];
				string axis = null;
				var entries = new List<string> { "\"Id\":" + i, FormatStep(new Pos_XYZ_Euler_XYZ_Step(Transform.ChangeBasis(CMDsComputed[i].Space_Target_mm, Plane.WorldXY)), i) };
				string zeroPoint = FormatCommand(i, command, ref axis);
				if (zeroPoint != null) entries.Add(zeroPoint);
				// Commands of any other type get velocity 0. X_CMD_Joint supplies a velocity but
				// no zero point.
				double velocity_mm_s = command is X_CMD_LINE line ? line.Line_Space_Vel_mm_s : command is X_CMD_PTJ ptj ? ptj.Joint_Line_Vel_mm_s
					: command is X_CMD_PTJoint ptjoint ? ptjoint.Joint_Line_Vel_mm_s : command is X_CMD_Joint joint ? joint.Joint_Line_Vel_mm_s : 0;
				entries.Add(FormatValue(i, velocity_mm_s, ref axis));
				// Each entry must be a valid "key":value fragment, because the joined text is
				// parsed as one object.
				steps.Add(JObject.Parse("{" + string.Join(",", entries) + "}"));
			}
			return new JObject { ["System"] = system, ["Duration_s"] = ETA(), ["Steps"] = steps }.ToString();
		}

		/// <summary>Writes the offline program (JSON) to path</summary>
		public override void Generate(string path, string system)
		{
			Content = Document(system);
			// Splitting on both CRLF and LF lets WriteAllLines write every line of the indented
			// JSON with the platform line ending.
			WriteLines(path, new List<string>(Content.Split(new[] { "\r\n", "\n" }, System.StringSplitOptions.None)));
		}

		private void WriteLines(string path, List<string> lines)
		{
			File.WriteAllLines(path, lines);
		}
	}
}
