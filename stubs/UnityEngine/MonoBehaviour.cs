// Stand-in for Unity's engine (UnityEngine): MonoBehaviour with its coroutines, Invoke and messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal IEnumerator routine;
		internal double resumeAt;
		internal int frame;
		internal bool done;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		internal List<Coroutine> routines = new List<Coroutine>();
		internal List<KeyValuePair<string, double>> invokes = new List<KeyValuePair<string, double>>();

		internal override Component CloneFor(GameObject owner)
		{
			MonoBehaviour m = (MonoBehaviour)base.CloneFor(owner);
			m.awoken = m.started = false;
			m.routines = new List<Coroutine>();
			m.invokes = new List<KeyValuePair<string, double>>();
			return m;
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine();
			c.routine = routine;
			routines.Add(c);
			Step(c);
			return c;
		}

		public Coroutine StartCoroutine_Auto(IEnumerator routine) { return StartCoroutine(routine); }

		public void StopAllCoroutines() { foreach (Coroutine c in routines) c.done = true; routines.Clear(); }

		// runs a coroutine to its next yield
		internal void Step(Coroutine c)
		{
			bool more;
			try { more = c.routine.MoveNext(); }
			catch (Exception e) { Engine.Report(e); more = false; }
			if (!more) { c.done = true; routines.Remove(c); return; }
			WaitForSeconds w = c.routine.Current as WaitForSeconds;
			// Any yield other than WaitForSeconds resumes on the next frame in this stub,
			// including a yielded Coroutine; Unity instead waits until that coroutine has
			// finished.
			c.resumeAt = Time.now + (w != null ? w.seconds : 0);
			c.frame = Time.frameCount;
		}

		internal void RunRoutines()
		{
			foreach (Coroutine c in routines.ToArray())
			{
				if (!c.done && Time.frameCount > c.frame && Time.now + 1e-6 >= c.resumeAt) Step(c);
			}
		}

		public void Invoke(string methodName, float time) { invokes.Add(new KeyValuePair<string, double>(methodName, Time.now + time)); }
		public void CancelInvoke() { invokes.Clear(); }
		public void CancelInvoke(string methodName) { invokes.RemoveAll(p => p.Key == methodName); }
		public bool IsInvoking(string methodName) { return invokes.Exists(p => p.Key == methodName); }

		internal void RunInvokes()
		{
			foreach (KeyValuePair<string, double> p in invokes.ToArray())
			{
				if (Time.now + 1e-6 < p.Value) continue;
				invokes.Remove(p);
				CallByName(p.Key, null);
			}
		}

		public static void print(object message) { Debug.Log(message); }

		static readonly Dictionary<string, MethodInfo> methodCache = new Dictionary<string, MethodInfo>();
		internal static MethodInfo FindMethod(Type t, string name, bool withArg)
		{
			string key = t.FullName + ":" + name + ":" + withArg;
			MethodInfo m;
			if (methodCache.TryGetValue(key, out m)) return m;
			for (Type s = t; s != null && s != typeof(MonoBehaviour) && m == null; s = s.BaseType)
				foreach (MethodInfo mi in s.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (mi.Name == name && (mi.GetParameters().Length == (withArg ? 1 : 0) || (withArg && mi.GetParameters().Length == 0)))
					{
						if (m == null || mi.GetParameters().Length == 1) m = mi;
					}
			methodCache[key] = m;
			return m;
		}

		// calls a method of this script by name, as SendMessage, Invoke and animation events do;
		// a method that returns IEnumerator starts as a coroutine
		internal bool CallByName(string method, object value)
		{
			MethodInfo m = FindMethod(GetType(), method, value != null);
			if (m == null) return false;
			object[] args = m.GetParameters().Length == 1 ? new object[] { Convert(value, m.GetParameters()[0].ParameterType) } : null;
			try
			{
				object r = m.Invoke(this, args);
				if (r is IEnumerator) StartCoroutine((IEnumerator)r);
			}
			catch (TargetInvocationException e) { Engine.Report(e.InnerException); }
			return true;
		}

		static object Convert(object v, Type t)
		{
			if (v == null || t.IsInstanceOfType(v)) return v;
			return System.Convert.ChangeType(v, t, System.Globalization.CultureInfo.InvariantCulture);
		}

		// Unity's own messages (Awake, Start, Update, ...), private or public
		internal void Message(string name)
		{
			MethodInfo m = FindMethod(GetType(), name, false);
			if (m == null) return;
			try
			{
				object r = m.Invoke(this, null);
				if (r is IEnumerator) StartCoroutine((IEnumerator)r);
			}
			catch (TargetInvocationException e) { Engine.Report(e.InnerException); }
		}
		internal bool Has(string name) { return FindMethod(GetType(), name, false) != null; }
		internal void Message(string name, object arg)
		{
			MethodInfo m = FindMethod(GetType(), name, true);
			if (m == null) return;
			try { m.Invoke(this, m.GetParameters().Length == 1 ? new object[] { arg } : null); }
			catch (TargetInvocationException e) { Engine.Report(e.InnerException); }
		}
	}
}
