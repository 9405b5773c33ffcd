/*
 * Carries a raw command string through the pipeline unchanged: it is serialized under the name
 * "CUSTOM" in the movcmdstring field, and its fill state is built from the preceding fill.
 */
using MyMath;
using MotionStates;
using Newtonsoft.Json;

namespace MyCore
{
    public class CMD_Custom : CMD
    {
        private string cmdString;
        public string CMDString
        {
            get => cmdString; set => cmdString = value;
        }

        public CMD_Custom(string cmdstring) : base()
        {

            this.cmdString = cmdstring;
        }
        public override JSON_CMD ConvertToJSONCMD(int id)
        {
            JSON_CMD cmd = new JSON_CMD();
            cmd.id = id;
            cmd.cmd_name = "CUSTOM";
            cmd.movcmdstring = this.cmdString;
            return cmd;
        }

        public override ICMDFillState GetFilledCMD(ICMDFillState prefillcmd)
        {
            return new CustomCommand.CustomCommandFill(this, prefillcmd);
        }

        /// <summary>
        /// The text is the base description and the raw string, separated by CRLF.
        /// </summary>
        public override string ToString()
        {
            string tg = "";
            tg += base.ToString() + "\r\n";
            tg += cmdString;
            return tg;
        }
    }
}
