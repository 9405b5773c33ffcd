/*
 * Digital-output variant; its only override is ToString, which returns null.
 */
using MathCommon;
using MyCore;
using Newtonsoft.Json;
using Rhino.Geometry;

namespace EltaFen
{
	public class SetDigOutCommandUR : SetDigOutCommand
	{
		public override string ToString()
		{
			return null;
		}
	}
}
