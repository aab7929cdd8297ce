// The clips of the scenes that carry events or move their object; any other clip plays as a
// blank clip of one second. Events are "time Method" and call Method on the object's scripts.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace Player
{
	static class Clips
	{
		// name, length, events
		static readonly object[][] Events =
		{
			new object[] { "LogoShot", 3f, "0.6 ShootLogo01", "1.2 ShootLogo02", "1.8 ShootLogo03", "3 LoadGame" },
			new object[] { "InfoBoxIn", 0.5f, "0.5 Section1" },
			new object[] { "MouseIcon", 1f, "0.5 PlayIconDual" },
			new object[] { "MouseTargets", 2f, "0.4 PlayTarget01", "0.8 PlayTarget02", "1.1 PlayTarget03", "1.4 PlayTarget04", "1.7 PlayTarget05" },
		};

		// name, length, the local position's axis, from, to: the slide of a menu's parts
		static readonly object[][] Moves =
		{
			new object[] { "LoadNewIn", 0.5f, "x", 6f, 1.5f },
			new object[] { "LoadContinueIn", 0.5f, "x", 6f, -1.5f },
			new object[] { "ContinueMenu", 0.5f, "x", 8f, 2.5f },
			new object[] { "InfoBoxIn", 0.5f, "y", 10f, 0f },
			new object[] { "InfoBoxOut", 0.5f, "y", 0f, 10f },
		};

		public static AnimationClip Find(string name)
		{
			AnimationClip c = null;
			foreach (object[] row in Events)
			{
				if ((string)row[0] != name) continue;
				c = new AnimationClip();
				c.length = (float)row[1];
				for (int i = 2; i < row.Length; i++)
				{
					string[] e = ((string)row[i]).Split(' ');
					AnimationEvent ev = new AnimationEvent();
					ev.time = float.Parse(e[0], CultureInfo.InvariantCulture);
					ev.functionName = e[1];
					c.AddEvent(ev);
				}
			}
			foreach (object[] row in Moves)
			{
				if ((string)row[0] != name) continue;
				if (c == null) { c = new AnimationClip(); c.length = (float)row[1]; }
				c.SetCurve("", typeof(Transform), "localPosition." + row[2], AnimationCurve.Linear(0, (float)row[3], (float)row[1], (float)row[4]));
			}
			if (c != null) c.name = name;
			return c;
		}
	}
}
