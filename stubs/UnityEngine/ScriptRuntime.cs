// Stand-in for UnityScript's and Boo's script runtime, which Unity ships beside its engine:
// UnityScript.Lang.Array and Boo.Lang.Runtime.RuntimeServices, as the converted scripts call them.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityScript.Lang
{
	public class Array : IEnumerable
	{
		readonly List<object> items = new List<object>();
		public int length { get { return items.Count; } }
		public object this[int index] { get { return items[index]; } set { items[index] = value; } }
		public void Add(params object[] values) { items.AddRange(values); }
		public void Push(params object[] values) { items.AddRange(values); }
		public void RemoveAt(int index) { items.RemoveAt(index); }
		public void Clear() { items.Clear(); }
		public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
	}
}

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		// UnityScript's "+": text joined to anything
		public static string op_Addition(string a, object b) { return a + Convert.ToString(b, System.Globalization.CultureInfo.InvariantCulture); }
		public static string op_Addition(string a, string b) { return a + b; }

		public static object Coerce(object value, Type toType)
		{
			if (value == null || toType.IsInstanceOfType(value)) return value;
			return Convert.ChangeType(value, toType, System.Globalization.CultureInfo.InvariantCulture);
		}
	}
}
