// Runs the player in this process, as a user would at its prompt, and gives back what it printed.
using System;
using System.IO;
using System.Linq;
using Player;
using UnityEngine;

namespace Tests
{
	public class Play
	{
		public readonly StringWriter Output = new StringWriter();
		/// <summary>
		/// Each Play gets its own prefs file, so runs do not share saves.
		/// </summary>
		public readonly string Prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".txt");
		readonly Host host;

		/// <summary>Starts the player with a prefs file holding these lines ("int Key 5"), and the options.</summary>
		public Play(string prefs, params string[] options)
		{
			// With null, no file is written, and Saved gives "" until the game saves.
			if (prefs != null) File.WriteAllText(Prefs, prefs);
			// A fixed seed, set before the host starts, makes enemy hit rolls and spawns repeat
			// between runs.
			UnityEngine.Random.seed = 7;
			host = new Host(Output);
			string error = host.Start(new[] { "--prefs", Prefs }.Concat(options).ToArray());
			if (error != null) throw new ArgumentException(error);
		}

		/// <summary>Runs the commands, one a line; returns what they printed.</summary>
		public string Run(string commands)
		{
			// Output accumulates for the whole run. Run returns only what these commands added.
			int from = Output.ToString().Length;
			foreach (string line in commands.Split('\n')) host.Command(line);
			return Output.ToString().Substring(from);
		}

		/// <summary>What show prints now.</summary>
		public string Show() { return Run("show"); }

		public string Saved() { return File.Exists(Prefs) ? File.ReadAllText(Prefs) : ""; }

		public static T Find<T>() where T : Component
		{
			// This returns the first match in Engine.Objects order, or null if none.
			foreach (GameObject g in Engine.Objects) { T c = g.GetComponent<T>(); if (c != null) return c; }
			return null;
		}
	}
}

namespace Tests
{
	public static class Level
	{
		/// <summary>The enemies standing (alive) now.</summary>
		public static System.Collections.Generic.List<OpponentAnimate> Enemies()
		{
			var list = new System.Collections.Generic.List<OpponentAnimate>();
			// Dead enemies are left out, so a kill drops from the list at once.
			foreach (GameObject g in Engine.Objects) { OpponentAnimate o = g.GetComponent<OpponentAnimate>(); if (o != null && !o.dead) list.Add(o); }
			return list;
		}

		/// <summary>The click command at the point where the main camera shows this object.</summary>
		public static string ClickOn(GameObject g) { return ClickOn(g, Vector3.zero); }
		public static string ClickOn(GameObject g, Vector3 ahead)
		{
			Vector3 s = Camera.main.WorldToScreenPoint(g.transform.position + ahead);
			// The invariant culture keeps the decimal point a "." in any locale, so the click
			// command parses.
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, "click {0:F1} {1:F1}", s.x, s.y);
		}
	}
}

namespace Tests
{
	public static class Fight
	{
		/// <summary>Shoots the standing enemies in the head, one at a time, for at most the given seconds
		/// of game time or until stop says so; returns what was printed.</summary>
		public static string Until(Play p, System.Func<bool> stop, float seconds)
		{
			var printed = new System.Text.StringBuilder();
			// The limit is in game time, so slow motion stretches it against the waits sent.
			float end = Time.time + seconds;
			while (Time.time < end && !stop())
			{
				var e = Level.Enemies();
				e.Sort((a, b) => a.run.CompareTo(b.run)); // a runner is hard to hit: last
				// This clicks only when CameraHit is ready. For a runner it aims 0.12 ahead along
				// its facing.
				if (e.Count > 0 && CameraHit.ready) printed.Append(p.Run(Level.ClickOn(e[0].head, e[0].run ? e[0].transform.forward * 0.12f : Vector3.zero)));
				printed.Append(p.Run("wait 0.4"));
			}
			return printed.ToString();
		}
	}
}
