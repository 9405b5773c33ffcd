using System;
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel;

namespace EltaFen
{
	/// <summary>
	/// Input reading and checks shared by the components
	/// </summary>
	public static class FUUtil
	{
		/// <summary>
		/// The message of the last check that failed
		/// </summary>
		public static string errorMessage = "";

		/// <summary>
		/// Reads input <paramref name="index"/>: T = List&lt;U&gt; reads the input's list (null when it has no data), any other T reads one item (default when it has none)
		/// </summary>
		public static T GetElement<T>(IGH_DataAccess DA, int index)
		{
			Type type = typeof(T);
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
			{
				// GetDataList is generic and has both an index and a name overload, so the int
				// overload is found by reflection and closed over the list's item type.
				object list = Activator.CreateInstance(type);
				var getDataList = typeof(IGH_DataAccess).GetMethods()
					.First(m => m.Name == nameof(IGH_DataAccess.GetDataList) && m.GetParameters()[0].ParameterType == typeof(int))
					.MakeGenericMethod(type.GetGenericArguments()[0]);
				// GetDataList fills the list in place; when it reports false the list is dropped
				// and the caller gets null, not an empty list.
				return (bool)getDataList.Invoke(DA, new object[] { index, list }) ? (T)list : default(T);
			}
			T item = default(T);
			DA.GetData(index, ref item);
			return item;
		}

		/// <summary>
		/// The last id of a map whose entries are numbered from 0: its count less <paramref name="offset"/> (-1 when there is no map)
		/// </summary>
		public static int GetIDinDictionary<TKey>(Dictionary<TKey, int> map, int offset)
		{
			// For a map of 3 entries and offset 1 this gives 2, so ids 0 to 2 are valid. An empty
			// map gives -1, the same as a null one.
			return map == null ? -1 : map.Count - offset;
		}

		/// <summary>
		/// True when <paramref name="value"/> is an unsigned id no larger than <paramref name="tolerance"/>; else sets <see cref="errorMessage"/> and gives false
		/// </summary>
		public static bool isUint_toleranceCheck(string source, int value, int tolerance)
		{
			if (value >= 0 && value <= tolerance)
				return true;
			// A negative tolerance comes from an empty or absent map, so no id could have passed.
			errorMessage = tolerance < 0
				? $"{source}: the id {value} is out of range, there is no id to choose."
				: $"{source}: the id {value} is out of range, it must be an integer from 0 to {tolerance}.";
			return false;
		}
	}
}
