using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Rhino.Geometry;
using EltaFen;
namespace OfflineGeneration
{
	/// <summary>
	/// Writes the UR program (CommonValues.RobotUR, URScript) of the computed commands: one line per command
	/// </summary>
	internal class RobotProgramWriter : OffLineGenerator
	{
		/// <summary>
		/// Only ever incremented, so the first save is name_1 and later saves count on from there
		/// for the life of this writer.
		/// </summary>
		private int m_filesSaved;

		public RobotProgramWriter(ArmXD arm, List<X_CMD> commands, List<X_CMD_Computed> computed, Dictionary<string, int> map)
			: base(arm, commands, computed, map)
		{
			ifprogramtype = true;
		}

		/// <summary>
		/// Writes the whole program to fileName as one program named after the file
		/// </summary>
		public override void Generate(string fileName, string option = null)
		{
			// Cleared first so lines left by earlier IfCmdIsConvertAble or Save2MultiFileProgram
			// calls don't leak into this program.
			lst.Clear();
			foreach (X_CMD_Computed cmd in CMDsComputed)
			{
				// A command that cannot be converted throws with the earlier commands' lines
				// already in lst; no file is written then.
				if (!IfCmdIsConvertAble(cmd))
					throw new InvalidOperationException("The Command Cannot Be Converted.\n" + cmd);
			}
			WriteProgram(fileName, true);
			// Cleared after writing so a later save doesn't repeat these lines.
			lst.Clear();
		}

		/// <summary>
		/// Adds the URScript line of the command to lst: movej (six joints, rad; speed rad/s), movel (pose p[m, rotation vector]; speed m/s), sleep (s), or the custom text
		/// </summary>
		public override bool IfCmdIsConvertAble(X_CMD_Computed cmd)
		{
			string line;
			if (cmd is X_CMD_JointType_Computed joint)
			{
				// Only the first six rows are read, so the matrix must have at least six.
				Matrix q = joint.JVG.ToMatrix_ArmJoints_rad();
				line = $"movej([{string.Join(", ", Enumerable.Range(0, 6).Select(i => Num(q[i, 0])))}], v={Num(joint.Joint_Vel_Rot_rad_s)})";
			}
			else if (cmd is X_CMD_LINE_Computed line_cmd)
				line = $"movel({BasePose(line_cmd.Space_Target_mm)}, v={Num(line_cmd.Line_Space_Vel_m_s)})";
			else if (cmd is X_CMD_LINE_Fixed_Value_Computed fixed_cmd)
				line = $"movel({BasePose(fixed_cmd.Space_Target_mm)}, v={Num(fixed_cmd.Line_Space_Vel_m_s)})";
			else if (cmd is X_CMD_Wait_Computed wait)
				line = $"sleep({Num(wait.TimeForWaiting_s)})";
			else if (cmd is X_CMD_CustomText_Computed text)
				line = text.CMDstr;
			else
				return false;
			lst.Add(line);
			return true;
		}

		/// <summary>
		/// Saves lst as the next file of the program: name_N beside mainfilename (in filedir when given)
		/// </summary>
		public override bool Save2MultiFileProgram(string mainfilename, string filedir, bool programtype)
		{
			m_filesSaved++;
			// Example: prog.script on the third save gives prog_3.script.
			string name = Path.GetFileNameWithoutExtension(mainfilename) + "_" + m_filesSaved + Path.GetExtension(mainfilename);
			WriteProgram(Path.Combine(filedir ?? Path.GetDirectoryName(mainfilename), name), programtype);
			return true;
		}

		/// <summary>
		/// Writes lst, as a program "def name(): ... end" named after the file when programtype is set
		/// </summary>
		private void WriteProgram(string path, bool programtype)
		{
			IEnumerable<string> lines = lst;
			if (programtype)
				lines = new[] { $"def {Path.GetFileNameWithoutExtension(path)}():" }.Concat(lst.Select(l => "  " + l)).Concat(new[] { "end" });
			File.WriteAllLines(path, lines);
		}

		/// <summary>
		/// The target plane [mm, world] as the UR pose in the robot's base (root) frame
		/// </summary>
		private URPose BasePose(Plane target_mm)
		{
			// Only the origin is scaled from mm to m; the axes are directions. Example: (500, 0,
			// 250) mm gives (0.5, 0, 0.25) m.
			Plane target_m = new Plane(new Point3d(target_mm.OriginX / 1000.0, target_mm.OriginY / 1000.0, target_mm.OriginZ / 1000.0), target_mm.XAxis, target_mm.YAxis);
			// The product acts right to left: the target's frame first, then the change into the
			// root frame. Swapping the factors gives a different pose.
			return new URPose(Transform.ChangeBasis(Plane.WorldXY, _robot.ArmOpt.Root) * Transform.ChangeBasis(target_m, Plane.WorldXY));
		}

		private static string Num(double value)
		{
			// Six decimals with the invariant culture keep '.' as the separator in the script.
			// Example: 0.1234567 gives 0.123457.
			return Math.Round(value, 6).ToString(CultureInfo.InvariantCulture);
		}
	}
}
