/*
 * Robot stop command; DeepCopy, ToString and ConvetToJSONCMD each return null, whatever id is
 * passed.
 */
using MathCommon;
using MyCore;
using Newtonsoft.Json;
using Rhino.Geometry;

namespace EltaFen
{
	public class StopCommand : RobotCmd
	{
		public override RobotCmd DeepCopy()
		{
			return null;
		}

		public override string ToString()
		{
			return null;
		}

		public override JSON_CMD ConvetToJSONCMD(int id)
		{
			return null;
		}

		public StopCommand()
		{
		}
	}
}
