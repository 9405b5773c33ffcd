/*
 * Declares an abstract base type for a six-joint robot model built on Rhino geometry and
 * Grasshopper preview arguments. Derived types must supply the abstract members: turning a
 * six-angle value, a root plane and optionally a Transform into Plane, Plane[] and Point3d
 * results; returning an Angleof6Axis from a Transform; building string-keyed dictionaries of
 * SingleLink lists for preview and collision; and drawing the robot and writing a file.
 * Construction stores seven SingleLink lists in the geoLinks fields. ForwardPosition calls
 * GetTCPPositionFromAngle with the world XY plane and an identity transform, and a static lock
 * object is created once for the whole type.
 */
using System.Collections.Generic;
using Grasshopper.Kernel;
using Rhino.Geometry;

namespace EltaFen
{
    /// <summary>
    /// Abstract, so only derived types can be created. A concrete subclass has to override every
    /// abstract member declared near the end of the class, including the internal ones.
    /// </summary>
    public abstract class Robot6D
    {
        public Rhino.Geometry.Transform M_mm
        {
            get 
            { 
                return default(Rhino.Geometry.Transform); 
            }
            set 
            { 
                // Intentionally empty
            }
        }
        Rhino.Geometry.Transform mMm;
        public MyMath.RobotJoint S1
        {
            get 
            { 
                return default(MyMath.RobotJoint); 
            }
            set 
            { 
                // Intentionally empty
            }
        }
        MyMath.RobotJoint s1;
        public MyMath.RobotJoint S2
        {
            get 
            { 
                return default(MyMath.RobotJoint); 
            }
            set 
            { 
                // Intentionally empty
            }
        }
        MyMath.RobotJoint s2;
        public MyMath.RobotJoint S3
        {
            get 
            { 
                return default(MyMath.RobotJoint); 
            }
            set 
            { 
                // Intentionally empty
            }
        }
        MyMath.RobotJoint s3;
        public MyMath.RobotJoint S4
        {
            get 
            { 
                return default(MyMath.RobotJoint); 
            }
            set 
            { 
                // Intentionally empty
            }
        }
        MyMath.RobotJoint s4;
        public MyMath.RobotJoint S5
        {
            get 
            { 
                return default(MyMath.RobotJoint); 
            }
            set 
            { 
                // Intentionally empty
            }
        }
        MyMath.RobotJoint s5;
        public MyMath.RobotJoint S6
        {
            get 
            { 
                return default(MyMath.RobotJoint); 
            }
            set 
            { 
                // Intentionally empty
            }
        }
        MyMath.RobotJoint s6;
        public Rhino.Geometry.Matrix RelativeTF_RootFrameToMassCenterFrame1_m
        {
            get 
            { 
                return default(Rhino.Geometry.Matrix); 
            }
            set 
            { 
                // Intentionally empty
            }
        }
        Rhino.Geometry.Matrix relativeTFRootToMass1;
        public Rhino.Geometry.Matrix RelativeTF_MassCenterFrame1ToMassCenterFrame2_m
        {
            get 
            { 
                return default(Rhino.Geometry.Matrix); 
            }
            set 
            { 
                // Intentionally empty
            }
        }
        Rhino.Geometry.Matrix relativeTFMass1ToMass2;
        public Rhino.Geometry.Matrix RelativeTF_MassCenterFrame2ToMassCenterFrame3_m
        {
            get 
            { 
                return default(Rhino.Geometry.Matrix); 
            }
            set 
            { 
                // Intentionally empty
            }
        }
        Rhino.Geometry.Matrix relativeTFMass2ToMass3;
        public Rhino.Geometry.Matrix RelativeTF_MassCenterFrame3ToMassCenterFrame4_m
        {
            get 
            { 
                return default(Rhino.Geometry.Matrix); 
            }
            set 
            { 
                // Intentionally empty
            }
        }
        Rhino.Geometry.Matrix relativeTFMass3ToMass4;
        public Rhino.Geometry.Matrix RelativeTF_MassCenterFrame4ToMassCenterFrame5_m
        {
            get 
            { 
                return default(Rhino.Geometry.Matrix); 
            }
            set 
            { 
                // Intentionally empty
            }
        }
        Rhino.Geometry.Matrix relativeTFMass4ToMass5;
        public Rhino.Geometry.Matrix RelativeTF_MassCenterFrame5ToMassCenterFrame6_m
        {
            get 
            { 
                return default(Rhino.Geometry.Matrix); 
            }
            set 
            { 
                // Intentionally empty
            }
        }
        Rhino.Geometry.Matrix relativeTFMass5ToMass6;
        public Rhino.Geometry.Matrix RelativeTF_MassCenterFrame6ToFlangeFrame_m
        {
            get 
            { 
                return default(Rhino.Geometry.Matrix); 
            }
            set 
            { 
                // Intentionally empty
            }
        }
        Rhino.Geometry.Matrix relativeTFMass6ToFlange;
        public Rhino.Geometry.Matrix MassInertia_matrix1
        {
            get 
            { 
                return default(Rhino.Geometry.Matrix); 
            }
            set 
            { 
                // Intentionally empty
            }
        }
        Rhino.Geometry.Matrix massInertia1;
        public Rhino.Geometry.Matrix MassInertia_matrix2
        {
            get 
            { 
                return default(Rhino.Geometry.Matrix); 
            }
            set 
            { 
                // Intentionally empty
            }
        }
        Rhino.Geometry.Matrix massInertia2;
        public Rhino.Geometry.Matrix MassInertia_matrix3
        {
            get 
            { 
                return default(Rhino.Geometry.Matrix); 
            }
            set 
            { 
                // Intentionally empty
            }
        }
        Rhino.Geometry.Matrix massInertia3;
        public Rhino.Geometry.Matrix MassInertia_matrix4
        {
            get 
            { 
                return default(Rhino.Geometry.Matrix); 
            }
            set 
            { 
                // Intentionally empty
            }
        }
        Rhino.Geometry.Matrix massInertia4;
        public Rhino.Geometry.Matrix MassInertia_matrix5
        {
            get 
            { 
                return default(Rhino.Geometry.Matrix); 
            }
            set 
            { 
                // Intentionally empty
            }
        }
        Rhino.Geometry.Matrix massInertia5;
        public Rhino.Geometry.Matrix MassInertia_matrix6
        {
            get 
            { 
                return default(Rhino.Geometry.Matrix); 
            }
            set 
            { 
                // Intentionally empty
            }
        }
        Rhino.Geometry.Matrix massInertia6;
        double simBarNumber;
        public double SimBarNumber
        {
            get
            {
                return default(double);
            }
            set
            {
                // Intentionally empty
            }
        }

        public virtual void SetCurrentRobotGeoForPreview(Rhino.Geometry.Plane robotRoot, MyCore.Ang6ARad ang6R, ref Rhino.Geometry.Transform xx, ref Rhino.Geometry.Transform m1, ref Rhino.Geometry.Transform m2, ref Rhino.Geometry.Transform m3, ref Rhino.Geometry.Transform m4, ref Rhino.Geometry.Transform m5, ref Rhino.Geometry.Transform m6, ref Rhino.Geometry.Transform tsb)
        {
            return;
        }

        public virtual List<RobotCmdType> GetRobotCommandsForFileOutput()
        {
            return default(List<RobotCmdType>);
        }

        public virtual ArmXD ConvertToArmXD()
        {
            return default(ArmXD);
        }

        public virtual List<double> GetInitialDefaultJointValue()
        {
            return default(List<double>);
        }

        public virtual void SetCommandsForFile()
        {
            return;
        }

        public virtual void SetTotalRealTCPPlaneList()
        {
            return;
        }

        public virtual void CopyCollideProxies(Robot6D sourceRobot)
        {
            return;
        }

        protected virtual Dictionary<string, double> GetPartLength()
        {
            return default(Dictionary<string, double>);
        }

        protected virtual Dictionary<string, Rhino.Geometry.Interval> GetAngleLimit()
        {
            return default(Dictionary<string, Rhino.Geometry.Interval>);
        }

        public virtual Rhino.Geometry.Transform WristToFlangeTransform
        {
            get
            {
                return default(Rhino.Geometry.Transform);
            }
        }

        public virtual void JustPreviewTrajectory(Grasshopper.Kernel.IGH_PreviewArgs args, CoreSettingWithTrajColor coreSetting)
        {
            return;
        }

        public virtual void JustPreviewTrajectory(Grasshopper.Kernel.IGH_PreviewArgs args, bool isshowtraj)
        {
            return;
        }

        public virtual void MakeTrajectory(CoreSettingWithTrajColor coreSetting)
        {
            return;
        }

        public virtual void PreviewTrajectory(Grasshopper.Kernel.IGH_PreviewArgs args, bool isshwotraj)
        {
            return;
        }

        protected virtual int GetFirstPTPCmdIndex()
        {
            return default(int);
        }

        public virtual void SetRobotAngState()
        {
            return;
        }

        public virtual void CalculateAll()
        {
            return;
        }

        public virtual void AddAngCMDToAvoidObstacle()
        {
            return;
        }

        public virtual List<RobotCmd> GetFullFillRobotState(List<RobotCmd> robotCmds)
        {
            return default(List<RobotCmd>);
        }

        public virtual Dictionary<int, TimeAngle> GetDictionaryForAngle()
        {
            return default(Dictionary<int, TimeAngle>);
        }

        public virtual RobotSimState GetSimState(double simZero2One)
        {
            return default(RobotSimState);
        }

        public virtual List<TimeAngle> GetListForAngle(List<RobotSimState> simStates)
        {
            return default(List<TimeAngle>);
        }

        public virtual List<RobotSimState> GetSimStatesForGraph()
        {
            return default(List<RobotSimState>);
        }

        public virtual List<TimeEA> GetListForEA(List<RobotSimState> simStates)
        {
            return default(List<TimeEA>);
        }

        public virtual Plane GetRobotRootAffect(Plane originalRootPlane, MoveCommand rc)
        {
            return default(Plane);
        }

        public virtual double GetTimeNeeded(RobotCmd previous, RobotCmd robotCmd)
        {
            return default(double);
        }

        public virtual double TotalTime
        {
            get
            {
                return default(double);
            }

            private set { }
        }

        public void SetTotalTime(double time)
        {
            return;
        }

        public virtual Mesh ExternalMesh
        {
            get
            {
                return default(Mesh);
            }

            set { }
        }

        public virtual int StartPoseRobotState
        {
            get 
            {
                return default(int);
            }

            protected set { }
        }

        public virtual List<RobotCmd> AddStartPoseToHead(List<RobotCmd> rc,EAValue eAxis)
        {
            return default(List<RobotCmd>);
        }

        public virtual void SetStartPoseRobotState()
        {
            return;
        }

        public virtual List<RobotCmd> AddSetToolAfterAngle(List<RobotCmd> rc)
        {
            return default(List<RobotCmd>);
        }

        public virtual List<RobotCmd> AddSetRootAfterSetTool(List<RobotCmd> rc, Plane rootplane)
        {
            return default(List<RobotCmd>);
        }

        public virtual List<RobotCmd> AddPTPBetweenAngAndLin(List<RobotCmd> rc)
        {
            return default(List<RobotCmd>);
        }

        public virtual List<RobotCmd> AddPTPBetweenAngAndLin(List<RobotCmd> rc, ref MoveCommand ptpCmd)
        {
            return default(List<RobotCmd>);
        }

        public virtual List<RobotCmd> ConvertToCmdList(List<RobotCmd> rc)
        {
            return default(List<RobotCmd>);
        }

        private List<RobotCmd> robotCommandsForFile;
        public virtual List<RobotCmd> RobotCommands
        {
            get {
                return default(List<RobotCmd>);
            }
            set { }
        }

        protected virtual List<RobotCmd> RobotCommandsForFile
        {
            get {
                return default(List<RobotCmd>);
            }
            set { }
        }

        public virtual ExternalDevice ExternalAxisDevice
        {
            get
            {
                return default(ExternalDevice);
            }
            set { }
        }
        private ExternalDevice externalAxisDevice;
        private List<EAValue> totalEAxisValueList;

        public virtual List<EAValue> TotalEAxisValueList
        {
            get
            {
                return default(List<EAValue>);
            }
            set { }
        }

        public virtual List<Plane> TotalRealRootPlaneList
        {
            get
            {
                return default(List<Plane>);
            }
            set { }
        }

        public virtual List<Plane> TotalRealTCPPlaneList
        {
            get 
            { 
                return default(List<Plane>); 
            }
        }

        public virtual MathCommon.Angleof6Axis GetModifiedAngleof6(MathCommon.Angleof6Axis rawAngleof6, MathCommon.Angleof6Axis previousAngleof6)
        {
            return default(MathCommon.Angleof6Axis);
        }

        public virtual double GetNearestAngleForA6(MathCommon.Angleof6Axis nowRawAngleInRadius, MathCommon.Angleof6Axis previousAngleInRadius, MathCommon.Angleof6Axis modifiedAng, int angleIndex)
        {
            return default(double);
        }

        public virtual double GetNearestAngle(double now, double pre, int angleIndex)
        {
            return default(double);
        }

        private WorkBase workBase;
        public virtual WorkBase WorkBase
        {
            get 
            {
                return default(WorkBase);
            }

            set { }
        }
        private RobotTool tool;
        public virtual RobotTool Tool
        {
            get {
                return default(RobotTool);
            }

            set { }
        }
        private List<SingleLink> geoLinks0;
        public virtual LinkGroup Geo0
        {
            get
            {
                return default(LinkGroup);
            }
        }
        private List<SingleLink> geoLinks1;
        public virtual LinkGroup Geo1
        {
            get
            {
                return default(LinkGroup);
            }
        }
        private List<SingleLink> geoLinks2;
        public virtual LinkGroup Geo2
        {
            get
            {
                return default(LinkGroup);
            }
        }
        private List<SingleLink> geoLinks3;
        public virtual LinkGroup Geo3
        {
            get
            {
                return default(LinkGroup);
            }
        }
        private List<SingleLink> geoLinks4;
        public virtual LinkGroup Geo4
        {
            get
            {
                return default(LinkGroup);
            }
        }
        private List<SingleLink> geoLinks5;
        public virtual LinkGroup Geo5
        {
            get
            {
                return default(LinkGroup);
            }
        }
        private List<SingleLink> geoLinks6;
        public virtual LinkGroup Geo6
        {
            get
            {
                return default(LinkGroup);
            }
        }
        private double totalTime;
        private Rhino.Geometry.Mesh externalMesh;
        private int startPoseRobotState;
        private List<RobotCmd> robotCommands;
        public virtual List<SingleLink> geo0
        {
            get
            {
                return default(List<SingleLink>);
            }
            set { }
        }
        private List<SingleLink> collideProxyLinks0;
        public virtual List<SingleLink> geo1
        {
            get
            {
                return default(List<SingleLink>);
            }
            set { }
        }
        private List<SingleLink> collideProxyLinks1;
        public virtual List<SingleLink> geo2
        {
            get
            {
                return default(List<SingleLink>);
            }
            set { }
        }
        private List<SingleLink> collideProxyLinks2;
        public virtual List<SingleLink> geo3
        {
            get
            {
                return default(List<SingleLink>);
            }
            set { }
        }
        private List<SingleLink> collideProxyLinks3;
        public virtual List<SingleLink> geo4
        {
            get
            {
                return default(List<SingleLink>);
            }
            set { }
        }
        private List<SingleLink> collideProxyLinks4;
        public virtual List<SingleLink> geo5
        {
            get
            {
                return default(List<SingleLink>);
            }
            set { }
        }
        private List<SingleLink> collideProxyLinks5;
        public virtual List<SingleLink> geo6
        {
            get
            {
                return default(List<SingleLink>);
            }
            set { }
        }
        private List<SingleLink> collideProxyLinks6;
        public virtual List<SingleLink> CollideProxygeo0
        {
            get
            {
                return default(List<SingleLink>);
            }

            set { }
        }

        public virtual List<SingleLink> CollideProxygeo1
        {
            get
            {
                return default(List<SingleLink>);
            }

            set { }
        }

        public virtual List<SingleLink> CollideProxygeo2
        {
            get
            {
                return default(List<SingleLink>);
            }

            set { }
        }

        public virtual List<SingleLink> CollideProxygeo3
        {
            get
            {
                return default(List<SingleLink>);
            }

            set { }
        }

        public virtual List<SingleLink> CollideProxygeo4
        {
            get
            {
                return default(List<SingleLink>);
            }

            set { }
        }

        public virtual List<SingleLink> CollideProxygeo5
        {
            get
            {
                return default(List<SingleLink>);
            }

            set { }
        }

        public virtual List<SingleLink> CollideProxygeo6
        {
            get
            {
                return default(List<SingleLink>);
            }

            set { }
        }

        public virtual double a0
        {
            get
            {
                return default(double);
            }

            set { }
        }

        public virtual double alpha0
        {
            get
            {
                return default(double);
            }

            set { }
        }

        public virtual double d1
        {
            get
            {
                return default(double);
            }

            set { }
        }

        public virtual double a1
        {
            get
            {
                return default(double);
            }

            set { }
        }

        public virtual double alpha1
        {
            get
            {
                return default(double);
            }

            set { }
        }

        public virtual double d2
        {
            get
            {
                return default(double);
            }

            set { }
        }

        public virtual double a2
        {
            get
            {
                return default(double);
            }

            set { }
        }

        public virtual double alpha2
        {
            get
            {
                return default(double);
            }

            set { }
        }

        public virtual double d3
        {
            get
            {
                return default(double);
            }

            set { }
        }

        public virtual double a3
        {
            get
            {
                return default(double);
            }

            set { }
        }

        public virtual double alpha3
        {
            get
            {
                return default(double);
            }

            set { }
        }

        public virtual double d4
        {
            get
            {
                return default(double);
            }

            set { }
        }

        public virtual double a4
        {
            get
            {
                return default(double);
            }

            set { }
        }

        public virtual double alpha4
        {
            get
            {
                return default(double);
            }

            set { }
        }

        public virtual double d5
        {
            get
            {
                return default(double);
            }

            set { }
        }

        public virtual double a5
        {
            get
            {
                return default(double);
            }

            set { }
        }

        public virtual double alpha5
        {
            get
            {
                return default(double);
            }

            set { }
        }

        public virtual double d6
        {
            get
            {
                return default(double);
            }

            set { }
        }

        public virtual double flange
        {
            get
            {
                return default(double);
            }

            set { }
        }

        private double dhA0;
        public virtual MathCommon.Angleof6Limit Ang6Limit
        {
            get
            {
                return default(MathCommon.Angleof6Limit);
            }

            set { }
        }
        private double dhAlpha0;
        private double dhD1;
        private double dhA1;
        private double dhAlpha1;
        private double dhD2;
        private double dhA2;
        private double dhAlpha2;
        private double dhD3;
        private double dhA3;
        private double dhAlpha3;
        private double dhD4;
        private double dhA4;
        private double dhAlpha4;
        private MathCommon.Angleof6Limit ang6Limit;
        private RobotSimState currentState;
        public virtual RobotSimState CurrentState
        {
            get
            {
                return default(RobotSimState);
            }

            set { }
        }
        private double dhD5;
        private double dhA5;
        private double dhAlpha5;
        private double dhD6;
        private double dhFlange;
        private Dictionary<string, System.Collections.Generic.List<SingleLink>> robotWithToolMeshListForRender;
        private Dictionary<string, System.Collections.Generic.List<SingleLink>> robotWithToolMeshListForCollideTest;

        /// <summary>
        /// A SortedSet keeps its integers in ascending order and ignores an Add of a value already
        /// present. Reporting the same command index twice therefore leaves one entry, and
        /// enumeration yields indices from lowest to highest.
        /// </summary>
        public SortedSet<int> IndexErrorRobotCommand;
        protected List<Point3d> trajPts;
        protected int IndexMinForSim;
        protected double localPercent;

        public virtual RobotTool GetRobotCorrectedToolParam(RobotTool t)
        {
            return default(RobotTool);
        }
        public TrajectoryLines Traj;

        public virtual MathCommon.Angleof6Axis GetAngleInRadiusElementFromTCP(Plane realRoot, Plane TCP, int? robotState)
        {
            return default(MathCommon.Angleof6Axis);
        }

        public virtual Plane GetCurrentRootPlane(EAValue ea)
        {
            return default(Plane);
        }

        public virtual bool IsEAOutOfLimit(EAValue eaValue)
        {
            return true;
        }

        public virtual List<SingleLink> GetEAGeoForPreview()
        {
            return default(List<SingleLink>);
        }

        public virtual List<int> GetIndexOfNanAngle()
        {
            return default(List<int>);
        }

        public virtual List<int> GetIndexOfOutOfLimitAngle()
        {
            return default(List<int>);
        }

        public virtual MathCommon.Angleof6Axis GetFirstAngleInRadius(RobotTool toolparam, WorkBase workBase, List<Plane> robotRoots, List<RobotCmd> cmdForFile, int robotState)
        {
            return default(MathCommon.Angleof6Axis);
        }

        /// <summary>
        /// protected internal lets derived types and any code in this assembly call the check,
        /// while code outside the assembly that is not a subclass cannot. The tolerance is passed
        /// through as given, and the override decides how it compares angles against it.
        /// </summary>
        protected internal abstract bool IsWristOverRoot(MathCommon.Angleof6Axis angleof6, double epsilonAngle);
        /// <summary>
        /// Takes both a root plane and a six-angle value, so the returned Transform may depend on
        /// the robot's placement as well as its joint angles. How the two are combined is set
        /// entirely by the override.
        /// </summary>
        public abstract Transform GetToolTransformRawToTCP(Plane robotRoot, MathCommon.Angleof6Axis angleof6);
        /// <summary>
        /// Returns a flat list of links for one pose. GetCurrentRobotGeoForPreview further down
        /// returns the same element type grouped by string keys.
        /// </summary>
        public abstract List<SingleLink> GetCurrentRobotToolGeoForPreview(Plane robotRoot, MathCommon.Angleof6Axis angleof6);
        /// <summary>
        /// The return type is the base class, so callers hold a Robot6D reference whatever concrete
        /// type the override builds. Use the abstract API or a cast to reach subclass members.
        /// </summary>
        public abstract Robot6D DuplicatePureRobot();
        /// <summary>
        /// Takes only the angles, with no root plane or tool. The answer can therefore depend on
        /// the joint values alone, not on where the robot is placed.
        /// </summary>
        public abstract bool IsSingular(MathCommon.Angleof6Axis angleof6);
        /// <summary>
        /// The tolerance parameter's name says degrees, while the angle value type elsewhere in
        /// this class is named in radians. Any conversion between the two happens inside the
        /// override.
        /// </summary>
        protected internal abstract bool IsExtendArm(MathCommon.Angleof6Axis angleof6, double epsilongAngleInDegree);
        /// <summary>
        /// Takes a command list and returns a list, so callers must use the returned list. The
        /// manual-mode flag lets an override choose a different path for the same input.
        /// </summary>
        public abstract List<RobotCmd> GetFinalTCP(List<RobotCmd> robotCmds, bool IsManualMode);
        /// <summary>
        /// Turns one command into an integer configuration number. The same kind of number is what
        /// IKFromTramsform accepts as its nullable robotState.
        /// </summary>
        public abstract int GetRobotStateFromAngle(RobotCmd cmd);
        /// <summary>
        /// The null default is bound at the call site from the declaration the compiler sees. A
        /// call made through a Robot6D reference with the argument left out passes null, even if an
        /// override declares a different default.
        /// </summary>
        protected abstract JointCommand DefaultStartAnglePose(EAValue previousEAxisValue = null);
        /// <summary>
        /// ForwardPosition depends on this member. With the WorldXY plane and Transform.Identity
        /// passed in, the point an override returns is the one ForwardPosition hands back.
        /// </summary>
        public abstract Point3d GetTCPPositionFromAngle(MathCommon.Angleof6Axis angleof6, Plane finalRootPlane, Transform TFtool);
        /// <summary>
        /// Same inputs as the point version but returns a full Plane, so orientation is included as
        /// well as position.
        /// </summary>
        public abstract Plane GetTCPFromAngle(MathCommon.Angleof6Axis angleof6, Plane finalRootPlane, Transform TFtool);
        /// <summary>
        /// Returns an array of planes rather than one, from the same angles, root plane and tool
        /// transform. The array's length and ordering are fixed by the override.
        /// </summary>
        public abstract Plane[] GetTCPFromAngles(MathCommon.Angleof6Axis angleof6, Plane finalRootPlane, Transform TFtool);
        /// <summary>
        /// An overload with no tool Transform argument. Whether it behaves like passing
        /// Transform.Identity to the other overload is up to the override.
        /// </summary>
        public abstract Plane[] GetTCPFromAngles(MathCommon.Angleof6Axis angleof6, Plane finalRootPlane);
        /// <summary>
        /// An internal abstract member can only be overridden by code in this assembly. A class
        /// deriving from Robot6D in another assembly cannot implement it and so cannot become
        /// concrete.
        /// </summary>
        internal abstract Plane GetFlangeFromAngle(MathCommon.Angleof6Axis angleof6, Plane finalRootPlane);
        /// <summary>
        /// Receives a second Robot6D alongside the command, so an override may read settings from a
        /// robot other than this instance.
        /// </summary>
        public abstract RobotCmd ConvertToCmd(RobotCmd rc, Robot6D robot);
        /// <summary>
        /// Returns a Rhino Matrix rather than a Transform, unlike the other transform-producing
        /// members here, and takes a single flag that selects between variants.
        /// </summary>
        public abstract Matrix AutoTCPTransform(bool isPro);

        public virtual System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<SingleLink>> RobotWithToolMeshListForRender
        {
            get
            {
                return default(Dictionary<string, System.Collections.Generic.List<SingleLink>>);
            }
            set { }
        }

        public virtual System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<SingleLink>> RobotWithToolMeshListForCollideTest
        {
            get
            {
                return default(Dictionary<string, System.Collections.Generic.List<SingleLink>>);
            }
            set { }
        }
        
        /// <summary>
        /// The result groups SingleLink lists under string keys, the same dictionary shape as the
        /// RobotWithToolMeshListForRender property. Each call builds the grouping for the given
        /// tool, root plane and angles.
        /// </summary>
        public abstract Dictionary<string, System.Collections.Generic.List<SingleLink>> GetCurrentRobotGeoForPreview(RobotTool toolParam, Plane robotRoot, MathCommon.Angleof6Axis angleof6);

        /// <summary>
        /// Same inputs and dictionary shape as the preview variant. The two are kept as separate
        /// abstract members, so the link sets used for collision can differ from the ones used for
        /// display.
        /// </summary>
        public abstract Dictionary<string, List<SingleLink>> GetCurrentRobotGeoForCollideTest(RobotTool toolParam, Plane robotRoot, MathCommon.Angleof6Axis angleof6);

        public virtual bool IsExternalMeshCollide(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<SingleLink>> robotmesh)
        {
            return true;
        }
        public virtual bool IsExternalMeshIntersection
        {
            get 
            { 
                return true; 
            }
        }
        public virtual bool IsToolIntersection
        {
            get
            {
                return true;
            }
        }

        public virtual bool IsToolCollide(Dictionary<string, List<SingleLink>> kvrobotmeshCollideProxy)
        {
            return true;
        }
        /// <summary>
        /// Get-only and abstract, so each concrete robot supplies its own value, and callers cannot
        /// replace it through this property.
        /// </summary>
        public abstract Transform FlangeInverse
        {
            get;
        }
        /// <summary>
        /// readonly, so it can be assigned only in a field initializer or a constructor. After
        /// construction its value is fixed for the life of the instance.
        /// </summary>
        private readonly Transform fixedTransform;

        public virtual Rhino.Geometry.Transform A6ToFlangleTransform
        {
            get
            {
                return default(Rhino.Geometry.Transform);
            }
        }

        /// <summary>
        /// robotState is a nullable int, so callers may pass null instead of a configuration
        /// number, and how null is treated is decided by the override. The result is an
        /// Angleof6Axis, the same value type the forward members accept.
        /// </summary>
        public abstract MathCommon.Angleof6Axis IKFromTramsform(Rhino.Geometry.Transform M, int? robotState);
        /// <summary>
        /// A static constructor runs once per application domain, before the first instance is
        /// created or any static member is used. The lock object is therefore ready before any
        /// robot code can reach it.
        /// </summary>
        static Robot6D()
        {
            syncLock = new object();
        }
        /// <summary>
        /// Static, so one object is shared by every Robot6D of every derived type. Locking on it
        /// excludes all robots at once, not one instance at a time.
        /// </summary>
        private static readonly object syncLock;

        /// <summary>
        /// Receives Grasshopper's preview arguments, which carry the display pipeline for the
        /// current redraw. Drawing goes through that object, and no value is returned.
        /// </summary>
        public abstract void PreviewRobot(IGH_PreviewArgs args);

        /// <summary>
        /// Takes a target path and a flag. The flag lets a caller invoke the member and have the
        /// override decide whether to write anything.
        /// </summary>
        public abstract void WriteFile(string Path,bool doFile);

        /// <summary>
        /// Leaves every reference field at null, including the seven geoLinks lists, since nothing
        /// is assigned here. Code using an instance built this way has to set geometry through
        /// other members first.
        /// </summary>
        public Robot6D()
        {
            return;
        }

        /// <summary>
        /// The lists are stored by reference, not copied. If the caller later adds or removes links
        /// in G0 through G6, the robot sees those changes.
        /// </summary>
        public Robot6D(List<SingleLink> G0, List<SingleLink> G1, List<SingleLink> G2, List<SingleLink> G3, List<SingleLink> G4, List<SingleLink> G5, List<SingleLink> G6, Dictionary<string, double> robotPartLength, Dictionary<string, Interval> AngleLimit)
        {
            // Each list goes to the field with the matching index: G0 to geoLinks0, through G6 to
            // geoLinks6. Swapping arguments would attach link geometry to the wrong slot without
            // any error.
            geoLinks0 = G0; geoLinks1 = G1; geoLinks2 = G2; geoLinks3 = G3; geoLinks4 = G4; geoLinks5 = G5; geoLinks6 = G6;
        }

        /// <summary>
        /// The this(...) initializer runs the nine-argument constructor first, so the seven
        /// geometry lists are stored exactly as there. This body then runs with nothing further to
        /// do.
        /// </summary>
        public Robot6D(List<SingleLink> G0, List<SingleLink> G1, List<SingleLink> G2, List<SingleLink> G3, List<SingleLink> G4, List<SingleLink> G5, List<SingleLink> G6, Dictionary<string, double> robotPartLength, Dictionary<string, Interval> AngleLimit, Matrix m01, Matrix m12, Matrix m23, Matrix m34, Matrix m45, Matrix m56, Matrix m6f, List<double> gim1, List<double> gim2, List<double> gim3, List<double> gim4, List<double> gim5, List<double> gim6)
            : this(G0, G1, G2, G3, G4, G5, G6, robotPartLength, AngleLimit)
        {
        }

        /// <summary>
        /// An auto-property with virtual accessors. On the base class it starts as null until
        /// assigned, and a subclass may override how it is read or stored.
        /// </summary>
        public virtual RobotRoot Root { get; set; }

        /// <summary>
        /// Position of the flange for the axis angles, in the robot's own root frame without tool
        /// </summary>
        public virtual void ForwardPosition(MathCommon.Angleof6Axis angleof6, out Point3d position)
        {
            // Passing Plane.WorldXY as the root and Transform.Identity as the tool means no
            // placement offset and no tool offset are added by the caller. For example, an
            // override that builds the point relative to the given root returns, with WorldXY, the
            // coordinates in the robot's own frame. The out parameter is always assigned, even if
            // the override returns an invalid point.
            position = GetTCPPositionFromAngle(angleof6, Plane.WorldXY, Transform.Identity);
        }
    }
}
