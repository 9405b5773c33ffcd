/*
 * Digital-output command variant that overrides only ToString, returning null.
 */
using MyCore;
using Newtonsoft.Json;

namespace EltaFen
{
	public class SetDigOutCommandABB : SetDigOutCommand
	{
		public override string ToString()
		{
			return null;
		}
	}
}
