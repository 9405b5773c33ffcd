/*
 * Holds shared static settings for Rhino and Grasshopper robot-programming code: unit labels,
 * display colours and Rhino materials, component catalog names, robot identifier strings, default
 * start poses, and print and motion parameters. Every member of CommonValues is static, so all
 * callers share one set of values, and a write from anywhere is seen everywhere.
 * DefaultRobotStartPose picks a joint-pose builder by comparing ActiveRobot with the robot
 * identifier properties, and those builders read EAxis, so EAxis has to be assigned before any of
 * them runs. SeamCv, SeamPt and SegLength are coupled: SegLength is always stored through
 * SegLengthCheck, which limits it by whichever seam geometry is set, and assigning SeamCv
 * re-applies that limit to the stored length.
 */
using FUCore;
using Rhino.Display;
using Rhino.Geometry;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography;
using Grasshopper.Kernel;

namespace EltaFen
{
    /// <summary>
    /// Pairs two integer states, one for A4 and one for A6; the constructor takes them in that
    /// order and stores them unchanged.
    /// </summary>
    public class A4A6State
    {
        public int A4State = 0;
        public int A6State = 0;
         public A4A6State(int a4, int a6)
        {
            A4State = a4;
            A6State = a6;
        }
    };

    /// <summary>
    /// Carries a validity flag, an expiry time and a user name together; IsValid starts false until
    /// a caller sets it.
    /// </summary>
    public class SellaViaLicData
    {
        public bool IsValid= false;
        public DateTime ExpiredDate;
        public string Username;
    }
    public static partial class CommonValues
    {
        /// <summary>
        /// Unit labels shown next to values; they are plain mutable static strings, so changing one
        /// changes the label everywhere it is read.
        /// </summary>
        public static string unit_kgm2 = "kgm²";
        public static string unit_kg = "kg";
        public static string unit_N = "N";
        public static string unit_NxM = "N·m";
        public static string unit_mm = "mm";
        public static string unit_m = "m";
        public static string unit_deg = "°";
        public static string unit_rad = "rad";
        public static string unit_deg_per_s = "deg/s";
        public static string unit_rad_per_s = "rad/s";
        public static string unit_mm_per_s = "mm/s";
        public static string unit_m_per_s = "m/s";
        public static string unit_deg_mm = "deg/mm";
        public static string unit_rad_m = "rad/m";
        public static string unit_s = "s";
        public static string unit_ms = "ms";



        public enum CmdType
        {
            LIN,
            CST,
            HALT,
            OUT,
            REL
        }

        public static string NewPublicKey
        {
            get
            {
                return null;
            }
        }





        public static string NewPrivateKey
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Precomputed angle constants in radians: a quarter turn and an eighth of a turn.
        /// </summary>
        public static double HalfPi = Math.PI / 2;
        public static double HalfHalfPi = Math.PI / 4;


        public static string LocalDll_Dir = null;
        public static string token_Path = null;
        public static string local_Path = null;

        /// <summary>
        /// Shared external-axis state; the default start-pose builders read HasE1 and HasE2 from
        /// it, so it must be assigned before they are called.
        /// </summary>
        public static EAValue EAxis
        {
            get
            {
                return _EAxis;
            }
            set
            {
                _EAxis = value;
            }
        }


        public static bool EnableReport = true;
        public static bool IsLogin = false;
        public static  bool VersionEnable = true;
        public static bool IsHideArmX = false;
        /// <summary>
        /// Degrees-to-radians factor rounded to six significant digits, so conversions through it
        /// differ slightly from Math.PI / 180.
        /// </summary>
        public static double RadiansPerDegree = 0.0174533;
        public static double MaxAxisRotSpeedInDegreePerSecond = 3;
        public static double TrajectoryPTPmaxAngle = 6;
        public static double Angle2PI = Math.PI * 2;
        public static Color DftTxtFillColor = Color.White;
        public static Color DftTxtAboveColor = Color.GreenYellow;
        public static Color DftTxtEdgeColor = Color.DarkGray;
        public static float GripConnectLine = 2;
        public static int CmdCountLimit = 10000000;
        public static bool PublishHidden = true;

        //Color
        public static Color orange = Color.FromArgb(255, 255, 155, 00);
        public static Color DarkOrange = Color.FromArgb(255, 74, 45, 25);
        public static Color white = Color.FromArgb(255, 255, 255, 255);
        public static Color DimBlue = Color.FromArgb(255, 194, 221, 255);
        public static Color LightBlue = Color.FromArgb(255, 80, 200, 255);
        public static Color deepGray = Color.FromArgb(255, 178, 178, 178);
        public static Color myDarkGray = Color.FromArgb(255, 230, 230, 230);
        public static Color DarkRed = Color.FromArgb(255, 184, 00, 00);
        public static Color black = Color.Black;
        public static Color aluminion = Color.FromArgb(255, 240, 240, 240);
        public static Color lightGray = Color.LightGray;
        public static Color TransparentGray = Color.FromArgb(100, 170, 170, 170);

        /// <summary>
        /// The three-argument Color.FromArgb overload takes red, green and blue and makes the
        /// colour fully opaque.
        /// </summary>
        public static Color GripABB = Color.FromArgb(255, 176, 201);
        public static Color GripUR = Color.FromArgb(193, 219, 255);

        //Capsule Color
        public static Color SelectedCapsuleBG = Color.FromArgb(80, 128, 255, 26);
        /// <summary>
        /// Alpha is the first argument: selected warning and error backgrounds use 150, unselected
        /// ones use 215, so selected capsules are drawn more transparent than unselected ones.
        /// </summary>
        public static Color SelectedWarningCapsuleBG = Color.FromArgb(150, 255, 166, 0);
        public static Color UnSelectedWarningCapsuleBG = Color.FromArgb(215, 255, 166, 0);
        public static Color SelectedErrorCapsuleBG = Color.FromArgb(150, 230, 0, 0);
        public static Color UnSelectedErrorCapsuleBG = Color.FromArgb(215, 230, 0, 0);
        public static Color SelectedCapsuleEdge = Color.FromArgb(255, 8, 20, 0);
        /// <summary>
        /// Black at alpha 20, which is nearly transparent, while the unselected edge uses the same
        /// black at full alpha 255.
        /// </summary>
        public static Color UnSelectedCapsuleBG = Color.FromArgb(20, Color.Black);
        public static Color UnSelectedCapsuleEdge = Color.FromArgb(255, Color.Black);
        /// <summary>
        /// The two-argument DisplayMaterial takes a diffuse colour and a transparency from 0 to 1,
        /// so this red is 20 percent transparent and TransWhite further down is 90 percent
        /// transparent.
        /// </summary>
        public static Rhino.Display.DisplayMaterial TransRed = new Rhino.Display.DisplayMaterial(Color.Red, 0.2);
        /// <summary>
        /// The six-argument DisplayMaterial takes diffuse, specular, ambient and emission colours,
        /// then shine and transparency; every material in this group passes 0.0 transparency.
        /// </summary>
        public static Rhino.Display.DisplayMaterial GrayMat = new Rhino.Display.DisplayMaterial(Color.DimGray, Color.LightGray, Color.Black, Color.DimGray, 20.0, 0.0);
        public static Rhino.Display.DisplayMaterial WhiteMat = new Rhino.Display.DisplayMaterial(Color.DarkGray, Color.DarkGray, Color.Black, Color.DimGray, 20.0, 0.0);
        public static Rhino.Display.DisplayMaterial StaubliYellow = new Rhino.Display.DisplayMaterial(Color.FromArgb(255, 255, 191, 0), Color.White, Color.Black, DarkOrange, 20.0, 0.0);
        public static Rhino.Display.DisplayMaterial Yellow = new Rhino.Display.DisplayMaterial(Color.FromArgb(255, 255, 255, 0), Color.White, Color.Black, DarkOrange, 20.0, 0.0);
        public static Rhino.Display.DisplayMaterial DimBlueMat = new Rhino.Display.DisplayMaterial(CommonValues.DimBlue, Color.LightBlue, Color.DarkBlue, Color.Black, 0, 0.0);
        public static Rhino.Display.DisplayMaterial SandDeepGrayMat = new Rhino.Display.DisplayMaterial(CommonValues.deepGray, Color.White, Color.Black, Color.Black, 0.0, 0.0);
        public static Rhino.Display.DisplayMaterial AluminionMat = new Rhino.Display.DisplayMaterial(CommonValues.aluminion, Color.White, Color.Black, Color.Black, 20.0, 0.0);
        public static Rhino.Display.DisplayMaterial OrangeMat = new Rhino.Display.DisplayMaterial(CommonValues.orange, Color.White, Color.Black, DarkOrange, 20.0, 0.0);
        public static Rhino.Display.DisplayMaterial BlackMat = new Rhino.Display.DisplayMaterial(Color.DimGray);
        public static Rhino.Display.DisplayMaterial DarkGrayMat = new Rhino.Display.DisplayMaterial(Color.DimGray, Color.LightGray, Color.Black, Color.DimGray, 10, 0.0);
        public static Rhino.Display.DisplayMaterial DarkDarkGrayMat = new Rhino.Display.DisplayMaterial(Color.LightGray);
        public static Rhino.Display.DisplayMaterial TransWhite = new Rhino.Display.DisplayMaterial(Color.White, 0.9);
        public static Rhino.Display.DisplayMaterial RedMat = new Rhino.Display.DisplayMaterial(DarkRed);
        public static Rhino.Display.DisplayMaterial LightBlueMat = new Rhino.Display.DisplayMaterial(CommonValues.LightBlue, CommonValues.LightBlue, CommonValues.LightBlue, Color.Black, 0, 0.0);


        public static readonly double GeneralAngleVelocity = 0.5235987755982988;
        public static readonly double GerneralLineVelocity = 200;

        public static bool IsSellaViaValid = false;
        public static bool IsUserValid = false;
        public static string LoginEmail = string.Empty;
        public static string LoginPassword = string.Empty;
        public static bool IsForPublish = true;
        public static string LogCntStr = string.Empty;
        public static bool TestHide = true;
        public static string FURbotVersion = string.Empty;
        public static string BYCH = "";
        public static string BYYZS = "";


        /// <summary>
        /// Builds a new start pose on each read by matching ActiveRobot against RobotKUKA, RobotABB
        /// and RobotUR in that order, and yields null when none of them matches.
        /// </summary>
        public static RobotStartPose DefaultRobotStartPose
        {
            get
            {
                if (ActiveRobot == CommonValues.RobotKUKA)
                {
                    return new RobotStartPose(DefaultKUKAStartPoseCmd());
                }
                else if (ActiveRobot == CommonValues.RobotABB)
                {
                    return new RobotStartPose(DefaultABBStartPoseCmd());
                }
                else if (ActiveRobot == CommonValues.RobotUR)
                {
                    return new RobotStartPose(DefaultURStartPoseCmd());
                }
                return null;
            }
        }
        /// <summary>
        /// Returns a new work base on each read, at the world origin with normal +Z and direction
        /// +X.
        /// </summary>
        public static WorkBase DefaultWorkBase
        {
            get
            {
                if (CommonValues.IsUserValid == false)
                {
                    return new WorkBase(Point3d.Origin, new Vector3d(0, 0, 1), new Vector3d(1, 0, 0));
                }
                else
                {
                    return new WorkBase(Point3d.Origin, new Vector3d(0, 0, 1), new Vector3d(1, 0, 0));
                }
            }
        }


        /// <summary>
        /// Joint angles are in degrees: six arm values, then E1 and E2 taken from
        /// previousEAxisValue when one is given, which makes eight values. Example: a previous
        /// value with E1Val 100 and E2Val 0 gives {0, 0, 90, 0, 0, 0, 100, 0}.
        /// </summary>
        public static JointCommand DefaultKUKAStartPoseCmd(EAValue previousEAxisValue = null)
        {
            var axes_deg = new List<double>() { 0, 0, 90, 0, 0, 0 };
            if (previousEAxisValue != null)
            {
                axes_deg.Add(previousEAxisValue.E1Val);
                axes_deg.Add(previousEAxisValue.E2Val);
            }
            // The E1 and E2 flags come from the shared EAxis and not from previousEAxisValue, so
            // the two can disagree.
            return new JointCommand(CommonValues.TrajTypeStr_PTP, axes_deg.ToArray(), EAxis.HasE1, EAxis.HasE2);
        }

        /// <summary>
        /// Same layout as the builder above, with the 90-degree value on the fifth joint instead of
        /// the third.
        /// </summary>
        public static JointCommand DefaultABBStartPoseCmd(EAValue previousEAxisValue = null)
        {
            var axes_deg = new List<double>() { 0, 0, 0, 0, 90, 0 };
            if (previousEAxisValue != null)
            {
                axes_deg.Add(previousEAxisValue.E1Val);
                axes_deg.Add(previousEAxisValue.E2Val);
            }
            return new JointCommand(CommonValues.TrajTypeStr_PTP, axes_deg.ToArray(), EAxis.HasE1, EAxis.HasE2);
        }

        /// <summary>
        /// Same layout again, with a different six-joint pose; with no previousEAxisValue the
        /// command gets exactly six values.
        /// </summary>
        public static JointCommand DefaultURStartPoseCmd(EAValue previousEAxisValue = null)
        {
            var axes_deg = new List<double>() { 0, -90, -90, -90, 90, 0 };
            if (previousEAxisValue != null)
            {
                axes_deg.Add(previousEAxisValue.E1Val);
                axes_deg.Add(previousEAxisValue.E2Val);
            }
            return new JointCommand(CommonValues.TrajTypeStr_PTP, axes_deg.ToArray(), EAxis.HasE1, EAxis.HasE2);
        }

        public static bool GetFURValidState()
        {
            return true;
        }

        /// <summary>
        /// Extension method that maps 1 to January through 12 to December. Because of the modulo,
        /// 13 wraps to January, while 0 or a negative month gives a negative index and the array
        /// access throws.
        /// </summary>
        public static string GetMonthStr(this int month)
        {
            string[] str = new string[] { "January", "February", "March"
                , "April", "May", "June", "July", "August","September","October","November","December"};
            int m = (month - 1) % 12;
            return str[m];
        }

        /// <summary>
        /// Robot identifier strings; DefaultRobotStartPose compares ActiveRobot with these by
        /// value, so each string must match exactly what is stored in ActiveRobot.
        /// </summary>
        public static string RobotKUKA
        {
            get { return "KUKA.VarKRL 3.0"; }
        }
        public static string RobotABB
        {
            get { return "ABB.RAPID 4.0"; }
        }
        public static string RobotUR
        {
            get { return "UR.urtxt 3.0"; }
        }

        public static Point3d OriginalPoint
        {
            get { return Point3d.Origin; }
        }


        public static string FUXYZ
        {
            get { return "X_FUXYZ 3.0"; }
        }
        public static string DefaultXYZ
        {
            get { return "default 3.0"; }
        }

        /// <summary>
        /// Category and subcategory names for grouping components in the Grasshopper interface.
        /// </summary>
        public static string Catalog
        {
            get { return "SellaVia"; }
        }
        public static string XCatalog
        {
            get { return "X_SellaVia"; }
        }
        public static string SLFCatalog
        {
            get { return "SLF_SellaVia"; }
        }

        public static string Test
        {
            get { return "Test-SellaVia"; }
        }


        public static string subCatalogRobot
        {
            get { return "SellaVia.Robot"; }
        }

        public static string subCatalogUtil
        {
            get { return "SellaVia.Util"; }
        }
        public static string SLFsubCatalogUtil
        {
            get { return "SLF_SellaVia.Util"; }
        }
        public static string X_Tool_subCatalogUtil
        {
            get { return "X_SellaVia.Tool"; }
        }

        public static string subCatalogTechPrint
        {
            get { return "SellaVia.TechPrint"; }
        }
        public static string subCatalogTechWood
        {
            get { return "SellaVia.TechWood"; }
        }
        public static string subCatalogTechWind
        {
            get { return "SellaVia.TechWind"; }
        }
        public static string subCatalogCommunication
        {
            get { return "SellaVia.Communication"; }
        }
        public static string subCatalogTool
        {
            get { return "SellaVia.Tool"; }
        }







        //================ X_SellaViaT
        public static string X_01_Core_subCatalog
        {
            get { return "X_SellaVia.Core"; }
        }
        public static string X_02_CMD_subCatalogCMD
        {
            get { return "X_SellaVia.Command"; }
        }

        public static string X_03_Preset_subCatalog
        {
            get { return "X_SellaVia.Preset"; }
        }

        public static string X_04_Type_subCatalog
        {
            get { return "X_SellaVia.Type"; }
        }

        public static string X_05_Customize_subCatalog
        {
            get { return "X_SellaVia.Customize"; }
        }

        public static string subCatalogCMD
        {
            get { return "SellaVia.Command"; }
        }

        public static string subCatalogOthers
        {
            get { return "SellaVia.Others"; }
        }

        public static string subCatalogCurve
        {
            get { return "SellaVia.Curve"; }
        }

        public static string subCatalogEAxis
        {
            get { return "SellaVia.EAxis"; }
        }

        public static string subCatalogMisc
        {
            get { return "SellaVia.Misc"; }
        }


        /// <summary>
        /// Print-pause parameters: a material threshold of 50 and a count of 3 points before a
        /// pause, both adjustable at run time.
        /// </summary>
        static double thresholdPauseMaterial = 50d;
        public static double ThresholdPauseMaterial { 
            get => thresholdPauseMaterial; 
            set => thresholdPauseMaterial = value; }
        static int pauseBeforeNPoints = 3;
        public static int PauseBeforeNPoints { 
            get => pauseBeforeNPoints; 
            set => pauseBeforeNPoints = value; }

        static int toolNo = 0;
        public static int ToolNo { get => toolNo; set => toolNo = value; }

        static int robotType;
        public static int RobotType { get => robotType; set => robotType = value; }

        static int stopLengthNoContinue;
        public static int StopLengthNoContinue { get => stopLengthNoContinue; set => stopLengthNoContinue = value; }
        /// <summary>
        /// Local time on each read, formatted as an eight-digit year-month-day stamp, a dash, then
        /// hours and minutes in 24-hour form.
        /// </summary>
        public static string DTime { get => DateTime.Now.ToString("yyyyMMdd-HH:mm"); }

        static double jumpHorizontalMultiply;
        public static double JumpHorizontalMultiply { get => jumpHorizontalMultiply; set => jumpHorizontalMultiply = value; }

        static double highVel;
        /// <summary>
        /// Read-only value derived on each read by dividing the stored highVel by
        /// JumpHorizontalMultiply.
        /// </summary>
        public static double HighVel { get => highVel/ JumpHorizontalMultiply; }

        /// <summary>
        /// Default movement and print velocities are 0.2 and 0.1.
        /// </summary>
        static double movVel = 0.2;
        public static double MovVel { get => movVel; set => movVel = value; }

        static double printVel = 0.1;
        public static double PrintVel { get => printVel; set => printVel = value; }

        static EAValue _EAxis;
        /// <summary>
        /// The setter stores the new value first and raises OnSyncJumpVel only when it differs from
        /// the old one, so assigning the same value again sends no notification.
        /// </summary>
        public static double JumpVel
        {
            get => jumpVel;
            set
            {
                var oldVal = jumpVel;
                jumpVel = value;
                if (jumpVel == oldVal)
                    return;
                OnSyncJumpVel?.Invoke();
            }
        }
        static double jumpVel;

        static int layerNumber;


        /// <summary>
        /// In mm
        /// </summary>
        static double thickness;
        /// <summary>
        /// Plain stored start pose; unlike DefaultRobotStartPose it is not rebuilt on each read and
        /// stays null until it is assigned.
        /// </summary>
        static RobotStartPose robotStartPoint;
        public static RobotStartPose RobotStartPoint { get=>robotStartPoint; set
            {
                robotStartPoint = value;
            } }


        /// <summary>
        /// Assigning a seam curve immediately runs SegLength through SegLengthCheck again, so a
        /// segment length longer than the new curve is cut down to the curve's length.
        /// </summary>
        static Curve seamCv = null;
        public static Curve SeamCv
        {
            get => seamCv;
            set
            {
                seamCv = value;
                SegLength = CommonValues.SegLengthCheck(SegLength);
            }
        }

        static Point3d seamPt = Point3d.Unset;
        /// <summary>
        /// Unlike SeamCv, setting the seam point does not re-check the stored SegLength; the point
        /// limit only applies on the next SegLength assignment.
        /// </summary>
        public static Point3d SeamPt
        {
            get => seamPt;
            set
            {
                seamPt = value;
            }
        }

        /// <summary>
        /// Returns t, limited by the seam geometry. The curve takes precedence: with a curve set, t
        /// is capped at its length, for example 800 on a 500-long curve gives 500. Only when no
        /// curve is set is a valid SeamPt used, and with neither, t is returned unchanged,
        /// including negative values.
        /// </summary>
        public static double SegLengthCheck(double t)
        {
            if (SeamCv != null)
            {
                double length = SeamCv.GetLength();
                if (t > length)
                    return length;
            }
            else if (SeamPt.IsValid)
            {
                // The cap is 100000 times the point's distance from the origin: a point at (3, 4,
                // 0) gives 500000. A seam point at the origin itself gives a cap of 0, so any
                // positive t becomes 0.
                double maxLength = SeamPt.DistanceTo(CommonValues.OriginalPoint) * 100000.0;
                if (t > maxLength)
                    return maxLength;
            }
            return t;
        }
        

        static double segLength;
        /// <summary>
        /// Every assignment passes through SegLengthCheck, so the stored length never exceeds the
        /// limit set by the seam geometry that is current at the time of assignment.
        /// </summary>
        public static double SegLength {
            get { return segLength; }
            set
            {
                segLength=SegLengthCheck(value);
            }
        }


        public static int LayerNumer { 
            get => layerNumber; 
            set => layerNumber = value; }
        public static double Thickness { 
            get => thickness; 
            set => thickness = value; }
    }
}
