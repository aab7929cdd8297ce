// The clips of the scenes that carry events or move their object; any other clip plays as a
// blank clip of one second. Events are "time Method" and call Method on the object's scripts.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace Player
{
	/// <summary>
	/// Find builds a clip by name from the Events rows, the Rig patterns and the Moves rows. Attach
	/// adds the per-object clips of the Own rows under their names. Both go through Make for the
	/// event rows.
	/// </summary>
	static class Clips
	{
		// name, length, events
		static readonly object[][] Events =
		{
			new object[] { "LogoShot", 3f, "0.6 ShootLogo01", "1.2 ShootLogo02", "1.8 ShootLogo03", "3 LoadGame" },
			new object[] { "InfoBoxIn", 0.5f, "0.5 Section1" },
			new object[] { "MouseIcon", 1f, "0.5 PlayIconDual" },
			// the enemies' start, shoot and hide clips, as OpponentShoot.GetAnimations names them
			new object[] { "PopUp", 1f, "0 UnhideBadGuy", "1 ShootFirst" }, new object[] { "StepOut", 1f, "0 UnhideBadGuy", "1 ShootFirst" },
			new object[] { "StepOutLeft", 1f, "0 UnhideBadGuy", "1 ShootFirst" }, new object[] { "PopUpDouble", 1f, "0 UnhideBadGuy", "1 ShootFirst" },
			new object[] { "StepOutDoubleNEW", 1f, "0 UnhideBadGuy", "1 ShootFirst" }, new object[] { "StepOutDoubleLeft", 1f, "0 UnhideBadGuy", "1 ShootFirst" },
			new object[] { "PopOutShotgun", 1f, "0 UnhideBadGuy", "1 ShootFirst" }, new object[] { "PopOutShotgunLeft", 1f, "0 UnhideBadGuy", "1 ShootFirst" },
			new object[] { "ShootPopUp", 1f, "0.5 ShootBullet" }, new object[] { "ShootStepOut", 1f, "0.5 ShootBullet" },
			new object[] { "ShootStepOutLeft", 1f, "0.5 ShootBullet" }, new object[] { "ShootShotgun", 1.2f, "0.6 ShootBullet" },
			new object[] { "ShootShotgunLeft", 1.2f, "0.6 ShootBullet" },
			new object[] { "PopUpDoubleShoot", 1.2f, "0.4 ShootBulletDouble1", "0.8 ShootBulletDouble2" },
			new object[] { "DoubleShoot", 1.2f, "0.4 ShootBulletDouble1", "0.8 ShootBulletDouble2" },
			new object[] { "DoubleShootLeft", 1.2f, "0.4 ShootBulletDouble1", "0.8 ShootBulletDouble2" },
			new object[] { "HidePopUp", 0.8f, "0 HideBadGuy", "0.8 HideTimer" }, new object[] { "HideStepOut", 0.8f, "0 HideBadGuy", "0.8 HideTimer" },
			new object[] { "HideStepOutLeft", 0.8f, "0 HideBadGuy", "0.8 HideTimer" }, new object[] { "PopUpDoubleHide", 0.8f, "0 HideBadGuy", "0.8 HideTimer" },
			new object[] { "DoubleHideNEW", 0.8f, "0 HideBadGuy", "0.8 HideTimer" }, new object[] { "DoubleHideLeft", 0.8f, "0 HideBadGuy", "0.8 HideTimer" },
			new object[] { "HideShotgun", 0.8f, "0 HideBadGuy", "0.8 HideTimer" }, new object[] { "HideShotgunLeft", 0.8f, "0 HideBadGuy", "0.8 HideTimer" },
			new object[] { "RunnerRun", 2f, "1 ShootBullet" },
			// cover: the rig ducks and comes back out
			new object[] { "Hide01", 0.5f, "0.5 Hidden", "0.5 AnimationSwitch" }, new object[] { "Unhide01", 0.5f, "0.5 UnHidden", "0.5 AnimationSwitch" },
			new object[] { "Hide1_3", 0.5f, "0.5 Hidden", "0.5 AnimationSwitch" }, new object[] { "Unhide1_3", 0.5f, "0.5 UnHidden", "0.5 AnimationSwitch" },
			new object[] { "Hide03", 0.5f, "0.5 Hidden", "0.5 AnimationSwitch" }, new object[] { "Unhide03", 0.5f, "0.5 UnHidden", "0.5 AnimationSwitch" },
			new object[] { "Hide04", 0.5f, "0.5 Hidden", "0.5 AnimationSwitch" }, new object[] { "Unhide04", 0.5f, "0.5 UnHidden", "0.5 AnimationSwitch" },
			new object[] { "Hide05", 0.5f, "0.5 Hidden", "0.5 AnimationSwitch" }, new object[] { "Unhide05", 0.5f, "0.5 UnHidden", "0.5 AnimationSwitch" },
			new object[] { "Hide06", 0.5f, "0.5 Hidden", "0.5 AnimationSwitch" }, new object[] { "Unhide06", 0.5f, "0.5 UnHidden", "0.5 AnimationSwitch" },
			new object[] { "Dead", 2f, "2 DeadMenu" },
			// the player's arms
			new object[] { "PrepareShot", 0.2f, "0.05 NavyCock" }, new object[] { "ShoulderShootL", 0.5f, "0 NavyShoot" },
			new object[] { "ShoulderShootR", 0.5f, "0 NavyShoot" }, new object[] { "Idle2Side", 0.5f, "0.5 SideArmTime" },
			new object[] { "PointsUp", 1.5f, "1.5 KillIt" },
			new object[] { "ShootNavy", 0.3f, "0.1 ShootGun" }, new object[] { "ShootHC", 0.3f, "0.1 ShootGun" },
			new object[] { "CockNavy", 0.3f, "0.1 CockWeapon" }, new object[] { "CockHC", 0.3f, "0.1 CockWeapon" },
			new object[] { "MouseTargets", 2f, "0.4 PlayTarget01", "0.8 PlayTarget02", "1.1 PlayTarget03", "1.4 PlayTarget04", "1.7 PlayTarget05" },
		};

		// clips of one object of the Boss scene (the two drawn arms carry their own): object, name, length, events
		static readonly object[][] Own =
		{
			new object[] { "ArmDrawLeft", "ShoulderDraw", 0.5f, "0.5 GunReady" },
			new object[] { "ArmDrawLeft", "PrepareShot", 0.2f, "0.2 ShootL" },
			new object[] { "ArmDrawLeft", "ShoulderShootL", 0.5f, "0.1 CockSound", "0.3 CockAction", "0.5 Cocked" },
			new object[] { "ArmDrawRight", "ShoulderDraw", 0.5f, "0.5 GunReady" },
			new object[] { "ArmDrawRight", "PrepareShot", 0.2f, "0.2 ShootR" },
			new object[] { "ArmDrawRight", "ShoulderShootR", 0.5f, "0.1 CockSound", "0.3 CockAction", "0.5 Cocked" },
			new object[] { "ArmDrawRight", "Idle2Side", 0.5f },
			new object[] { "ArmDrawRight", "DualDraw", 0.5f, "0.5 DrawCocked" },
			new object[] { "ArmEvents", "DualDrawEvents", 0.3f, "0.1 ShootDraw", "0.3 GunReady" },
			new object[] { "ArmCocker", "DrawCocker", 0.3f, "0.3 StartSelection" },
			new object[] { "ArmCocker", "CockAction", 0.3f, "0.3 Cocked" },
			new object[] { "Boss", "Draw1", 1f, "0.3 GunSwitch", "1 Shoot" },
			new object[] { "ArmsHolder", "BossMoveL1", 2f, "2 GetBoss" },
		};

		/// <summary>Gives an object of the Boss scene the clips that are its own.</summary>
		public static void Attach(GameObject g)
		{
			// Matches on the object's name, so the object must already carry the row's exact name
			// and an Animation component. For example, ArmDrawLeft and ArmDrawRight each get their
			// own PrepareShot, with ShootL and ShootR respectively.
			foreach (object[] row in Own)
				if ((string)row[0] == g.name) g.animation.AddClip(Make(row, 1), (string)row[1]);
		}

		/// <summary>
		/// at is the index of the name column: 0 for Events and Rig rows, and 1 for Own rows, whose
		/// first column is the object. The length sits at at+1 and the events start at at+2.
		/// </summary>
		static AnimationClip Make(object[] row, int at)
		{
			AnimationClip c = new AnimationClip();
			c.length = (float)row[at + 1];
			for (int i = at + 2; i < row.Length; i++)
			{
				// "0.6 ShootLogo01" splits into the time "0.6" and the method "ShootLogo01".
				string[] e = ((string)row[i]).Split(' ');
				AnimationEvent ev = new AnimationEvent();
				// InvariantCulture makes "0.6" parse with a dot whatever the machine's culture is.
				ev.time = float.Parse(e[0], CultureInfo.InvariantCulture);
				ev.functionName = e[1];
				c.AddEvent(ev);
			}
			return c;
		}

		// name, length, the local position's axis, its values spread evenly over the clip: a part sliding in or out
		static readonly object[][] Moves =
		{
			new object[] { "LoadNewIn", 0.5f, "x", 6f, 1.5f },
			new object[] { "LoadContinueIn", 0.5f, "x", 6f, -1.5f },
			new object[] { "ContinueMenu", 0.5f, "x", 8f, 2.5f },
			new object[] { "InfoBoxIn", 0.5f, "y", 10f, 0f },
			new object[] { "InfoBoxOut", 0.5f, "y", 0f, 10f },
			new object[] { "StageClear", 3f, "y", 2f, 0.2f, 0.2f, 0.2f, 2f },
			new object[] { "NoHideIntro", 4f, "y", 2f, 0.2f, 0.2f, 0.2f, 2f },
			new object[] { "HideInfoIn", 6f, "y", 2f, 0.2f, 0.2f, 0.2f, 0.2f, 0.2f, 2f },
			new object[] { "IconUp", 0.3f, "y", -0.35f, -0.12f },
			new object[] { "IconDown", 0.3f, "y", -0.12f, -0.35f },
			new object[] { "IconDownDual", 0.3f, "y", -0.12f, -0.35f },
			new object[] { "StatsInAlive", 0.5f, "y", 2f, 0f },
			new object[] { "ContinueInAlive", 0.5f, "y", 2f, -0.3f },
			new object[] { "GoalsIn02", 0.5f, "y", 2f, 0.3f },
			new object[] { "WantedPosterDN", 0.5f, "y", 0.1f, -2f },
		};

		// the rig's start clip of each level, and its move to each next stage
		static object[] Rig(string name)
		{
			// Exactly one digit follows StartL, so StartL3 matches but StartL10 does not. A match
			// gets a 2-second clip with both events at its end.
			if (System.Text.RegularExpressions.Regex.IsMatch(name, @"^StartL\d$")) return new object[] { name, 2f, "2 PosterAnimateDown", "2 StartSpawns" };
			// For example, MoveToL1_2 matches and gets a 2-second clip with StartTesting at 2
			// seconds.
			if (System.Text.RegularExpressions.Regex.IsMatch(name, @"^MoveToL\d_\d$")) return new object[] { name, 2f, "2 StartTesting" };
			return null;
		}

		public static AnimationClip Find(string name)
		{
			// Stays null for a name found in no table, so the caller receives null.
			AnimationClip c = null;
			// A copy, so that the Rig row can be appended without changing the static table.
			List<object[]> rows = new List<object[]>(Events);
			if (Rig(name) != null) rows.Add(Rig(name));
			foreach (object[] row in rows)
			{
				// A later row with the same name would replace the clip from an earlier one.
				if ((string)row[0] == name) c = Make(row, 0);
			}
			foreach (object[] row in Moves)
			{
				if ((string)row[0] != name) continue;
				// A name found only in Moves gets a clip with no events and the row's length. A
				// name found in both tables, such as InfoBoxIn, keeps its events and also gains
				// the curve.
				if (c == null) { c = new AnimationClip(); c.length = (float)row[1]; }
				// The keyframes are the values after the name, the length and the axis, so
				// StageClear's row of eight entries gives five keys.
				Keyframe[] keys = new Keyframe[row.Length - 3];
				// Key i sits at length × i / (count − 1). For StageClear (3 s, 5 keys) the times
				// are 0, 0.75, 1.5, 2.25 and 3, with y values of 2, 0.2, 0.2, 0.2 and 2.
				for (int i = 0; i < keys.Length; i++) keys[i] = new Keyframe((float)row[1] * i / (keys.Length - 1), (float)row[i + 3]);
				// The empty path targets the clip's own object. Only the one named axis of
				// localPosition is keyed.
				c.SetCurve("", typeof(Transform), "localPosition." + row[2], new AnimationCurve(keys));
			}
			// The clip takes the requested name, including the generated StartL and MoveToL names.
			if (c != null) c.name = name;
			return c;
		}
	}
}
