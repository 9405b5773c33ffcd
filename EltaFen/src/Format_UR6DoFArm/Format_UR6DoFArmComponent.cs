/*
 * Grasshopper component that turns a list of robot commands into a URScript program file for one
 * robot of a robot package. SolveInstance builds a task format from the first package and checks
 * the robot ID against its map. It then computes each command in order and scales the results for
 * simulation. The computed commands are posted to every IE of the robot and written by a
 * RobotProgramWriter, and the output reports OK or the validation error.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using RhinoCommon=Rhino.Geometry;
using Grasshopper;
using Grasshopper.Kernel;
using EltaFen;
using OfflineGeneration;
using RobotTaskFormats;
namespace Format_UR6DoFArm
{
	public class Format_UR6DoFArmComponent : FU_Component
	{
		public Format_UR6DoFArmComponent()
			: base("Format_UR6DoFArm", "UR6DoFArm", "Writes the UR program of the commands solved on a robot of the robot package", CommonValues.XCatalog, CommonValues.X_02_CMD_subCatalogCMD)
		{
		}

		protected override void RegisterInputParams(GH_InputParamManager pManager)
		{
			pManager.AddGenericParameter("CommandListID", "CL", "", GH_ParamAccess.list);
			pManager.AddGenericParameter("ArmXDWrapperListID", "ArmXDWrapperListID", "", GH_ParamAccess.item);
			pManager.AddTextParameter("OutputFile", "F", "", GH_ParamAccess.item);
			pManager.AddIntegerParameter("ArmXDWrapperID", "RobID", "", GH_ParamAccess.item);
			pManager.AddNumberParameter("Sim_Coeff", "Sim_Coeff", "", GH_ParamAccess.item, 1);
			// All five inputs are optional, so the component runs with defaults; Sim_Coeff falls
			// back to 1.
			pManager[0].Optional = true;
			pManager[1].Optional = true;
			pManager[2].Optional = true;
			pManager[3].Optional = true;
			pManager[4].Optional = true;
		}

		protected override void RegisterOutputParams(GH_OutputParamManager pManager)
		{
			pManager.AddTextParameter("ReadMe!", "Message", "", GH_ParamAccess.item);
		}

		protected override void SolveInstance(IGH_DataAccess DA)
		{
			int num = 1;
			List<RobotPackage> packages = FUUtil.GetElement<List<RobotPackage>>(DA, 1);
			List<X_CMD> commands = FUUtil.GetElement<List<X_CMD>>(DA, 0);
			List<X_CMD_Computed> computedCMDs = new List<X_CMD_Computed>();
			int robotID = FUUtil.GetElement<int>(DA, 3);
			string resultFileName = FUUtil.GetElement<string>(DA, 2);
			double sim_coeff = FUUtil.GetElement<double>(DA, 4);
			ArmXDWrapperListTaskFormat armXDWrapperListTaskFormat = null;
			// Only the first package is used; with no packages the format is null, and the map
			// lookup below receives null.
			armXDWrapperListTaskFormat = ((packages != null) ? CreateTaskFormat(packages[0], commands) : CreateTaskFormat(null, commands));
			if (!FUUtil.isUint_toleranceCheck("Format_UR6DoFArmComponent", robotID, FUUtil.GetIDinDictionary(armXDWrapperListTaskFormat?.Map, 1)))
			{
				DA.SetData("ReadMe!", FUUtil.errorMessage);
				return;
			}
			List<TimerJVG> timer_jvgs = new List<TimerJVG>();
			foreach (X_CMD command in commands)
			{
				// Commands are computed in list order because each one receives the previous
				// computed command (null for the first) and the shared timer list.
				computedCMDs.Add(command.GetComputedCMD(armXDWrapperListTaskFormat.ArmXDWrapper[robotID].Robot, computedCMDs.LastOrDefault(), ref timer_jvgs));
			}
			DA.DisableGapLogic();
			// Configuration runs over the full command list once every command has its computed
			// form.
			X_CMD.ComputeConfig(commands, commands.Count);
			if (num == 1)
			{
				foreach (X_CMD_Computed computedCMD in computedCMDs)
				{
					computedCMD.ConfiguredTo_Sim(robotID, sim_coeff, false);
				}
			}
			OffLineGenerator offLineGenerator = CreateGenerator(armXDWrapperListTaskFormat.ArmXDWrapper[robotID].Robot, commands, computedCMDs, armXDWrapperListTaskFormat.Map);
			offLineGenerator.ArmXDWrapperListID = 0;
			offLineGenerator.ArmXDWrapperID = robotID;
			for (int j = 0; j < armXDWrapperListTaskFormat.ArmXDWrapper[robotID].Robot.IEs.Count; j++)
			{
				X_CMD_Computed.PostToArmXD(computedCMDs, armXDWrapperListTaskFormat.ArmXDWrapper[robotID].Robot.IEs[j], j);
			}
			// Generate throws InvalidOperationException if any computed command has no URScript
			// form, so OK is set only after the file is written.
			offLineGenerator.Generate(resultFileName, null);
			DA.SetData("ReadMe!", "OK");
		}

		private ArmXDWrapperListTaskFormat CreateTaskFormat(RobotPackage package, List<X_CMD> commands)
		{
			if (package == null)
				return null;
			// Keys are index strings; for example, a package of three robots gives {"0":0, "1":1,
			// "2":2}.
			Dictionary<string, int> map = Enumerable.Range(0, package.List.Count).ToDictionary(i => i.ToString(), i => i);
			// The factory builds its writer from the package's main robot and passes no computed
			// commands.
			return new ArmXDTaskFormat(package, commands, map, (task, jnt_name_id) => CreateGenerator(((RobotPackage)task).MainRobot, commands, null, jnt_name_id));
		}

		private OffLineGenerator CreateGenerator(ArmXD arm, List<X_CMD> commands, List<X_CMD_Computed> computed, Dictionary<string, int> map)
		{
			return new RobotProgramWriter(arm, commands, computed, map);
		}

		protected override Bitmap Icon => EltaFen.Properties.Resources.Icon_Format_UR6DoFArm;

		public override Guid ComponentGuid => new Guid("3967e65f-9425-49a0-8f45-87eeb991f354");
	}
}
