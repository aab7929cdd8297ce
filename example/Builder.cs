// Helpers for the scene builders: objects placed where their camera shows them, and blank
// placeholders for the reference fields a builder leaves unset (missing art is blank).
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Player
{
	static class Builder
	{
		/// <summary>
		/// Objects passed to Prefab since the last FillFields. FillFields adds each one's whole
		/// tree to the objects it fills and then empties this list, so each build fills only the
		/// prefabs it made itself.
		/// </summary>
		static readonly List<GameObject> prefabs = new List<GameObject>();

		/// <summary>
		/// The parent is set before the position, so x, y and z are local to the parent. With a
		/// null parent, the local position is the world position.
		/// </summary>
		public static GameObject Obj(string name, GameObject parent, float x, float y, float z)
		{
			GameObject g = new GameObject(name);
			if (parent != null) g.transform.SetParentLocal(parent.transform);
			g.transform.localPosition = new Vector3(x, y, z);
			return g;
		}
		public static GameObject Obj(string name) { return Obj(name, null, 0, 0, 0); }

		/// <summary>
		/// Setting Transform.parent keeps the world position, so the local position and rotation
		/// are reset afterwards. This puts the child exactly on its parent's origin until a caller
		/// moves it.
		/// </summary>
		public static void SetParentLocal(this Transform t, Transform parent)
		{
			t.parent = parent;
			t.localPosition = Vector3.zero;
			t.localRotation = Quaternion.identity;
		}

		public static GameObject Tagged(this GameObject g, string tag) { g.tag = tag; return g; }

		public static T Add<T>(this GameObject g) where T : Component { return g.AddComponent<T>(); }

		/// <summary>A clickable box the size of the object's scale.</summary>
		public static GameObject Box(this GameObject g, float sx, float sy, float sz)
		{
			// For example, Box(2, 0.8f, 0.2f) gives a 2 × 0.8 × 0.2 collider, because the
			// collider's default unit size is scaled with the object.
			g.transform.localScale = new Vector3(sx, sy, sz);
			g.Add<BoxCollider>();
			return g;
		}

		public static GameObject Look(this GameObject g, float ex, float ey, float ez)
		{
			g.transform.localEulerAngles = new Vector3(ex, ey, ez);
			return g;
		}

		public static GameObject Cam(string name, float x, float y, float z)
		{
			GameObject g = Obj(name, null, x, y, z);
			g.Add<Camera>();
			return g;
		}

		/// <summary>A text object (a TextMesh with its renderer).</summary>
		public static TextMesh Text(string name, GameObject parent, float x, float y, float z, string text)
		{
			GameObject g = Obj(name, parent, x, y, z);
			g.Add<MeshRenderer>();
			TextMesh t = g.Add<TextMesh>();
			t.text = text;
			return t;
		}

		public static GameObject Renders(this GameObject g) { g.Add<MeshRenderer>(); return g; }
		public static GameObject Animates(this GameObject g) { g.Add<Animation>(); return g; }
		public static GameObject Sounds(this GameObject g, bool loop)
		{
			AudioSource a = g.Add<AudioSource>();
			// A looping source gets 44100 × 120 samples at 44100 Hz on one channel, which is a
			// 120-second clip. A one-shot source gets Clip's one-second clip.
			a.clip = loop ? AudioClip.Create(g.name + "Music", 44100 * 120, 1, 44100, false) : Clip(g.name + "Sound");
			a.loop = loop;
			return g;
		}
		public static GameObject Sounds(this GameObject g) { return Sounds(g, false); }

		public static GameObject Hidden(this GameObject g) { g.SetActive(false); return g; }

		/// <summary>An object kept out of the scene until instantiated.</summary>
		public static GameObject Prefab(GameObject g)
		{
			Engine.MakePrefab(g);
			prefabs.Add(g);
			return g;
		}

		/// <summary>
		/// 44100 samples at 44100 Hz on one channel give a clip one second long.
		/// </summary>
		public static AudioClip Clip(string name) { return AudioClip.Create(name, 44100, 1, 44100, false); }
		public static Texture Tex(string name) { Texture t = new Texture2D(1, 1); t.name = name; return t; }

		/// <summary>A blank object for an unset field: a renderer, an audio source and an animation.</summary>
		public static GameObject Placeholder(string name, GameObject owner)
		{
			// A renderer, an audio source with a one-second clip, and an animation, so a script
			// can reach renderer, audio or animation on the blank without getting null.
			GameObject g = Obj(name, owner, 0, 0, 0);
			g.Add<MeshRenderer>();
			g.Sounds();
			g.Add<Animation>();
			return g;
		}

		/// <summary>Gives every unset public reference field of the scene's scripts a blank placeholder.</summary>
		public static void FillFields()
		{
			// A copy of Engine.Objects, so the prefab trees can be added to it. The placeholders
			// made inside the loop are not visited themselves, because the copy is taken first.
			List<GameObject> all = new List<GameObject>(Engine.Objects);
			foreach (GameObject p in prefabs) all.AddRange(Tree(p));
			// Cleared here so that the next build's FillFields does not revisit this build's
			// prefabs.
			prefabs.Clear();
			foreach (GameObject g in all)
				foreach (MonoBehaviour m in Scripts(g))
					foreach (FieldInfo f in m.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
					{
						object v = f.GetValue(m);
						Type t = f.FieldType;
						if (t.IsArray)
						{
							Array a = (Array)v;
							// A non-empty array is left as it is. A null or empty array is
							// replaced by a one-element array holding a blank.
							if (a != null && a.Length > 0) continue;
							Type e = t.GetElementType();
							object one = Blank(e, f.Name, g);
							// Element types that Blank cannot make, such as scripts or value
							// types, leave the field unchanged.
							if (one == null) continue;
							a = Array.CreateInstance(e, 1);
							a.SetValue(one, 0);
							f.SetValue(m, a);
						}
						else if (v == null || (v is UnityEngine.Object && !(UnityEngine.Object)v))
						{
							// Reached for null and for destroyed Unity objects, which Unity's
							// overloaded bool test reports as false. Types that Blank does not
							// know stay as they are.
							object b = Blank(t, f.Name, g);
							if (b != null) f.SetValue(m, b);
						}
					}
		}

		static object Blank(Type t, string field, GameObject owner)
		{
			// The field name with its first letter upper-cased is the blank's name, so the field
			// gunSound yields an object named "GunSound".
			string name = char.ToUpperInvariant(field[0]) + field.Substring(1);
			if (t == typeof(GameObject)) return Placeholder(name, owner);
			if (t == typeof(Texture)) return Tex(name);
			if (t == typeof(AudioClip)) return Clip(name);
			if (t == typeof(GUIStyle)) return new GUIStyle();
			if (t == typeof(Transform)) return Placeholder(name, owner).transform;
			// Engine components only. A field typed as a script falls through to null and stays
			// unset.
			if (typeof(Component).IsAssignableFrom(t) && !typeof(MonoBehaviour).IsAssignableFrom(t))
			{
				GameObject g = Placeholder(name, owner);
				// The placeholder already has a MeshRenderer, an AudioSource, an Animation and a
				// Transform, so these are reused and not added twice. For example, an AudioSource
				// field gets the placeholder's own source with its one-second clip.
				Component c = g.GetComponent(t) ?? g.AddComponent(t);
				if (c is Camera) ((Camera)c).enabled = false; // a blank camera draws nothing on the screen
				return c;
			}
			return null;
		}

		static IEnumerable<MonoBehaviour> Scripts(GameObject g)
		{
			foreach (Component c in g.GetComponents(typeof(MonoBehaviour))) yield return (MonoBehaviour)c;
		}

		static IEnumerable<GameObject> Tree(GameObject g)
		{
			// Depth first, with each parent yielded before its children.
			yield return g;
			for (int i = 0; i < g.transform.childCount; i++)
				foreach (GameObject c in Tree(g.transform.GetChild(i).gameObject)) yield return c;
		}
	}
}
