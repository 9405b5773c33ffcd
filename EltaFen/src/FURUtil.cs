/*
 * Defines data types for a Grasshopper robot plugin built on Rhino geometry: timed axis values,
 * tool and work-base poses based on Pose_mm_AndId, GH_Goo wrappers that carry them between
 * components, per-brand wait commands, byte and socket helpers, and login and version records
 * mapped to JSON. URPose, WorkBase and the RobotTool constructor turn Rhino transforms or axes
 * into robot poses, and the tool constructor converts metres to millimetres. CMD_cmp_error_info
 * checks a calculated plane against its target within fixed bounds. X_Arm_State runs the main
 * robot's inverse kinematics to refresh its joint values and real TCP plane from a kinematic pose.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

using Rhino.Geometry;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;

using Newtonsoft.Json;

using MyCore;
using MyMath;


namespace EltaFen
{
    /// <summary>
    /// Pairs a finish time in seconds with a set of six axis angles.
    /// </summary>
    public class TimeAngle
    {
        private double finishedTimeInSeconds;
        private MathCommon.Angleof6Axis angles;

        public TimeAngle(double finishedTimeInSeconds, MathCommon.Angleof6Axis angles)
        {
        }

        public double FinishedTimeInSeconds
        {
            get
            {
                return default(double); 
            }
            set
            {
                ;
            }
        }


        public MathCommon.Angleof6Axis Angles
        {
            get
            {
                return default(MathCommon.Angleof6Axis); 
            }
            set
            {
                ;
            }
        }
    }

    /// <summary>
    /// Pairs a finish time in seconds with an external-axis value.
    /// </summary>
    public class TimeEA
    {
        private double finishedTimeInSeconds;

        private EAValue eAValue;

        public TimeEA(double finishedTimeInSeconds, EAValue eAxis)
        {
        }
        

        public double FinishedTimeInSeconds
        {
            get
            {
                return default(double); 
            }
            set
            {
                ;
            }
        }


        public EAValue EAValue
        {
            get
            {
                return default(EAValue); 
            }
            set
            {
                ;
            }
        }
    }

    /// <summary>
    /// A tool pose with its TCP normal, usage, meshes and collision geometry; it converts
    /// implicitly to an EndEffector.
    /// </summary>
    public class RobotTool : Pose_mm_AndId
    {
        private ToolUsage usage;

        private List<SingleLink> toolMeshes_mm;

        private List<CollideCyl> collideCylinder;

        private SingleLink toolCollideProxy;

        /// <summary>
        /// Tool of the TCP pose <paramref name="tcp_m"/> [m], stored in mm, and the TCP normal
        /// </summary>
        public RobotTool(RigidTransform tcp_m, Vec3f tcp_norm) : base(0, 0, 0, 0, 0, 0, -1)
        {
            // The pose is set from the metre transform first. The next three lines then multiply
            // the translation values by 1000, so a TCP at (0.1, 0, 0.25) m ends as X_mm 100, Y_mm
            // 0 and Z_mm 250, while the rotation part is left as it is.
            this.TargetMatrix_mm = tcp_m.ToTransform();
            this.X_mm *= 1000.0;
            this.Y_mm *= 1000.0;
            this.Z_mm *= 1000.0;
            this.TCP_Norm = tcp_norm;
        }

        public override string ToString()
        {
            return default(string); 
        }

        public static implicit operator EndEffector(RobotTool self)
        {
            return default(EndEffector); 
        }

        public ToolUsage Usage
        {
            get
            {
                return default(ToolUsage); 
            }
            set
            {
                ;
            }
        }


        public Vec3f TCP_Norm
        {
            get
            {
                return default(Vec3f); 
            }
            set
            {
                ;
            }
        }


        public virtual List<SingleLink> ToolMeshes_mm
        {
            get
            {
                return null; 
            }
            set
            {
                ;
            }
        }


        public virtual SingleLink ToolCollideProxy
        {
            get
            {
                return default(SingleLink); 
            }
            set
            {
                ;
            }
        }


        public virtual List<CollideCyl> CollideCylinder
        {
            get
            {
                return null; 
            }
            set
            {
                ;
            }
        }

        public LinkGroup GetRobotMeshGroupCopy()
        {
            return default(LinkGroup); 
        }

        public List<SingleLink> GetRobotMeshListCopy()
        {
            return null; 
        }

        public RobotTool GetCopy()
        {
            return default(RobotTool); 
        }

        public RobotTool GetScale(double scale)
        {
            return default(RobotTool); 
        }
    }


    /// <summary>
    /// Grasshopper goo wrapper that lets a RobotTool travel through component parameters. Write and
    /// Read take part in GH_IO document serialization.
    /// </summary>
    public class ToolParamType : GH_Goo<RobotTool>
    {
        public ToolParamType()
        {
        }

        public ToolParamType(RobotTool c)
        {
        }

        public ToolParamType(ToolParamType ct)
        {
        }

        public override RobotTool Value
        {
            get
            {
                return default(RobotTool); 
            }
            set
            {
                ;
            }
        }


        public override bool IsValid
        {
            get
            {
                return true; 
            }
        }


        public override string TypeName
        {
            get
            {
                return null; 
            }
        }


        public override string TypeDescription
        {
            get
            {
                return null; 
            }
        }

        public override IGH_Goo Duplicate()
        {
            return default(IGH_Goo); 
        }

        public override string ToString()
        {
            return default(string); 
        }

        public override bool Write(GH_IWriter writer)
        {
            return true; 
        }

        public override bool Read(GH_IReader reader)
        {
            return true; 
        }

        public override object ScriptVariable()
        {
            return default(object); 
        }

        public override bool CastTo<Q>(ref Q target)
        {
            return true; 
        }

        public override bool CastFrom(object source)
        {
            return true; 
        }
    }

    /// <summary>
    /// Grasshopper goo wrapper that lets a Twist travel through component parameters.
    /// </summary>
    public class TwistType : GH_Goo<Twist>
    {
        public TwistType()
        {
        }

        public TwistType(Twist screwtheta)
        {
        }

        public TwistType(TwistType screwThetaType)
        {
        }

        public override Twist Value
        {
            get
            {
                return default(Twist); 
            }
            set
            {
                ;
            }
        }


        public override bool IsValid
        {
            get
            {
                return true; 
            }
        }


        public override string TypeName
        {
            get
            {
                return null; 
            }
        }


        public override string TypeDescription
        {
            get
            {
                return null; 
            }
        }

        public override IGH_Goo Duplicate()
        {
            return default(IGH_Goo); 
        }

        public override string ToString()
        {
            return default(string); 
        }

        public override bool Write(GH_IWriter writer)
        {
            return true; 
        }

        public override bool Read(GH_IReader reader)
        {
            return true; 
        }

        public override bool CastTo<Q>(ref Q target)
        {
            return true; 
        }

        public override bool CastFrom(object source)
        {
            return true; 
        }
    }

    /// <summary>
    /// Byte and socket helpers. Tobyte and Frombyte take a uint and a position p in a byte buffer,
    /// gen_addr turns an IP string and a port into an IPEndPoint, and the two udp overloads return
    /// a Socket, one of them given a port.
    /// </summary>
    public static class UDPTools
    {
        public static void Tobyte(uint value, ref byte[] buf, uint p)
        {
        }

        public static uint Frombyte(ref byte[] buf, uint p)
        {
            return default(uint); 
        }

        public static IPEndPoint gen_addr(string ip, int port)
        {
            return default(IPEndPoint); 
        }

        public static void enableReuseAddres(Socket sock)
        {
        }

        public static Socket udp()
        {
            return default(Socket); 
        }

        public static Socket udp(int port)
        {
            return default(Socket); 
        }
    }




    /// <summary>
    /// Holds a pose as a position plus a rotation vector, the p[x, y, z, rx, ry, rz] form of
    /// URScript.
    /// </summary>
    public class URPose
    {
        public URPose(Transform m)
        {
            // The translation is read from the fourth matrix column as it stands, with no unit
            // conversion.
            this.X = m.M03;
            this.Y = m.M13;
            this.Z = m.M23;
            // The first and second matrix columns give the frame's X and Y axes. The quaternion
            // that turns WorldXY onto that frame is split into an angle in radians and a unit
            // axis. The third column is not read, so the frame's Z axis comes from X cross Y.
            Quaternion.Rotation(Plane.WorldXY, new Plane(Point3d.Origin, new Vector3d(m.M00, m.M10, m.M20), new Vector3d(m.M01, m.M11, m.M21))).GetRotation(out double angle, out Vector3d axis);
            // The rotation vector is the axis times the angle: a 90 degree turn about world Z
            // gives Rx 0, Ry 0 and Rz about 1.5708.
            this.Rx = axis.X * angle;
            this.Ry = axis.Y * angle;
            this.Rz = axis.Z * angle;
        }

        public double X;


        public double Y;


        public double Z;


        public double Rx;


        public double Ry;


        public double Rz;

        public override string ToString()
        {
            // Invariant culture keeps a dot as the decimal separator on any locale, and each value
            // is rounded to 6 places, giving text such as p[0.1, 0, 0.25, 0, 0, 1.570796].
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "p[{0}, {1}, {2}, {3}, {4}, {5}]", Math.Round(X, 6), Math.Round(Y, 6), Math.Round(Z, 6), Math.Round(Rx, 6), Math.Round(Ry, 6), Math.Round(Rz, 6));
        }
    }

    /// <summary>
    /// Record of app name, MAC address, host version and version, serialized with Newtonsoft.Json.
    /// </summary>
    public class FUR_GH_MacAddr_Ver
    {
        private string app;

        private string macAddress;

        private string rhVer;

        private string version;

        public FUR_GH_MacAddr_Ver()
        {
        }

        /// <summary>
        /// The JsonProperty names fix the JSON keys as app, mac, hostversion and version, so
        /// renaming the C# properties does not change the JSON.
        /// </summary>
        [JsonProperty(PropertyName = "app")]
        public string App
        {
            get
            {
                return null; 
            }
            set
            {
                ;
            }
        }


        [JsonProperty(PropertyName = "mac")]
        public string MacAddress
        {
            get
            {
                return null; 
            }
            set
            {
                ;
            }
        }


        [JsonProperty(PropertyName = "hostversion")]
        public string RHVer
        {
            get
            {
                return null; 
            }
            set
            {
                ;
            }
        }


        [JsonProperty(PropertyName = "version")]
        public string Version
        {
            get
            {
                return null; 
            }
            set
            {
                ;
            }
        }
    }

    /// <summary>
    /// Extension methods that turn Rhino's Vector3f and Point3f into Vec3f.
    /// </summary>
    public static class VectorCommon
    {
        public static Vec3f ToVec3f(this Vector3f v)
        {
            return default(Vec3f); 
        }

        public static Vec3f ToVec3f(this Point3f p)
        {
            return default(Vec3f); 
        }
    }
    
    /// <summary>
    /// A robot command that holds a wait time. The KUKA, ABB and UR subclasses only pass t to this
    /// constructor and override ToString.
    /// </summary>
    public class WaitCommand : RobotCmd
    {
        private double waitTime;

        public override RobotCmd DeepCopy()
        {
            return default(RobotCmd); 
        }

        public virtual double WaitTime
        {
            get
            {
                return default(double); 
            }
            set
            {
                ;
            }
        }

        public override string ToString()
        {
            return default(string); 
        }

        public WaitCommand(double t)
        {
        }

        public override double GetNeededTimeInSeconds(RobotCmd previous = null)
        {
            return default(double); 
        }

        public override JSON_CMD ConvetToJSONCMD(int id)
        {
            return default(JSON_CMD); 
        }
    }

    public class WaitCommandKUKA : WaitCommand
    {
        public WaitCommandKUKA(double t) : base(t) { }

        public override string ToString()
        {
            return default(string); 
        }
    }

    public class WaitCommandABB : WaitCommand
    {
        public WaitCommandABB(double t) : base(t) { }

        public override string ToString()
        {
            return default(string); 
        }
    }

    public class WaitCommandUR : WaitCommand
    {
        public WaitCommandUR(double t) : base(t) { }

        public override string ToString()
        {
            return default(string); 
        }
    }

    /// <summary>
    /// A work-base pose built from an origin and two axis directions.
    /// </summary>
    public class WorkBase : Pose_mm_AndId
    {
        /// <summary>
        /// Work base at <paramref name="origin"/> with the Z axis <paramref name="z"/> and the X axis <paramref name="x"/>
        /// </summary>
        public WorkBase(Point3d origin, Vector3d z, Vector3d x) : base(0, 0, 0, 0, 0, 0, -1)
        {
            // The plane's Y direction is z cross x, so x is kept as given, and the plane's normal,
            // x cross (z cross x), is the part of z that is perpendicular to x. This means z need
            // not be exactly perpendicular to x, but a z parallel to x makes the cross product
            // zero. PlaneToPlane from WorldXY maps the world frame onto this plane.
            this.TargetMatrix_mm = Transform.PlaneToPlane(Plane.WorldXY, new Plane(origin, x, Vector3d.CrossProduct(z, x)));
        }
    }

    public class WorkBaseType : GH_Goo<WorkBase>
    {
        public WorkBaseType()
        {
        }

        public WorkBaseType(WorkBase c)
        {
        }

        public WorkBaseType(WorkBaseType ct)
        {
        }

        public override WorkBase Value
        {
            get
            {
                return default(WorkBase); 
            }
            set
            {
                ;
            }
        }


        public override bool IsValid
        {
            get
            {
                return true; 
            }
        }


        public override string TypeName
        {
            get
            {
                return null; 
            }
        }


        public override string TypeDescription
        {
            get
            {
                return null; 
            }
        }

        public override IGH_Goo Duplicate()
        {
            return default(IGH_Goo); 
        }

        public override string ToString()
        {
            return default(string); 
        }

        public override bool Write(GH_IWriter writer)
        {
            return true; 
        }

        public override bool Read(GH_IReader reader)
        {
            return true; 
        }

        public override object ScriptVariable()
        {
            return default(object); 
        }

        public override bool CastTo<Q>(ref Q target)
        {
            return true; 
        }

        public override bool CastFrom(object source)
        {
            return true; 
        }
    }
    
    /// <summary>
    /// Abstract unit of work. Derived classes copy themselves through Duplicate, exchange data with
    /// a Grasshopper component through SetData and GetData, and run in DoWork. DoWork receives a
    /// progress callback taking a string and a number, and a completion callback. Each instance
    /// holds its own CancellationToken and Id.
    /// </summary>
    public abstract class WorkerInstance
    {
        private CancellationToken cancellationToken;

        private string id;

        protected WorkerInstance()
        {
        }

        public CancellationToken CancellationToken
        {
            get
            {
                return default(CancellationToken); 
            }
            set
            {
                ;
            }
        }


        public string Id
        {
            get
            {
                return null; 
            }
            set
            {
                ;
            }
        }

        public abstract WorkerInstance Duplicate();

        public abstract void DoWork(Action<string, double> ReportProgress, Action Done);

        public abstract void SetData(IGH_DataAccess DA);

        public abstract void GetData(IGH_DataAccess DA, GH_ComponentParamServer Params);
    }






    /// <summary>
    /// Serializable position in mm with three angles in degrees.
    /// </summary>
    [Serializable]
    public class Pos_XYZ_Euler_XYZ_Step
    {
        public Pos_XYZ_Euler_XYZ_Step(double x_mm, double y_mm, double z_mm, double a_deg, double b_deg, double c_deg)
        {
            X_mm = x_mm; Y_mm = y_mm; Z_mm = z_mm;
            A_deg = a_deg; B_deg = b_deg; C_deg = c_deg;
        }

        /// <summary>Position and Euler XYZ angles (R = Rz(C) Ry(B) Rx(A), as MyMath.Euler_XYZ_deg) of a transform in mm: the KUKA Z-Y-X angles in the other order</summary>
        public Pos_XYZ_Euler_XYZ_Step(Transform tf_mm)
        {
            // The x, y and z values copy over unchanged; only the angles are reordered below.
            Pos_XYZ_Euler_ZYX_KUKA xyzabc = Pos_XYZ_Euler_ZYX_KUKA.TransfromToXYZABC_KUKA(tf_mm);
            X_mm = xyzabc.X_mm; Y_mm = xyzabc.Y_mm; Z_mm = xyzabc.Z_mm;
            // KUKA A turns about Z and KUKA C about X, so they trade places: KUKA A 30, B 0, C 10
            // become A_deg 10, B_deg 0, C_deg 30.
            A_deg = xyzabc.C; B_deg = xyzabc.B; C_deg = xyzabc.A;
        }

        public double A_deg, B_deg, C_deg;

        public double X_mm;


        public double Y_mm;


        public double Z_mm;

        public Transform GetRotationTransform()
        {
            return default(Transform); 
        }
    }

    /// <summary>
    /// Result of one comparison between a solved plane and its target. The constructor that takes
    /// planes sets only the planes and CurError; omg, vel, iter and IsConverged keep their defaults
    /// there.
    /// </summary>
    public class CMD_cmp_error_info
    {
        public CMD_cmp_error_info()
        {
        }

        public double omg;


        public double vel;


        public int iter;


        public bool IsConverged;

        /// <summary>
        /// Error of the arm's calculated plane <paramref name="calPlane"/> against the target <paramref name="target"/>; <paramref name="armCalPlane"/> is the arm's plane before the move
        /// </summary>
        public CMD_cmp_error_info(Plane target, Plane calPlane, Plane armCalPlane)
        {
            // In this order, CalPlane takes target, targetPln_swing takes calPlane and
            // targetPln_arm takes armCalPlane. ErrorBounds compares the first two of these.
            this.CalPlane = target;
            this.targetPln_swing = calPlane;
            this.targetPln_arm = armCalPlane;
            // For example, a target origin of (10, 0, 0) and a calculated origin of (9.9995, 0, 0)
            // give a CurError of (0.0005, 0, 0).
            this.CurError = target.Origin - calPlane.Origin;
        }

        /// <summary>
        /// The plane the next joint step aims at
        /// </summary>
        public Plane CalPlane;

        /// <summary>
        /// The arm's plane after the move
        /// </summary>
        public Plane targetPln_swing;

        /// <summary>
        /// The arm's plane before the move
        /// </summary>
        public Plane targetPln_arm;

        /// <summary>
        /// Position error left: target origin less the calculated origin
        /// </summary>
        public Vector3d CurError;

        /// <summary>
        /// The error bounds the calculated plane is checked against
        /// </summary>
        public List<object> ErrorBounds
        {
            // A new list is built on every read from the current field values, so changing the
            // planes or CurError changes the next result.
            get
            {
                // [0] the axes of the calculated plane against the target's, [1] the origins [mm]
                double axes = Math.Sqrt((this.CalPlane.XAxis - this.targetPln_swing.XAxis).SquareLength + (this.CalPlane.YAxis - this.targetPln_swing.YAxis).SquareLength);
                // The axis error is the square root of the summed squared differences of the X and
                // Y axes, bounded by 1e-6. The origin error is the length of CurError, bounded by
                // 1e-3. For a CurError of (0.0005, 0, 0) the second entry passes, while X axes
                // differing by (0.001, 0, 0) make the first entry 0.001, which fails.
                return new List<object> { new CMD_cmp_error_bound_dynamic { Error_Diagonal = axes, Bound = 1e-6 }, new CMD_cmp_error_bound_dynamic { Error_Diagonal = this.CurError.Length, Bound = 1e-3 } };
            }
        }

        /// <summary>
        /// True when the error is within all bounds
        /// </summary>
        public bool IsErrorPasses()
        {
            // Each entry is cast back from object and passes only when Error_Diagonal is at most
            // Bound, equality included. Both entries must pass.
            return this.ErrorBounds.TrueForAll(b => ((CMD_cmp_error_bound_dynamic)b).Error_Diagonal <= ((CMD_cmp_error_bound_dynamic)b).Bound);
        }
    }

    /// <summary>
    /// One error value together with the limit it is checked against.
    /// </summary>
    public class CMD_cmp_error_bound_dynamic
    {
        public double Error_Diagonal;

        public double Bound;
    }

    /// <summary>
    /// Record of a MAC address and two version strings.
    /// </summary>
    public class XDofUserLogin
    {
        private string macAddr;

        private string furVer;

        private string rhVer;

        public XDofUserLogin()
        {
        }

        public string MacAddr
        {
            get
            {
                return null; 
            }
            set
            {
                ;
            }
        }


        public string FURVer
        {
            get
            {
                return null; 
            }
            set
            {
                ;
            }
        }


        public string RHVer
        {
            get
            {
                return null; 
            }
            set
            {
                ;
            }
        }
    }

    /// <summary>
    /// Arm state at one step: the kinematic pose, joint values, real TCP plane, position error,
    /// accumulated transform and time.
    /// </summary>
    public class X_Arm_State
    {
        public X_Arm_State()
        {
        }

        /// <summary>
        /// Accumulate_ZeroToRootToTool_m and CurrentTime keep their defaults in this constructor.
        /// </summary>
        public X_Arm_State(X_Arm_Kinematic_State kinState, JointValueGroup jointGroup, Plane realTCP_mm, Vector3d curError)
        {
            this.KinState = kinState;
            this.JointGroup = jointGroup;
            this.RealTCP_mm = realTCP_mm;
            this.CurError = curError;
        }

        /// <summary>
        /// State of the kinematic pose <paramref name="kinState"/>, whose joint values are still those of the joint value index <paramref name="jointValIndex"/>
        /// </summary>
        public X_Arm_State(int jointValIndex, X_Arm_Kinematic_State kinState)
        {
            this.KinState = kinState;
            // The index is written through KinState after it is stored. JointGroup stays null
            // here, and JointValUpdateFromPose handles that by seeding from the arm's previous
            // joints.
            this.KinState.Joint_Val_Index = jointValIndex;
        }

        public X_Arm_Kinematic_State KinState;

        public Vector3d CurError;

        public Transform Accumulate_ZeroToRootToTool_m;

        /// <summary>
        /// The 4x4 matrix of a transform
        /// </summary>
        public static Matrix GetKukaMatrix_4x4(Transform tf)
        {
            return new Matrix(tf);
        }

        /// <summary>
        /// Updates the joint values from the kinematic pose by the package's inverse kinematics
        /// </summary>
        public void JointValUpdateFromPose(RobotPackage package, object tra_state)
        {
            // the main robot's inverse kinematics from its joint values (or the state's) to the pose zero -> root -> tool [m]
            ArmXD arm = new ArmXD(package.MainRobot, false);
            // The state's own joints seed the solver when present; otherwise the arm's PrevJoint
            // is used.
            JointValueGroup pre_jvg = this.JointGroup ?? arm.PrevJoint;
            Plane tcp_m = Plane.WorldXY;
            // In Rhino a product A * B applies B first, so the root-to-tool pose is applied before
            // zero-to-root, placing the TCP plane in world coordinates in metres.
            tcp_m.Transform(this.KinState.Pose_ZeroToRoot_m * this.KinState.Pose_RootToTool_m);
            Transform tcp = Transform.Identity, tcp_inv = Transform.Identity;
            // The arm's transform sequence is set from the seed joints before the solver runs.
            arm.GetArmTrfmSequence(pre_jvg);
            // The solver starts from pre_jvg with identity tcp and tcp_inv, null for the argument
            // after jvg, and the fixed arguments 1e-6f, 1e-6f and 50. Its first out value is
            // discarded.
            arm.IKSolver(tcp_m, out _, ref tcp, ref tcp_inv, ref pre_jvg, out JointValueGroup jvg, null, 1e-6f, 1e-6f, 50);
            // The sequence is set again from the solution jvg before CalPlane is read, so
            // RealTCP_mm is taken with the arm at the new joints stored in JointGroup.
            arm.GetArmTrfmSequence(jvg);
            this.JointGroup = jvg;
            this.RealTCP_mm = arm.ArmOpt.CalPlane;
        }

        public X_Arm_State(JointValueGroup jointGroup, Plane calcuRealTCP_m, double currentTime)
        {
        }

        public JointValueGroup JointGroup;


        public Plane RealTCP_mm;


        public double CurrentTime;
    }
}
