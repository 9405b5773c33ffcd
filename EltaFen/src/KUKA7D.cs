using EltaFen;
using System;
using System.Collections.Generic;
using MyMath;
using Rhino.Geometry;
using Rhino;
using MyCore;
using Grasshopper.Kernel;



namespace EltaFen
{
    /// <summary>
    /// Seven-axis KUKA arm built on Arm7D. It follows KUKA6D but adds joint s7, link group g7 and a
    /// seventh transform m7 to every Jacobian, IK and preview call. Its Jacobian methods take the
    /// seven angles as float, not double as in KUKA6D. IK defaults are the same: eomg 0.01, ev 1.5,
    /// maxiter 10. The V2 overloads are Obsolete and take Ang7AD, so use NumIKSolverV3 with a
    /// JointValueGroup.
    /// </summary>
    public class KUKA7D : Arm7D
    {
        /// <summary>
        /// 7轴机械臂类建立
        /// </summary>
        /// <param name="s1">J1轴 旋转方向虚拟点</param>
        /// <param name="s2">J2轴 旋转方向虚拟点</param>
        /// <param name="s3">J3轴 旋转方向虚拟点</param>
        /// <param name="s4">J4轴 旋转方向虚拟点</param>
        /// <param name="s5">J5轴 旋转方向虚拟点</param>
        /// <param name="s6">J6轴 旋转方向虚拟点</param>
        /// <param name="s7">J7轴 旋转方向虚拟点</param>
        /// <param name="m">机器人安装法兰盘 坐标系（The Base Frame）</param>
        /// <param name="tool">机械臂末端执行器</param>
        /// <param name="root">机械臂世界坐标系</param>
        /// <param name="g0">起始连杆包含物体</param>
        /// <param name="g1">J1连杆包含物体集合</param>
        /// <param name="g2">J2连杆包含物体集合</param>
        /// <param name="g3">J3连杆包含物体集合</param>
        /// <param name="g4">J4连杆包含物体集合</param>
        /// <param name="g5">J5连杆包含物体集合</param>
        /// <param name="g6">J6连杆包含物体集合</param>
        /// <param name="g7">J7连杆包含物体集合</param>
        public KUKA7D(RobotJoint s1, RobotJoint s2, RobotJoint s3, RobotJoint s4, RobotJoint s5, RobotJoint s6,
                    RobotJoint s7, Transform m, RobotTool tool, Plane root,
                    LinkGroup g0 = null, LinkGroup g1 = null, LinkGroup g2 = null,
                    LinkGroup g3 = null, LinkGroup g4 = null, LinkGroup g5 = null,
                    LinkGroup g6 = null, LinkGroup g7 = null)
        {}


        #region~~~~~~~~~~时钟函数定义区域~~~~~~~~~~~~~~~~~

        
        /// <summary>
        /// 机器人的6D雅可比矩阵(基于空间坐标系Jspace:用世界坐标系内的力和速度表示Jspace)
        /// </summary>
        /// <param name="q">链接集合</param>
        /// <param name="t1"></param>
        /// <param name="t2"></param>
        /// <param name="t3"></param>
        /// <param name="t4"></param>
        /// <param name="t5"></param>
        /// <param name="t6"></param>
        /// <param name="Mgeo1"></param>
        /// <param name="Mgeo2"></param>
        /// <param name="Mgeo3"></param>
        /// <param name="Mgeo4"></param>
        /// <param name="Mgeo5"></param>
        /// <param name="Mgeo6"></param>
        /// <param name="Mgeo7"></param>
        /// <param name="tsb"></param>
        /// <returns></returns>
        /// <remarks>
        /// [w]^(b:Matrix4x4)--返回矩阵b的扭-量
        /// [Ad:Matrix4x4](v:Vector6d)--返回坐标bTab的[w]^和
        /// Ja[q]=(wang3x3 0/0 I)Jb[q]　Jb[q]=(wang3x3 0/0 I)Ja[q]
        /// 具体参考:CoppeliaSim_4_2_0_rev8_win64\remoteApiConnections\cpp\Remote\extApiCustom.cpp
        /// </remarks>
        public override Matrix GetRobot7DJacobianBody(float t1r,float t2r,float t3r,float t4r,float t5r,float t6r,float t7r,
            ref Transform xx, ref Transform m1, ref Transform m2, ref Transform m3, ref Transform m4, ref Transform m5, ref Transform m6, ref Transform m7,
            ref Transform tsb, ref Transform tsbi)
        {
            return null;
        }

        /// <summary>
        /// 机器人的6D雅可比矩阵
        /// </summary>
        /// <param name="q">链接集合</param>
        /// <param name="t1r">轴1角度</param>
        /// <param name="t2r">轴2角度</param>
        /// <param name="t3r">轴3角度</param>
        /// <param name="t4r">轴4角度</param>
        /// <param name="t5r">轴5角度</param>
        /// <param name="t6r">轴6角度</param>
        /// <param name="Mgeo1">轴1的矩阵</param>
        /// <param name="Mgeo2">轴2的矩阵</param>
        /// <param name="Mgeo3">轴3的矩阵</param>
        /// <param name="Mgeo4">轴4的矩阵</param>
        /// <param name="Mgeo5">轴5的矩阵</param>
        /// <param name="Mgeo6">轴6的矩阵</param>
        /// <param name="Mgeo7">轴7的矩阵</param>
        /// <param name="tsb">世界坐标系的变换矩阵逆</param>
        /// <returns></returns>
        /// <remarks>
        /// [w]^(b:Matrix4x4)--返回矩阵b的扭-量
        /// [Ad:Matrix4x4](v:Vector6d)--返回坐标bTab的[w]^和
        /// Ja[q]=(wang3x3 0/0 I)Jb[q]　Jb[q]=(wang3x3 0/0 I)Ja[q]
        /// 具体参考:CoppeliaSim_4_2_0_rev8_win64\remoteApiConnections\cpp\Remote\extApiCustom.cpp
        /// </remarks>
        public override Matrix GetRobot7DJacobianSpace(float t1, float t2, float t3, float t4, float t5, float t6, float t7,
            ref Transform xx, ref Transform Mgeo1, ref Transform Mgeo2, ref Transform Mgeo3, ref Transform Mgeo4,
            ref Transform Mgeo5, ref Transform Mgeo6, ref Transform Mgeo7, ref Transform tsb)
        {
            return null;
        }

     

        /// <summary>
        /// 数值法求逆解
        /// </summary>
        /// <param name="Tcp"></param>
        /// <param name="xx"></param>
        /// <param name="m1"></param>
        /// <param name="m2"></param>
        /// <param name="m3"></param>
        /// <param name="m4"></param>
        /// <param name="m5"></param>
        /// <param name="m6"></param>
        /// <param name="m7"></param>
        /// <param name="Tsb"></param>
        /// <param name="Tsbi"></param>
        /// <param name="CurtAng"></param>
        /// <param name="eomg"></param>
        /// <param name="ev"></param>
        /// <param name="maxiter"></param>
        public override void NumIKSolverV3(ref Plane Tcp, ref Transform xx, ref Transform m1, ref Transform m2, ref Transform m3,
            ref Transform m4, ref Transform m5, ref Transform m6, ref Transform m7, ref Transform Tsb, ref Transform Tsbi, ref JointValueGroup CurtAng, float eomg = 0.01f, float ev = 1.5f, int maxiter = 10)
        { }

        /// <summary>
        /// Transform overload of NumIKSolverV3. It takes the same inputs as the Plane overload
        /// above, but the TCP target is given as a Transform and the inverse of Tsb is named
        /// TsbInv.
        /// </summary>
        public override void NumIKSolverV3(ref Transform TfTcp, ref Transform xx, ref Transform m1, ref Transform m2, ref Transform m3,
           ref Transform m4, ref Transform m5, ref Transform m6, ref Transform m7, ref Transform Tsb, ref Transform TsbInv, ref JointValueGroup CurtAng, float eomg = 0.01f, float ev = 1.5f, int maxiter = 10)
        { }

        /// <summary>
        /// 数值法求逆解
        /// </summary>
        /// <param name="Tftcp"></param>
        /// <param name="xx"></param>
        /// <param name="m1"></param>
        /// <param name="m2"></param>
        /// <param name="m3"></param>
        /// <param name="m4"></param>
        /// <param name="m5"></param>
        /// <param name="m6"></param>
        /// <param name="m7"></param>
        /// <param name="Tsb"></param>
        /// <param name="Tsbi"></param>
        /// <param name="CurtAng"></param>
        /// <param name="eomg"></param>
        /// <param name="ev"></param>
        /// <param name="maxiter"></param>
        [Obsolete]
        public override void NumIKSolverV2(ref Transform Tftcp, ref Transform xx, ref Transform m1, ref Transform m2, ref Transform m3,
            ref Transform m4, ref Transform m5, ref Transform m6, ref Transform m7, ref Transform Tsb, ref Transform Tsbi, ref Ang7AD CurtAng, float eomg = 0.01f, float ev = 1.5f, int maxiter = 10)
        { }

        /// <summary>
        /// 数值法求逆解 Levenberg-Marquardt-Optimization
        /// </summary>
        /// <param name="Tcp"></param>
        /// <param name="xx"></param>
        /// <param name="m1"></param>
        /// <param name="m2"></param>
        /// <param name="m3"></param>
        /// <param name="m4"></param>
        /// <param name="m5"></param>
        /// <param name="m6"></param>
        /// <param name="m7"></param>
        /// <param name="Tsb"></param>
        /// <param name="Tsbi"></param>
        /// <param name="CurtAng"></param>
        /// <param name="eomg"></param>
        /// <param name="ev"></param>
        /// <param name="maxiter"></param>
        [Obsolete]
        public override void NumIKSolverV2(ref Plane Tcp, ref Transform xx, ref Transform m1, ref Transform m2, ref Transform m3,
            ref Transform m4, ref Transform m5, ref Transform m6, ref Transform m7, ref Transform Tsb, ref Transform Tsbi, ref Ang7AD CurtAng, float eomg = 0.01f, float ev = 1.5f, int maxiter = 10)
        { }



        /// <summary>
        /// 机器人显示渲染函数
        /// </summary>
        /// <param name="args"></param>
        public override void PreviewRobot(IGH_PreviewArgs args)
        { }



        /// <summary>
        /// 求机械臂List<Mesh>()
        /// </summary>
        /// <param name="xx"></param>
        /// <param name="m1"></param>
        /// <param name="m2"></param>
        /// <param name="m3"></param>
        /// <param name="m4"></param>
        /// <param name="m5"></param>
        /// <param name="m6"></param>
        /// <param name="m7"></param>
        /// <param name="tsb"></param>
        public override void SetRobotMeshListForPreview(ref Transform xx, ref Transform m1, ref Transform m2, ref Transform m3,
            ref Transform m4, ref Transform m5, ref Transform m6, ref Transform m7, ref Transform tsb)
        { }

        #endregion

        /// <summary>
        /// 机器人转换为字符串菜单.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return default;
        }


        /// <summary>
        /// 机器人AABB包围盒
        /// </summary>
        /// <returns></returns>
        public override BoundingBox GetBoundingBox()
        {
            return default;
        }

        /// <summary>
        /// 操作工具：检查机器人的角度约束是否有被满足
        /// </summary>
        /// <param name="ang7AD">所有角度的集合</param>
        /// <returns></returns>
        public override string CheckAngleLimit(Ang7AD ang7AD)
        {
            return default;
        }

        /// <summary>
        /// 获取角度信息
        /// </summary>
        /// <param name="jointValueList"></param>
        /// <returns></returns>
        public override JointValueGroup GetJointValueGroup(List<double> jointValueList)
        {
            return default;
        }


        /// <summary>
        /// 获取轴信息
        /// </summary>
        /// <param name="s"></param>
        /// <param name="v"></param>
        /// <returns></returns>
        protected Joint_Value GetJointValue(RobotJoint s, double v)
        {
            return default;
        }
    }
}
