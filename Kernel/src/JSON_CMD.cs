/*
 * Stores a command as an id, an integer command type and its arguments as JSON text. Typed
 * properties read or change single argument keys by parsing and rewriting that text. ToString
 * emits the three fields as one JSON object, and ConvertToCMD builds the matching CMD subclass
 * from the type and the argument keys.
 */
using MyMath;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace MyCore
{
	public class JSON_CMD
	{
		internal int id;
		int cmdType;
		string cmdJson;

		public JSON_CMD()
		{
		}

		/// <summary>
		/// cmd_name must be an EnumCMDType member name, otherwise Enum.Parse throws; arg is stored
		/// as compact JSON text.
		/// </summary>
		public JSON_CMD(int id, string cmd_name, object arg)
		{
			this.id = id;
			this.cmd_name = cmd_name;
			this.arg = JObject.FromObject(arg);
		}

		public int Id
		{
			get { return id; }
			set { id = value; }
		}
		public int CMDType
		{
			get { return cmdType; }
			set { cmdType = value; }
		}
		public string CMDJSON
		{
			get { return cmdJson; }
			set { cmdJson = value; }
		}

		/// <summary>sets CMDType by the name of its EnumCMDType</summary>
		public string cmd_name
		{
			set { cmdType = (int)(EnumCMDType)Enum.Parse(typeof(EnumCMDType), value); }
		}

		/// <summary>the command's arguments, kept as the CMDJSON text</summary>
		public JObject arg
		{
			// Every read parses a fresh object, so changes to it are lost unless assigned back;
			// with no text yet, an empty object is returned.
			get { return cmdJson == null ? new JObject() : JObject.Parse(cmdJson); }
			set { cmdJson = value.ToString(Formatting.None); }
		}

		public float angv
		{
			get { return (float)arg["angv"]; }
			set { SetArg("angv", value); }
		}

		public Angle6Radian ang6
		{
			get { return new Angle6Radian(arg["ang6"].ToObject<float[]>()); }
			set { SetArg("ang6", JArray.FromObject(value.Values)); }
		}

		public string movcmdstring
		{
			get { return (string)arg["movcmdstring"]; }
			set { SetArg("movcmdstring", value); }
		}

		void SetArg(string key, JToken value)
		{
			// Read, change, write back: without the final assignment the new key would only live
			// in the discarded copy.
			JObject a = arg;
			a[key] = value;
			arg = a;
		}

		public override string ToString()
		{
			JObject j = new JObject();
			j.Add("id", id);
			j.Add("CMDtype", cmdType);
			j.Add("CMDJSON", cmdJson);
			return JsonConvert.SerializeObject(j);
		}
		public CMD ConvertToCMD()
		{
			CMD cmd = new CMD();
			// The text is parsed once for the switch, and each case reads its own keys; for
			// example, MoveL takes its external axes from "ea" while PTP and setRoot use "EAV".
			JObject a = arg;
			switch (this.cmdType)
			{
				case (int)EnumCMDType.Angle:
					cmd = new CMD_Angle(ang6, angv);
					break;
				case (int)EnumCMDType.PTP:
					cmd = new CMD_PTP(ToEAValue(a["EAV"]), new Pose(a["pose"].ToObject<float[]>()), (float)a["angv"], (int)a["poseId"], (string)a["turn"]);
					break;
				case (int)EnumCMDType.setRoot:
					cmd = new CMD_SetRoot(Frame.FromValueArrayString((string)a["root_frame"])) { ExternalAxis = ToEAValue(a["EAV"]) };
					break;
				case (int)EnumCMDType.MoveL:
					cmd = new CMD_Line(ToEAValue(a["ea"]), new Pose(a["pose"].ToObject<float[]>()), (float)a["zone"], (float)a["linv"]) { Turn = (string)a["turn"] };
					break;
				case (int)EnumCMDType.CUSTOM:
					cmd = new CMD_Custom(movcmdstring);
					break;
				case (int)EnumCMDType.CMD_Rx_WriteDO:
					cmd = new CMD_DigOut((string)a["port"], (bool)a["value"]);
					break;
				case (int)EnumCMDType.Wait:
					cmd = new CMD_Wait((float)a["time"]);
					break;
				case 0:
					break;
				default:
					break;
			}
			// Type 0 and unknown types fall through with a plain CMD, which still gets the id and
			// group.
			cmd.Id = this.id;
			cmd.CMDGroup = this.cmdType;
			return cmd;

		}

		static EAValue ToEAValue(JToken t)
		{
			// The token must be an array of at least four numbers; extra entries are ignored.
			float[] v = t.ToObject<float[]>();
			return new EAValue(v[0], v[1], v[2], v[3]);
		}

	}
}
