using MyCore;
using Rhino.Geometry;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using static MyCore.Network;

namespace EltaFen
{
    //离线近似值(Off-line approximate)
    public abstract class OffLineGenerator
    {
        private List<X_CMD> m_cmds;
        private List<X_CMD_Computed> m_cmdsComputed;
        private ArmXD m_robot;
        protected List<X_CMD> CMDs { [MethodImpl(MethodImplOptions.NoInlining)]get { return null; } [MethodImpl(MethodImplOptions.NoInlining)]set { } }
        protected List<X_CMD_Computed> CMDsComputed { [MethodImpl(MethodImplOptions.NoInlining)]get { return null; } [MethodImpl(MethodImplOptions.NoInlining)]set { } }
        protected ArmXD _robot { [MethodImpl(MethodImplOptions.NoInlining)]get { return null; } [MethodImpl(MethodImplOptions.NoInlining)]set { } }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public OffLineGenerator(ArmXD robot, List<X_CMD> cmds, List<X_CMD_Computed> cmpcmds)
        {
            _robot = robot;
            CMDs = cmds;
            CMDsComputed = cmpcmds;
        }
        /// <summary>
        /// 该方法调用能够生成指定的代码
        /// </summary>
        public abstract void Generate(string mainfilename, string filedir = null);
    }

    public abstract class OffLineGenerator_Ext : OffLineGenerator
    {
        private Dictionary<string, int> m_jointNameID;
        public Dictionary<string, int> Joint_Name_ID { [MethodImpl(MethodImplOptions.NoInlining)]get { return null; } [MethodImpl(MethodImplOptions.NoInlining)]set { } }
    }

    public class OffLineGenerator_KUKA_old : OffLineGenerator
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GenPoseInstruction(X_CMD_Computed cmd)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Generate(string mainfilename, string filedir)
        {

        }
    }
    /// <summary>
    /// 产生程序文件
    /// </summary>
    public class OffLineGenerator_Step_old : OffLineGenerator
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GenArraySyntax(Pos_XYZ_Euler_XYZ_Step pose, int id)
        {
            return null;
        }
        /// <summary>
        /// 外部轴的解决方案，添加{ARRY_ZEROPOINT_X}指令来进行设备配置
        /// </summary>
        /// <param name="xid">外部轴ID</param>
        /// <param name="cmd">指令类型，MoveCommandLine or MoveCommandPTP</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GenExAxisZP(int xid, X_CMD cmd, ref string AXISID)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GenVelSyntax(int xid, double val, ref string AXISID)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Generate(string mainfilename, string filedir)
        {
           
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteToFile(string text, List<string> path)
        {
           
        }
    }
}
