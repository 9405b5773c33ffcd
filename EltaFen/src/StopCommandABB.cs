/*
 * Stop variant whose copy constructor ignores its argument; ToString returns null.
 */
using MyCore;

namespace EltaFen
{
	public class StopCommandABB : StopCommand
	{
		public StopCommandABB()
		{
		}

		public StopCommandABB(StopCommand stopcmd)
		{
		}

		public override string ToString()
		{
			return null;
		}
	}
}
