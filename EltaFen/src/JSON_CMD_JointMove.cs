using MyCore;

namespace EltaFen
{
    /// <summary>
    /// The JSON_CMD of a JointCommand: the kernel's Angle command, its arguments the robot's angle command text (Ang)
    /// and the external axes (Ext), with the six angles [rad] (ang6) and angular velocity [rad/s] (angv) the kernel reads.
    /// </summary>
    public class JSON_CMD_JointMove : JSON_CMD
    {
        public JSON_CMD_JointMove()
        {
            // Marks the command as the kernel's Angle command before any argument is set.
            CMDType = (int)EnumCMDType.Angle;
        }

        public string Ang
        {
            // A key never set reads as null, since the JObject indexer gives null and the string
            // cast keeps it.
            get { return (string)arg["Ang"]; }
            set { Set("Ang", value); }
        }

        public string Ext
        {
            get { return (string)arg["Ext"]; }
            set { Set("Ext", value); }
        }

        /// <summary>
        /// Reads arg, writes the key and assigns arg back, so any setter behind arg sees the
        /// change.
        /// </summary>
        void Set(string key, string value)
        {
            Newtonsoft.Json.Linq.JObject a = arg;
            a[key] = value;
            arg = a;
        }
    }
}
