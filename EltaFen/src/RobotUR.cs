/*
 * Defines a six-axis robot type whose constructors pass link geometry, part lengths, joint limits
 * and, optionally, per-joint matrices and lists straight to the Robot6D base. It overrides the
 * kinematic, preview, filtering and export members. Each overridden query returns a fixed value
 * (null, zero, true, or an Unset plane, transform or point) without reading its arguments, and
 * each void override does nothing. Any behaviour a caller sees therefore comes from the base class
 * or from how the caller handles these fixed results.
 */
using EltaFen;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using MathCommon;
using MyCore;
using MyMath;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Rhino.Display;
using Rhino.Geometry;
using Rhino.Geometry.Intersect;
using System.Collections.Generic;
using System.IO;
using System.Windows.Controls;
using System.Windows.Media.Media3D;

namespace EltaFen
{
    public class RobotUR : Robot6D
    {
        /// <summary>
        /// Full constructor: it forwards the seven link lists G0 to G6, the length and angle-limit
        /// tables, the seven matrices from m01 to m6f and the six gim lists to the base in the same
        /// order, and keeps no state of its own.
        /// </summary>
        public RobotUR(List<SingleLink> G0, List<SingleLink> G1, List<SingleLink> G2, List<SingleLink> G3, List<SingleLink> G4, List<SingleLink> G5, List<SingleLink> G6, Dictionary<string, double> robotPartLength, Dictionary<string, Interval> AngleLimit, Matrix m01, Matrix m12, Matrix m23, Matrix m34, Matrix m45, Matrix m56, Matrix m6f, List<double> gim1, List<double> gim2, List<double> gim3, List<double> gim4, List<double> gim5, List<double> gim6) : base(G0, G1, G2, G3, G4, G5, G6, robotPartLength, AngleLimit, m01, m12, m23, m34, m45, m56, m6f, gim1, gim2, gim3, gim4, gim5, gim6)
        {
        }

        /// <summary>
        /// Shorter constructor that forwards only the link lists and the two tables, without any
        /// matrices or gim lists.
        /// </summary>
        public RobotUR(List<SingleLink> G0, List<SingleLink> G1, List<SingleLink> G2, List<SingleLink> G3, List<SingleLink> G4, List<SingleLink> G5, List<SingleLink> G6, Dictionary<string, double> robotPartLength, Dictionary<string, Interval> AngleLimit) : base(G0, G1, G2, G3, G4, G5, G6, robotPartLength, AngleLimit)
        {
        }

        /// <summary>
        /// Returns null rather than an empty list, so a caller must check for null before reading
        /// joint values.
        /// </summary>
        public override List<double> GetInitialDefaultJointValue()
        {
            return null;
        }

        /// <summary>
        /// Returns true for any angle set, so a caller branching on this treats every pose as
        /// singular.
        /// </summary>
        public override bool IsSingular(Angleof6Axis angleof6)
        {
            return true;
        }

        /// <summary>
        /// Returns true for any pose and any tolerance.
        /// </summary>
        protected internal override bool IsExtendArm(Angleof6Axis angleof6, double epsilongAngleInDegree)
        {
            return true;
        }

        /// <summary>
        /// Returns true for any pose and any tolerance, like IsExtendArm.
        /// </summary>
        protected internal override bool IsWristOverRoot(Angleof6Axis angleof6, double epsilonAngleInDegree)
        {
            return true;
        }

        /// <summary>
        /// Gives Plane.Unset for any angles and root plane; the TCP and flange overloads below do
        /// the same.
        /// </summary>
        internal override Plane GetFlangeFromAngle(Angleof6Axis angleof6, Plane finalRootPlane)
        {
            return Plane.Unset;
        }

        public override Plane GetTCPFromAngle(Angleof6Axis angleof6, Plane finalRootPlane, Transform TFtool)
        {
            return Plane.Unset;
        }

        /// <summary>
        /// Both overloads return null rather than an empty array, so a caller that loops over the
        /// result must null-check first.
        /// </summary>
        public override Plane[] GetTCPFromAngles(Angleof6Axis angleof6, Plane finalRootPlane, Transform Tftool)
        {
            return null;
        }

        public override Plane[] GetTCPFromAngles(Angleof6Axis angleof6, Plane finalRootPlane)
        {
            return null;
        }

        protected virtual Plane GetTestTCPFromAngle(Angleof6Axis angleof6)
        {
            return Plane.Unset;
        }

        public virtual Plane GetFlangePlaneFromAngle(RobotCmd robotCmd, Angleof6Axis angleof6, Plane finalRootPlane)
        {
            return Plane.Unset;
        }

        /// <summary>
        /// Returns null whatever previous external-axis value is passed, including the default
        /// null.
        /// </summary>
        protected override JointCommand DefaultStartAnglePose(EAValue previousEAxisValue = null)
        {
            return null;
        }

        public override Transform WristToFlangeTransform
        {
            get
            {
                return Transform.Unset;
            }
        }

        /// <summary>
        /// Returns null rather than the input list, for any commands and either mode.
        /// </summary>
        public override List<RobotCmd> GetFinalTCP(List<RobotCmd> robotCmds, bool IsManualMode)
        {
            return null;
        }

        public override Transform A6ToFlangleTransform
        {
            get
            {
                return Transform.Unset;
            }
        }

        public override Matrix AutoTCPTransform(bool isPro)
        {
            return null;
        }

        public override RobotTool GetRobotCorrectedToolParam(RobotTool t)
        {
            return null;
        }

        protected virtual Angleof6Axis GetTestAngleInRadiusElementFromTCP(Plane TCP, int? robotState)
        {
            return null;
        }

        /// <summary>
        /// Reports state 0 for every command.
        /// </summary>
        public override int GetRobotStateFromAngle(RobotCmd cmd)
        {
            return 0;
        }

        /// <summary>
        /// Both filters leave the commands they are given unchanged.
        /// </summary>
        internal virtual void StateFilter(JointCommand ac, MoveCommand mc)
        {
        }

        internal virtual void ConfigFilter(MoveCommand oldc, MoveCommand mc)
        {
        }

        public override void SetRobotAngState()
        {
        }

        public override Transform FlangeInverse
        {
            get
            {
                return Transform.Unset;
            }
        }

        /// <summary>
        /// Returns null for any transform and state, so no joint solution is produced.
        /// </summary>
        public override Angleof6Axis IKFromTramsform(Transform M, int? robotState)
        {
            return null;
        }

        public override RobotCmd ConvertToCmd(RobotCmd rc, Robot6D robot)
        {
            return null;
        }

        public override Transform GetToolTransformRawToTCP(Plane robotRoot, Angleof6Axis angleof6)
        {
            return Transform.Unset;
        }

        public override List<SingleLink> GetCurrentRobotToolGeoForPreview(Plane robotRoot, Angleof6Axis angleof6)
        {
            return null;
        }

        /// <summary>
        /// Both geometry lookups return null instead of a dictionary, so a caller that indexes link
        /// groups by key needs a null check.
        /// </summary>
        public override Dictionary<string, List<SingleLink>> GetCurrentRobotGeoForCollideTest(RobotTool toolParam, Plane robotRoot, Angleof6Axis angleof6)
        {
            return null;
        }

        public override Dictionary<string, List<SingleLink>> GetCurrentRobotGeoForPreview(RobotTool toolParam, Plane robotRoot, Angleof6Axis angleof6)
        {
            return null;
        }

        /// <summary>
        /// Writes nothing; neither the path nor the doFile flag is read.
        /// </summary>
        public override void WriteFile(string Path, bool doFile)
        {
        }

        public override void PreviewRobot(IGH_PreviewArgs args)
        {
        }

        public override Robot6D DuplicatePureRobot()
        {
            return null;
        }

        public override Point3d GetTCPPositionFromAngle(Angleof6Axis angleof6, Plane finalRootPlane, Transform TFtool)
        {
            return Point3d.Unset;
        }

        public override string ToString()
        {
            return null;
        }
    }
}
