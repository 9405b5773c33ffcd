/*
 * Digital-output command variant whose sole override, ToString, returns null.
 */
using MathCommon;
using MyCore;
using Newtonsoft.Json;
using Rhino.Geometry;

namespace EltaFen
{
	public class SetDigOutCommandKUKA : SetDigOutCommand
	{
		public override string ToString()
		{
			return null;
		}
	}
}
