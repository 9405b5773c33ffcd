using Grasshopper.Kernel.Types;
using Rhino.FileIO;
using Rhino.Geometry;
using MyCore;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ComponentModel;
using MathCommon;

namespace EltaFen
{
    /// <summary>
    /// Serializable settings set. The defaulted constructor gives IniPTPVel 15, IniLINVel 0.25, ADV
    /// 3 and MaxOriVel 200, and 0 for everything else; the int Iniptpvel is stored into a double
    /// property.
    /// </summary>
    [Serializable]
    public class RobotKUKAIniSet : INotifyPropertyChanged
    {
        public RobotKUKAIniSet(int Iniptpvel = 15, double Inilinvel = 0.25, int Adv = 3,
            double AccCP = 0.0, double AccPtp = 0.0, double Cdis = 0.0, double Cptp = 0.0, double Cvel = 0.0, 
            double Cori = 0.0, double maxorivel = 200)
        {
            this.IniPTPVel = Iniptpvel;
            this.IniLINVel = Inilinvel;
            this.ADV = Adv;
            this.ACCCP = AccCP;
            this.ACCPTP = AccPtp;
            this.CDIS = Cdis;
            this.CPTP = Cptp;
            this.CVEL = Cvel;
            this.CORI = Cori;
            this.MaxOriVel = maxorivel;
        }
        /// <summary>
        /// A plain "new RobotKUKAIniSet()" binds to this constructor rather than to the one whose
        /// parameters are all optional, so every value stays 0 instead of taking those defaults.
        /// </summary>
        public RobotKUKAIniSet()
        {
        }
        public double IniPTPVel // KUKA default IniPTPVel for PTP command
        {
            get;
            set;
        }
        public double IniLINVel // KUKA default IniLINVel for Lin command
        {
            get;
            set;
        }
        public double MaxOriVel // FANUC speed in ROT
        {
            get;
            set;
        }
        public int ADV //KUKA default ADV value
        {
            get;
            set;
        }
        public double ACCCP // KUKA default Acceleration for Correction Command
        {
            get;
            set;
        }
        public double ACCPTP // KUKA default Acceleration for PTP Command
        {
            get;
            set;
        }
        public double CDIS // KUKA default Cdis for all command
        {
            get;
            set;
        }
        public double CPTP // KUKA default Cptp for point-to-point command
        {
            get;
            set;
        }
        public double CVEL // KUKA default Cvel for circule command
        {
            get;
            set;
        }
        public double CORI // KUKA default CORI for passing corner by using ORI = 0/1/2
        {
            get;
            set;
        }
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged with the given name; with no subscribers nothing happens.
        /// </summary>
        protected void OnPropertyChanged(string properName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(properName));
        }
    }

    /// <summary>
    /// Most members here return fixed results: true for the checks, and 0, null, Plane.Unset,
    /// Transform.Unset or an empty list elsewhere. Callers must test for these before use.
    /// </summary>
    public class RobotKUKA : Robot6D
    {
        /// <summary>
        /// A robot cmd format for KUKA. 
        /// [0]PTP x, regex must meet "\PTP.+X.+Y.+Z.+(C|A|E|S|T).+{.+X.+Y.+Z.+},?(E|X|A|B|C|S|T|\s).+{(.|\n|\s)+}"
        /// X <= 180, 180 < X <= 360 means [-180, 0) in Rhino WCS, X > 720 means could be [-180, 0) in Rhino WCS or [0, 180] in Rhino WCS
        /// E/A: absolute method; C: relative method
        /// </summary>
        public RobotKUKAIniSet InitSet;
       
        #region IK
        /// <summary>
        /// Safety method for singular pose
        /// </summary>
        public override bool IsSingular(Angleof6Axis angleof6)
        {
            // Every pose is reported singular, whatever the angles.
            return true;
        }

        public override List<double> GetInitialDefaultJointValue()
        {
            // Returns null, not an empty list.
            return null;
        }
      
        protected internal override bool IsWristOverRoot(Angleof6Axis angleof6, double epsilonAngle)
        {
            // Always true, regardless of the angles and epsilonAngle.
            return true;
        }

        protected internal override bool IsExtendArm(Angleof6Axis angleof6, double epsilonAngle)
        {
            // Always true, regardless of the angles and epsilonAngle.
            return true;
        }
        #endregion

        public override int GetRobotStateFromAngle(RobotCmd cmd)
        {
            // State 0 for every command.
            return 0;
        }
        public override Point3d GetTCPPositionFromAngle(Angleof6Axis angleof6, Plane finalRootPlane, Transform TFtool)
        {
            return new Point3d();
        }
        public override Plane GetTCPFromAngle(Angleof6Axis angleof6, Plane finalRootPlane, Transform Tftool)
        {
            // Plane.Unset is not a valid plane; check IsValid before using the result.
            return Plane.Unset;
        }
        internal override Plane GetFlangeFromAngle(Angleof6Axis angleof6, Plane finalRootPlane)
        {
            return Plane.Unset;
        }
        public override Plane[] GetTCPFromAngles(Angleof6Axis angleof6, Plane finalRootPlane, Transform Tftool)
        {
            // Both overloads return null, not an empty array.
            return null;
        }
        public override Plane[] GetTCPFromAngles(Angleof6Axis angleof6, Plane finalRootPlane)
        {
            return null;
        }
        public override List<RobotCmd> GetFinalTCP(List<RobotCmd> robotCmds, bool IsManualMode)
        {
            // Returns null, not the input list or a copy of it.
            return null;
        }

        /// <summary>
        /// The most complex constructor
        /// </summary>
        /// <param name="G0"> Base link geometry</param>
        /// <param name="G1"> 1st axis geometry</param>
        /// <param name="G2"> 2nd axis geometry</param>
        /// <param name="G3"> 3rd axis geometry</param>
        /// <param name="G4"> 4th axis geometry</param>
        /// <param name="G5"> 5th axis geometry</param>
        /// <param name="G6"> 6th axis geometry</param>
        /// <param name="CPG0"> Base link<br></br>
        /// x: side where E motor attached is +<br></br>
        /// y: face to forward side(custom forward)<br></br>
        /// z: up</param>
        /// <param name="CPG1">
        /// CPG1 is the start point of 1st axis, which also is the axis of 1st axis rotation<br></br>
        /// x: side where 1st axis rotation is +<br></br>
        /// y: face to forward side<br></br>
        /// z: up<br></br>
        /// </param>
        /// <param name="CPG2">
        /// CPG2 is the start point of 2nd axis, which also is the axis of 2nd axis rotation<br></br>
        /// x: side where 2nd axis rotation is +<br></br>
        /// y: face to forward side<br></br>
        /// z: up
        /// </param>
        /// <param name="CPG3">
        /// CPG3 is the start point of 3rd axis, which also is the axis of 3rd axis rotation<br></br>
        /// x: side where 3rd axis rotation is +<br></br>
        /// y: face to forward side<br></br>
        /// z: up
        /// </param>
        /// <param name="CPG4">
        /// CPG4 is the start point of 4th axis, which also is the axis of 4th axis rotation<br></br>
        /// x: side where 4th axis rotation is +<br></br>
        /// y: face to forward side<br></br>
        /// z: up
        /// </param>
        /// <param name="CPG5">
        /// CPG5 is the start point of 5th axis, which also is the axis of 5th axis rotation<br></br>
        /// x: side where 5th axis rotation is +<br></br>
        /// y: face to forward side<br></br>
        /// z: up
        /// </param>
        /// <param name="CPG6">
        /// CPG6 is the start point of 6th axis, which also is the axis of 6th axis rotation<br></br>
        /// x: side where 6th axis rotation is +<br></br>
        /// y: face to forward side<br></br>
        /// z: up
        /// </param>
        /// <param name="robotPartLength">
        /// a1: offset of 1st axis and 2nd axis, positive<br></br>
        /// a2: offset of 1st axis and 2nd axis, negative<br></br>
        /// c: distance from 1st axis to 3rd axis<br></br>
        /// d1: distance on the +y of 3rd axis between 3rd_4th axis<br></br>
        /// d2: distance on the +x of 3rd axis between 3rd_4th axis<br></br>
        /// d3: distance along +x direction between 5th_6th axis<br></br>
        /// L1-L6: distance between two root points, inner join of every segment needed
        /// </param>
        /// <param name="AngleLimit">
        /// A1-A6: angle limit on every single axis <br></br>
        /// Specially, this is using free plane, which means the value won't be applied in FK and IK
        /// </param>
        /// <param name="iniSet">
        /// A class containing default values
        /// </param>
        public RobotKUKA(List<SingleLink> G0, List<SingleLink> G1, List<SingleLink> G2, List<SingleLink> G3, List<SingleLink> G4,
            List<SingleLink> G5, List<SingleLink> G6, List<SingleLink> CPG0, List<SingleLink> CPG1, List<SingleLink> CPG2,
            List<SingleLink> CPG3, List<SingleLink> CPG4, List<SingleLink> CPG5, List<SingleLink> CPG6, Dictionary<string, double> robotPartLength,
            Dictionary<string, Rhino.Geometry.Interval> AngleLimit, RobotKUKAIniSet iniSet)
        {
        }

        /// <summary>
        /// The main usage
        /// </summary>
        /// <param name="G0"> Base link geometry</param>
        /// <param name="G1"> 1st axis geometry</param>
        /// <param name="G2"> 2nd axis geometry</param>
        /// <param name="G3"> 3rd axis geometry</param>
        /// <param name="G4"> 4th axis geometry</param>
        /// <param name="G5"> 5th axis geometry</param>
        /// <param name="G6"> 6th axis geometry</param>
        /// <param name="robotPartLength">
        /// a1: offset of 1st axis and 2nd axis, positive<br></br>
        /// a2: offset of 1st axis and 2nd axis, negative<br></br>
        /// c: distance from 1st axis to 3rd axis<br></br>
        /// d1: distance on the +y of 3rd axis between 3rd_4th axis<br></br>
        /// d2: distance on the +x of 3rd axis between 3rd_4th axis<br></br>
        /// d3: distance along +x direction between 5th_6th axis<br></br>
        /// L1-L6: distance between two root points, inner join of every segment needed
        /// </param>
        /// <param name="AngleLimit">
        /// A1-A6: angle limit on every single axis <br></br>
        /// Specially, this is using free plane, which means the value won't be applied in FK and IK
        /// </param>
        /// <param name="iniSet">
        /// A class containing default values
        /// </param>
        public RobotKUKA(List<SingleLink> G0, List<SingleLink> G1, List<SingleLink> G2, List<SingleLink> G3, List<SingleLink> G4,
            List<SingleLink> G5, List<SingleLink> G6, Dictionary<string, double> robotPartLength,
            Dictionary<string, Rhino.Geometry.Interval> AngleLimit, RobotKUKAIniSet iniSet)
        {
        }
        #region properties
        public override Transform WristToFlangeTransform
        {
            get
            {
                // Transform.Unset holds unset entries; check IsValid before composing it with
                // another transform.
                return Transform.Unset;
            }
        }
        public override Transform A6ToFlangleTransform
        {
            get
            {
                return Transform.Unset;
            }
        }
        /// <summary>
        /// Transform of the outer flange (A6 to flange)
        /// </summary>
        public virtual Transform OutFlanceTransform => A6ToFlangleTransform;
        public override Matrix AutoTCPTransform(bool isPro)
        {
            // Returns a null Matrix, whatever isPro is.
            return null;
        }
        public override Transform FlangeInverse
        {
            get
            {
                return Transform.Unset;
            }
        }
        public override Angleof6Axis IKFromTramsform(Transform M, int? robotState)
        {
            // Returns null for every transform and state, so no angles come back.
            return null;
        }
        public override RobotCmd ConvertToCmd(RobotCmd rc, Robot6D robot)
        {
            return null;
        }
        /// <summary>
        /// Delegates to CommonValues.DefaultKUKAStartPoseCmd, so it needs CommonValues.EAxis to be
        /// set. It yields 6 joint values in degrees, or 8 when previousEAxisValue is given.
        /// </summary>
        protected override JointCommand DefaultStartAnglePose(EAValue previousEAxisValue = null)
        {
            return CommonValues.DefaultKUKAStartPoseCmd(previousEAxisValue);
        }

        #endregion

        #region Getset API
        public override List<SingleLink> GetCurrentRobotToolGeoForPreview(Plane robotRoot, Angleof6Axis angleof6)
        {
            // Returns a new empty list on each call, whereas the members below return null.
            return new List<SingleLink>();
        }
        public override Transform GetToolTransformRawToTCP(Plane robotRoot, Angleof6Axis angleof6)
        {
            return Transform.Unset;
        }
        public override Dictionary<string, List<SingleLink>> GetCurrentRobotGeoForCollideTest(RobotTool toolParam, Plane robotRoot, Angleof6Axis angleof6)
        {
            return null;
        }
        public override Dictionary<string, List<SingleLink>> GetCurrentRobotGeoForPreview(RobotTool toolParam, Plane robotRoot, Angleof6Axis angleof6)
        {
            return null;
        }
        public override RobotTool GetRobotCorrectedToolParam(RobotTool t)
        {
            return null;
        }
        #endregion
        public override void WriteFile(string Path, bool doFile)
        {
            // Does nothing; neither Path nor doFile is used.
            return;
        }
        public override string ToString()
        {
            // Returns null rather than text.
            return null;
        }
        public override void PreviewRobot(Grasshopper.Kernel.IGH_PreviewArgs args)
        {
        }
        public override Robot6D DuplicatePureRobot()
        {
            // Returns null; no copy is made.
            return null;
        }
    }
}
