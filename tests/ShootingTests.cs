/*
 * Drives the main level through Play's text commands and checks shooting: which side fires on a
 * click, how much health a body part loses, how the two cylinders empty and reload, gun switching,
 * the slow-motion, whiskey, dual and quick-draw keys, and pausing. Each test builds a fresh Play
 * from the Stock prefs, sometimes edited with Replace, and lets Start wait 12 seconds before
 * acting. Results are read from printed lines, the saved prefs file, and engine-wide statics such
 * as StatsMain.tempShots.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class ShootingTests
	{
		/// <summary>
		/// Stock gives 500 money, gun 1, 24 Bullets45 and 0 BulletsHC, two each of slow, dual and
		/// quick and one whiskey; tests edit single lines with Replace, so the replaced text must
		/// match a line exactly.
		/// </summary>
		const string Stock = "int pPrefs 1\nint CurrentMoney 500\nint GunNumber 1\nint FirstPlay 1\nint Bullets45 24\nint BulletsHC 0\n"
			+ "int SlowNumber 2\nint DualNumber 2\nint QuickNumber 2\nint WhiskeyNumber 1\n";

		/// <summary>
		/// Loads GSMainLevel and lets 12 seconds of game time pass before a test sends its first
		/// command.
		/// </summary>
		static Play Start(string save) { Play p = new Play(save, "--scene", "GSMainLevel"); p.Run("wait 12"); return p; }
		/// <summary>
		/// Gun state the tests read (reloadingL, reloadingR, gunNumber, fireDuals, fireSide) lives
		/// on the main camera's CameraHit.
		/// </summary>
		static CameraHit Hands() { return Camera.main.GetComponent<CameraHit>(); }
		/// <summary>
		/// Tests read a cylinder's loaded rounds from this texture's name, such as Bullets6 or
		/// Bullets5.
		/// </summary>
		static Texture Cylinder(string side) { return GameObject.Find("GunCylinder" + side).renderer.material.mainTexture; }

		[Fact]
		public void AClickFiresTheGunOfThatSideAndAHeadShotKillsWithItsBounty()
		{
			Play p = Start(Stock);
			// A non-running enemy is picked so a click at its head position needs no lead.
			OpponentAnimate e = Level.Enemies().First(o => !o.run);
			string click = Level.ClickOn(e.head);
			// The expected shot sound follows the head's screen x against half the screen width:
			// right of centre expects AudioShotNavR.
			bool right = Camera.main.WorldToScreenPoint(e.head.transform.position).x > Screen.width / 2;
			string shot = p.Run(click + "\nwait 0.3\nshow");
			Assert.Contains(right ? "sound AudioShotNavR" : "sound AudioShotNavL", shot);
			Assert.DoesNotContain("NullReferenceException", shot);
			Assert.True(e.dead);
			// Kill, points and bounty texts are checked after a further 0.2 s, not in the first
			// show.
			string after = p.Run("wait 0.2\nshow");
			Assert.Contains("text Kills: Kills 1/10", after);
			Assert.Contains("text Points10(Clone): $10", after);
			Assert.Contains("text Bounty: $10", after);
			Assert.Equal(1, StatsMain.tempHeadShot);
			// The barrel is a child of Level01; shooting it brings tempShots to 2 and must leave a
			// bullet hole within 0.5 units of it.
			GameObject barrel = GameObject.Find("Level01").transform.Find("Barrel").gameObject;
			p.Run(Level.ClickOn(barrel) + "\nwait 1");
			Assert.Equal(2, StatsMain.tempShots);
			Assert.Contains(Engine.Objects, g => g.name == "BulletHole(Clone)" && Vector3.Distance(g.transform.position, barrel.transform.position) < 0.5f);
		}

		[Fact]
		public void DamageDependsOnThePartAndTheGun()
		{
			Play p = Start(Stock);
			OpponentAnimate e = Level.Enemies().First(o => !o.run);
			// Health is raised to 500 so no shot kills; the asserted drops are 15 (Spine, 1), 30
			// (ArmL, 2), 60 (Root, 4) and 50 (Head, 4).
			e.healthPoints = 500;
			e.Shot("Spine", 1, Vector3.forward);
			Assert.Equal(485, e.healthPoints);
			e.Shot("ArmL", 2, Vector3.forward);
			Assert.Equal(455, e.healthPoints);
			e.Shot("Root", 4, Vector3.forward);
			Assert.Equal(395, e.healthPoints);
			e.Shot("Head", 4, Vector3.forward);
			Assert.Equal(345, e.healthPoints);
			Assert.False(e.dead);
		}

		[Fact]
		public void SixShotsEmptyACylinderWhichReloadsABulletAtATime()
		{
			Play p = Start(Stock);
			// Six clicks at x 200, 0.9 s apart, empty the left cylinder and set reloadingL; 2 s
			// later it reads Bullets6 again.
			for (int i = 0; i < 6; i++) p.Run("click 200 400\nwait 0.9");
			Assert.Equal(6, StatsMain.tempShots);
			Assert.True(Hands().reloadingL);
			p.Run("wait 2");
			Assert.Equal("Bullets6", Cylinder("Left").name);
			// Right goes 6 to 4 after two shots; 0.65 s after R it reads Bullets5, one round back,
			// while both sides still reload.
			p.Run("click 600 400\nwait 1\nclick 600 400\nwait 1\nclick 200 400\nwait 1\nkey R\nwait 0.65");
			Assert.Equal("Bullets5", Cylinder("Right").name);
			Assert.True(Hands().reloadingL && Hands().reloadingR);
			p.Run("wait 1");
			Assert.Equal("Bullets6", Cylinder("Right").name);
			// After one more shot and a click on GunCylinderRight, the right cylinder is again
			// asserted full.
			p.Run("click 600 400\nwait 1\nclick GunCylinderRight\nwait 1");
			Assert.Equal("Bullets6", Cylinder("Right").name);
		}

		[Fact]
		public void TheColtReloadsFromItsReserve()
		{
			// With GunNumber 2 the ColtBullets reserve shows 12; one shot and R move it to 11 and
			// refill the right cylinder.
			Play p = Start(Stock.Replace("int GunNumber 1", "int GunNumber 2"));
			Assert.Contains("text ColtBullets: 12", p.Run("show"));
			p.Run("click 600 400\nwait 1\nkey R\nwait 1");
			Assert.Contains("text ColtBullets: 11", p.Run("show"));
			Assert.Equal("Bullets6", Cylinder("Right").name);
		}

		[Fact]
		public void SwitchingNeedsBulletsAndAnEmptyColtFallsBackToTheNavy()
		{
			Play p = Start(Stock);
			// Alpha3 leaves gunNumber at 1; Alpha2 changes it to 2 and writes GunNumber 2 to the
			// prefs file at once.
			p.Run("key Alpha3\nwait 2");
			Assert.Equal(1, Hands().gunNumber);
			p.Run("key Alpha2\nwait 2");
			Assert.Equal(2, Hands().gunNumber);
			Assert.Contains("int GunNumber 2", p.Saved());
			p.Run("click IconNavy\nwait 2");
			Assert.Equal(1, Hands().gunNumber);
			// A second Play with only 2 Bullets45 on gun 2: after two shots and 4 s, the CameraHit
			// on the new main camera reports gun 1.
			Play dry = Start(Stock.Replace("int Bullets45 24", "int Bullets45 2").Replace("int GunNumber 1", "int GunNumber 2"));
			dry.Run("click 600 400\nwait 1\nclick 200 400\nwait 4");
			Assert.Equal(1, Hands().gunNumber);
		}

		[Fact]
		public void SlowMotionAndWhiskeyUseTheirStock()
		{
			Play p = Start(Stock);
			// After A, W, A the timeScale is 0.5; 6 s later it is 1 again and SlowCount reads 1,
			// down from Stock's 2.
			p.Run("key A\nwait 0.1\nkey W\nwait 0.1\nkey A\nwait 0.1");
			Assert.Equal(0.5f, Time.timeScale);
			Assert.Contains("label 5", p.Run("wait 0.5\nshow"));
			string after = p.Run("wait 6\nshow");
			Assert.Equal(1f, Time.timeScale);
			Assert.Contains("text SlowCount: 1", after);
			HitScript health = Play.Find<HitScript>();
			// Health is lowered with Shot(-1, 30) before W, so the asserted 100 comes from the
			// whiskey.
			health.Shot(-1, 30);
			p.Run("key W\nwait 0.1");
			Assert.Equal(100, health.healthPoints);
			Assert.Contains("text Health: 100", p.Run("show"));
			// The saved counts, 1 slow and 0 whiskey, are asserted only after Dead() is called.
			Play.Find<HitScript>().Dead();
			Assert.Contains("int SlowNumber 1", p.Saved());
			Assert.Contains("int WhiskeyNumber 0", p.Saved());
		}

		[Fact]
		public void DualShotMarksTwoTargetsAndBothGunsFire()
		{
			Play p = Start(Stock);
			// S arms fireDuals; a left and a right click use it up, then both guns fire once: 2
			// shots, both cylinders at Bullets5, dualNum down from 2 to 1.
			p.Run("key S\nwait 0.1");
			Assert.True(Hands().fireDuals);
			p.Run("click 200 400\nwait 0.1\nclick 600 400\nwait 0.1");
			Assert.False(Hands().fireDuals);
			p.Run("wait 1.5");
			Assert.Equal(2, StatsMain.tempShots);
			Assert.Equal("Bullets5", Cylinder("Left").name);
			Assert.Equal("Bullets5", Cylinder("Right").name);
			Assert.Equal(1, AssetHolder.dualNum);
		}

		[Fact]
		public void QuickDrawMarksShotsAndSpaceFiresThem()
		{
			Play p = Start(Stock);
			// D arms fireSide; three clicks then Space give 3 shots, the right cylinder at
			// Bullets3 and sideNum down from 2 to 1.
			p.Run("key D\nwait 1");
			Assert.True(Hands().fireSide);
			p.Run("click 300 400\nwait 0.1\nclick 400 400\nwait 0.1\nclick 500 400\nwait 0.1\nkey Space\nwait 3");
			Assert.Equal(3, StatsMain.tempShots);
			Assert.Equal("Bullets3", Cylinder("Right").name);
			Assert.Equal(1, AssetHolder.sideNum);
		}

		[Fact]
		public void EscapePausesAndReturnResumes()
		{
			Play p = Start(Stock);
			// Escape sets timeScale to 0, so a 2 s wait leaves Time.time unchanged; Return
			// restores 1 and removes the PauseText line.
			string paused = p.Run("key Escape\nwait 0.1\nshow");
			Assert.Equal(0f, Time.timeScale);
			Assert.Contains("text PauseText: Paused - press Return", paused);
			float t = Time.time;
			p.Run("wait 2");
			Assert.Equal(t, Time.time);
			p.Run("key Return\nwait 0.1");
			Assert.Equal(1f, Time.timeScale);
			Assert.DoesNotContain("PauseText", p.Run("show"));
		}
	}
}
