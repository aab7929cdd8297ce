// Stand-in for UnityScript's script runtime, which Unity ships beside its engine:
// UnityScript.Lang.Array, as the scripts call it.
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
