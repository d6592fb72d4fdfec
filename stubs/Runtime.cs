// Stand-in of the engine's script runtime helpers (not the real libraries): only what the scripts call.
using System;
using System.Collections.Generic;

namespace UnityScript.Lang
{
	// A list of objects whose indexer grows it on set.
	public class Array
	{
		readonly List<object> items = new List<object>();

		public object this[int index]
		{
			get => items[index];
			set { while (items.Count <= index) items.Add(null); items[index] = value; }
		}

		public override string ToString() => string.Join(",", items);
	}
}

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		// Equal values; numbers are compared by value, whatever their type.
		public static bool EqualityOperator(object lhs, object rhs) =>
			IsNumber(lhs) && IsNumber(rhs) ? Convert.ToDouble(lhs) == Convert.ToDouble(rhs) : Equals(lhs, rhs);

		public static int UnboxInt32(object value) => Convert.ToInt32(value);

		static bool IsNumber(object o) => o is int || o is long || o is float || o is double || o is short || o is byte || o is decimal;
	}
}
