/*
 * Drives the Boss scene through the host's text commands and checks the game's objects and static
 * fields after each run. Drawn builds a fresh session whose guns are drawn by resting the pointer
 * on HoverSphere and then moving it off, and most tests start from it. Each wait runs
 * round(seconds × 60) frames, so "wait 2.2" is 132 frames. Targets are given as "X Y" screen
 * points, object names, "Parent/Child" paths or GUI button texts. The tests read output lines such
 * as "sound NAME" and "label TEXT" from the show command.
 */
using UnityEngine;
using Xunit;

namespace Tests
{
	public class BossTests
	{
		static Play Drawn()
		{
			Play p = new Play(null, "--scene", "Boss");
			// Resting 2.2 s on the sphere, then 1.2 s off it, is the state the later tests click
			// and key from.
			p.Run("move HoverSphere\nwait 2.2\nmove 400 300\nwait 1.2");
			return p;
		}

		static ShootingArm Arm(string side) { return GameObject.Find("ArmDraw" + side).GetComponent<ShootingArm>(); }

		[Fact]
		public void HoldingOnTheSphereThenMovingOffDrawsBothSides()
		{
			Play p = new Play(null, "--scene", "Boss");
			// Resting only 1 s on the sphere must leave the guns holstered; the later 3.1 s rest
			// draws them.
			string held = p.Run("move HoverSphere\nwait 1\nmove 400 300\nwait 2");
			Assert.False(Play.Find<ArmsHolder>().gunDrawn);
			string drawn = p.Run("move HoverSphere\nwait 3.1\nmove 400 300\nwait 1.2\nshow");
			Assert.Contains("log ", drawn);
			Assert.True(Play.Find<ArmsHolder>().gunDrawn);
			Assert.True(CamHoverPoint.gunDrawn);
			Assert.True(GameObject.FindWithTag("Boss").GetComponent<BossMain>().gunHand.renderer.enabled);
			Assert.Contains("sound BossGunSound", drawn);
			// GameObject converts to false when Find returns null, which it does for an object
			// that is gone or inactive, so the sphere must no longer be active.
			Assert.False(GameObject.Find("HoverSphere"));
		}

		[Fact]
		public void AClickFiresTheGunOnThatSideAndTheRayFindsThePart()
		{
			Play p = Drawn();
			// Boss/ArmL names the object ArmL whose parent is Boss; the click aims at its
			// collider's centre as the cameras see it.
			p.Run("click Boss/ArmL\nwait 0.6");
			Assert.Equal("ArmL", Arm("Right").hitName);
			// One shot takes the GUI label from Bullets6 to Bullets5.
			Assert.Contains("label Bullets5", p.Run("show"));
			p.Run("click Boss/ArmR\nwait 0.6");
			Assert.Equal("ArmR", Arm("Left").hitName);
		}

		[Fact]
		public void AHeadShotSwitchesToTheHitCameraInSlowMotion()
		{
			Play p = Drawn();
			p.Run("click Boss/Head\nwait 0.1");
			Assert.Equal(0.1f, Time.timeScale);
			Assert.True(GameObject.Find("EnemyHitCam"));
			// wait always runs 60 frames a game second, here 630, whatever Time.timeScale the game
			// has set.
			p.Run("wait 10.5");
			Assert.Equal(1f, Time.timeScale);
			Assert.False(GameObject.Find("EnemyHitCam"));
		}

		[Fact]
		public void KeysSwitchTheFourGunsAndAnEmptyCylinderReloads()
		{
			Play p = Drawn();
			p.Run("key Alpha2\nwait 0.1");
			Assert.True(GameObject.Find("ColtShortL") && GameObject.Find("ColtShortR"));
			Assert.False(GameObject.Find("HandCannonL"));
			p.Run("key Alpha1\nwait 0.1");
			Assert.True(GameObject.Find("NavyL"));
			// Six shots, one a second, empty the left cylinder; 2.5 s later the count is back to
			// 6.
			for (int i = 0; i < 6; i++) p.Run("click 200 300\nwait 1");
			Assert.True(ArmsHolder.reloadingL);
			Assert.Contains("label Bullets1", p.Run("show"));
			p.Run("wait 2.5");
			Assert.Equal(6, ArmsHolder.bulletsL);
			Assert.DoesNotContain("label Bullets0", p.Run("show"));
		}

		[Fact]
		public void TheThreeButtonsStartTheirSpecials()
		{
			Play p = Drawn();
			// "click Super Speed" keeps the space in the target, because the command splits only
			// at its first space, so this finds the button by its text.
			Assert.Contains("label 14", p.Run("click Super Speed\nwait 1\nshow"));
			Assert.Equal(0.72f, ShootingArm.moveSpeed);
			Play dual = Drawn();
			dual.Run("click Dual Pistols\nwait 0.1");
			Assert.Equal(0f, Time.timeScale);
			dual.Run("click 300 300\nclick 500 300\nwait 1");
			Assert.Equal(1f, Time.timeScale);
			Assert.Equal(5, ArmsHolder.bulletsL);
			Assert.Equal(5, ArmsHolder.bulletsR);
			// The static counts are set directly so that each side has a single round before the
			// next dual shot.
			ArmsHolder.bulletsL = ArmsHolder.bulletsR = 1;
			dual.Run("click Dual Pistols\nwait 0.1\nclick 300 300");
			Assert.DoesNotContain("sound ArmsHolder", dual.Run("click 500 300\nshow"));
			dual.Run("wait 3\nclick Dual Pistols\nwait 0.1\nkey Space\nwait 0.1");
			Assert.Equal(1f, Time.timeScale);
			Play side = Drawn();
			// Three shots from the right gun leave 3 of its 6 bullets, and Space ends Side Arm
			// before the time scale check.
			side.Run("click Side Arm\nwait 0.1\nclick 450 300\nclick 500 300\nclick 350 250\nkey Space\nwait 1.5");
			Assert.Equal(1f, Time.timeScale);
			Assert.Equal(3, ArmsHolder.bulletsR);
			Assert.Contains("button Side Arm", side.Run("wait 1.5\nshow"));
		}
	}
}
