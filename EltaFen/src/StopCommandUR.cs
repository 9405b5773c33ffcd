/*
 * Stop variant where the copy constructor ignores its argument and ToString returns null.
 */
using MyCore;
using Newtonsoft.Json;

namespace EltaFen
{
	public class StopCommandUR : StopCommand
	{
		public StopCommandUR()
		{
		}

		public StopCommandUR(StopCommand stopcmd)
		{
		}

		public override string ToString()
		{
			return null;
		}
	}
}
