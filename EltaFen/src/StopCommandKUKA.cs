/*
 * Stop variant; the copy constructor ignores stopcmd, and ToString returns null.
 */
using MathCommon;

namespace EltaFen
{
	public class StopCommandKUKA : StopCommand
	{
		public StopCommandKUKA()
		{
		}

		public StopCommandKUKA(StopCommand stopcmd)
		{
		}

		public override string ToString()
		{
			return null;
		}
	}
}
