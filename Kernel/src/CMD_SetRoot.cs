/*
 * Command that replaces the root frame. It serializes the frame as a value-array string under
 * "setRoot" and produces a SetRootFillState whose RootFrame comes from this command, while other
 * settings carry over from the previous fill state.
 */
using MyMath;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MyCore
{
    public class CMD_SetRoot : CMD_Movement
    {
        private Frame _rootFrame;

        public virtual Frame RootFrame
        {
            get => _rootFrame;
            set => _rootFrame = value;
        }

        /// <summary>
        /// Only the root frame is set; ExternalAxis keeps its default until assigned, and both
        /// ConvertToJSONCMD and ToString read it.
        /// </summary>
        public CMD_SetRoot(Frame rootfr)
        {
            RootFrame = rootfr;
        }

        public override JSON_CMD ConvertToJSONCMD(int id)
        {
            return new JSON_CMD()
            {
                cmd_name = "setRoot",
                arg = new JObject()
                {
                    { "EAV", base.ExternalAxis.ToJSON() },
                    { "root_frame", RootFrame.ToValueArrayString() }
                },
                id = id
            };
        }

        public override ICMDFillState GetFilledCMD(ICMDFillState previousFilledCMD)
        {
            return new SetRootCommands.SetRootFillState(this, previousFilledCMD);
        }

        public override string ToString()
        {
            return "setRoot (" + ExternalAxis.ToString("prefix") + " ; " + _rootFrame.ToString() + ")";
        }
    }
}
