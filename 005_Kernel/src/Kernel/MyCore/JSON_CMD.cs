using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MyCore
{
	public class JSON_CMD
	{
		int id;
		int cmdType;
		string cmdJson;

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
			cmd.Id = this.id;
			cmd.CMDGroup = this.cmdType;
			switch (this.cmdType)
			{
				case 1:
					AngCMD ac = new AngCMD();
					ac.DeserializeFromJsonString(this.cmdJson);
					cmd = ac;
					break;
				case 0:
					break;
				default:
					break;
			}
			return cmd;

		}

	}
}
