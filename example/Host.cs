// The host's part of Unity's player: starts the first scene, runs frames at 60 a second of game
// time, takes the user's input as text commands and prints what the screen shows.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;

namespace Player
{
	public class Host
	{
		const float Step = 1f / 60f;
		readonly TextWriter output;
		readonly Page page;

		public Host(TextWriter output)
		{
			this.output = output;
			page = new Page(output);
		}

		/// <summary>Reads the options and loads the first scene; returns an error, or null.</summary>
		public string Start(string[] args)
		{
			string scene = "Logo", prefs = "PlayerPrefs.txt";
			for (int i = 0; i < args.Length; i++)
			{
				if (i + 1 >= args.Length) return "usage: Player [--scene NAME] [--prefs FILE] [--kongregate \"ID|NAME|TOKEN\"]";
				if (args[i] == "--scene") scene = args[++i];
				else if (args[i] == "--prefs") prefs = args[++i];
				else if (args[i] == "--kongregate") page.User = args[++i];
				else return "unknown option " + args[i];
			}
			Engine.Reset();
			FreshStatics();
			Input.keysDown.Clear();
			Input.mouseDown = false;
			Input.mousePosition = new Vector3(Screen.width / 2f, Screen.height / 2f, 0);
			PlayerPrefs.UseFile(prefs);
			Debug.Output = s => output.WriteLine("log " + s);
			Application.Page = page.Call;
			Engine.SceneBuilder = name =>
			{
				output.WriteLine("scene " + name);
				Scenes.Build(name);
			};
			// pressing Play on an open scene: the objects that Logo starts and keeps are there too
			if (scene != "Logo")
			{
				Engine.BeginScene(scene);
				Scenes.Kept();
				Engine.EndScene();
			}
			Engine.Load(scene);
			return null;
		}

		static List<KeyValuePair<FieldInfo, object>> statics;

		// the game's static fields as a new process of the player has them (a second start in one process)
		static void FreshStatics()
		{
			if (statics == null)
			{
				statics = new List<KeyValuePair<FieldInfo, object>>();
				foreach (Type t in typeof(AssetHolder).Assembly.GetTypes())
					foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
						if (!f.IsLiteral && !f.IsInitOnly) statics.Add(new KeyValuePair<FieldInfo, object>(f, f.GetValue(null)));
			}
			else foreach (KeyValuePair<FieldInfo, object> s in statics) s.Key.SetValue(null, s.Value);
		}

		void Frame()
		{
			page.Deliver();
			Engine.Frame(Step);
			Input.mouseDown = false;
			Input.keysDown.Clear();
		}

		/// <summary>Runs one text command.</summary>
		public void Command(string line)
		{
			string[] w = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0 || w[0].StartsWith("#")) return;
			string arg = w.Length > 1 ? w[1].Trim() : "";
			switch (w[0])
			{
				case "wait":
					float s;
					if (!float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out s)) { output.WriteLine("error wait takes seconds"); return; }
					for (int i = 0, n = (int)Math.Round(s / Step); i < n; i++) Frame();
					break;
				case "click":
				case "move":
					Vector3? p = Point(arg);
					if (p == null) { output.WriteLine("error nothing named " + arg + " on screen"); return; }
					Input.mousePosition = p.Value;
					Input.mouseDown = w[0] == "click";
					Frame();
					break;
				case "key":
					KeyCode k;
					if (!Enum.TryParse(arg, out k)) { output.WriteLine("error no key " + arg); return; }
					Input.keysDown.Add(k);
					Frame();
					break;
				case "show":
					Show();
					break;
				default:
					output.WriteLine("error unknown command " + w[0]);
					break;
			}
		}

		// a screen point given as "X Y", an object's name or path, or a GUI button's text
		Vector3? Point(string arg)
		{
			string[] xy = arg.Split(' ');
			float x, y;
			if (xy.Length == 2 && float.TryParse(xy[0], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
				&& float.TryParse(xy[1], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
				return new Vector3(x, y, 0);
			foreach (GameObject g in Named(arg))
			{
				Collider c = g.collider;
				Vector3 world = c != null ? g.transform.TransformPoint(c.center) : g.transform.position;
				Camera[] cams = Camera.allCameras;
				for (int i = cams.Length - 1; i >= 0; i--)
				{
					Vector3 s = cams[i].WorldToScreenPoint(world);
					if (s.z > cams[i].nearClipPlane && cams[i].pixelRect.Contains(s)) return new Vector3(s.x, s.y, 0);
				}
			}
			foreach (GUI.Item item in GUI.Drawn)
				if (item.kind == "button" && item.text == arg)
					return new Vector3(item.rect.x + item.rect.width / 2, Screen.height - (item.rect.y + item.rect.height / 2), 0);
			return null;
		}

		// the active objects with that name, or at that path (Parent/Child)
		static IEnumerable<GameObject> Named(string path)
		{
			string[] parts = path.Split('/');
			foreach (GameObject g in Engine.Objects)
			{
				if (!g.activeInHierarchy || g.name != parts[parts.Length - 1]) continue;
				Transform t = g.transform;
				bool match = true;
				for (int i = parts.Length - 2; i >= 0 && match; i--)
				{
					t = t.parent;
					match = t != null && t.name == parts[i];
				}
				if (match) yield return g;
			}
		}

		// what the screen shows: texts seen by a camera, what OnGUI drew, what plays
		void Show()
		{
			output.WriteLine("scene " + Application.loadedLevelName);
			foreach (GameObject g in Engine.Objects)
			{
				if (!g.activeInHierarchy) continue;
				TextMesh tm = g.GetComponent<TextMesh>();
				if (tm != null && tm.text != "" && (g.renderer == null || g.renderer.enabled) && Seen(g.transform.position))
					output.WriteLine("text " + g.name + ": " + tm.text);
				GUIText gt = g.guiText;
				if (gt != null && gt.enabled && gt.text != "") output.WriteLine("text " + g.name + ": " + gt.text);
			}
			foreach (GUI.Item item in GUI.Drawn)
				if (item.rect.xMax > 0 && item.rect.x < Screen.width && item.rect.yMax > 0 && item.rect.y < Screen.height) output.WriteLine(item.kind + " " + item.text);
			foreach (GameObject g in Engine.Objects)
			{
				if (!g.activeInHierarchy) continue;
				if (g.audio != null && g.audio.isPlaying) output.WriteLine("sound " + g.name);
			}
		}

		static bool Seen(Vector3 world)
		{
			foreach (Camera c in Camera.allCameras)
			{
				Vector3 s = c.WorldToScreenPoint(world);
				if (s.z > c.nearClipPlane && s.z < c.farClipPlane && c.pixelRect.Contains(s)) return true;
			}
			return false;
		}
	}
}
