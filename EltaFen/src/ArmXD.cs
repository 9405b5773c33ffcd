/*
 * Models a serial arm for Grasshopper. Forward kinematics chain each joint's rotation with the
 * fixed link transforms in mmat_m, and the TCP, joint frames and Jacobians all come from that
 * chain. Numeric inverse kinematics pass a body Jacobian and the TCP pose at the seed angles to
 * MyEx solvers, retrying up to 64 times. The code assumes ten joints in the group: positions 2 to
 * 7 are the six solved angles, and the rest are held or zeroed. Many kinematic methods write into
 * the shared joint objects (DHM, JointValue), so a later call sees the angles the last one
 * applied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
using FUCore;
using Grasshopper.Kernel.Special;
using MyCore;
using MyMath;

namespace EltaFen
{
    /// <summary>
    /// Implements a 6 axis robot arm
    /// </summary>
    public class ArmXD : Arm
    {
        #region Fields
        /// <summary>
        /// Multiplies radians into degrees, e.g. 0.5 * Math.PI * Rad2Deg = 90; the rotation
        /// builders below take degrees while joints store radians.
        /// </summary>
        private const double Rad2Deg = 180.0 / Math.PI;
        /// <summary>
        /// Reads and writes go straight to the base Root_m, so the root plane has a single store.
        /// </summary>
        private Plane rootPlane_m { get => Root_m; set => Root_m = value; }
        private RobotPackage robotPackage;
        /// <summary>
        /// The getter reads the base joint store and the setter keeps only the group's List, so
        /// assigning a List&lt;RobotJoint&gt;, as the constructor does, passes through
        /// RobotJointGroup first.
        /// </summary>
        private RobotJointGroup jointGroup { get => Joints_space_m_rad; set => Joints_space_m_rad = value.List; }
        /// <summary>
        /// Fixed link transforms: entry 0 comes before the first joint and entry i + 1 follows
        /// joint i, so every chain below needs Count + 1 entries, e.g. 11 for ten joints.
        /// </summary>
        private List<Transform> mmat_m;
        private List<LinkGroup> linkGroup { get => LinkGroupList; set => LinkGroupList = value; }
        private EndEffector Tool_m { get => Tool; set => Tool = value; }
        /// <summary>
        /// Set false by the constructor; CheckOutOfLimit reports through ref arguments, so this
        /// field is updated when a caller passes it there.
        /// </summary>
        public bool IsOutOfLimit;
        /// <summary>
        /// -1 stands for no joint out of limit, as set by the constructor and by CheckOutOfLimit.
        /// </summary>
        public int ErrorJointID;
        /// <summary>
        /// Seed joint values: the defaults in the default-value constructors, or the source arm's
        /// current values in the copy constructor.
        /// </summary>
        public JointValueGroup PrevJoint;
        /// <summary>
        /// SetPreviewMesh feeds it the link frames; the mass-list constructor replaces this
        /// instance.
        /// </summary>
        private RobotStaticMass previewRobotStaticMass = new RobotStaticMass();
        /// <summary>
        /// Receives the frame of the last joint in SetPreviewMesh.
        /// </summary>
        private ToolPreview toolPreview = new ToolPreview();

        /// <summary>Index of the joint with id J in the joint group</summary>
        private int IndexOfJoint(int J) => jointGroup.IndexOf(J);

        /// <summary>True when a solver result is not usable</summary>
        private bool IsSolveFailed(int iterations, int errorCode) => errorCode != 0;

        /// <summary>The arm's construction data and the TCP [mm] of its last transform sequence</summary>
        public ArmOpt ArmOpt { get; private set; }

        /// <summary>The arm moved by a command (for the command's inner preview)</summary>
        public ArmXD MovedArm { get; set; }

        /// <summary>
        /// Built anew from Root_m on each read.
        /// </summary>
        public RobeToolFrame RobeToolFrameState => new RobeToolFrame(Root_m);

        /// <summary>The robot system (CommonValues.RobotUR etc.) the programs are written for</summary>
        public string System { get => ArmOpt.System; set => ArmOpt.System = value; }

        /// <summary>The equipment the arm's commands are posted to</summary>
        public List<object> IEs { get; } = new List<object>();
        #endregion

        #region Constructor
        /// <param name="robot_joint_space_m_rad"> 机器人参数 弧度 m 单位</param>
        /// <param name="mmat_m">初始化的时候有1组变换矩阵（矩阵）MMat</param>
        /// <param name="tool_m">工具 距离末端法兰盘的距离 m 单位</param>
        /// <param name="root_m">基座坐标 初始化为一个默认的机器人基座坐标系 原点 全局坐标零点 向量 z哦轴方向 平面坐标系，t机座与零点的关系T矩阵</param>
        /// <param name="geolist">机器人几何文件Geo</param>
        public ArmXD(List<RobotJoint> robot_joint_space_m_rad, List<Transform> mmat_m, EndEffector tool_m, Plane root_m, List<LinkGroup> geolist)
        {
            #region 基础赋值
            // The root must be set before the base transform below reads it.
            this.rootPlane_m = root_m;
            this.robotPackage = new RobotPackage();
            // Tsw_m is the translation by Pr2s applied after the change of basis between the root
            // plane and WorldXY; the new RobotPackage must exist before its members are written.
            this.robotPackage.Tsw_m = Transform.Translation(this.robotPackage.Pr2s) * Transform.ChangeBasis(this.rootPlane_m, Plane.WorldXY);
            // The List<RobotJoint> reaches the base store through the jointGroup setter.
            this.jointGroup = robot_joint_space_m_rad;
            this.mmat_m = mmat_m;
            this.linkGroup = geolist;
            this.Tool_m = tool_m;
            this.IsOutOfLimit = false;
            this.ErrorJointID = -1;
            // ArmOpt keeps the construction arguments; the other constructors and Write read the
            // default values and the system from it.
            this.ArmOpt = new ArmOpt(robot_joint_space_m_rad, mmat_m, tool_m, root_m, geolist);
            #endregion
            #region 计算基座拥 旋转轴 铰接点到机器人零点得到归位矩阵
            // Computed after Tsw_m is set, since it builds on it.
            this.robotPackage.RobotZeroToRoot_m = this.robotPackage.Tsw_m * this.robotPackage.Pr2s;

            #endregion
        }
        //ref机座与零点的关系矩阵， m单位， 初始化的时候有1组变换矩阵（矩阵）MMat,初始化的时候有1组关节数据,m单位, 一组DH参数,机器人参数正负限制
        public ArmXD(List<RobotJoint> robot_joint_space_m_rad, List<Transform> mmat_m, EndEffector tool_m, Plane root_m, List<LinkGroup> geolist, List<double> default_initial_joint_value_mm_deg) : this(robot_joint_space_m_rad, mmat_m, tool_m, root_m, geolist)
        {
            // GetJointValueGroup reads positions 0 to 9, so the default list must hold at least
            // ten values.
            this.PrevJoint = GetJointValueGroup(default_initial_joint_value_mm_deg);
            // One list object is stored in both places, so changing its items through either is
            // seen by both.
            this.Default_Initial_Joint_Values_deg_mm = this.ArmOpt.Default_JointValues_mm_deg = default_initial_joint_value_mm_deg;
        }

        public ArmXD(List<RobotJoint> robot_joint_space_m_rad, List<Transform> mmat_m, EndEffector tool_m, Plane root_m, List<LinkGroup> geolist, List<Matrix> Masscenter, List<Matrix> GIMlist, List<double> default_initial_joint_deg_mm) : this(robot_joint_space_m_rad, mmat_m, tool_m, root_m, geolist)
        {
            this.PrevJoint = GetJointValueGroup(default_initial_joint_deg_mm);
            this.Default_Initial_Joint_Values_deg_mm = this.ArmOpt.Default_JointValues_mm_deg = default_initial_joint_deg_mm;
            // Replaces the field initializer's instance with a fresh one.
            this.previewRobotStaticMass = new RobotStaticMass();
            // The mass center and mass lists are kept as the caller's list objects.
            this.MassCenterList_m = Masscenter;
            this.GMassList_kg_m = GIMlist;
        }

        /// <summary>A new arm from the construction data, at the default joint values</summary>
        public ArmXD(ArmOpt armOpt, bool calcTransformSequence)
            : this(armOpt.Joints.Select(j => j.Copy()).ToList(), armOpt.Mmat_m, armOpt.Tool, armOpt.Root, armOpt.Links, armOpt.Default_JointValues_mm_deg)
        {
            // The chained constructors build ArmOpt without a system, so it is copied across here.
            this.ArmOpt.System = armOpt.System;
            // With calcTransformSequence the joints take PrevJoint, which holds the defaults here,
            // and ArmOpt.CalPlane is filled.
            if (calcTransformSequence) GetArmTrfmSequence(this.PrevJoint);
        }

        /// <summary>A copy of the arm at its current joint values</summary>
        public ArmXD(ArmXD arm, bool calcTransformSequence)
            : this(arm.ArmOpt, false)
        {
            // Replaces the defaults set by the chained constructor with the source arm's current
            // joint values.
            this.PrevJoint = arm.GetJointValueGroup();
            // The mass lists are the source arm's list objects, shared rather than copied.
            this.MassCenterList_m = arm.MassCenterList_m;
            this.GMassList_kg_m = arm.GMassList_kg_m;
            if (calcTransformSequence) GetArmTrfmSequence(this.PrevJoint);
        }
        #endregion

        #region Code Inherit from Arm
        /// <summary>
        /// Each conversion wraps this arm in a new object; RobotWrapper gets null for its two extra
        /// arguments.
        /// </summary>
        public static implicit operator RobotWrapperType(ArmXD arm) => new RobotWrapperType(arm);
        public static implicit operator RobotWrapper(ArmXD arm) => new RobotWrapper(arm, null, null);
        public static implicit operator RobotPackage(ArmXD arm) => new RobotPackage(arm);

        /// <summary>
        /// Overwrites DHM of every non-virtual joint with the entry at index J of
        /// Rzero2j_with_rt_m_list, so J must be a valid index there, and returns those translations
        /// in joint order, skipping virtual joints; the DHM values stay changed after return.
        /// </summary>
        public virtual List<Vec3f> Get_Zero_JointValue_Position_without_root_m_List()
        {   
            foreach (RobotJoint item in jointGroup)
            {
                if (!item.IsVirtual()) item.DHM= this.robotPackage.Rzero2j_with_rt_m_list[item.J] ;
            }
            List<Vec3f> positions = new List<Vec3f>();
            foreach (RobotJoint item in jointGroup)
            {
                if (!item.IsVirtual()) positions.Add(item.DHM.GetTranslation()); 
            }

            return positions;
        }
        public virtual List<Transform> Get_Joint_Center_TF_m_List(JointValueGroup jointValues)
        {
            foreach (RobotJoint robotJoint in this.jointGroup)
            {
                // The rotation angle in degrees is 90 - Beta + the joint's value, e.g. Beta 90 and
                // value 30 give 30; Alpha goes in as the second angle.
                Transform value = TFMaker.Generate(Transform.Identity, 90.0 - robotJoint.DHParam.Beta + jointValues.GetJointValue(robotJoint.J).Value_mm_deg, robotJoint.DHParam.Alpha, 0f, 0f);

                robotJoint.DHM = value;
            }

            // Chain: entry 0 is mmat_m[0] and entry i + 1 = entry i * DHM_i * mmat_m[i + 1],
            // giving Count + 1 frames where entry i is the frame before joint i turns.
            List<Transform> accumulateMMat = new List<Transform> { this.mmat_m[0] };
            for (int i = 0; i < this.jointGroup.Count; i++)
            {
                accumulateMMat.Add(accumulateMMat[accumulateMMat.Count - 1] * this.jointGroup.get(i).DHM * this.mmat_m[i + 1]);
            }
            // 计算到 个关节旋转轴 的Transform
            return accumulateMMat;
        }
        public virtual List<Transform> Get_Joint_Center_TF_m_List(List<Transform> accumulate_zero2root2joints_m_list)
        {
            foreach (RobotJoint robotJoint in this.jointGroup)
            {
                // Same chain, but each angle comes from the joint's stored JointValue.Angle in
                // radians, converted with Rad2Deg, rather than from a value group.
                robotJoint.DHM = TFMaker.Generate(Transform.Identity, 90.0 - robotJoint.DHParam.Beta + robotJoint.JointValue.Angle * Rad2Deg, robotJoint.DHParam.Alpha, 0f, 0f);
            }

            List<Transform> accumulateMMat = new List<Transform> { this.mmat_m[0] };
            for (int i = 0; i < this.jointGroup.Count; i++)
            {
                // 更新新的TF
                accumulateMMat.Add(accumulateMMat[accumulateMMat.Count - 1] * this.jointGroup.get(i).DHM * this.mmat_m[i + 1]);
            }
            // 计算到 个关节旋转轴 的Transform
            return accumulateMMat;
        }
        public virtual List<Vec3f> Get_Joint_Center_Position_m_List(JointValueGroup jointValues)
        {
            foreach (RobotJoint robotJoint in this.jointGroup)
            {
                Transform value = TFMaker.Generate(Transform.Identity, 90.0 - robotJoint.DHParam.Beta + jointValues.GetJointValue(robotJoint.J).Value_mm_deg, robotJoint.DHParam.Alpha);
                robotJoint.DHM = value;
            }

            List<Transform> accumulateMMat = new List<Transform> { this.mmat_m[0] };
            for (int i = 0; i < this.jointGroup.Count; i++)
            {
                accumulateMMat.Add(accumulateMMat[accumulateMMat.Count - 1] * this.jointGroup.get(i).DHM * this.mmat_m[i + 1]);
            }
            // 计算到 个关节旋转轴 的Transform
            List<Vec3f> positions = new List<Vec3f>();
            // Picks the frame at index J for each joint, so J must lie within 0..Count; when J
            // equals the joint's position, this is the frame before that joint turns.
            for (int i = 0; i < jointGroup.Count; i++) positions.Add(accumulateMMat[this.jointGroup.get(i).J].GetTranslation());
            return positions;
        }

        /// <summary>
        /// 正解 绘制
        /// </summary>
        public virtual Transform GetFK_TCP(List<Transform> accumulate_zero2root2joint_m_List)
        {
            // accumulate_zero2root2joint_m_List里面已经包含了末端工具的mmat 是 jointGroup.Count + 1的个数
            return (accumulate_zero2root2joint_m_List[jointGroup.Count - 1] * jointGroup.get(jointGroup.Count - 1).DHM) * (this.Tool_m?.EEDHM ?? Transform.Identity);
        }
        /// <summary>
        /// Wraps the array-based Get_Jacobian_Body: single-element arrays act as out slots, and the
        /// flat buffer holds 16 values per joint, row by row.
        /// </summary>
        public virtual Matrix Get_Jacobian_Body(Matrix thetaMat, out List<Transform> ExpoProductAccumulate_TF_m_List, out Transform zero2root2tool_TF_space_m, out Transform zero2root2tool_TF_space_m_inv)
        {
            Transform[] zero2root2tool_TF_space_m_pointer = new Transform[1];
            Transform[] zero2root2tool_TF_space_m_inv_pointer = new Transform[1];
            // Sized Count * 16 to match the one frame per joint that GetJointFrames_World_m
            // yields.
            double[] ExpoProductAccumulate_TF_m_List_pointer = new double[jointGroup.Count * 16];

            Matrix matrix = this.Get_Jacobian_Body(thetaMat, ExpoProductAccumulate_TF_m_List_pointer, zero2root2tool_TF_space_m_pointer, zero2root2tool_TF_space_m_inv_pointer);
            ExpoProductAccumulate_TF_m_List = new List<Transform>();
            for (int k = 0; k < jointGroup.Count; k++)
            {
                Transform tf = Transform.Identity;
                for (int row = 0; row < 4; row++)
                    for (int col = 0; col < 4; col++)
                        tf[row, col] = ExpoProductAccumulate_TF_m_List_pointer[k * 16 + row * 4 + col];
                ExpoProductAccumulate_TF_m_List.Add(tf);
            }
            zero2root2tool_TF_space_m = zero2root2tool_TF_space_m_pointer[0];
            zero2root2tool_TF_space_m_inv = zero2root2tool_TF_space_m_inv_pointer[0];
            return matrix;
        }
        /// <summary>
        /// Same unpacking as the body version, around the array-based space Jacobian, also
        /// returning the TCP inverse.
        /// </summary>
        public virtual Matrix Get_Jacobian_Space(Matrix thetaMat, out List<Transform> ExpoProductAccumulate_TF_m_List, out Transform zero2root2tool_TF_space_m, out Transform zero2root2tool_TF_space_m_inv)
        {
            Transform[] zero2root2tool_TF_space_m_pointer = new Transform[1];
            Transform[] zero2root2tool_TF_space_m_inv_pointer = new Transform[1];
            double[] ExpoProductAccumulate_TF_m_List_pointer = new double[jointGroup.Count * 16];

            Matrix matrix = this.Get_Jacobian_Space(thetaMat, ExpoProductAccumulate_TF_m_List_pointer, zero2root2tool_TF_space_m_pointer, zero2root2tool_TF_space_m_inv_pointer);
            ExpoProductAccumulate_TF_m_List = new List<Transform>();
            for (int k = 0; k < jointGroup.Count; k++)
            {
                Transform tf = Transform.Identity;
                for (int row = 0; row < 4; row++)
                    for (int col = 0; col < 4; col++)
                        tf[row, col] = ExpoProductAccumulate_TF_m_List_pointer[k * 16 + row * 4 + col];
                ExpoProductAccumulate_TF_m_List.Add(tf);
            }
            zero2root2tool_TF_space_m = zero2root2tool_TF_space_m_pointer[0];
            zero2root2tool_TF_space_m_inv = zero2root2tool_TF_space_m_inv_pointer[0];
            return matrix;
        }
        /// <summary>
        /// Same unpacking without the TCP inverse.
        /// </summary>
        public virtual Matrix Get_Jacobian_Space(Matrix thetaMat, out List<Transform> ExpoProductAccumulate_TF_m_List, out Transform zero2root2tool_TF_space_m)
        {
            Transform[] zero2root2tool_TF_space_m_pointer = new Transform[1];
            double[] ExpoProductAccumulate_TF_m_List_pointer = new double[jointGroup.Count * 16];

            Matrix matrix = this.Get_Jacobian_Space(thetaMat, ExpoProductAccumulate_TF_m_List_pointer, zero2root2tool_TF_space_m_pointer);
            ExpoProductAccumulate_TF_m_List = new List<Transform>();
            for (int k = 0; k < jointGroup.Count; k++)
            {
                Transform tf = Transform.Identity;
                for (int row = 0; row < 4; row++)
                    for (int col = 0; col < 4; col++)
                        tf[row, col] = ExpoProductAccumulate_TF_m_List_pointer[k * 16 + row * 4 + col];
                ExpoProductAccumulate_TF_m_List.Add(tf);
            }
            zero2root2tool_TF_space_m = zero2root2tool_TF_space_m_pointer[0];
            return matrix;
        }

        /// <param name="values"> fixed value, should be root belt location </param>
        private void SubtractFromMatrix(ref Matrix matrix, List<double> values)
        {
            // Builds a column of negated values and adds it, so matrix must be values.Count by 1;
            // e.g. [1, 2] with values [0.5, 1] becomes [0.5, 1].
            Matrix c = new Matrix(values.Count, 1);
            for (int i = 0; i < values.Count; ++i) c[i, 0] = -values[i];

            matrix = matrix + c;
        }
        /// <param name="fixed_values_mm_deg"> 传入三个固定轴：根 立柱 龙门限位轴 末端使用默认值</param>
        public virtual bool IKSolver_LM(in Plane TCP_m, out List<Transform> EoP_Accumulate_TF_m_List, ref Transform zero2root2tool_TF_space_m, ref Transform zero2root2tool_TF_space_m_inv, JointValueGroup PrevJoint, out JointValueGroup CurrentJoint, List<double> fixed_values_mm_deg, float error_w_rad_s = 0.01f, int maxiter = 8)
        {
            // The ref transforms are overwritten by the body Jacobian call below, which is
            // evaluated once at PrevJoint and reused for every attempt.
            EoP_Accumulate_TF_m_List = new List<Transform>(); 
            
            // Zero -> Root
            Transform Tsb_m = Transform.Translation(robotPackage.Pr2s) * Transform.ChangeBasis(this.rootPlane_m, Plane.WorldXY) * this.robotPackage.PStandard_m;

            var Tsb_m_JMat = X_Arm_State.GetKukaMatrix_4x4(Tsb_m);

            // The Jacobian, joint frames, TCP and its inverse all come from PrevJoint's six arm
            // joints.
            Matrix bodyJacobian = this.Get_Jacobian_Body(PrevJoint.ToMatrix_ArmJoints_rad(), out EoP_Accumulate_TF_m_List, out zero2root2tool_TF_space_m, out zero2root2tool_TF_space_m_inv);
            // Replaced by each solver call.
            double[] solveInfo = new double[] { 0, 0 };// 0 1 对应着 立柱 龙门轴
            IntPtr buffer = Marshal.AllocHGlobal(400 * 64);

            // Up to 64 attempts; the first one with errorCode 0 is taken.
            for (int i = 0; i < 64; i++)
            {
                Matrix solvedTheta = MyEx.LM_IK_Solver(X_Arm_State.GetKukaMatrix_4x4(zero2root2tool_TF_space_m), X_Arm_State.GetKukaMatrix_4x4(Transform.ChangeBasis(TCP_m, Plane.WorldXY)), PrevJoint.ToMatrix_ArmJoints_rad(), bodyJacobian, error_w_rad_s, maxiter, out solveInfo, out var iterationCount, out var errorCode);

                // An attempt is rejected when the solver reports ERROR_FORWARD_KIN_OUTED or any
                // non-zero errorCode.
                if (errorCode == MyEx.ERROR_FORWARD_KIN_OUTED) continue;
                if (IsSolveFailed(iterationCount, errorCode)) continue;

                // ConvertFromMatrix builds the result from PrevJoint and the six solved angles,
                // with fixed_values_mm_deg supplying the fixed axes.
                CurrentJoint = PrevJoint.ConvertFromMatrix(solvedTheta, fixed_values_mm_deg) ;
                Marshal.FreeHGlobal(buffer);
                return true;
            }
            Marshal.FreeHGlobal(buffer);
            // On failure the caller gets a clone of PrevJoint and false.
            CurrentJoint = PrevJoint.Clone() as JointValueGroup;
            return false;
        }
        public virtual CMD_cmp_error_info IKSolver(in Plane TCP_m,
                                                   out List<Transform> EoP_Accumulate_TF_m_List,
                                                   ref Transform zero2root2tool_TF_space_m,
                                                   ref Transform zero2root2tool_TF_space_m_inv,
                                                   ref JointValueGroup PrevJoint,
                                                   out JointValueGroup CurrentJoint,
                                                   List<double> fixed_values_mm_deg,
                                                   float error_w_rad_s = 0.0174f,
                                                   float error_vel_m_s = 0.001f, int maxiter = 16)
        {
            //要发送的数据
            Transform transform_tcp = Transform.ChangeBasis(TCP_m, Plane.WorldXY);
            // Zero -> Root
            Transform Tsb_m = Transform.Translation(robotPackage.Pr2s) * Transform.ChangeBasis(this.rootPlane_m, Plane.WorldXY) * this.robotPackage.PStandard_m;
            Tsb_m.TryGetInverse(out Transform Tsb_m_inv);

            // solveInfo[0] is read as the iteration count and solveInfo[1] as the error code.
            double[] solveInfo = new double[] { 0, 0 };// 0 1 对应着 立柱 龙门限位

            // The TCP inverse from this call at PrevJoint is what the solver starts from.
            Matrix bodyJacobian = this.Get_Jacobian_Body(PrevJoint.ToMatrix_ArmJoints_rad(), out EoP_Accumulate_TF_m_List, out zero2root2tool_TF_space_m, out zero2root2tool_TF_space_m_inv);

            IntPtr buffer = Marshal.AllocHGlobal(400 * 64);
            
            for (int i = 0; i < 64; i++)
            {
                Matrix solvedTheta = MyEx.FUIKSolver(transform_tcp, zero2root2tool_TF_space_m_inv, PrevJoint.ToMatrix_ArmJoints_rad(), bodyJacobian,
                                                      error_w_rad_s, error_vel_m_s, maxiter, out solveInfo);
                  
                // A non-zero solveInfo[1] rejects the attempt.
                if (solveInfo[1] != 0) continue;

                if (IsSolveFailed((int)solveInfo[0], (int)solveInfo[1])) continue;

                // The fixed axes come from fixed_values_mm_deg; the six arm joints come from the
                // solution.
                CurrentJoint = PrevJoint.ConvertFromMatrix(solvedTheta, fixed_values_mm_deg);

                Marshal.FreeHGlobal(buffer);

                // Success returns an info object with IsConverged set.
                return new CMD_cmp_error_info() { IsConverged = true };
            }

            Marshal.FreeHGlobal(buffer);
            // 未达到迭代完成，返回位置异常检测用。
            CurrentJoint = PrevJoint.Clone() as JointValueGroup;
            // After 64 rejected attempts the joints stay at a clone of PrevJoint, and the returned
            // info type marks the target as not reached.
            return new CMD_not_reach_or_error_info();
        }
        
        /// <summary>
        /// Writes the six solver rows into the joints at positions 2..7 in radians, then copies
        /// every joint into currentJoint by J in degrees, e.g. a theta row 0 of π/2 gives 90 for
        /// the joint at position 2; the arm's joints keep the new angles.
        /// </summary>
        public void ConvertoJointValueGroup(JointValueGroup currentJoint, Matrix theta)
        {
            this.jointGroup.get(2).JointValue.Angle = theta[0, 0];
            this.jointGroup.get(3).JointValue.Angle = theta[1, 0];
            this.jointGroup.get(4).JointValue.Angle = theta[2, 0];
            this.jointGroup.get(5).JointValue.Angle = theta[3, 0];
            this.jointGroup.get(6).JointValue.Angle = theta[4, 0];
            this.jointGroup.get(7).JointValue.Angle = theta[5, 0];

            for (int i = 0; i < this.jointGroup.Count; i++)
            {
                currentJoint.SetJointValue(this.jointGroup.get(i).J, this.jointGroup.get(i).JointValue.Angle * 180 / Math.PI);
            }
        }
        /// <summary>
        /// On success the joints at positions 0, 1, 8 and 9 keep PrevJoint's values, the six take
        /// the solution, and all are applied to the arm before a snapshot is returned.
        /// </summary>
        public virtual bool NumIKSolver_v2(ref Plane TCP_meter, out List<Transform> MX_m, ref Transform Tsb_m, ref Transform TsbInv_m, ref JointValueGroup PrevJoint, out JointValueGroup CurrentJoint, float error_omg = 0.01f, float error_vel = 0.0015f, int maxiter = 8)
        {
            Transform transform_tcp = Transform.ChangeBasis(TCP_meter, Plane.WorldXY);

            MX_m = new List<Transform>();
            Matrix theta = new Matrix(6, 1);
            // Seed from PrevJoint positions 2..7, read in radians.
            for (int i = 0; i < 6; i++) theta[i, 0] = PrevJoint.JointValueList[i + 2].Value_m_rad;
            // The joint at position 1 is set to 0 while the Jacobian and TCP are built, so they
            // ignore its angle, then restored; the returned Tsb_m and TsbInv_m carry that zero.
            var off = this.jointGroup.get(1).JointValue.Angle;
            this.jointGroup.get(1).JointValue.Angle = 0;
            // 获取 主体Body雅克比矩阵
            Matrix bodyJacobian = this.Get_Jacobian_Body(theta, out MX_m, out Tsb_m, out TsbInv_m);
            //值复原 
            this.jointGroup.get(1).JointValue.Angle = off;

            // Filled by each solver call.
            double[] solveInfo = new double[2] { double.MinValue, double.MinValue };

            IntPtr buffer = Marshal.AllocHGlobal(400 * 64);
            //尝试64次
            for (int i = 0; i < 64; i++)
            {
                Matrix solvedTheta = MyEx.FUIKSolver(transform_tcp, TsbInv_m, theta, bodyJacobian, error_omg, error_vel, maxiter, out solveInfo);
                if (solveInfo[1] != 0) continue;

                if (IsSolveFailed((int)solveInfo[0], (int)solveInfo[1])) continue;

                // Needs PrevJoint to hold ten values, and the arm at most ten joints, since q has
                // ten entries.
                var q  = new List<double>() { PrevJoint.JointValueList[0].Value_m_rad, PrevJoint.JointValueList[1].Value_m_rad, solvedTheta[0,0], solvedTheta[1,0]
                                                               ,solvedTheta[2,0],solvedTheta[3,0],solvedTheta[4,0],solvedTheta[5,0], PrevJoint.JointValueList[8].Value_m_rad, PrevJoint.JointValueList[9].Value_m_rad};

                for (int i2 = 0; i2 < this.jointGroup.Count; i2++)
                {
                    this.jointGroup.get(i2).ApplyValue(q[i2]);
                }
                // Taken after ApplyValue, so the arm itself is left at the solution.
                CurrentJoint = new JointValueGroup(this.jointGroup);
                Marshal.FreeHGlobal(buffer);
                return true;
            }
            // 未达到迭代完成，返回位置异常检测用。
            CurrentJoint = PrevJoint.Clone() as JointValueGroup;

            Marshal.FreeHGlobal(buffer);
            // On failure the arm's joints are left as they were, with the joint at position 1
            // restored.
            return false;
        }
        /// <summary>
        /// Same as the plane overload but with a ready target transform; on success positions 0, 1,
        /// 8 and 9 are set to 0 rather than kept.
        /// </summary>
        public virtual bool NumIKSolver_v2(ref Transform transform_tcp, ref List<Transform> MX, ref Transform Tsb, ref Transform TsbInv, ref JointValueGroup PrevJoiont, out JointValueGroup CurrentJoint, float eomg = 0.01f, float ev = 0.0015f, int maxiter = 8)
        {
            MX = new List<Transform>();

            Matrix theta = new Matrix(6, 1);
            for (int i = 0; i < 6; i++) theta[i, 0] = PrevJoiont.JointValueList[i + 2].Value_m_rad;
            double off = this.jointGroup.get(1).JointValue.Angle;
            // Wraps the saved angle once into [-π, π] before it is restored, e.g. 4 rad becomes
            // about -2.283; values beyond ±3π stay outside after one wrap.
            if (off > Math.PI) off -= Math.PI * 2;
            if (off < -Math.PI) off += Math.PI * 2;
            this.jointGroup.get(1).JointValue.Angle = 0;
            Matrix bodyJacobian = Get_Jacobian_Body(theta, out MX, out Tsb, out TsbInv);
            this.jointGroup.get(1).JointValue.Angle = off;

            double[] solveInfo = new double[2] { double.MinValue, double.MinValue };

            IntPtr buffer = Marshal.AllocHGlobal(400 * 64);
            for (int i = 0; i < 64; i++)
            {
                Matrix solvedTheta = MyEx.FUIKSolver(transform_tcp, TsbInv, theta, bodyJacobian, eomg, ev, maxiter, out solveInfo);

                if (solveInfo[1] != 0) continue;

                if (IsSolveFailed((int)solveInfo[0], (int)solveInfo[1])) continue;

                var q = new List<double>() { 0, 0, solvedTheta[0, 0], solvedTheta[1, 0]
                                                               ,solvedTheta[2,0],solvedTheta[3,0],solvedTheta[4,0],solvedTheta[5,0],0,0};
                this.jointGroup.get(0).ApplyValue(0);
                for (int i2 = 0; i2 < this.jointGroup.Count; i2++)
                {
                   this.jointGroup.get(i2).ApplyValue(q[i2]);
                }

                CurrentJoint = new JointValueGroup(this.jointGroup);
                Marshal.FreeHGlobal(buffer);
                return true;
            }

            Marshal.FreeHGlobal(buffer);

            // 未达到迭代完成，返回位置异常检测用。
            CurrentJoint = PrevJoiont.Clone() as JointValueGroup;

            return false;
        }
        public virtual bool NumIKSolver(ref Plane TCP_meter, ref List<Transform> MX, ref Transform Tsb, ref Transform TsbInv, ref JointValueGroup CurtAng, float eomg = 0.01f, float ev = 0.0015f, int maxiter = 10)
        {
            // Tsb is combined with mmat_m[0] and inverted here, but the Jacobian call below
            // replaces both Tsb and TsbInv with the TCP and its inverse at the seed angles.
            Tsb = mmat_m[0] * Tsb;
            Tsb.TryGetInverse(out TsbInv);
            Transform transform_tcp = Transform.ChangeBasis(TCP_meter, Plane.WorldXY);

            MX = new List<Transform>();
            // theta matrix
            Matrix theta = new Matrix(6, 1);

            // On success CurtAng becomes a snapshot of the arm with positions 0, 1, 8 and 9 at 0;
            // on failure it becomes a clone of itself.
            for (int i = 0; i < 6; i++)
            {
                // 获取6轴
                var jointId = this.jointGroup.get(i + 2).J;
                // The seed is read from CurtAng through the joint's index in the group.
                var jointIndex = this.IndexOfJoint(jointId);
                theta[i, 0] = CurtAng.GetJointValue(jointIndex).Value_m_rad;
            }
            // get Jacobian Space
            Matrix bodyJacobian = this.Get_Jacobian_Body(theta, out MX, out Tsb, out TsbInv);

            double[] solveInfo = new double[2] { double.MinValue, double.MinValue };
            IntPtr buffer = Marshal.AllocHGlobal(1028 * 16);
            for (int i = 0; i < 64; i++)
            {
                Matrix solvedTheta = MyEx.FUIKSolver(transform_tcp, TsbInv, theta, bodyJacobian, eomg, ev, maxiter, out solveInfo);

                if (solveInfo[1] != 0) continue;

                if (IsSolveFailed((int)solveInfo[0], (int)solveInfo[1])) continue;

                var q = new List<double> { 0, 0, solvedTheta[0, 0], solvedTheta[1, 0],
                                                               solvedTheta[2,0],solvedTheta[3,0],solvedTheta[4,0],solvedTheta[5,0],0,0};
                for (int i2 = 0; i2 < this.jointGroup.Count; i2++)
                {
                    this.jointGroup.get(i2).ApplyValue(q[i2]);
                }

                // The arm's joints are left at the solution, since the snapshot follows
                // ApplyValue.
                CurtAng = new JointValueGroup(this.jointGroup);
                Marshal.FreeHGlobal(buffer);
                return true;
            }

            CurtAng = CurtAng.Clone() as JointValueGroup;

            Marshal.FreeHGlobal(buffer);
            return false;
        }
        /// <summary>
        /// Like the other overloads, with the seed read through each joint's index; on success the
        /// outer joints are set to 0.
        /// </summary>
        public virtual bool NumIKSolver(ref Plane TCP_meter, out List<Transform> Accumulate_ZeroToRootToJoint_m_List, ref Transform Tsb_m, ref Transform TsbInv_m, ref JointValueGroup PrevJoint, out JointValueGroup CurtAng, float eomg = 0.01f, float ev = 0.0015f, int maxiter = 10)
        {
            Transform transform_tcp = Transform.ChangeBasis(TCP_meter, Plane.WorldXY);

            Accumulate_ZeroToRootToJoint_m_List = new List<Transform>();
            Matrix theta = new Matrix(6, 1);
            for (int i = 0; i < 6; i++)
            {
                var j = this.jointGroup.get(i + 2);
                var J = j.J;
                var jointIndex = this.IndexOfJoint(J);
                theta[i, 0] = PrevJoint.JointValueList[jointIndex].Value_m_rad;
            }

            Matrix bodyJacobian = Get_Jacobian_Body(theta, out Accumulate_ZeroToRootToJoint_m_List, out Tsb_m, out TsbInv_m);
            double[] solveInfo = new double[2] { double.MinValue, double.MinValue };

            IntPtr buffer = Marshal.AllocHGlobal(1028 * 16);

            for (int i = 0; i < 64; i++)
            {
                Matrix solvedTheta = MyEx.FUIKSolver(transform_tcp, TsbInv_m, theta, bodyJacobian, eomg, ev, maxiter, out solveInfo);

                if (solveInfo[1] != 0) continue;

                if (IsSolveFailed((int)solveInfo[0], (int)solveInfo[1])) continue;

                var q = new List<double>() { 0, 0, solvedTheta[0, 0], solvedTheta[1, 0],
                                                               solvedTheta[2,0],solvedTheta[3,0],solvedTheta[4,0],solvedTheta[5,0],0,0};
                this.jointGroup.get(0).ApplyValue(q[0]);
                for (int i2 = 0; i2 < this.jointGroup.Count; i2++)
                {
                    this.jointGroup.get(i2).ApplyValue(q[i2]);
                }

                CurtAng = new JointValueGroup(this.jointGroup);
                Marshal.FreeHGlobal(buffer);
                return true;
            }

            // On failure CurtAng is the same PrevJoint object, not a clone, so changing one
            // changes the other.
            CurtAng = PrevJoint;
            Marshal.FreeHGlobal(buffer);

            return false;
        }
        public virtual bool NumIKSolver(ref Transform transform_tcp, List<Transform> Accumulate_ZeroToRootToJoint_m_List, ref Transform Tsb, ref Transform TsbInv, ref JointValueGroup CurtAng, float eomg = 0.01f, float ev = 0.0015f, int maxiter = 8)
        {
            // The for loop below does its work in the increment clause: theta rows 0..5 take
            // CurtAng positions 2..7.
            Matrix theta = new Matrix(6, 1);
            // for 6 joint 
            for (int i = 0; i < 6; theta[i, 0] = CurtAng.JointValueList[i + 2].Value_m_rad, i++) ;

            // The frames reach only this method's copy of the list parameter; the caller's list is
            // not replaced.
            Matrix bodyJacobian = this.Get_Jacobian_Body(theta, out Accumulate_ZeroToRootToJoint_m_List, out Tsb, out TsbInv);

            double[] solveInfo = new double[2] { double.MinValue, double.MinValue };

            IntPtr buffer = Marshal.AllocHGlobal(1028 * 16);

            for (int i = 0; i < 64; i++)
            {
                Matrix solvedTheta = MyEx.FUIKSolver(transform_tcp, TsbInv, theta, bodyJacobian, eomg, ev, maxiter, out solveInfo);

                if (solveInfo[1] != 0) continue;

                if (IsSolveFailed((int)solveInfo[0], (int)solveInfo[1])) continue;

                var q = new List<double>() { 0, 0, solvedTheta[0, 0], solvedTheta[1, 0],
                                                               solvedTheta[2,0],solvedTheta[3,0],solvedTheta[4,0],solvedTheta[5,0],0,0};
                this.jointGroup.get(0).ApplyValue(q[0]);
                for (int i2 = 0; i2 < this.jointGroup.Count; i2++)
                {
                    this.jointGroup.get(i2).ApplyValue(q[i2]);
                }

                CurtAng = new JointValueGroup(this.jointGroup);
                Marshal.FreeHGlobal(buffer);
                return true;
            }

            // 未成功 返回不改变值 的引用
            CurtAng = CurtAng.Clone() as JointValueGroup;
            Marshal.FreeHGlobal(buffer);
            return false;
        }

        /// <summary>
        /// Keeps positions 0, 1, 8 and 9 from PrevJoiont on success, and does not zero the joint at
        /// position 1 for the Jacobian, unlike NumIKSolver_v2.
        /// </summary>
        public virtual bool NumIKSolver(ref Transform transform_tcp, ref List<Transform> MX, ref Transform Tsb, ref Transform TsbInv, ref JointValueGroup PrevJoiont, out JointValueGroup CurrentJoint, float eomg = 0.01f, float ev = 0.0015f, int maxiter = 8)
        {
            MX = new List<Transform>();

            Matrix theta = new Matrix(6, 1);
            for (int i = 0; i < 6; i++) theta[i, 0] = PrevJoiont.JointValueList[i + 2].Value_m_rad;

            Matrix bodyJacobian = Get_Jacobian_Body(theta, out MX, out Tsb, out TsbInv);
            double[] solveInfo = new double[2] { double.MinValue, double.MinValue };
            IntPtr buffer = Marshal.AllocHGlobal(1028 * 16);

            for (int i = 0; i < 64; i++)
            {
                Matrix solvedTheta = MyEx.FUIKSolver(transform_tcp, TsbInv, theta, bodyJacobian, eomg, ev, maxiter, out solveInfo);
                if (solveInfo[1] != 0) continue;

                if (IsSolveFailed((int)solveInfo[0], (int)solveInfo[1])) continue;

                var q = new List<double>() { PrevJoiont.JointValueList[0].Value_m_rad, PrevJoiont.JointValueList[1].Value_m_rad, solvedTheta[0, 0], solvedTheta[1, 0],
                                                               solvedTheta[2,0],solvedTheta[3,0],solvedTheta[4,0],solvedTheta[5,0], PrevJoiont.JointValueList[8].Value_m_rad, PrevJoiont.JointValueList[9].Value_m_rad };

                for (int i2 = 0; i2 < this.jointGroup.Count; i2++)
                {
                    this.jointGroup.get(i2).ApplyValue(q[i2]);
                }

                CurrentJoint = new JointValueGroup(this.jointGroup);
                Marshal.FreeHGlobal(buffer);
                return true;
            }

            // 未达到迭代完成，返回位置异常检测用。
            CurrentJoint = PrevJoiont.Clone() as JointValueGroup;

            Marshal.FreeHGlobal(buffer);
            return false;
        }
        /// <summary>
        /// Applies jp to the arm's joints, then builds the Count + 1 frame chain as in
        /// Get_Joint_Center_TF_m_List.
        /// </summary>
        public List<Transform> GetAccumulate_ZeroToRootToJoint_m_List(JointValueGroup jp)
        {
            // setting Angle
            jointGroup.ConvertJointValueGroupToCurrentJointGroup(jp);

            List<Transform> accumulateMMat = new List<Transform> { this.mmat_m[0] };
            for (int i = 0; i < this.jointGroup.Count; i++)
            {
                accumulateMMat.Add(accumulateMMat[accumulateMMat.Count - 1] * this.jointGroup.get(i).DHM * this.mmat_m[i + 1]);
            }
            return accumulateMMat;
        }

        /// <summary>
        /// Rebuilds the chain from jp for the static-mass preview with Tsw_m; the tool preview
        /// takes the frame from the caller's list at Count - 1 times the last joint's DHM, so that
        /// list needs at least Count entries.
        /// </summary>
        public virtual void SetPreviewMesh(JointValueGroup jp, List<Transform> Accumulate_ZeroToRootToJoint_m_List)
        {
            // setting Angle
            jointGroup.ConvertJointValueGroupToCurrentJointGroup(jp);

            List<Transform> accumulateMMat = new List<Transform> { this.mmat_m[0] };
            for (int i = 0; i < this.jointGroup.Count; i++)
            {
                accumulateMMat.Add(accumulateMMat[accumulateMMat.Count - 1] * this.jointGroup.get(i).DHM * this.mmat_m[i + 1]);
            }
            previewRobotStaticMass.SetRobotMeshListForStaticMassPreview(accumulateMMat, robotPackage.Tsw_m);

            // consider about tool
            toolPreview.Init_Preview(Accumulate_ZeroToRootToJoint_m_List[jointGroup.Count - 1] * jointGroup.get(jointGroup.Count - 1).DHM);

        }

        /// <summary>
        /// 预览机器人 
        /// </summary>
        /// <param name="MX_m"> =  Accumulate_ZeroToRootToJoint_m_List </param>
        /// <param name="tsb"> localT zero to root_t </param>
        [Obsolete]
        public virtual void SetRobotMeshListForPreviewV2(List<Transform> MX_m, ref Transform tsb)
        {
            // Passes MX_m and tsb straight to the static-mass preview.
            previewRobotStaticMass.SetRobotMeshListForStaticMassPreview(MX_m, tsb);
        }

        /// <summary>
        /// 预览机器人 
        /// </summary>
        /// <param name="args"></param>
        public virtual void PreviewRobot(IGH_PreviewArgs args)
        {
        }

        public override BoundingBox GetBoundingBox()
        {
            // A default-constructed box, whatever the arm's pose.
            return new BoundingBox();
        }

        /// <summary>
        /// Pairs values with joints by position 0..9, so both need at least ten; extra values are
        /// ignored.
        /// </summary>
        public virtual JointValueGroup GetJointValueGroup(List<double> jointValueList)
        {
            JointValueGroup jointValueGroup = new JointValueGroup(this.jointGroup);

            // Cleared first so that only the ten values added below remain.
            jointValueGroup.Clear();
            jointValueGroup.AddJointValue(jointValueList[0], this.jointGroup[0]);
            jointValueGroup.AddJointValue(jointValueList[1], this.jointGroup[1]);
            jointValueGroup.AddJointValue(jointValueList[2], this.jointGroup[2]);
            jointValueGroup.AddJointValue(jointValueList[3], this.jointGroup[3]);
            jointValueGroup.AddJointValue(jointValueList[4], this.jointGroup[4]);
            jointValueGroup.AddJointValue(jointValueList[5], this.jointGroup[5]);
            jointValueGroup.AddJointValue(jointValueList[6], this.jointGroup[6]);
            jointValueGroup.AddJointValue(jointValueList[7], this.jointGroup[7]);
            jointValueGroup.AddJointValue(jointValueList[8], this.jointGroup[8]);
            jointValueGroup.AddJointValue(jointValueList[9], this.jointGroup[9]);

            return jointValueGroup;
        }
        public virtual JointValueGroup GetJointValueGroup()
        {
            // Snapshot of the arm's current joints.
            return new JointValueGroup(jointGroup);
        }
        protected Joint_Value GetJointValue(RobotJoint s, double v)
        {
            // Limits come from the joint, so each value carries that joint's range.
            return new ArmJoint_Value(s.J, v, s.Bottomlimit_mm_deg, s.Uplimit_mm_deg);
        }

        /// <summary>
        /// Compares values and joints by position, checks only where ShowToUserID equals the
        /// value's J, and stops at the first value out of limit.
        /// </summary>
        public void CheckOutOfLimit(X_Arm_State state, ref bool IsOutOfLimit, ref int ErrorJointID)
        {
            // Reset so that a pass with no violation reports false and -1.
            IsOutOfLimit = false;
            ErrorJointID = -1;

            // Cast throws if any value is not an ArmJoint_Value.
            List<ArmJoint_Value> values = state.JointGroup.JointValueList.Cast<ArmJoint_Value>().ToList();
            int index = 0;
            for (int i = 0; i < values.Count; i++)
            {
                // Stops once every joint has been visited, so extra values are not checked.
                if (index >= jointGroup.Count())
                {
                    break;
                }
                if (jointGroup[index].ShowToUserID == values[i].J)
                {
                    // V is saved and restored around Symmetry so the state's value is left as it
                    // was.
                    double robotAng = values[i].V;
                    values[i].Symmetry();
                    // Limits are looked up by ShowToUserID through IndexOf.
                    double min = jointGroup[jointGroup.IndexOf(jointGroup[index].ShowToUserID)].Bottomlimit_mm_deg;
                    double max = jointGroup[jointGroup.IndexOf(jointGroup[index].ShowToUserID)].Uplimit_mm_deg;
                    // E.g. min -180 and max 180 with a value of 200 after Symmetry: the flags
                    // become true and the value's J, V is restored and the scan stops.
                    if (values[i].V < min || values[i].V > max)
                    {
                        IsOutOfLimit = true;
                        ErrorJointID = values[i].J;
                        values[i].V = robotAng;
                        break;
                    }
                    values[i].V = robotAng;
                }
                // index advances on every value, matched or not.
                index++;
            }
        }

        /// <summary>
        /// Numbers joints J1, J2 and so on by position, not by J, showing each angle converted from
        /// radians to degrees, e.g. π/2 shows as 90.
        /// </summary>
        public override string ToString()
        {
            string result = "";
            int index = 1;

            foreach (RobotJoint j in jointGroup.get())
            {
                result += ", J" + index + ":" + FormatJointValue(j.JointValue.Angle * Rad2Deg, j);
                index++;
            }

            return "关节坐标(六轴机器人)" + result + "]";
        }
        private string FormatJointValue(double value, RobotJoint joint)
        {
            // E.g. 90.12346 with limits -170.4 and 170.6 gives "90.1235< min:-170 max:171".
            return Math.Round(value, 4) + "< min:" + Math.Round(joint.Bottomlimit_mm_deg) + " max:" + Math.Round(joint.Uplimit_mm_deg);
        }

        #endregion //Code Inherit from Arm

        #region Persistence
        /// <summary>
        /// Writes what the arm is built from (joints, link transforms, tool, root, default joint values, system) and its joint values; not the link geometry
        /// </summary>
        public void Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // Read loops on this count to rebuild the joints.
            writer.SetInt32("JointCount", jointGroup.Count);
            for (int i = 0; i < jointGroup.Count; i++)
            {
                RobotJoint joint = jointGroup.get(i);
                writer.SetInt32("J", i, joint.J);
                writer.SetDouble("Alpha", i, joint.DHParam.Alpha);
                writer.SetDouble("Beta", i, joint.DHParam.Beta);
                writer.SetString("Type", i, joint._type.ToString());
                writer.SetDouble("Bottomlimit", i, joint.Bottomlimit_mm_deg);
                writer.SetDouble("Uplimit", i, joint.Uplimit_mm_deg);
                // The stored value is the joint angle in radians; Read applies it back with
                // ApplyValue.
                writer.SetDouble("Value", i, joint.JointValue.Angle);
            }
            writer.SetInt32("MmatCount", mmat_m.Count);
            for (int k = 0; k < mmat_m.Count; k++)
                for (int r = 0; r < 16; r++) writer.SetDouble("Mmat", k * 16 + r, mmat_m[k][r / 4, r % 4]);
            // Nine numbers: origin, X axis, Y axis; Read rebuilds the plane from these.
            double[] root = { Root_m.OriginX, Root_m.OriginY, Root_m.OriginZ, Root_m.XAxis.X, Root_m.XAxis.Y, Root_m.XAxis.Z, Root_m.YAxis.X, Root_m.YAxis.Y, Root_m.YAxis.Z };
            for (int r = 0; r < root.Length; r++) writer.SetDouble("Root", r, root[r]);
            // With no tool nothing is written, and Read tests for the first Tool item to decide.
            if (Tool_m != null)
            {
                // The pose is stored from Values4x4 at float precision.
                float[,] tool = Tool_m.TCP_Pose_m.Values4x4;
                for (int r = 0; r < 16; r++) writer.SetDouble("Tool", r, tool[r / 4, r % 4]);
                writer.SetDouble("ToolNormal", 0, Tool_m.TCP_Norm.X);
                writer.SetDouble("ToolNormal", 1, Tool_m.TCP_Norm.Y);
                writer.SetDouble("ToolNormal", 2, Tool_m.TCP_Norm.Z);
                writer.SetInt32("ToolUsage", (int)Tool_m.Usage);
            }
            List<double> defaultValues = ArmOpt.Default_JointValues_mm_deg;
            // A null default list is written as count 0, and Read then uses the constructor
            // without defaults.
            writer.SetInt32("FocusCount", defaultValues == null ? 0 : defaultValues.Count);
            for (int i = 0; defaultValues != null && i < defaultValues.Count; i++) writer.SetDouble("Focus", i, defaultValues[i]);
            // Written only when set; Read checks for the item.
            if (System != null) writer.SetString("System", System);
        }

        /// <summary>
        /// The arm Write wrote
        /// </summary>
        public static ArmXD Read(GH_IO.Serialization.GH_IReader reader)
        {
            List<RobotJoint> joints = new List<RobotJoint>();
            // The count is read again on every pass; the first character of the stored type string
            // is passed as the joint type.
            for (int i = 0; i < reader.GetInt32("JointCount"); i++)
                joints.Add(new RobotJoint(reader.GetInt32("J", i), reader.GetDouble("Alpha", i), reader.GetDouble("Beta", i), reader.GetString("Type", i)[0],
                                          (float)reader.GetDouble("Bottomlimit", i), (float)reader.GetDouble("Uplimit", i)));
            List<Transform> mmat = new List<Transform>();
            for (int k = 0; k < reader.GetInt32("MmatCount"); k++)
            {
                Transform t = new Transform(1.0);
                // Starts from identity, then all 16 entries are overwritten.
                for (int r = 0; r < 16; r++) t[r / 4, r % 4] = reader.GetDouble("Mmat", k * 16 + r);
                mmat.Add(t);
            }
            double[] root = new double[9];
            for (int r = 0; r < root.Length; r++) root[r] = reader.GetDouble("Root", r);
            EndEffector tool = null;
            if (reader.ItemExists("Tool", 0))
            {
                float[,] pose = new float[4, 4];
                for (int r = 0; r < 16; r++) pose[r / 4, r % 4] = (float)reader.GetDouble("Tool", r);
                // The tool is rebuilt with null link geometry, since Write stores none.
                tool = new EndEffector(new RigidTransform(pose), new Vec3f(reader.GetDouble("ToolNormal", 0), reader.GetDouble("ToolNormal", 1), reader.GetDouble("ToolNormal", 2)),
                                       (LinkGroup)null, (ToolUsage)reader.GetInt32("ToolUsage"));
            }
            Plane rootPlane = new Plane(new Point3d(root[0], root[1], root[2]), new Vector3d(root[3], root[4], root[5]), new Vector3d(root[6], root[7], root[8]));
            List<double> defaultValues = new List<double>();
            for (int i = 0; i < reader.GetInt32("FocusCount"); i++) defaultValues.Add(reader.GetDouble("Focus", i));
            // Link geometry is null in both branches; the defaults must hold at least ten values
            // to pass GetJointValueGroup.
            ArmXD arm = defaultValues.Count > 0 ? new ArmXD(joints, mmat, tool, rootPlane, null, defaultValues) : new ArmXD(joints, mmat, tool, rootPlane, null);
            // Stored angles are applied to the joint objects after construction, so they override
            // what construction set; PrevJoint, built from the defaults, is left as it was.
            for (int i = 0; i < joints.Count; i++) joints[i].ApplyValue(reader.GetDouble("Value", i));
            if (reader.ItemExists("System")) arm.System = reader.GetString("System");
            return arm;
        }
        #endregion

        #region Kinematics
        /// <summary>
        /// Sets the joints to the values and computes the link frames; ArmOpt.CalPlane becomes the TCP [mm]
        /// </summary>
        public void GetArmTrfmSequence(JointValueGroup jvg)
        {
            // The frame list is discarded.
            GetArmTrfmSequence(jvg, out _);
        }

        public void GetArmTrfmSequence(JointValueGroup jvg, out List<Transform> accumulate_zero2root2joint_m_list)
        {
            accumulate_zero2root2joint_m_list = GetAccumulate_ZeroToRootToJoint_m_List(jvg);
            // GetFK_TCP takes the frame before the last joint times that joint's DHM and the
            // tool's EEDHM (identity without a tool); Tsw_m then takes the result to world.
            Transform tcp_m = this.robotPackage.Tsw_m * GetFK_TCP(accumulate_zero2root2joint_m_list);
            // The origin is converted from m to mm, the X axis comes from column 0 and the Y axis
            // from column 1, e.g. an M03 of 0.25 becomes 250.
            this.ArmOpt.CalPlane = new Plane(new Point3d(tcp_m.M03 * 1000.0, tcp_m.M13 * 1000.0, tcp_m.M23 * 1000.0), new Vector3d(tcp_m.M00, tcp_m.M10, tcp_m.M20), new Vector3d(tcp_m.M01, tcp_m.M11, tcp_m.M21));
        }

        /// <summary>
        /// One Newton step of the six arm joints [rad] from the current joint values towards the target TCP [mm]; the other joints do not move
        /// </summary>
        public JointValueGroup GetJointValueSecond(Plane target_mm)
        {
            // Seed from the arm's own joint angles at positions 2..7, not from PrevJoint.
            Matrix theta = new Matrix(6, 1);
            for (int i = 0; i < 6; i++) theta[i, 0] = jointGroup.get(i + 2).JointValue.Angle;
            // Only the TCP from the Jacobian call is kept.
            Matrix J_b = Get_Jacobian_Body(theta, out List<Transform> _, out Transform tcp_m, out Transform _);
            // The origin goes from mm to m, e.g. 500 becomes 0.5; the axes are directions only and
            // stay as given.
            Plane target_m = new Plane(new Point3d(target_mm.OriginX / 1000.0, target_mm.OriginY / 1000.0, target_mm.OriginZ / 1000.0), target_mm.XAxis, target_mm.YAxis);
            tcp_m.TryGetInverse(out Transform tcp_m_inv);
            // Zero seed, zero tolerances and one iteration make the solver's output the step
            // itself.
            Matrix step = MyEx.FUIKSolver(Transform.ChangeBasis(target_m, Plane.WorldXY), tcp_m_inv, new Matrix(6, 1), J_b, 0f, 0f, 1, out double[] _);
            JointValueGroup delta = new JointValueGroup(this.jointGroup);
            // Positions outside 2..7 get 0, so only the six arm joints move when this delta is
            // applied.
            for (int i = 0; i < delta.Count; i++) delta[i].Value_m_rad = (i >= 2 && i < 8) ? step[i - 2, 0] : 0;
            return delta;
        }

        /// <summary>
        /// World frames of the joints (before each joint turns) and the TCP for the six arm joints [rad] (joints [2..7]; the others at their current values)
        /// </summary>
        private List<Transform> GetJointFrames_World_m(Matrix thetaMat, out Transform tcp_world_m)
        {
            // Base transform shared by every frame and by the TCP.
            Transform tsb = this.robotPackage.Tsw_m * this.robotPackage.PStandard_m;
            List<Transform> frames = new List<Transform>();
            Transform acc = this.mmat_m[0];
            // Starts at acc so that an empty group gives a TCP of tsb * mmat_m[0] * tool.
            Transform joint_tf = acc;
            for (int i = 0; i < jointGroup.Count; i++)
            {
                RobotJoint joint = jointGroup.get(i);
                // Positions 2..7 take thetaMat rows 0..5; the other joints keep their stored
                // angle.
                double angle = (i >= 2 && i < 8) ? thetaMat[i - 2, 0] : joint.JointValue.Angle;
                // Recorded before the joint's rotation, so frame i holds joint i's axis and
                // position.
                frames.Add(tsb * acc);
                joint_tf = acc * TFMaker.Generate(Transform.Identity, 90.0 - joint.DHParam.Beta + angle * Rad2Deg, joint.DHParam.Alpha);
                // Same chain as Get_Joint_Center_TF_m_List, rebuilt locally so DHM on the joints
                // is not changed.
                acc = joint_tf * this.mmat_m[i + 1];
            }
            // The TCP is the last joint's rotated frame times the tool's EEDHM; mmat_m[Count] is
            // not applied, matching GetFK_TCP.
            tcp_world_m = tsb * joint_tf * (this.Tool_m?.EEDHM ?? Transform.Identity);
            return frames;
        }

        /// <summary>
        /// Space Jacobian (columns [w; v] of the six arm joints in the world) for thetaMat; fills the joint frames (16 values each, row by row), the TCP and its inverse
        /// </summary>
        public Matrix Get_Jacobian_Space(Matrix thetaMat, double[] ExpoProductAccumulate_TF_m_List_pointer, Transform[] zero2root2tool_TF_space_m_pointer, Transform[] zero2root2tool_TF_space_m_inv_pointer)
        {
            Matrix jacobian = Get_Jacobian_Space(thetaMat, ExpoProductAccumulate_TF_m_List_pointer, zero2root2tool_TF_space_m_pointer);
            // Fills the inverse slot from the TCP just computed; the body Jacobian reads it.
            zero2root2tool_TF_space_m_pointer[0].TryGetInverse(out zero2root2tool_TF_space_m_inv_pointer[0]);
            return jacobian;
        }

        public Matrix Get_Jacobian_Space(Matrix thetaMat, double[] ExpoProductAccumulate_TF_m_List_pointer, Transform[] zero2root2tool_TF_space_m_pointer)
        {
            // One frame per joint, so the buffer needs jointGroup.Count * 16 values.
            List<Transform> frames = GetJointFrames_World_m(thetaMat, out zero2root2tool_TF_space_m_pointer[0]);
            for (int k = 0; k < frames.Count; k++)
                for (int row = 0; row < 4; row++)
                    for (int col = 0; col < 4; col++)
                        ExpoProductAccumulate_TF_m_List_pointer[k * 16 + row * 4 + col] = frames[k][row, col];
            Matrix jacobian = new Matrix(6, 6);
            for (int i = 0; i < 6; i++)
            {
                // Needs at least eight joints, since column i uses frame i + 2.
                Transform f = frames[i + 2];
                // w is the frame's Z axis (third column) and v = p × w with p the frame origin,
                // e.g. w (0,0,1) at p (1,0,0) gives v (0,-1,0).
                Vector3d w = new Vector3d(f.M02, f.M12, f.M22);
                Vector3d v = Vector3d.CrossProduct(new Vector3d(f.M03, f.M13, f.M23), w);
                // Rows 0..2 hold w and rows 3..5 hold v.
                jacobian[0, i] = w.X; jacobian[1, i] = w.Y; jacobian[2, i] = w.Z;
                jacobian[3, i] = v.X; jacobian[4, i] = v.Y; jacobian[5, i] = v.Z;
            }
            return jacobian;
        }

        /// <summary>
        /// Body Jacobian (the space Jacobian seen from the TCP) for thetaMat; fills the joint frames, the TCP and its inverse
        /// </summary>
        public Matrix Get_Jacobian_Body(Matrix thetaMat, double[] ExpoProductAccumulate_TF_m_List_pointer, Transform[] zero2root2tool_TF_space_m_pointer, Transform[] zero2root2tool_TF_space_m_inv_pointer)
        {
            // Must run first, since it fills the TCP inverse used below.
            Matrix space = Get_Jacobian_Space(thetaMat, ExpoProductAccumulate_TF_m_List_pointer, zero2root2tool_TF_space_m_pointer, zero2root2tool_TF_space_m_inv_pointer);
            double[,] tcp_inv = MyEx.ToArray(zero2root2tool_TF_space_m_inv_pointer[0]);
            Matrix body = new Matrix(6, 6);
            for (int i = 0; i < 6; i++)
            {
                // The adjoint of the TCP inverse maps each space column into the TCP frame.
                double[] column = MyEx.Adjoint(tcp_inv, new[] { space[0, i], space[1, i], space[2, i], space[3, i], space[4, i], space[5, i] });
                for (int r = 0; r < 6; r++) body[r, i] = column[r];
            }
            return body;
        }
        #endregion
    }
}
