// Stand-in for Unity's engine (UnityEngine): renderers, materials, textures, text and the immediate GUI.
// Nothing is drawn: what would be drawn is kept for the host to show.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object { }

	public class Texture2D : Texture
	{
		/// <summary>
		/// This stub drops the width and height; Unity's Texture2D keeps them.
		/// </summary>
		public Texture2D(int width, int height) { }
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		internal Material Copy() { return (Material)MemberwiseClone(); }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
		internal override Component CloneFor(GameObject owner)
		{
			Renderer r = (Renderer)base.CloneFor(owner);
			r.material = material.Copy();
			return r;
		}
	}

	public class MeshRenderer : Renderer { }

	public class TextMesh : Component
	{
		public string text = "";
		public float characterSize = 1;
		public Color color = Color.white;
	}

	public class GUIElement : Behaviour { }

	public class GUIText : GUIElement
	{
		public string text = "";
		public Material material = new Material();
	}

	public class GUITexture : GUIElement
	{
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;
	}

	public class GUIStyle
	{
		public int fontSize;
		public GUIStyle() { }
		public GUIStyle(GUIStyle other) { if (other != null) fontSize = other.fontSize; }
	}

	public static class GUIUtility
	{
		// turns what follows on the GUI by angle degrees around pivot (GUI coordinates)
		public static void RotateAroundPivot(float angle, Vector2 pivot)
		{
			Matrix4x4 m = Matrix4x4.TRS(new Vector3(pivot.x, pivot.y, 0), Quaternion.Euler(0, 0, angle), Vector3.one)
				* Matrix4x4.TRS(new Vector3(-pivot.x, -pivot.y, 0), Quaternion.identity, Vector3.one);
			GUI.matrix = m * GUI.matrix;
		}
	}

	public static class GUI
	{
		/// <summary>What OnGUI drew in the last frame: kind (label, button, texture), text, where.</summary>
		public struct Item
		{
			public string kind, text;
			public Rect rect;
		}
		static List<Item> items = new List<Item>();
		static List<Item> drawing = new List<Item>();
		public static Color color = Color.white;
		public static Matrix4x4 matrix = Matrix4x4.identity;

		public static IList<Item> Drawn { get { return items.AsReadOnly(); } }

		internal static void Reset() { items = new List<Item>(); drawing = new List<Item>(); color = Color.white; matrix = Matrix4x4.identity; }
		internal static void BeginFrame() { drawing = new List<Item>(); items = drawing; }
		internal static void Prepare() { color = Color.white; matrix = Matrix4x4.identity; }

		static Rect OnScreen(Rect r)
		{
			Vector3 a = matrix.MultiplyPoint3x4(new Vector3(r.x, r.y, 0)), b = matrix.MultiplyPoint3x4(new Vector3(r.xMax, r.yMax, 0));
			return new Rect(Math.Min(a.x, b.x), Math.Min(a.y, b.y), Math.Abs(b.x - a.x), Math.Abs(b.y - a.y));
		}
		static void Add(string kind, Rect r, string text) { drawing.Add(new Item { kind = kind, text = text, rect = OnScreen(r) }); }
		static string Name(Texture t) { return t == null ? "" : t.name; }

		public static void Label(Rect position, string text) { Add("label", position, text); }
		public static void Label(Rect position, string text, GUIStyle style) { Add("label", position, text); }
		public static void Label(Rect position, Texture image) { Add("label", position, Name(image)); }
		public static void Label(Rect position, Texture image, GUIStyle style) { Add("label", position, Name(image)); }
		public static void DrawTexture(Rect position, Texture image) { Add("label", position, Name(image)); }

		public static bool Button(Rect position, string text) { return Button(position, text, null); }
		public static bool Button(Rect position, Texture image) { return Button(position, Name(image), null); }
		public static bool Button(Rect position, Texture image, GUIStyle style) { return Button(position, Name(image), style); }
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Add("button", position, text);
			// GUI y runs down from the top; the mouse's y up from the bottom
			Vector2 mouse = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
			// This stub reports a click while the mouse button goes down; Unity's GUI.Button
			// returns true when the button is released over it.
			return Input.GetMouseButtonDown(0) && OnScreen(position).Contains(mouse);
		}
	}
}
