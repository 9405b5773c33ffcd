/*
 * Data shapes for a login exchange in JSON: FUUserLogin holds the fields sent, each property
 * renamed to a lowercase JSON key by its attribute, and FUUserReturnObject holds the reply, an
 * error code, a message and a nested data object carrying a user id and an access token. These
 * classes only store values; no serialization call is made in them.
 */
using Grasshopper.Kernel.Parameters.Hints;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using Grasshopper.Kernel;
using System.Windows.Forms;
using System.Windows;

using Rhino.Geometry;
using System.Security.Cryptography;
using static MyMath.MathTool;
using System.Security.Policy;
using Newtonsoft.Json;
using MyMath;

namespace EltaFen
{
    /// <summary>
    /// The user login info of Rhino.Quicksetup
    /// </summary>
    public class FUUserLogin
    {
        private string _userName;
        private string _password;
        private string _app;
        private string _macAddress;
        private string _RHVer;
        private string _Version;

        [JsonProperty(PropertyName = "username")]
        public string UserName { get => _userName; set => _userName = value; }

        [JsonProperty(PropertyName = "password")]
        public string Password { get => _password; set => _password = value; }
        [JsonProperty(PropertyName = "app")]
        public string App { get => _app; set => _app = value; }
        [JsonProperty(PropertyName = "mac")]
        public string MacAddress { get => _macAddress; set => _macAddress = value; }
        /// <summary>
        /// The attribute applies to RHVer below despite the blank line, so that property is written
        /// under the key hostversion.
        /// </summary>
        [JsonProperty(PropertyName = "hostversion")]

        public string RHVer { get => _RHVer; set => _RHVer = value; }
        /// <summary>
        /// The C# name Verion differs from its key, so code uses Verion while the JSON text uses
        /// version.
        /// </summary>
        [JsonProperty(PropertyName = "version")]
        public string Verion { get => _Version; set => _Version = value; }
    }

    public class FUUserReturnObject
    {
        private int _error_code;
        private string _msg;

        public class ObjectData
        {
            private int _user_id;
            private string _access_token;

            private ObjectData()
            {
            }

            public int user_id { get => _user_id; set => _user_id = value; }
            public string access_token { get => _access_token; set => _access_token = value; }
        }

        private ObjectData _data;
        /// <summary>
        /// With no attributes here, these property names themselves serve as the JSON keys, which
        /// is why they keep the lowercase underscore form.
        /// </summary>
        public int error_code { get => _error_code; set => _error_code = value; }
        public string msg { get => _msg; set => _msg = value; }
        public ObjectData data { get => _data; set => _data = value; }
    }
}
