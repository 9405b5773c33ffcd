/*
 * Grasshopper component that builds an offline program from the main arm of a robot package, then
 * writes it as a JSON file or only returns it. SolveInstance reads the inputs in order and stops
 * with a shared warning when any is missing or the main robot is not an ArmXD. It builds one
 * generator through CreateOffLineGenerator. BuildTaskFormat hands that same instance to the task
 * format, and the generator's Content becomes the second output.
 */
using EltaFen;
using Grasshopper.Kernel;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Format_Step6DoFArm
{
    public class Step6DoFArmComponent : FUROBOT_Component
    {
        public Step6DoFArmComponent()
            : base("Step6DoFArm", "Step6DoFArm", "Writes the Step offline program of the commands solved on the robot package", CommonValues.XCatalog, CommonValues.X_02_CMD_subCatalogCMD)
        {
        }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("RobotPackage", "RobotPackage", "The robot package whose main robot solves the commands", GH_ParamAccess.item);
            pManager.AddGenericParameter("X_CMDs", "X_CMDs", "The commands", GH_ParamAccess.list);
            pManager.AddGenericParameter("X_CMD_Computeds", "X_CMD_Computeds", "The commands already solved", GH_ParamAccess.list);
            // The solved-command list may be left empty; OffLineWriter then solves the commands on
            // the arm itself.
            pManager[2].Optional = true;
            pManager.AddGenericParameter("DataFlowIndexProprety", "DataFlowIndexProprety", "Branches of (name, index) pairs", GH_ParamAccess.tree);
            pManager.AddGenericParameter("TargetPos_Euler2_XYZ_AbsJSON", "TargetPos_Euler2_XYZ_AbsJSON", "The target poses, Euler XYZ, absolute", GH_ParamAccess.item);
            pManager.AddGenericParameter("TargetPos_Calculated", "TargetPos_Calculated", "The calculated target poses", GH_ParamAccess.item);
            pManager.AddGenericParameter(
                "OfflineOutputMode", 
                "OfflineOutputMode", 
                "The offline output mode for Step6DoFArm. 0: Write to JSON file; 1: Return as output.", 
                GH_ParamAccess.item);
            pManager.AddGenericParameter(
                "OfflineOutputJsonPath", 
                "OfflineOutputJsonPath", 
                "Optional output path string for the JSON file (used when OfflineOutputMode is 0)", 
                GH_ParamAccess.item);
            // Index 7 is the JSON path, which only mode 0 needs; the mode input at index 6 stays
            // required.
            pManager[7].Optional = true;
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter(
                "ArmXDWrapperListTaskFormat", 
                "ArmXDWrapperListTaskFormat", 
                "Format Robot Package", 
                GH_ParamAccess.item);
            pManager.AddGenericParameter(
                "OfflineOutputPathOrData", 
                "OfflineOutputPathOrData", 
                "Offline output result", 
                GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            // A placeholder that GetData replaces; if no package arrives, the method warns and
            // sets no outputs.
            RobotPackage robotPackage = new RobotPackage();

            if (!DA.GetData("RobotPackage", ref robotPackage))
            {
                ReportRuntimeIssue();
                return;
            }

            List<X_CMD> x_CMDs = new List<X_CMD>();
            foreach (X_CMD command in X_CMDs_Inputs(DA))
            {
                x_CMDs.Add(command);
            }
            List<X_CMD_Computed> x_CMD_computeds = new List<X_CMD_Computed>();
            foreach (X_CMD_Computed computedCMD in X_CMD_Computeds_Inputs(DA))
            {
                x_CMD_computeds.Add(computedCMD);
            }
            Dictionary<string, int> nameIndexMap = new Dictionary<string, int>();

            if (!DA.GetDataTree("DataFlowIndexProprety", out Grasshopper.Kernel.Data.GH_Structure<Grasshopper.Kernel.Types.IGH_Goo> dataFlowIndexPropertyTree))
            {
                ReportRuntimeIssue();
                return;
            }

            foreach (List<Grasshopper.Kernel.Types.IGH_Goo> branch in dataFlowIndexPropertyTree.Branches)
            {
                // Branches with fewer than two items are skipped and items after the second are
                // ignored, so a branch ("Pick", "3") maps Pick to 3. A name that repeats makes Add
                // throw.
                if (branch.Count >= 2)
                {
                    nameIndexMap.Add((string)branch[0].ScriptVariable(), Convert.ToInt32(branch[1].ScriptVariable()));
                }
            }
            
            object targetPosAbs = null;
            object targetPosCalculated = null;
            if (!DA.GetData("TargetPos_Euler2_XYZ_AbsJSON", ref targetPosAbs))
            {
                ReportRuntimeIssue();
                return;
            }
            
            if (!DA.GetData("TargetPos_Calculated", ref targetPosCalculated))
            {
                ReportRuntimeIssue();
                return;
            }

            // GetData can succeed while the item it yields is still null, so both poses are
            // checked again.
            if (targetPosAbs == null || targetPosCalculated == null)
            {
                ReportRuntimeIssue();
                return;
            }

            // The as cast gives null rather than throwing when the main robot is another robot
            // type.
            ArmXD armXD = robotPackage.MainRobot as ArmXD;

            if (armXD == null)
            {
                ReportRuntimeIssue();
                return;
            }

            EltaFen.OffLineGenerator offLineGenerator = null;
            try
            {
                offLineGenerator = this.CreateOffLineGenerator(
                    armXD, 
                    x_CMDs, 
                    x_CMD_computeds, 
                    nameIndexMap);
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.Message);
                ReportRuntimeIssue();
                return;
            }
            // A null result means CreateOffLineGenerator caught the error and already warned; no
            // outputs are set.
            if (offLineGenerator == null)
                return;

            string jsonOutputMode = "";
            string jsonFilePath = "";
            // The return values are ignored, so an input that is not set leaves its variable at
            // "".
            DA.GetData("OfflineOutputMode", ref jsonOutputMode);
            DA.GetData("OfflineOutputJsonPath", ref jsonFilePath);

            bool writeJson = false;
            int jsonOutputModeVal = 0;
            // Only the exact strings "0" and "1" select a mode. Any other value, such as "2" or
            // "", leaves writeJson false and the value at 0, so nothing is written and Message is
            // left as it was, yet both outputs are still set.
            if (jsonOutputMode == "0")
            {
                writeJson = true;
                jsonOutputModeVal = 0;
            }
            else if (jsonOutputMode == "1")
            {
                writeJson = false;
                jsonOutputModeVal = 1;
            }

            if (writeJson)
            {
                if (string.IsNullOrEmpty(jsonFilePath))
                {
                    base.Message = "OfflineOutputJsonPath is empty, ignoring JSON output mode 0";
                }
                else
                {
                    try
                    {
                        // Generate rebuilds Content with this system before writing it, so the
                        // second output matches the file's text.
                        offLineGenerator.Generate(jsonFilePath, armXD.System);
                        base.Message =
                            $"Offline file is written to {jsonFilePath}\n duration: {offLineGenerator.ETA()} second(s)";
                    }
                    catch (Exception exception)
                    {
                        // A failed write only warns; the code below still sets both outputs.
                        ReportRuntimeIssue();
                        Console.WriteLine(exception.Message);
                    }
                }
            }

            // Mode 1 only changes the message, because the OffLineWriter constructor has already
            // filled Content.
            if (jsonOutputModeVal == 1)
            {
                base.Message = "Outputting GH Dictionary format";
            }

            ArmXDWrapperListTaskFormat armXDWrapperListTaskFormat = this.BuildTaskFormat(
                robotPackage, 
                x_CMDs, nameIndexMap, offLineGenerator);
            // A null task format is still passed to the output after the warning.
            if (armXDWrapperListTaskFormat == null)
            {
                ReportRuntimeIssue();
            }
            DA.SetData("ArmXDWrapperListTaskFormat", armXDWrapperListTaskFormat);
            DA.SetData("OfflineOutputPathOrData", offLineGenerator?.Content);
        }

        /// <summary>
        /// Collects the X_CMDs input list; if GetDataList fails, the list comes back empty.
        /// </summary>
        private List<X_CMD> X_CMDs_Inputs(IGH_DataAccess DA)
        {
            List<X_CMD> x_CMDs = new List<X_CMD>();
            DA.GetDataList("X_CMDs", x_CMDs);
            return x_CMDs;
        }

        private List<X_CMD_Computed> X_CMD_Computeds_Inputs(IGH_DataAccess DA)
        {
            List<X_CMD_Computed> x_CMD_computeds = new List<X_CMD_Computed>();
            DA.GetDataList("X_CMD_Computeds", x_CMD_computeds);
            return x_CMD_computeds;
        }

        /// <summary>
        /// The one warning text shared by every failure path, so the message does not say which
        /// step failed.
        /// </summary>
        private void ReportRuntimeIssue()
        {
            AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "Step6DoFArm: an input is missing or the commands could not be written");
        }

        /// <summary>
        /// Wraps construction so that an exception becomes a warning and a null result. The lambda
        /// ignores its task and map arguments and returns the generator built in SolveInstance.
        /// </summary>
        private ArmXDWrapperListTaskFormat BuildTaskFormat(
            RobotPackage robotPackage,
            List<X_CMD> X_CMDs, Dictionary<string, int> nameIndexMap, EltaFen.OffLineGenerator offLineGenerator)
        {
            ArmXDWrapperListTaskFormat result = null;
            try
            {
                result = new ArmXDWrapperListTaskFormat(robotPackage, X_CMDs, nameIndexMap, (task, map) => offLineGenerator);
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.Message);
                ReportRuntimeIssue();
            }
            return result;
        }

        /// <summary>
        /// The OffLineWriter constructor solves any missing commands and builds the JSON document
        /// at once. A failure there surfaces here, where it is logged, reported and turned into
        /// null.
        /// </summary>
        private EltaFen.OffLineGenerator CreateOffLineGenerator(
            ArmXD armXD,
            List<X_CMD> x_CMDs,
            List<X_CMD_Computed> x_CMD_computeds,
            Dictionary<string, int> nameIndexMap)
        {
            EltaFen.OffLineGenerator result = null;
            try
            {
                result = new Generation.Output.OffLineWriter(
                    armXD, 
                    x_CMDs, 
                    x_CMD_computeds, 
                    nameIndexMap);
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.Message);
                ReportRuntimeIssue();
            }
            return result;
        }

        public override GH_Exposure Exposure
        {
            get
            {
                // Places the component in the fourth exposure section of its Grasshopper panel.
                return GH_Exposure.quarternary;
            }
        }

        protected override System.Drawing.Bitmap Icon
        {
            get
            {
                return EltaFen.Properties.Resources.Icon_Step6DoFArm;
            }
        }


        /// <summary>
        /// Grasshopper matches saved definitions to this component by this GUID, so it must not
        /// change.
        /// </summary>
        public override Guid ComponentGuid => new Guid("e308f416-7421-4daf-960d-666cc2f039db");
    }
}
