// Stand-in for Unity's engine (UnityEngine): the legacy Animation component. A clip is its length
// and its events (there is no art to move); an event calls its method on every script of the object
// when the clip's time passes it.
using System;
using System.Collections.Generic;


namespace UnityEngine
{
	public enum WrapMode { Default = 0, Once = 1, Loop = 2, PingPong = 4, ClampForever = 8 }
	public enum QueueMode { CompleteOthers, PlayNow }

	public sealed class AnimationEvent
	{
		public float time;
		public string functionName;
		public string stringParameter;
	}

	public struct Keyframe
	{
		public float time, value;
		public Keyframe(float time, float value) { this.time = time; this.value = value; }
	}

	public class AnimationCurve
	{
		public Keyframe[] keys;
		public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }
		/// <summary>
		/// Interpolates in straight lines between keys and holds the end values outside them.
		/// Unity's curves follow the keys' tangents, so values between keys can differ.
		/// </summary>
		public float Evaluate(float t)
		{
			if (t <= keys[0].time) return keys[0].value;
			for (int i = 1; i < keys.Length; i++)
				if (t <= keys[i].time)
				{
					Keyframe a = keys[i - 1], b = keys[i];
					return a.value + (b.value - a.value) * (t - a.time) / (b.time - a.time);
				}
			return keys[keys.Length - 1].value;
		}
	}

	public class AnimationClip : Object
	{
		internal readonly List<AnimationEvent> events = new List<AnimationEvent>();
		internal readonly List<KeyValuePair<string, AnimationCurve>> curves = new List<KeyValuePair<string, AnimationCurve>>();
		public float length { get; set; }
		public WrapMode wrapMode;
		public void AddEvent(AnimationEvent e) { events.Add(e); }
		// a curve of the object's own Transform: localPosition.x, .y or .z
		public void SetCurve(string relativePath, Type type, string propertyName, AnimationCurve curve)
		{
			// relativePath and type are ignored here, and the last letter of propertyName picks
			// the axis. Unity binds the curve to the named child and component.
			curves.Add(new KeyValuePair<string, AnimationCurve>(propertyName, curve));
		}
		internal void Sample(Transform t, float time)
		{
			foreach (KeyValuePair<string, AnimationCurve> c in curves)
			{
				Vector3 p = t.localPosition;
				p["xyz".IndexOf(c.Key[c.Key.Length - 1])] = c.Value.Evaluate(time);
				t.localPosition = p;
			}
		}
	}

	public class AnimationState
	{
		internal AnimationClip clipRef;
		internal bool fresh;
		public bool enabled;
		public float speed = 1;
		public float time;
		public WrapMode wrapMode;
		public AnimationClip clip { get { return clipRef; } }
		public string name { get { return clipRef.name; } }
		public float length { get { return clipRef.length; } }
	}

	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		List<string> queue = new List<string>();
		public AnimationClip clip;
		public WrapMode wrapMode;
		public bool playAutomatically = true;

		public void AddClip(AnimationClip c, string newName)
		{
			c.name = newName;
			AnimationState s = new AnimationState();
			s.clipRef = c;
			s.wrapMode = c.wrapMode;
			states[newName] = s;
		}

		// a clip nobody described plays as a blank clip of one second
		AnimationState State(string name)
		{
			AnimationState s;
			if (states.TryGetValue(name, out s)) return s;
			AnimationClip c = Engine.Clips(name);
			if (c == null) { c = new AnimationClip(); c.length = 1; }
			AddClip(c, name);
			return states[name];
		}

		public AnimationState this[string name] { get { return State(name); } }

		public bool isPlaying { get { foreach (AnimationState s in states.Values) if (s.enabled) return true; return false; } }
		public bool IsPlaying(string name) { AnimationState s; return states.TryGetValue(name, out s) && s.enabled; }

		public bool Play() { return clip != null && Play(clip.name == "" ? "Default" : clip.name); }
		/// <summary>
		/// Always returns true in this stub, even for a name no clip matches. Unity returns false
		/// when it cannot play.
		/// </summary>
		public bool Play(string name)
		{
			if (clip != null && !states.ContainsKey(name) && clip.name == name) AddClip(clip, name);
			AnimationState s = State(name);
			queue.Clear();
			foreach (AnimationState o in states.Values) if (o != s) Halt(o);
			if (!s.enabled)
			{
				s.enabled = true;
				s.fresh = true;
				if (s.speed < 0 && s.time <= 0) s.time = s.length;
			}
			return true;
		}
		/// <summary>
		/// fadeLength is ignored: this stub switches at once with no blending, whereas Unity fades
		/// the weights over fadeLength seconds.
		/// </summary>
		public void CrossFade(string name) { Play(name); }
		public void CrossFade(string name, float fadeLength) { Play(name); }
		public AnimationState CrossFadeQueued(string name, float fadeLength, QueueMode mode)
		{
			if (mode == QueueMode.PlayNow || !isPlaying) Play(name);
			else queue.Add(name);
			return State(name);
		}
		public void Stop() { queue.Clear(); foreach (AnimationState s in states.Values) Halt(s); }
		public void Stop(string name) { AnimationState s; if (states.TryGetValue(name, out s)) Halt(s); }

		static void Halt(AnimationState s) { s.enabled = false; s.time = 0; }

		internal void Advance(float dt)
		{
			foreach (AnimationState s in new List<AnimationState>(states.Values))
			{
				if (!s.enabled) continue;
				float from = s.time, to = from + dt * s.speed, len = s.length;
				bool loop = s.wrapMode == WrapMode.Loop || (s.wrapMode == WrapMode.Default && wrapMode == WrapMode.Loop);
				bool first = s.fresh;
				s.fresh = false;
				s.time = to;
				if (loop && len > 0 && to >= len)
				{
					Fire(s, from, len, first);
					s.time = to % len;
					Fire(s, 0, s.time, true);
					continue;
				}
				Fire(s, from, to, first);
				s.clipRef.Sample(transform, Mathf.Clamp(to, 0, len));
				if (!loop && s.enabled && ((s.speed > 0 && to >= len) || (s.speed < 0 && to <= 0))) Halt(s);
			}
			if (queue.Count > 0 && !isPlaying)
			{
				string next = queue[0];
				queue.RemoveAt(0);
				List<string> rest = new List<string>(queue);
				Play(next);
				queue.AddRange(rest);
			}
		}

		// sends the events whose time lies between from and to (either way)
		void Fire(AnimationState s, float from, float to, bool inclusive)
		{
			float lo = Math.Min(from, to), hi = Math.Max(from, to);
			foreach (AnimationEvent e in s.clipRef.events.ToArray())
			{
				if (!s.enabled) return;
				bool inside = to >= from
					? (e.time > lo || (inclusive && e.time >= lo)) && e.time <= hi
					: (e.time < hi || (inclusive && e.time <= hi)) && e.time >= lo;
				if (inside && !destroyed && gameObject.activeInHierarchy) gameObject.SendMessage(e.functionName, e.stringParameter);
			}
		}

		internal override Component CloneFor(GameObject owner)
		{
			Animation a = (Animation)base.CloneFor(owner);
			a.states = new Dictionary<string, AnimationState>();
			a.queue = new List<string>();
			foreach (KeyValuePair<string, AnimationState> p in states) a.AddClip(p.Value.clipRef, p.Key);
			return a;
		}
	}
}
