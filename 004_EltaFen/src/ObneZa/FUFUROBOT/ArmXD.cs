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
using FUContent;

namespace EltaFen
{
    /// <summary>
    /// Implements a 6 axis robot arm
    /// </summary>
    public class ArmXD : Arm
    {
        #region Constructor
        /// <param name="robot_joint_space_m_rad"> 机器人参数 弧度 m 单位</param>
        /// <param name="mmat_m">初始化的时候有1组变换矩阵（矩阵）MMat</param>
        /// <param name="tool_m">工具 距离末端法兰盘的距离 m 单位</param>
        /// <param name="root_m">基座坐标 初始化为一个默认的机器人基座坐标系 原点 全局坐标零点 向量 z哦轴方向 平面坐标系，t机座与零点的关系T矩阵</param>
        /// <param name="geolist">机器人几何文件Geo</param>
        public ArmXD(List<RobotJoint> robot_joint_space_m_rad, Transform mmat_m, EndEffector tool_m, Plane root_m, List<LinkGroup> geolist)
        {
            #region 基础赋值
            this.rootPlane_m = root_m;
            this.robotPackage = new RobotPackage();
            this.robotPackage.Tsw_m = Transform.Translation(this.robotPackage.Pr2s) * Transform.ChangeBasis(this.rootPlane_m, Plane.WorldXY);
            this.jointGroup = robot_joint_space_m_rad;
            this.mmat_m = mmat_m;
            this.linkGroup = geolist;
            this.Tool_m = tool_m;
            this.IsOutOfLimit = false;
            this.ErrorJointID = -1;
            #endregion
            #region 计算基座拥 旋转轴 铰接点到机器人零点得到归位矩阵
            this.robotPackage.RobotZeroToRoot_TF_m = this.robotPackage.Tsw_m * this.robotPackage.Pr2s;

            #endregion
        }
        //ref机座与零点的关系矩阵， m单位， 初始化的时候有1组变换矩阵（矩阵）MMat,初始化的时候有1组关节数据,m单位, 一组DH参数,机器人参数正负限制
        public ArmXD(List<RobotJoint> robot_joint_space_m_rad, Transform mmat_m, EndEffector tool_m, Plane root_m, List<LinkGroup> geolist, List<double> default_initial_joint_value_mm_deg) : this(robot_joint_space_m_rad, mmat_m, tool_m, root_m, geolist)
        {
            this.PrevJoint = GetJointValueGroup(default_initial_joint_value_mm_deg);
        }

        public ArmXD(List<RobotJoint> robot_joint_space_m_rad, Transform mmat_m, EndEffector tool_m, Plane root_m, List<LinkGroup> geolist, List<Matrix> Masscenter, List<Matrix> GIMlist, List<double> default_initial_joint_deg_mm) : this(robot_joint_space_m_rad, mmat_m, tool_m, root_m, geolist)
        {
            this.PrevJoint = GetJointValueGroup(default_initial_joint_deg_mm);
            this.previewRobotStaticMass = new RobotStaticMass();
        }
        #endregion

        #region Code Inherit from Arm
        public static implicit operator RobotWrapperType(ArmXD arm) => new RobotWrapperType(arm, arm.PrevJoint, arm.Tool_m, arm.robotPackage);
        public static implicit operator RobotWrapper(ArmXD arm) => new RobotWrapper(arm, arm.PrevJoint, arm.Tool_m, arm.robotPackage);
        public static implicit operator RobotPackage(ArmXD arm) => arm.robotPackage;

        public virtual List<Vec3f> Get_Zero_JointValue_Position_without_root_m_List()
        {   
            foreach (RobotJoint item in jointGroup)
            {
                if (!item.IsVirtual()) item.DHM= this.robotPackage.Rzero2j_with_rt_m_list[item.J] ;
            }
            List<Vec3f> theta2CoP = new List<Vec3f>();
            foreach (RobotJoint item in jointGroup)
            {
                if (!item.IsVirtual()) theta2CoP.Add((Vec3f)item.DHM.GetTranslation()); 
            }

            return theta2CoP;
        }
        public virtual List<Transform> Get_Joint_Center_TF_m_List(JointValueGroup jointValues)
        {
            foreach (RobotJoint robotJoint in this.jointGroup)
            {
                Transform value = TFMaker.Generate(Transform.Identity, 90.0 - robotJoint.DHm.Beta + jointValues.GetJointValue(robotJoint.J).Value, robotJoint.DHm.Alpha, 0f, 0f);

                robotJoint.DHM = value;
            }

            List<Transform> accumulateMMat = new List<Transform> { this.mmat_m[0] };
            for (int i = 0; i < this.jointGroup.Count; i++)
            {
                accumulateMMat.Add(this.mmat_m[i + 1] * accumulateMMat[accumulateMMat.Count - 1] * this.jointGroup.get(i).DHM);
            }
            // 计算到 个关节旋转轴 的Transform
            return accumulateMMat;
        }
        public virtual List<Transform> Get_Joint_Center_TF_m_List(List<Transform> accumulate_zero2root2joints_m_list)
        {
            foreach (RobotJoint robotJoint in this.jointGroup)
            {
                robotJoint.DHM = TFMaker.Generate(Transform.Identity, 90.0 - robotJoint.DHm.Beta + robotJoint.JointValue.Angle, robotJoint.DHm.Alpha, 0f, 0f);
            }

            List<Transform> accumulateMMat = new List<Transform> { this.mmat_m[0] };
            for (int i = 0; i < this.jointGroup.Count; i++)
            {
                // 更新新的TF
                accumulateMMat.Add(this.mmat_m[i + 1] * accumulateMMat[accumulateMMat.Count - 1] * this.jointGroup.get(i).DHM);
            }
            // 计算到 个关节旋转轴 的Transform
            return accumulateMMat;
        }
        public virtual List<Vec3f> Get_Joint_Center_Position_m_List(JointValueGroup jointValues)
        {
            foreach (RobotJoint robotJoint in this.jointGroup)
            {
                Transform value = TFMaker.Generate(Transform.Identity, 90.0 - robotJoint.DHm.Beta + jointValues.GetJointValue(robotJoint.J).Value, robotJoint.DHm.Alpha);
                robotJoint.DHM = value;
            }

            List<Transform> accumulateMMat = new List<Transform> { this.mmat_m[0] };
            for (int i = 0; i < this.jointGroup.Count; i++)
            {
                accumulateMMat.Add(this.mmat_m[i + 1] * accumulateMMat[accumulateMMat.Count - 1] * this.jointGroup.get(i).DHM);
            }
            // 计算到 个关节旋转轴 的Transform
            List<Vec3f> theta2CoP = new List<Vec3f>();
            for (int i = 0; i < jointGroup.Count; i++) theta2CoP.Add((Vec3f)accumulateMMat[this.jointGroup.get(i).J].GetTranslation());
            return theta2CoP;
        }

        /// <summary>
        /// 正解 绘制
        /// </summary>
        public virtual Transform GetFK_TCP(List<Transform> accumulate_zero2root2joint_m_List)
        {
            // accumulate_zero2root2joint_m_List里面已经包含了末端工具的mmat 是 jointGroup.Count + 1的个数
            return (accumulate_zero2root2joint_m_List[jointGroup.Count - 1] * jointGroup.get(jointGroup.Count - 1).DHM) * this.Tool_m.EEDHM;
        }
        public virtual Matrix Get_Jacobian_Body(Matrix thetaMat, out List<Transform> ExpoProductAccumulate_TF_m_List, out Transform zero2root2tool_TF_space_m, out Transform zero2root2tool_TF_space_m_inv)
        {
            Transform[] zero2root2tool_TF_space_m_pointer = new Transform[1];
            Transform[] zero2root2tool_TF_space_m_inv_pointer = new Transform[1];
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
            Matrix c = new Matrix(values.Count, 1);
            for (int i = 0; i < values.Count; ++i) c[i, 0] = -values[i];

            matrix = matrix + c;
        }
        /// <param name="fixed_values_mm_deg"> 传入三个固定轴：根 立柱 龙门限位轴 末端使用默认值</param>
        public virtual bool IKSolver_LM(in Plane TCP_m, out List<Transform> EoP_Accumulate_TF_m_List, ref Transform zero2root2tool_TF_space_m, ref Transform zero2root2tool_TF_space_m_inv, JointValueGroup PrevJoint, out JointValueGroup CurrentJoint, List<double> fixed_values_mm_deg, float error_w_rad_s = 0.01f, int maxiter = 8)
        {
            EoP_Accumulate_TF_m_List = new List<Transform>(); 
            
            // Zero -> Root
            Transform Tsb_m = Transform.Translation(robotPackage.Pr2s) * Transform.ChangeBasis(this.rootPlane_m, Plane.WorldXY) * this.robotPackage.PStandard_m;

            var Tsb_m_JMat = X_Arm_State.GetKukaMatrix_4x4(Tsb_m);

            Matrix transform_tcp_jacobian_space = this.Get_Jacobian_Body(PrevJoint.ToMatrix_Joint2345_m(), out EoP_Accumulate_TF_m_List, out zero2root2tool_TF_space_m, out zero2root2tool_TF_space_m_inv);
            double[] outIndex2 = new double[] { 0, 0 };// 0 1 对应着 立柱 龙门轴
            IntPtr v5 = Marshal.AllocHGlobal(400 * 64);

            for (int i = 0; i < 64; i++)
            {
                Matrix argvBData_m = MyEx.BlessLM_IK_Solver(Tsb_m_JMat, X_Arm_State.GetKukaMatrix_4x4(TCP_m), PrevJoint.ToMatrix_Joint2345_m(), transform_tcp_jacobian_space, error_w_rad_s, maxiter, out outIndex2, out var OuterDataLen, out var errorCode);

                if (errorCode == MyEx.ERROR_FORWARD_KIN_OUTED) continue;
                if (IsExcelOKOr(OuterDataLen, errorCode)) continue;

                CurrentJoint = PrevJoint.ConvertFromMatrix(argvBData_m, fixed_values_mm_deg) ;
                Marshal.FreeHGlobal(v5);
                return true;
            }
            Marshal.FreeHGlobal(v5);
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

            double[] outIndex = new double[] { 0, 0 };// 0 1 对应着 立柱 龙门限位

            Matrix transform_tcp_jacobian_space = this.Get_Jacobian_Body(PrevJoint.ToMatrix_Joint2345_m(), out EoP_Accumulate_TF_m_List, out zero2root2tool_TF_space_m, out zero2root2tool_TF_space_m_inv);

            IntPtr v5 = Marshal.AllocHGlobal(400 * 64);
            
            for (int i = 0; i < 64; i++)
            {
                Matrix argvBData_m = MyEx.FUIKSolver(transform_tcp, Tsb_m_inv, PrevJoint.ToMatrix_Joint2345_m(), transform_tcp_jacobian_space,
                                                      error_w_rad_s, error_vel_m_s, maxiter, out outIndex);
                  
                if (outIndex[1] != 0) continue;

                if (IsExcelOKOr((int)outIndex[0], (int)outIndex[1])) continue;

                CurrentJoint = PrevJoint.ConvertFromMatrix(argvBData_m, fixed_values_mm_deg);

                Marshal.FreeHGlobal(v5);

                return new CMD_cmp_error_info();
            }

            Marshal.FreeHGlobal(v5);
            // 未达到迭代完成，返回位置异常检测用。
            CurrentJoint = PrevJoint.Clone() as JointValueGroup;
            return new CMD_not_reach_or_error_info();
        }
        
        public void ConvertoJointValueGroup(JointValueGroup currentJoint, Matrix theta)
        {
            this.jointGroup.get(1).JointValue.Angle = theta[0, 0];
            this.jointGroup.get(2).JointValue.Angle = theta[1, 0];
            this.jointGroup.get(3).JointValue.Angle = theta[2, 0];
            this.jointGroup.get(4).JointValue.Angle = theta[3, 0];
            this.jointGroup.get(5).JointValue.Angle = theta[4, 0];
            this.jointGroup.get(6).JointValue.Angle = theta[5, 0];

            for (int i = 0; i < this.jointGroup.Count; i++)
            {
                currentJoint.SetJointValue(this.jointGroup.get(i).J, this.jointGroup.get(i).JointValue.Angle * 180 / Math.PI);
            }
        }
        public virtual bool NumIKSolver_v2(ref Plane TCP_meter, out List<Transform> MX_m, ref Transform Tsb_m, ref Transform TsbInv_m, ref JointValueGroup PrevJoint, out JointValueGroup CurrentJoint, float error_omg = 0.01f, float error_vel = 0.0015f, int maxiter = 8)
        {
            Transform transform_tcp = Transform.ChangeBasis(TCP_meter, Plane.WorldXY);

            MX_m = new List<Transform>();
            Matrix theta = new Matrix(6, 1);
            for (int i = 0; i < 6; i++) theta[i, 0] = PrevJoint.JointValueList[i + 2].RobotJointSpaceInRad;
            var off = this.jointGroup.get(1).JointValue.Angle;
            this.jointGroup.get(1).JointValue.Angle = 0;
            // 获取 主体Body雅克比矩阵
            Matrix matrix2 = this.Get_Jacobian_Body(theta, out MX_m, out Tsb_m, out TsbInv_m);
            //值复原 
            this.jointGroup.get(1).JointValue.Angle = off;

            double[] array = new double[2] { -1.7976931348623157E+308, -1.7976931348623157E+308 };

            IntPtr v5 = Marshal.AllocHGlobal(400 * 64);
            //尝试64次
            for (int i = 0; i < 64; i++)
            {
                Matrix aGData = MyEx.FUIKSolver(transform_tcp, TsbInv_m, theta, matrix2, error_omg, error_vel, maxiter, out array);
                if (array[1] != 0) continue;

                if (IsExcelOKOr((int)array[0], (int)array[1])) continue;

                var posez  = new List<double>() { PrevJoint.JointValueList[0].RobotJointSpaceInRad, aGData[0,0], aGData[1,0]
                                                               ,aGData[2,0],aGData[3,0],aGData[4,0],aGData[5,0], PrevJoint.JointValueList[8].RobotJointSpaceInRad, PrevJoint.JointValueList[9].RobotJointSpaceInRad};

                for (int i2 = 0; i2 < this.jointGroup.Count; i2++)
                {
                    this.jointGroup.get(i2).supDataApply(posez[i2]);
                }
                var CurrentJoint2= new JointValueGroup(this.jointGroup);

                CurrentJoint = CurrentJoint2;
                Marshal.FreeHGlobal(v5);
                return true;
            }
            // 未达到迭代完成，返回位置异常检测用。
            CurrentJoint = PrevJoint.Clone() as JointValueGroup;

            Marshal.FreeHGlobal(v5);
            return false;
        }
        public virtual bool NumIKSolver_v2(ref Transform transform_tcp, ref List<Transform> MX, ref Transform Tsb, ref Transform TsbInv, ref JointValueGroup PrevJoiont, out JointValueGroup CurrentJoint, float eomg = 0.01f, float ev = 0.0015f, int maxiter = 8)
        {
            MX = new List<Transform>();

            Matrix theta = new Matrix(6, 1);
            for (int i = 0; i < 6; i++) theta[i, 0] = PrevJoiont.JointValueList[i + 2].RobotJointSpaceInRad;
            double off = this.jointGroup.get(1).JointValue.Angle;
            if (off > Math.PI) off -= Math.PI * 2;
            if (off < -Math.PI) off += Math.PI * 2;
            this.jointGroup.get(1).JointValue.Angle = 0;
            Matrix matrix2 = Get_Jacobian_Space(theta, out MX, out TsbInv);
            this.jointGroup.get(1).JointValue.Angle = off;

            double[] array = new double[2] { -1.7976931348623157E+308, -1.7976931348623157E+308 };

            IntPtr v5 = Marshal.AllocHGlobal(400 * 64);
            for (int i = 0; i < 64; i++)
            {
                Matrix aGData = MyEx.FUIKSolver(transform_tcp, TsbInv, theta, matrix2, eomg, ev, maxiter, out array);

                if (array[1] != 0) continue;

                if (IsExcelOKOr((int)array[0], (int)array[1])) continue;

                var q = new List<double>() { 0, aGData[0, 0], aGData[1, 0]
                                                               ,aGData[2,0],aGData[3,0],aGData[4,0],aGData[5,0],0,0};
                this.jointGroup.get(0).supDataApply(0);
                for (int i2 = 0; i2 < this.jointGroup.Count; i2++)
                {
                   this.jointGroup.get(i2).supDataApply(q[i2]);
                }

                JointValueGroup CurrentJoint2 = new JointValueGroup(this.jointGroup);

                CurrentJoint = CurrentJoint2;
                Marshal.FreeHGlobal(v5);
                return true;
            }

            Marshal.FreeHGlobal(v5);

            // 未达到迭代完成，返回位置异常检测用。
            CurrentJoint = PrevJoiont.Clone() as JointValueGroup;

            return false;
        }
        public virtual bool NumIKSolver(ref Plane TCP_meter, ref List<Transform> MX, ref Transform Tsb, ref Transform TsbInv, ref JointValueGroup CurtAng, float eomg = 0.01f, float ev = 0.0015f, int maxiter = 10)
        {
            Tsb = mmat_m[0] * Tsb;
            Tsb.TryGetInverse(out TsbInv);
            Transform transform_tcp = Transform.ChangeBasis(TCP_meter, Plane.WorldXY);

            MX = new List<Transform>();
            // theta matrix
            Matrix theta = new Matrix(6, 1);

            for (int i = 0; i < 6; i++)
            {
                // 获取6轴
                var A1 = this.jointGroup.get(i + 2).J;
                var A2 = this.CTOR_ASSTACT_Value(A1);
                theta[i, 0] = CurtAng.GetJointValue(A2).RobotJointSpaceInRad;
            }
            // get Jacobian Space
            Matrix matrix = this.Get_Jacobian_Space(theta, out MX, out TsbInv);

            double[] array = new double[2] { -1.7976931348623157E+308, -1.7976931348623157E+308 };
            IntPtr v5 = Marshal.AllocHGlobal(1028 * 16);
            for (int i = 0; i < 64; i++)
            {
                Matrix aGData = MyEx.FUIKSolver(transform_tcp, TsbInv, theta, matrix, eomg, ev, maxiter, out array);

                if (array[1] != 0) continue;

                if (IsExcelOKOr((int)array[0], (int)array[1])) continue;

                var q = new List<double> { 0, aGData[0, 0], aGData[1, 0],
                                                               aGData[2,0],aGData[3,0],aGData[4,0],aGData[5,0],0,0};
                for (int i2 = 0; i2 < this.jointGroup.Count; i2++)
                {
                    this.jointGroup.get(i2).supDataApply(q[i2]);
                }

                JointValueGroup CurrentJoint = new JointValueGroup(this.jointGroup);

                CurtAng = CurrentJoint;
                Marshal.FreeHGlobal(v5);
                return true;
            }

            CurtAng = CurtAng.Clone() as JointValueGroup;

            Marshal.FreeHGlobal(v5);
            return false;
        }
        public virtual bool NumIKSolver(ref Plane TCP_meter, out List<Transform> Accumulate_ZeroToRootToJoint_m_List, ref Transform Tsb_m, ref Transform TsbInv_m, ref JointValueGroup PrevJoint, out JointValueGroup CurtAng, float eomg = 0.01f, float ev = 0.0015f, int maxiter = 10)
        {
            Transform transform_tcp = Transform.ChangeBasis(TCP_meter, Plane.WorldXY);

            Accumulate_ZeroToRootToJoint_m_List = new List<Transform>();
            Matrix matrix = new Matrix(6, 1);
            for (int i = 0; i < 6; i++)
            {
                var j = this.jointGroup.get(i + 2);
                var J = j.J;
                var kko = this.CTOR_ASSTACT_Value(J);
                matrix[i, 0] = PrevJoint.JointValueList[kko].RobotJointSpaceInRad;
            }

            Matrix sGbodyJacobian = Get_Jacobian_Body(matrix, out Accumulate_ZeroToRootToJoint_m_List, out Tsb_m, out TsbInv_m);
            double[] array = new double[2] { -1.7976931348623157E+308, -1.7976931348623157E+308 };

            IntPtr v5 = Marshal.AllocHGlobal(1028 * 16);

            for (int i = 0; i < 64; i++)
            {
                Matrix mg = MyEx.FUIKSolver(transform_tcp, TsbInv_m, matrix, sGbodyJacobian, eomg, ev, maxiter, out array);

                if (array[1] != 0) continue;

                if (IsExcelOKOr((int)array[0], (int)array[1])) continue;

                var q = new List<double>() { 0, mg[0, 0], mg[1, 0],
                                                               mg[2,0],mg[3,0],mg[4,0],mg[5,0],0,0};
                this.jointGroup.get(0).supDataApply(q[0]);
                for (int i2 = 0; i2 < this.jointGroup.Count; i2++)
                {
                    this.jointGroup.get(i2).supDataApply(q[i2]);
                }

                JointValueGroup CurrentJoint = new JointValueGroup(this.jointGroup);

                CurtAng = CurrentJoint;
                Marshal.FreeHGlobal(v5);
                return true;
            }

            CurtAng = PrevJoint;
            Marshal.FreeHGlobal(v5);

            return false;
        }
        public virtual bool NumIKSolver(ref Transform transform_tcp, List<Transform> Accumulate_ZeroToRootToJoint_m_List, ref Transform Tsb, ref Transform TsbInv, ref JointValueGroup CurtAng, float eomg = 0.01f, float ev = 0.0015f, int maxiter = 8)
        {
            Matrix theta = new Matrix(6, 1);
            // for 6 joint 
            for (int i = 0; i < 6; theta[i, 0] = CurtAng.JointValueList[i + 2].RobotJointSpaceInRad, i++) ;

            Matrix sGbodyJacobian = this.Get_Jacobian_Body(theta, out Accumulate_ZeroToRootToJoint_m_List, out Tsb, out TsbInv);

            double[] array = new double[2] { -1.7976931348623157E+308, -1.7976931348623157E+308 };

            IntPtr v5 = Marshal.AllocHGlobal(1028 * 16);

            for (int i = 0; i < 64; i++)
            {
                Matrix mg = MyEx.FUIKSolver(transform_tcp, TsbInv, theta, sGbodyJacobian, eomg, ev, maxiter, out array);

                if (array[1] != 0) continue;

                if (IsExcelOKOr((int)array[0], (int)array[1])) continue;

                var q = new List<double>() { 0, mg[0, 0], mg[1, 0],
                                                               mg[2,0],mg[3,0],mg[4,0],mg[5,0],0,0};
                this.jointGroup.get(0).supDataApply(q[0]);
                for (int i2 = 0; i2 < this.jointGroup.Count; i2++)
                {
                    this.jointGroup.get(i2).supDataApply(q[i2]);
                }

                JointValueGroup CurrentJoint = new JointValueGroup(this.jointGroup);

                CurtAng = CurrentJoint;
                Marshal.FreeHGlobal(v5);
                return true;
            }

            // 未成功 返回不改变值 的引用
            CurtAng = CurtAng.Clone() as JointValueGroup;
            Marshal.FreeHGlobal(v5);
            return false;
        }

        public virtual bool NumIKSolver(ref Transform transform_tcp, ref List<Transform> MX, ref Transform Tsb, ref Transform TsbInv, ref JointValueGroup PrevJoiont, out JointValueGroup CurrentJoint, float eomg = 0.01f, float ev = 0.0015f, int maxiter = 8)
        {
            MX = new List<Transform>();

            Matrix theta = new Matrix(6, 1);
            for (int i = 0; i < 6; i++) theta[i, 0] = PrevJoiont.JointValueList[i + 2].RobotJointSpaceInRad;

            Matrix sGbodyJacobian = Get_Jacobian_Body(theta, out MX, out Tsb, out TsbInv);
            double[] array = new double[2] { -1.7976931348623157E+308, -1.7976931348623157E+308 };
            IntPtr v5 = Marshal.AllocHGlobal(1028 * 16);

            for (int i = 0; i < 64; i++)
            {
                Matrix mg = MyEx.FUIKSolver(transform_tcp, TsbInv, theta, sGbodyJacobian, eomg, ev, maxiter, out array);
                if (array[1] != 0) continue;

                if (IsExcelOKOr((int)array[0], (int)array[1])) continue;

                var q = new List<double>() { PrevJoiont.JointValueList[0].RobotJointSpaceInRad, mg[0, 0], mg[1, 0],
                                                               mg[2,0],mg[3,0],mg[4,0],mg[5,0], PrevJoiont.JointValueList[8].RobotJointSpaceInRad, PrevJoiont.JointValueList[9].RobotJointSpaceInRad };

                for (int i2 = 0; i2 < this.jointGroup.Count; i2++)
                {
                    this.jointGroup.get(i2).supDataApply(q[i2]);
                }

                JointValueGroup CurrentJoint2 = new JointValueGroup(this.jointGroup);

                CurrentJoint = CurrentJoint2;
                Marshal.FreeHGlobal(v5);
                return true;
            }

            // 未达到迭代完成，返回位置异常检测用。
            CurrentJoint = PrevJoiont.Clone() as JointValueGroup;

            Marshal.FreeHGlobal(v5);
            return false;
        }
        public List<Transform> GetAccumulate_ZeroToRootToJoint_m_List(JointValueGroup jp)
        {
            // setting Angle
            jointGroup.ConvertJointValueGroupToCurrentJointGroup(jp);

            List<Transform> accumulateMMat = new List<Transform> { this.mmat_m[0] };
            for (int i = 0; i < this.jointGroup.Count; i++)
            {
                accumulateMMat.Add(this.mmat_m[i + 1] * accumulateMMat[accumulateMMat.Count - 1] * this.jointGroup.get(i).DHM);
            }
            return accumulateMMat;
        }

        public virtual void SetPreviewMesh(JointValueGroup jp, List<Transform> Accumulate_ZeroToRootToJoint_m_List)
        {
            // setting Angle
            jointGroup.ConvertJointValueGroupToCurrentJointGroup(jp);

            List<Transform> accumulateMMat = new List<Transform> { this.mmat_m[0] };
            for (int i = 0; i < this.jointGroup.Count; i++)
            {
                accumulateMMat.Add(this.mmat_m[i + 1] * accumulateMMat[accumulateMMat.Count - 1] * this.jointGroup.get(i).DHM);
            }
            previewRobotStaticMass.SetRobotMeshListForStaticMassPreview(accumulateMMat, robotPackage.Tsw_m);

            // consider about tool
            IndigoTool_flastic.Init_Preview(Accumulate_ZeroToRootToJoint_m_List[jointGroup.Count - 1] * jointGroup.get(jointGroup.Count - 1).DHM);

        }

        /// <summary>
        /// 预览机器人 
        /// </summary>
        /// <param name="MXinMM"> =  Accumulate_ZeroToRootToJoint_m_List </param>
        /// <param name="tsb"> localT zero to root_t </param>
        [Obsolete]
        public virtual void SetRobotMeshListForPreviewV2(List<Transform> MXinMM, ref Transform tsb)
        {
            previewRobotStaticMass.SetRobotMeshListForStaticMassPreview(MXinMM, tsb);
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
            return new BoundingBox();
        }

        public virtual JointValueGroup GetJointValueGroup(List<double> jointValueList)
        {
            JointValueGroup jointValueGroup = new JointValueGroup(this.jointGroup);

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
            return new JointValueGroup(jointGroup);
        }
        protected Joint_Value GetJointValue(RobotJoint s, double v)
        {
            return new Joint_Value(s.J, v, (int)s.ParseToRobitStruct().negLimit, (int)s.ParseToRobitStruct().posLimit);
        }

        public void CheckOutOfLimit(X_Arm_State state, ref bool IsOutOfLimit, ref int ErrorJointID)
        {
            IsOutOfLimit = false;
            ErrorJointID = -1;

            int index = 0;
            for (int i = 1; i < state.argv.Count; i++)
            {
                if (index >= jointGroup.Count())
                {
                    break;
                }
                if (jointGroup[index].ShowToUserID == state.argv[i].J)
                {
                    double robotAng = state.argv[i].V;
                    state.argv[i].Symmetry();
                    double min = jointGroup[jointGroup.IndexOf(jointGroup[index].ShowToUserID)].jointValueSpace.RobotJointSpaceInDeg.NegLimit;
                    double max = jointGroup[jointGroup.IndexOf(jointGroup[index].ShowToUserID)].jointValueSpace.RobotJointSpaceInDeg.PosLimit;
                    if (state.argv[i].V < min || state.argv[i].V > max)
                    {
                        IsOutOfLimit = true;
                        ErrorJointID = state.argv[i].J;
                        break;
                    }
                    state.argv[i].V = robotAng;
                }
                index++;
            }
        }

        public override string ToString()
        {
            string result = "";
            int index = 1;

            foreach (Joint j in jointGroup.get())
            {
                result += ", J" + index + ":" + FormatJointValue(j.currVal* Rad2Deg, j);
                index++;
            }

            return "关节坐标(六轴机器人)" + result + "]";
        }
        private string FormatJointValue(double value, RobotJoint joint)
        {
            return Math.Round(value, 4) + "< min:" + Math.Round(joint.Min_rad * Rad2Deg) + " max:" + Math.Round(joint.Max_rad * Rad2Deg);
        }

        #endregion //Code Inherit from Arm
    }
}
