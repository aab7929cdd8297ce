// Stand-in for Unity's engine (UnityEngine): the host side of the engine, the part that Unity's
// player runs: the scene's objects, the frame loop, Instantiate and Destroy, and scene loading.
// The player (example/) drives it: it builds scenes between BeginScene and EndScene and calls Frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<KeyValuePair<Object, double>> doomed = new List<KeyValuePair<Object, double>>();
		static bool building;
		static string levelToLoad;
		static readonly HashSet<Collider> mouseOver = new HashSet<Collider>();
		static readonly Dictionary<Collider, HashSet<Collider>> overlaps = new Dictionary<Collider, HashSet<Collider>>();

		/// <summary>Builds the named scene's objects; set by the host.</summary>
		public static Action<string> SceneBuilder;
		/// <summary>The clips that the scenes describe, by name (null: a blank clip); set by the host.</summary>
		public static Func<string, AnimationClip> Clips = name => null;
		/// <summary>Where an error in a script goes (Unity prints it and the frame goes on).</summary>
		public static Action<string> ErrorOutput = s => Debug.Log(s);

		public static IEnumerable<GameObject> Objects { get { return objects.ToArray(); } }
		public static string LoadedLevel { get; private set; }

		internal static void Register(GameObject g) { objects.Add(g); }

		internal static void Report(Exception e) { if (e != null) ErrorOutput(e.GetType().Name + ": " + e.Message); }

		public static void BeginScene(string name) { building = true; LoadedLevel = name; }

		public static void EndScene()
		{
			building = false;
			foreach (GameObject g in objects.ToArray()) if (g.activeInHierarchy) AwakeAll(g);
		}

		/// <summary>Takes an object and its children out of the scene, to be instantiated later.</summary>
		public static void MakePrefab(GameObject g)
		{
			g.isPrefab = true;
			objects.Remove(g);
			foreach (Transform c in g.transform.children) MakePrefab(c.gameObject);
		}

		static void AwakeAll(GameObject g)
		{
			foreach (Component c in g.components.ToArray())
			{
				Animation a = c as Animation;
				if (a != null && a.clip != null && a.playAutomatically && !a.isPlaying) a.Play();
				MonoBehaviour m = c as MonoBehaviour;
				// Becoming active here sends Awake only, unlike Unity, which also sends OnEnable
				// to each enabled script right after its Awake.
				if (m != null && !m.awoken && !m.destroyed && g.activeInHierarchy) { m.awoken = true; m.Message("Awake"); }
			}
		}

		internal static void ComponentAdded(Component c)
		{
			if (!building && !c.gameObject.isPrefab && c.gameObject.activeInHierarchy) AwakeAll(c.gameObject);
		}

		internal static void ActiveChanged(GameObject g, bool was)
		{
			if (building || g.isPrefab) return;
			bool now = g.activeInHierarchy;
			if (now == was) return;
			foreach (GameObject d in Tree(g))
			{
				if (now && d.activeInHierarchy) AwakeAll(d);
				if (!now) foreach (Component c in d.components) if (c is MonoBehaviour) ((MonoBehaviour)c).StopAllCoroutines();
			}
		}

		static List<GameObject> Tree(GameObject g)
		{
			List<GameObject> list = new List<GameObject> { g };
			for (int i = 0; i < list.Count; i++) foreach (Transform c in list[i].transform.children) list.Add(c.gameObject);
			return list;
		}

		internal static Object Clone(Object original, Vector3? pos, Quaternion? rot)
		{
			GameObject src = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<object, object> map = new Dictionary<object, object>();
			GameObject copy = CloneTree(src, null, map);
			copy.name = src.name + "(Clone)";
			if (pos.HasValue) copy.transform.position = pos.Value;
			if (rot.HasValue) copy.transform.rotation = rot.Value;
			Func<object, object> remap = o => o != null && map.ContainsKey(o) ? map[o] : o;
			foreach (object o in map.Values)
			{
				MonoBehaviour m = o as MonoBehaviour;
				if (m == null) continue;
				for (Type t = m.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						object v = f.GetValue(m);
						if (v is Object) f.SetValue(m, remap(v));
						else if (v is Array && typeof(Object).IsAssignableFrom(f.FieldType.GetElementType()))
						{
							Array a = (Array)((Array)v).Clone();
							for (int i = 0; i < a.Length; i++) a.SetValue(remap(a.GetValue(i)), i);
							f.SetValue(m, a);
						}
					}
			}
			if (copy.activeInHierarchy) foreach (GameObject g in Tree(copy)) if (g.activeInHierarchy) AwakeAll(g);
			return original is GameObject ? (Object)copy : (Object)map[original];
		}

		static GameObject CloneTree(GameObject src, Transform parent, Dictionary<object, object> map)
		{
			GameObject g = new GameObject(src.name, true);
			map[src] = g;
			g.tag = src.tag;
			g.activeSelfFlag = src.activeSelfFlag;
			foreach (Component c in src.components)
			{
				Component k = c.CloneFor(g);
				map[c] = k;
				g.components.Add(k);
				if (k is Transform) g.transform = (Transform)k;
			}
			if (parent != null) g.transform.SetParentRaw(parent);
			Transform t = g.transform;
			foreach (Transform child in src.transform.children.ToArray()) CloneTree(child.gameObject, t, map);
			return g;
		}

		internal static void ScheduleDestroy(Object o, float t) { doomed.Add(new KeyValuePair<Object, double>(o, Time.now + t)); }

		static void DestroyNow(Object o)
		{
			if (o.destroyed) return;
			GameObject g = o as GameObject;
			if (g == null)
			{
				Component c = (Component)o;
				if (c is MonoBehaviour) ((MonoBehaviour)c).StopAllCoroutines();
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				return;
			}
			foreach (GameObject d in Tree(g))
			{
				foreach (Component c in d.components) { if (c is MonoBehaviour) ((MonoBehaviour)c).StopAllCoroutines(); c.destroyed = true; }
				d.destroyed = true;
				objects.Remove(d);
			}
			if (g.transform.parent != null) g.transform.SetParentRaw(null);
		}

		internal static void LoadLevel(string name) { levelToLoad = name; }

		/// <summary>Clears every object and all the engine's state, as a new start of the player does.</summary>
		public static void Reset()
		{
			foreach (GameObject g in objects.ToArray()) DestroyNow(g);
			objects.Clear(); doomed.Clear(); mouseOver.Clear(); overlaps.Clear();
			levelToLoad = null;
			Time.Reset();
			GUI.Reset();
		}

		/// <summary>Loads a scene now: every root not kept by DontDestroyOnLoad goes, then the builder builds it.</summary>
		public static void Load(string name)
		{
			levelToLoad = null;
			foreach (GameObject g in objects.ToArray())
				if (!g.destroyed && g.transform.parent == null && !g.keep) DestroyNow(g);
			overlaps.Clear(); mouseOver.Clear();
			BeginScene(name);
			if (SceneBuilder != null) SceneBuilder(name);
			EndScene();
		}

		static IEnumerable<MonoBehaviour> Live()
		{
			foreach (GameObject g in objects.ToArray())
			{
				if (!g.activeInHierarchy) continue;
				foreach (Component c in g.components.ToArray())
				{
					MonoBehaviour m = c as MonoBehaviour;
					if (m != null && !m.destroyed && m.gameObject.activeInHierarchy) yield return m;
				}
			}
		}

		/// <summary>Runs one frame of dt seconds of real time.</summary>
		public static void Frame(float dt)
		{
			Time.Advance(dt);
			List<MonoBehaviour> live = new List<MonoBehaviour>(Live());
			foreach (MonoBehaviour m in live)
				if (!m.started && m.enabled && !m.destroyed) { m.started = true; m.Message("Start"); }
			Physics.Step();
			Triggers();
			MouseEvents();
			foreach (MonoBehaviour m in live) if (m.enabled && m.started && !m.destroyed && m.gameObject.activeInHierarchy) m.Message("Update");
			foreach (MonoBehaviour m in Live()) m.RunInvokes();
			foreach (MonoBehaviour m in Live()) m.RunRoutines();
			foreach (GameObject g in objects.ToArray())
			{
				if (!g.activeInHierarchy) continue;
				Animation a = g.animation;
				if (a != null && a.enabled) a.Advance(Time.deltaTime);
				foreach (Component c in g.components.ToArray()) if (c is AudioSource) ((AudioSource)c).Advance(Time.unscaledDeltaTime);
			}
			foreach (MonoBehaviour m in Live()) if (m.enabled && m.started) m.Message("LateUpdate");
			GUI.BeginFrame();
			foreach (MonoBehaviour m in Live()) if (m.enabled && m.started && m.Has("OnGUI")) { GUI.Prepare(); m.Message("OnGUI"); }
			foreach (KeyValuePair<Object, double> p in doomed.ToArray())
				if (Time.now + 1e-6 >= p.Value) { doomed.Remove(p); DestroyNow(p.Key); }
			if (levelToLoad != null) Load(levelToLoad);
		}

		static void Triggers()
		{
			List<Collider> all = new List<Collider>();
			foreach (GameObject g in objects)
				if (g.activeInHierarchy) foreach (Component c in g.components) if (c is Collider && ((Collider)c).enabled) all.Add((Collider)c);
			// No Rigidbody is needed here and only OnTriggerEnter is sent, unlike Unity, which
			// needs a Rigidbody on one of the two colliders and also sends OnTriggerStay and
			// OnTriggerExit.
			foreach (Collider t in all)
			{
				if (!t.isTrigger) continue;
				HashSet<Collider> before;
				if (!overlaps.TryGetValue(t, out before)) before = new HashSet<Collider>();
				HashSet<Collider> now = new HashSet<Collider>();
				foreach (Collider o in all)
					if (o != t && o.transform.root != t.transform.root && t.Overlaps(o)) now.Add(o);
				overlaps[t] = now;
				foreach (Collider o in now)
				{
					if (before.Contains(o)) continue;
					foreach (Component c in t.gameObject.components.ToArray()) if (c is MonoBehaviour) ((MonoBehaviour)c).Message("OnTriggerEnter", o);
					foreach (Component c in o.gameObject.components.ToArray()) if (c is MonoBehaviour) ((MonoBehaviour)c).Message("OnTriggerEnter", t);
				}
			}
		}

		// OnMouseEnter / OnMouseExit / OnMouseDown for the collider under the mouse
		static void MouseEvents()
		{
			Collider hover = null;
			List<Camera> cams = Camera.Ordered();
			for (int i = cams.Count - 1; i >= 0 && hover == null; i--)
			{
				Camera cam = cams[i];
				if (!cam.pixelRect.Contains(Input.mousePosition)) continue;
				RaycastHit hit;
				Ray r = cam.ScreenPointToRay(Input.mousePosition);
				if (Physics.Raycast(r, out hit, cam.farClipPlane)) hover = hit.collider;
			}
			foreach (Collider c in new List<Collider>(mouseOver))
				if (c != hover) { mouseOver.Remove(c); if (c) Send(c.gameObject, "OnMouseExit"); }
			if (hover == null) return;
			if (mouseOver.Add(hover)) Send(hover.gameObject, "OnMouseEnter");
			else Send(hover.gameObject, "OnMouseOver");
			// Only OnMouseDown is sent for the button here, unlike Unity, which also sends
			// OnMouseDrag, OnMouseUp and OnMouseUpAsButton.
			if (Input.GetMouseButtonDown(0)) Send(hover.gameObject, "OnMouseDown");
		}

		static void Send(GameObject g, string message)
		{
			foreach (Component c in g.components.ToArray())
			{
				MonoBehaviour m = c as MonoBehaviour;
				if (m != null && m.enabled) m.Message(message);
			}
		}
	}

	public static class Time
	{
		internal static double now;
		static float scale = 1;
		public static float deltaTime { get; private set; }
		public static float unscaledDeltaTime { get; private set; }
		public static float time { get { return (float)now; } }
		public static int frameCount { get; private set; }
		public static float timeScale { get { return scale; } set { scale = value < 0 ? 0 : value; } }
		internal static void Advance(float dt)
		{
			frameCount++;
			unscaledDeltaTime = dt;
			deltaTime = dt * scale;
			now += deltaTime;
		}
		internal static void Reset() { now = 0; scale = 1; frameCount = 0; deltaTime = 0; }
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 800 by 600 in this stub, unlike Unity, where width and height give the current
		/// size of the player's window.
		/// </summary>
		public static int width { get { return 800; } }
		public static int height { get { return 600; } }
	}

	/// <summary>
	/// Members here number from 0 in order, unlike Unity's KeyCode, whose values follow other
	/// numbering (Backspace is 8, A is 97), so casts between KeyCode and int differ.
	/// </summary>
	public enum KeyCode
	{
		None, Backspace, Tab, Return, Escape, Space,
		Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		Keypad0, Keypad1, Keypad2, Keypad3, Keypad4, Keypad5, Keypad6, Keypad7, Keypad8, Keypad9,
		A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		UpArrow, DownArrow, LeftArrow, RightArrow, Mouse0
	}

	/// <summary>The user's input, set by the host for one frame at a time.</summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		/// <summary>The left button went down this frame.</summary>
		public static bool mouseDown;
		/// <summary>Keys pressed this frame.</summary>
		public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

		/// <summary>
		/// Any name but Fire1 gives false, and Fire1 answers only to the left mouse button here,
		/// unlike Unity, which reads the Input Manager's buttons and throws an ArgumentException
		/// for a name not set up there.
		/// </summary>
		public static bool GetButtonDown(string button) { return button == "Fire1" && mouseDown; }
		/// <summary>
		/// Buttons other than 0 always give false here, unlike Unity, which also reports the right
		/// (1) and middle (2) buttons.
		/// </summary>
		public static bool GetMouseButtonDown(int b) { return b == 0 && mouseDown; }
		public static bool GetKeyDown(KeyCode k) { return keysDown.Contains(k); }
	}

	public static class Debug
	{
		/// <summary>Where Debug.Log goes; the host prints it.</summary>
		public static Action<string> Output = s => Console.WriteLine("log " + s);
		public static void Log(object message) { Output(message == null ? "Null" : message.ToString()); }
		/// <summary>
		/// Draws nothing in this stub; Unity draws the line in the editor's Scene view.
		/// </summary>
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}
}
