using System.Collections.Generic;
using Grasshopper.Kernel;
using Rhino.Geometry;
using System.Runtime.CompilerServices;

namespace EltaFen
{
    public abstract class Robot6D
    {
        public Rhino.Geometry.Transform M_mm
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
            { 
                return default(Rhino.Geometry.Transform); 
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set 
            { 
                // Intentionally empty
            }
        }
        Rhino.Geometry.Transform mMm;
        public MyMath.RobotJoint S1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
            { 
                return default(MyMath.RobotJoint); 
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set 
            { 
                // Intentionally empty
            }
        }
        MyMath.RobotJoint s1;
        public MyMath.RobotJoint S2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
            { 
                return default(MyMath.RobotJoint); 
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set 
            { 
                // Intentionally empty
            }
        }
        MyMath.RobotJoint s2;
        public MyMath.RobotJoint S3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
            { 
                return default(MyMath.RobotJoint); 
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set 
            { 
                // Intentionally empty
            }
        }
        MyMath.RobotJoint s3;
        public MyMath.RobotJoint S4
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
            { 
                return default(MyMath.RobotJoint); 
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set 
            { 
                // Intentionally empty
            }
        }
        MyMath.RobotJoint s4;
        public MyMath.RobotJoint S5
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
            { 
                return default(MyMath.RobotJoint); 
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set 
            { 
                // Intentionally empty
            }
        }
        MyMath.RobotJoint s5;
        public MyMath.RobotJoint S6
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
            { 
                return default(MyMath.RobotJoint); 
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set 
            { 
                // Intentionally empty
            }
        }
        MyMath.RobotJoint s6;
        public Rhino.Geometry.Matrix RelativeTF_RootFrameToMassCenterFrame1_m
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
            { 
                return default(Rhino.Geometry.Matrix); 
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set 
            { 
                // Intentionally empty
            }
        }
        Rhino.Geometry.Matrix relativeTFRootToMass1;
        public Rhino.Geometry.Matrix RelativeTF_MassCenterFrame1ToMassCenterFrame2_m
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
            { 
                return default(Rhino.Geometry.Matrix); 
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set 
            { 
                // Intentionally empty
            }
        }
        Rhino.Geometry.Matrix relativeTFMass1ToMass2;
        public Rhino.Geometry.Matrix RelativeTF_MassCenterFrame2ToMassCenterFrame3_m
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
            { 
                return default(Rhino.Geometry.Matrix); 
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set 
            { 
                // Intentionally empty
            }
        }
        Rhino.Geometry.Matrix relativeTFMass2ToMass3;
        public Rhino.Geometry.Matrix RelativeTF_MassCenterFrame3ToMassCenterFrame4_m
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
            { 
                return default(Rhino.Geometry.Matrix); 
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set 
            { 
                // Intentionally empty
            }
        }
        Rhino.Geometry.Matrix relativeTFMass3ToMass4;
        public Rhino.Geometry.Matrix RelativeTF_MassCenterFrame4ToMassCenterFrame5_m
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
            { 
                return default(Rhino.Geometry.Matrix); 
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set 
            { 
                // Intentionally empty
            }
        }
        Rhino.Geometry.Matrix relativeTFMass4ToMass5;
        public Rhino.Geometry.Matrix RelativeTF_MassCenterFrame5ToMassCenterFrame6_m
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
            { 
                return default(Rhino.Geometry.Matrix); 
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set 
            { 
                // Intentionally empty
            }
        }
        Rhino.Geometry.Matrix relativeTFMass5ToMass6;
        public Rhino.Geometry.Matrix RelativeTF_MassCenterFrame6ToFlangeFrame_m
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
            { 
                return default(Rhino.Geometry.Matrix); 
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set 
            { 
                // Intentionally empty
            }
        }
        Rhino.Geometry.Matrix relativeTFMass6ToFlange;
        public Rhino.Geometry.Matrix MassInertia_matrix1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
            { 
                return default(Rhino.Geometry.Matrix); 
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set 
            { 
                // Intentionally empty
            }
        }
        Rhino.Geometry.Matrix massInertia1;
        public Rhino.Geometry.Matrix MassInertia_matrix2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
            { 
                return default(Rhino.Geometry.Matrix); 
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set 
            { 
                // Intentionally empty
            }
        }
        Rhino.Geometry.Matrix massInertia2;
        public Rhino.Geometry.Matrix MassInertia_matrix3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
            { 
                return default(Rhino.Geometry.Matrix); 
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set 
            { 
                // Intentionally empty
            }
        }
        Rhino.Geometry.Matrix massInertia3;
        public Rhino.Geometry.Matrix MassInertia_matrix4
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
            { 
                return default(Rhino.Geometry.Matrix); 
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set 
            { 
                // Intentionally empty
            }
        }
        Rhino.Geometry.Matrix massInertia4;
        public Rhino.Geometry.Matrix MassInertia_matrix5
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
            { 
                return default(Rhino.Geometry.Matrix); 
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set 
            { 
                // Intentionally empty
            }
        }
        Rhino.Geometry.Matrix massInertia5;
        public Rhino.Geometry.Matrix MassInertia_matrix6
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
            { 
                return default(Rhino.Geometry.Matrix); 
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set 
            { 
                // Intentionally empty
            }
        }
        Rhino.Geometry.Matrix massInertia6;
        double simBarNumber;
        public double SimBarNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(double);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Intentionally empty
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SetCurrentRobotGeoForPreview(Rhino.Geometry.Plane robotRoot, MyCore.Ang6ARad ang6R, ref Rhino.Geometry.Transform xx, ref Rhino.Geometry.Transform m1, ref Rhino.Geometry.Transform m2, ref Rhino.Geometry.Transform m3, ref Rhino.Geometry.Transform m4, ref Rhino.Geometry.Transform m5, ref Rhino.Geometry.Transform m6, ref Rhino.Geometry.Transform tsb)
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual List<RobotCmdType> GetRobotCommandsForFileOutput()
        {
            return default(List<RobotCmdType>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ArmXD ConvertToArmXD()
        {
            return default(ArmXD);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual List<double> GetInitialDefaultJointValue()
        {
            return default(List<double>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SetCommandsForFile()
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SetTotalRealTCPPlaneList()
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void CopyCollideProxies(Robot6D sourceRobot)
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual Dictionary<string, double> GetPartLength()
        {
            return default(Dictionary<string, double>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual Dictionary<string, Rhino.Geometry.Interval> GetAngleLimit()
        {
            return default(Dictionary<string, Rhino.Geometry.Interval>);
        }

        public virtual Rhino.Geometry.Transform WristToFlangeTransform
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(Rhino.Geometry.Transform);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void JustPreviewTrajectory(Grasshopper.Kernel.IGH_PreviewArgs args, CoreSettingWithTrajColor coreSetting)
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void JustPreviewTrajectory(Grasshopper.Kernel.IGH_PreviewArgs args, bool isshowtraj)
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void MakeTrajectory(CoreSettingWithTrajColor coreSetting)
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void PreviewTrajectory(Grasshopper.Kernel.IGH_PreviewArgs args, bool isshwotraj)
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual int GetFirstPTPCmdIndex()
        {
            return default(int);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SetRobotAngState()
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void CalculateAll()
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void AddAngCMDToAvoidObstacle()
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual List<RobotCmd> GetFullFillRobotState(List<RobotCmd> robotCmds)
        {
            return default(List<RobotCmd>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Dictionary<int, TimeAngle> GetDictionaryForAngle()
        {
            return default(Dictionary<int, TimeAngle>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual RobotSimState GetSimState(double simZero2One)
        {
            return default(RobotSimState);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual List<TimeAngle> GetListForAngle(List<RobotSimState> Rsss)
        {
            return default(List<TimeAngle>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual List<RobotSimState> GetSimStatesForGraph()
        {
            return default(List<RobotSimState>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual List<TimeEA> GetListForEA(List<RobotSimState> Rsss)
        {
            return default(List<TimeEA>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Plane GetRobotRootAffect(Plane originalRootPlane, MoveCommand rc)
        {
            return default(Plane);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual double GetTimeNeeded(RobotCmd previous, RobotCmd robotCmd)
        {
            return default(double);
        }

        public virtual double TotalTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(double);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private set { }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetTotalTime(double time)
        {
            return;
        }

        public virtual Mesh ExternalMesh
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(Mesh);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public virtual int StartPoseRobotState
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
            {
                return default(int);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set { }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual List<RobotCmd> AddStartPoseToHead(List<RobotCmd> rc,EAValue eAxis)
        {
            return default(List<RobotCmd>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SetStartPoseRobotState()
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual List<RobotCmd> AddSetToolAfterAngle(List<RobotCmd> rc)
        {
            return default(List<RobotCmd>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual List<RobotCmd> AddSetRootAfterSetTool(List<RobotCmd> rc, Plane rootplane)
        {
            return default(List<RobotCmd>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual List<RobotCmd> AddPTPBetweenAngAndLin(List<RobotCmd> rc)
        {
            return default(List<RobotCmd>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual List<RobotCmd> AddPTPBetweenAngAndLin(List<RobotCmd> rc, ref MoveCommand ptpCmd)
        {
            return default(List<RobotCmd>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual List<RobotCmd> ConvertToCmdList(List<RobotCmd> rc)
        {
            return default(List<RobotCmd>);
        }

        private List<RobotCmd> robotCommandsForFile;
        public virtual List<RobotCmd> RobotCommands
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return default(List<RobotCmd>);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        protected virtual List<RobotCmd> RobotCommandsForFile
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return default(List<RobotCmd>);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public virtual ExternalDevice ExternalAxisDevice
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(ExternalDevice);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
        private ExternalDevice externalAxisDevice;
        private List<EAValue> totalEAxisValueList;

        public virtual List<EAValue> TotalEAxisValueList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(List<EAValue>);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public virtual List<Plane> TotalRealRootPlaneList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(List<Plane>);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public virtual List<Plane> TotalRealTCPPlaneList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
            { 
                return default(List<Plane>); 
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual MathCommon.Angleof6Axis GetModifiedAngleof6(MathCommon.Angleof6Axis rawAngleof6, MathCommon.Angleof6Axis previousAngleof6)
        {
            return default(MathCommon.Angleof6Axis);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual double GetNearestAngleForA6(MathCommon.Angleof6Axis nowRawAngleInRadius, MathCommon.Angleof6Axis previousAngleInRadius, MathCommon.Angleof6Axis modifiedAng, int angleIndex)
        {
            return default(double);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual double GetNearestAngle(double now, double pre, int angleIndex)
        {
            return default(double);
        }

        private WorkBase workBase;
        public virtual WorkBase WorkBase
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
            {
                return default(WorkBase);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
        private RobotTool tool;
        public virtual RobotTool Tool
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return default(RobotTool);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
        private List<SingleLink> geoLinks0;
        public virtual LinkGroup Geo0
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(LinkGroup);
            }
        }
        private List<SingleLink> geoLinks1;
        public virtual LinkGroup Geo1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(LinkGroup);
            }
        }
        private List<SingleLink> geoLinks2;
        public virtual LinkGroup Geo2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(LinkGroup);
            }
        }
        private List<SingleLink> geoLinks3;
        public virtual LinkGroup Geo3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(LinkGroup);
            }
        }
        private List<SingleLink> geoLinks4;
        public virtual LinkGroup Geo4
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(LinkGroup);
            }
        }
        private List<SingleLink> geoLinks5;
        public virtual LinkGroup Geo5
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(LinkGroup);
            }
        }
        private List<SingleLink> geoLinks6;
        public virtual LinkGroup Geo6
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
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
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(List<SingleLink>);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
        private List<SingleLink> collideProxyLinks0;
        public virtual List<SingleLink> geo1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(List<SingleLink>);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
        private List<SingleLink> collideProxyLinks1;
        public virtual List<SingleLink> geo2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(List<SingleLink>);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
        private List<SingleLink> collideProxyLinks2;
        public virtual List<SingleLink> geo3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(List<SingleLink>);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
        private List<SingleLink> collideProxyLinks3;
        public virtual List<SingleLink> geo4
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(List<SingleLink>);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
        private List<SingleLink> collideProxyLinks4;
        public virtual List<SingleLink> geo5
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(List<SingleLink>);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
        private List<SingleLink> collideProxyLinks5;
        public virtual List<SingleLink> geo6
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(List<SingleLink>);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
        private List<SingleLink> collideProxyLinks6;
        public virtual List<SingleLink> CollideProxygeo0
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(List<SingleLink>);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public virtual List<SingleLink> CollideProxygeo1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(List<SingleLink>);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public virtual List<SingleLink> CollideProxygeo2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(List<SingleLink>);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public virtual List<SingleLink> CollideProxygeo3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(List<SingleLink>);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public virtual List<SingleLink> CollideProxygeo4
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(List<SingleLink>);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public virtual List<SingleLink> CollideProxygeo5
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(List<SingleLink>);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public virtual List<SingleLink> CollideProxygeo6
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(List<SingleLink>);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public virtual double a0
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(double);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public virtual double alpha0
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(double);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public virtual double d1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(double);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public virtual double a1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(double);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public virtual double alpha1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(double);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public virtual double d2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(double);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public virtual double a2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(double);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public virtual double alpha2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(double);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public virtual double d3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(double);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public virtual double a3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(double);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public virtual double alpha3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(double);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public virtual double d4
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(double);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public virtual double a4
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(double);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public virtual double alpha4
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(double);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public virtual double d5
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(double);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public virtual double a5
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(double);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public virtual double alpha5
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(double);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public virtual double d6
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(double);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public virtual double flange
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(double);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        private double dhA0;
        public virtual MathCommon.Angleof6Limit Ang6Limit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(MathCommon.Angleof6Limit);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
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
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(RobotSimState);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
        private double dhD5;
        private double dhA5;
        private double dhAlpha5;
        private double dhD6;
        private double dhFlange;
        private Dictionary<string, System.Collections.Generic.List<SingleLink>> robotWithToolMeshListForRender;
        private Dictionary<string, System.Collections.Generic.List<SingleLink>> robotWithToolMeshListForCollideTest;

        public SortedSet<int> IndexErrorRobotCommand;
        protected List<Point3d> trajPts;
        protected int IndexMinForSim;
        protected double localPercent;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual RobotTool GetRobotCorrectedToolParam(RobotTool t)
        {
            return default(RobotTool);
        }
        public TrajectoryLines Traj;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual MathCommon.Angleof6Axis GetAngleInRadiusElementFromTCP(Plane realRoot, Plane TCP, int? robotState)
        {
            return default(MathCommon.Angleof6Axis);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Plane GetCurrentRootPlane(EAValue ea)
        {
            return default(Plane);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool IsEAOutOfLimit(EAValue eaValue)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual List<SingleLink> GetEAGeoForPreview()
        {
            return default(List<SingleLink>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual List<int> GetIndexOfNanAngle()
        {
            return default(List<int>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual List<int> GetIndexOfOutOfLimitAngle()
        {
            return default(List<int>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual MathCommon.Angleof6Axis GetFirstAngleInRadius(RobotTool toolparam, WorkBase workBase, List<Plane> robotRoots, List<RobotCmd> cmdForFile, int robotState)
        {
            return default(MathCommon.Angleof6Axis);
        }

        protected internal abstract bool IsWristOverRoot(MathCommon.Angleof6Axis angleof6, double epsilonAngle);
        public abstract Transform GetToolTransformRawToTCP(Plane robotRoot, MathCommon.Angleof6Axis angleof6);
        public abstract List<SingleLink> GetCurrentRobotToolGeoForPreview(Plane robotRoot, MathCommon.Angleof6Axis angleof6);
        public abstract Robot6D DuplicatePureRobot();
        public abstract bool IsSingular(MathCommon.Angleof6Axis angleof6);
        protected internal abstract bool IsExtendArm(MathCommon.Angleof6Axis angleof6, double epsilongAngleInDegree);
        public abstract List<RobotCmd> GetFinalTCP(List<RobotCmd> robotCmds, bool IsManualMode);
        public abstract int GetRobotStateFromAngle(RobotCmd cmd);
        protected abstract JointCommand DefaultStartAnglePose(EAValue previousEAxisValue = null);
        public abstract Point3d GetTCPPositionFromAngle(MathCommon.Angleof6Axis angleof6, Plane finalRootPlane, Transform TFtool);
        public abstract Plane GetTCPFromAngle(MathCommon.Angleof6Axis angleof6, Plane finalRootPlane, Transform TFtool);
        public abstract Plane[] GetTCPFromAngles(MathCommon.Angleof6Axis angleof6, Plane finalRootPlane, Transform TFtool);
        public abstract Plane[] GetTCPFromAngles(MathCommon.Angleof6Axis angleof6, Plane finalRootPlane);
        internal abstract Plane GetFlangeFromAngle(MathCommon.Angleof6Axis angleof6, Plane finalRootPlane);
        public abstract RobotCmd ConvertToCmd(RobotCmd rc, Robot6D robot);
        public abstract Matrix AutoTCPTransform(bool isPro);

        public virtual System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<SingleLink>> RobotWithToolMeshListForRender
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(Dictionary<string, System.Collections.Generic.List<SingleLink>>);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public virtual System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<SingleLink>> RobotWithToolMeshListForCollideTest
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(Dictionary<string, System.Collections.Generic.List<SingleLink>>);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
        
        public abstract Dictionary<string, System.Collections.Generic.List<SingleLink>> GetCurrentRobotGeoForPreview(RobotTool toolParam, Plane robotRoot, MathCommon.Angleof6Axis angleof6);

        public abstract Dictionary<string, List<SingleLink>> GetCurrentRobotGeoForCollideTest(RobotTool toolParam, Plane robotRoot, MathCommon.Angleof6Axis angleof6);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool IsExternalMeshCollide(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<SingleLink>> robotmesh)
        {
            return true;
        }
        public virtual bool IsExternalMeshIntersection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
            { 
                return true; 
            }
        }
        public virtual bool IsToolIntersection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool IsToolCollide(Dictionary<string, List<SingleLink>> kvrobotmeshCollideProxy)
        {
            return true;
        }
        public abstract Transform FlangeInverse
        {
            get;
        }
        private readonly Transform fixedTransform;

        public virtual Rhino.Geometry.Transform A6ToFlangleTransform
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(Rhino.Geometry.Transform);
            }
        }

        public abstract MathCommon.Angleof6Axis IKFromTramsform(Rhino.Geometry.Transform M, int? robotState);
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Robot6D()
        {
            syncLock = new object();
        }
        private static readonly object syncLock;

        public abstract void PreviewRobot(IGH_PreviewArgs args);

        public abstract void WriteFile(string Path,bool doFile);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Robot6D()
        {
            return;
        }

        public Robot6D(List<SingleLink> G0, List<SingleLink> G1, List<SingleLink> G2, List<SingleLink> G3, List<SingleLink> G4, List<SingleLink> G5, List<SingleLink> G6, Dictionary<string, double> robotPartLength, Dictionary<string, Interval> AngleLimit)
        {
            geoLinks0 = G0; geoLinks1 = G1; geoLinks2 = G2; geoLinks3 = G3; geoLinks4 = G4; geoLinks5 = G5; geoLinks6 = G6;
        }

        public Robot6D(List<SingleLink> G0, List<SingleLink> G1, List<SingleLink> G2, List<SingleLink> G3, List<SingleLink> G4, List<SingleLink> G5, List<SingleLink> G6, Dictionary<string, double> robotPartLength, Dictionary<string, Interval> AngleLimit, Matrix m01, Matrix m12, Matrix m23, Matrix m34, Matrix m45, Matrix m56, Matrix m6f, List<double> gim1, List<double> gim2, List<double> gim3, List<double> gim4, List<double> gim5, List<double> gim6)
            : this(G0, G1, G2, G3, G4, G5, G6, robotPartLength, AngleLimit)
        {
        }

        public virtual RobotRoot Root { get; set; }

        /// <summary>
        /// Position of the flange for the axis angles, in the robot's own root frame without tool
        /// </summary>
        public virtual void ForwardPosition(MathCommon.Angleof6Axis angleof6, out Point3d position)
        {
            position = GetTCPPositionFromAngle(angleof6, Plane.WorldXY, Transform.Identity);
        }
    }
}
