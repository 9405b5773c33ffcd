using MyMath;
using System;

namespace MyCore
{
    /// <summary>
    /// type code of a command; JSON_CMD.CMDType holds it as int, JSON_CMD.cmd_name by name
    /// </summary>
    public enum EnumCMDType
    {
        Angle = 1,
        PTP = 2,
        setRoot = 3,
        MoveL = 4,
        CUSTOM = 5,
        CMD_Rx_WriteDO = 6,
        Wait = 7,
        /// <summary>
        /// Alias of MoveL, so value 4 has two names. Parsing either name gives 4.
        /// </summary>
        CMD_Tx_Line = MoveL
    }

    /// <summary>
    /// a command of the motion kernel; a plain CMD is what an unknown JSON command type gives back
    /// </summary>
    public class CMD
    {
        protected EnumCMDType cmdtype;
        public PureRobot robot;

        public CMD()
        {
        }

        public int Id { get; set; }

        public int CMDGroup { get; set; }

        public virtual JSON_CMD ConvertToJSONCMD(int id)
        {
            // CMDType is taken from CMDGroup, not from the cmdtype field.
            return new JSON_CMD() { id = id, CMDType = CMDGroup };
        }

        public virtual ICMDFillState GetFilledCMD(ICMDFillState prefillcmd)
        {
            throw new InvalidOperationException("command group " + CMDGroup + " has nothing to fill");
        }

        /// <summary>
        /// fills this command from explicit values instead of a previous fill
        /// </summary>
        public virtual ICMDFillState GetFilledCMD(PureRobot robot, float linv, float zone, string turn, Frame wb, Frame tool, Frame rootfr)
        {
            // Builds a fill state through a temporary CMD_Angle, then fills this command from it.
            // On a plain CMD that second call throws.
            return GetFilledCMD(new CMD_Angle(null, 0).GetFilledCMD(robot, linv, zone, turn, wb, tool, rootfr));
        }

        /// <summary>
        /// the first state of a computed list: only a command that gives joint angles can start it
        /// </summary>
        public virtual CMDComputeState GetCompStateFirst(Frame rootfr, PureRobot robot)
        {
            throw new InvalidOperationException(GetType().Name + " gives no joint angles to start a computed list");
        }
    }
}
