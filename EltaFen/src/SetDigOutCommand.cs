/*
 * Represents a robot command that sets a named digital output to a boolean value; the vendor
 * subclasses override only ToString.
 */
using MathCommon;
using MyCore;
using Newtonsoft.Json;
using Rhino.Geometry;

namespace EltaFen
{
	public class SetDigOutCommand : RobotCmd
	{
		private string _digName;

		private bool _digBool;

		public override RobotCmd DeepCopy()
		{
			return null;
		}

		public virtual string DigName
		{
			get
			{
				return null;
			}
			set
			{
			}
		}

		public virtual bool DigBool
		{
			get
			{
				return true;
			}
			set
			{
			}
		}

		public override string ToString()
		{
			return null;
		}

		public override JSON_CMD ConvetToJSONCMD(int id)
		{
			return null;
		}

		/// <summary>
		/// Both arguments go through the virtual setters, so a subclass override of DigName or
		/// DigBool runs during construction.
		/// </summary>
		public SetDigOutCommand(string digName, bool digBool)
		{
			this.DigName = digName;
			this.DigBool = digBool;
		}

		public SetDigOutCommand()
		{
		}
	}
}
