using MyCore;
using Rhino.Geometry;
using System.Collections.Generic;
using System;
using System.Globalization;
using System.IO;
using System.Linq;

namespace EltaFen
{
    //离线近似值(Off-line approximate)
    public abstract class OffLineGenerator
    {
        private List<X_CMD> m_cmds;
        private List<X_CMD_Computed> m_cmdsComputed;
        private ArmXD m_robot;
        protected List<X_CMD> CMDs { get { return m_cmds; } set { m_cmds = value; } }
        protected List<X_CMD_Computed> CMDsComputed { get { return m_cmdsComputed; } set { m_cmdsComputed = value; } }
        protected ArmXD _robot { get { return m_robot; } set { m_robot = value; } }
        /// <summary>
        /// The lists and the map are stored as references, not copied, so later changes by the
        /// caller show through. jnt_name_id may be null.
        /// </summary>
        public OffLineGenerator(ArmXD robot, List<X_CMD> cmds, List<X_CMD_Computed> cmpcmds, Dictionary<string, int> jnt_name_id = null)
        {
            _robot = robot;
            CMDs = cmds;
            CMDsComputed = cmpcmds;
            JointNameMap = jnt_name_id;
        }
        /// <summary>joint name to id map the generator was made with</summary>
        protected Dictionary<string, int> JointNameMap { get; set; }
        /// <summary>which robot package list and which robot of it the program is for</summary>
        public int ArmXDWrapperListID { get; set; }
        public int ArmXDWrapperID { get; set; }
        /// <summary>the program text generated, when it is handed on rather than written</summary>
        public string Content { get; protected set; }
        /// <summary>the instruction lines not yet saved, and the program type they are saved as</summary>
        public List<string> lst = new List<string>();
        /// <summary>
        /// Set by derived writers; RobotProgramWriter sets it to true.
        /// </summary>
        public bool ifprogramtype;
        /// <summary>converts one computed command into lines of lst; false if it cannot be converted</summary>
        public virtual bool IfCmdIsConvertAble(X_CMD_Computed cmd)
        {
            throw new NotImplementedException();
        }
        /// <summary>saves the lines of lst as one more file of the program</summary>
        public virtual bool Save2MultiFileProgram(string mainfilename, string filedir, bool programtype)
        {
            throw new NotImplementedException();
        }
        /// <summary>the time the program takes, in seconds: the total of the computed commands' times</summary>
        public virtual double ETA()
        {
            // Sums in list order. An empty list gives 0 s and a null CMDsComputed throws. Example:
            // 1.5 s + 2 s gives 3.5 s.
            double eta = 0;
            foreach (X_CMD_Computed c in CMDsComputed) eta += c.TimeNeeded_s;
            return eta;
        }
        /// <summary>writes the lines of one arm state reached through the timed joint groups</summary>
        public virtual void GetState(X_Arm_State state, List<TimerJVG> timerJVGs, string basename, Transform[][] accumulatedTransforms, string filedir)
        {
            // one line of the state's joint values [deg or mm] in basename.txt in filedir (given with a Windows separator at its end); the first state of a file starts it anew
            string path = Path.Combine(filedir.TrimEnd('\\'), basename + ".txt");
            // "R" with the invariant culture writes values that read back exactly, always with '.'
            // as the decimal separator, whatever the machine's locale.
            string line = string.Join(" ", state.JointGroup.JointValueList.Select(v => v.Value_mm_deg.ToString("R", CultureInfo.InvariantCulture))) + Environment.NewLine;
            // Appends only while the path equals the previous call's path. A new path, or
            // StatePath null, overwrites the file. The comparison is by string, so the same file
            // spelled differently starts anew.
            if (path == StatePath)
                File.AppendAllText(path, line);
            else
                File.WriteAllText(path, line);
            // Recorded only after the write succeeds, so a failed write leaves the previous path
            // in place.
            StatePath = path;
        }
        /// <summary>the file GetState wrote its last state to; null starts the next state's file anew</summary>
        public string StatePath { get; set; }
        /// <summary>
        /// 该方法调用能够生成指定的代码
        /// </summary>
        public abstract void Generate(string mainfilename, string filedir = null);
    }

    public abstract class OffLineGenerator_Ext : OffLineGenerator
    {
        protected OffLineGenerator_Ext(ArmXD robot, List<X_CMD> cmds, List<X_CMD_Computed> cmpcmds, Dictionary<string, int> jnt_name_id = null) : base(robot, cmds, cmpcmds, jnt_name_id)
        {
        }
        private Dictionary<string, int> m_jointNameID;
        public Dictionary<string, int> Joint_Name_ID { get { return null; } set { } }
    }

    public class OffLineGenerator_KUKA_old : OffLineGenerator
    {
        public OffLineGenerator_KUKA_old(ArmXD robot, List<X_CMD> cmds, List<X_CMD_Computed> cmpcmds, Dictionary<string, int> jnt_name_id = null) : base(robot, cmds, cmpcmds, jnt_name_id)
        {
        }
        private string GenPoseInstruction(X_CMD_Computed cmd)
        {
            return null;
        }
        public override void Generate(string mainfilename, string filedir)
        {

        }
    }
    /// <summary>
    /// 产生程序文件
    /// </summary>
    public class OffLineGenerator_Step_old : OffLineGenerator
    {
        public OffLineGenerator_Step_old(ArmXD robot, List<X_CMD> cmds, List<X_CMD_Computed> cmpcmds, Dictionary<string, int> jnt_name_id = null) : base(robot, cmds, cmpcmds, jnt_name_id)
        {
        }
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
        private string GenExAxisZP(int xid, X_CMD cmd, ref string AXISID)
        {
            return null;
        }
        private string GenVelSyntax(int xid, double val, ref string AXISID)
        {
            return null;
        }
        public override void Generate(string mainfilename, string filedir)
        {
           
        }

        private void WriteToFile(string text, List<string> path)
        {
           
        }
    }
}
