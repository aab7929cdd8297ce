// Boss: the quick-draw duel prototype. The camera (CamHoverPoint) with the hover sphere, the drawn
// arms (ShootingArm, GunDrawnL/R, DualDraw, Shoot on the guns, SelectPOS on the cocking arm),
// ArmsHolder, Decals and the boss (BossMain, OpponentAnimate and its body parts).
using UnityEngine;
using static Player.Builder;

namespace Player
{
	static partial class Scenes
	{
		static void Boss()
		{
			// At y 1.2 the main camera sits at eye height, level with the boss's upper body placed
			// below.
			GameObject cam = Cam("Main Camera", 0, 1.2f, 0).Tagged("MainCamera");
			CamHoverPoint hover = cam.Add<CamHoverPoint>();
			hover.countDownSeconds = 15;
			hover.sphere = Obj("HoverSphere").Tagged("Hover").Box(0.1f, 0.1f, 0.1f).Renders();
			hover.mainCam = Cam("ViewCamera", 0, 1.2f, 0);
			// A lower depth is drawn earlier, so ViewCamera draws before the main camera.
			hover.mainCam.camera.depth = -1;
			hover.enemyHitCam = Cam("EnemyHitCam", 0, 1, 1.5f).Hidden();
			// A 1-unit-thick box centred at y −0.5 has its top at y 0, and the boss stands on that
			// surface. The Town box is a far wall at z 60.
			Obj("Ground", null, 0, -0.5f, 0).Tagged("Ground").Box(200, 1, 200);
			Obj("Town", null, 0, 0, 60).Box(200, 100, 1);
			Obj("Sign", null, 1.2f, 1.2f, 4).Tagged("Sign").Box(0.6f, 0.4f, 0.1f).Renders();

			// The bullet-hole prefab has one child, Hole, so GetChild(0) on the next lines is
			// always that child.
			GameObject bulletHole = Prefab(Obj("BulletHole"));
			Obj("Hole", bulletHole, 0, 0, 0).Renders();
			bulletHole.Add<BholeRefresh>().hole = bulletHole.transform.GetChild(0).gameObject;
			Obj("Decals").Add<Decals>().bullet = bulletHole;

			// Animates must come before Attach, because Attach adds clips through the object's
			// animation, and the name must be ArmsHolder to match the BossMoveL1 row.
			GameObject holder = Obj("ArmsHolder").Animates().Sounds();
			Clips.Attach(holder);
			ArmsHolder ah = holder.Add<ArmsHolder>();
			ah.mainCam = cam;
			ah.bulletArr = new Texture[7];
			for (int i = 0; i <= 6; i++) ah.bulletArr[i] = Tex("Bullets" + i);
			hover.armHolder = holder;
			// Named ArmCocker so that Attach gives it DrawCocker and CockAction. It is a child of
			// the camera, so it moves with the view.
			GameObject cocker = Obj("ArmCocker", cam, 0.2f, -0.3f, 0.3f).Renders().Animates();
			Clips.Attach(cocker);
			cocker.Add<SelectPOS>().mainCam = cam;
			hover.armCocker = cocker;
			hover.cockArmMesh = Obj("CockArmMesh", cocker, 0, 0, 0).Renders();
			// ArmEvents gets the DualDrawEvents clip from Attach.
			GameObject events = Obj("ArmEvents", cam, 0.3f, -0.3f, 0.3f).Animates();
			Clips.Attach(events);
			GameObject[] arms = new GameObject[2];
			for (int s = 0; s < 2; s++)
			{
				// side yields ArmDrawLeft and ArmDrawRight, the exact names in the Own rows. tag
				// suffixes the gun and LookReset names, as in NavyL.
				string side = s == 0 ? "Left" : "Right", tag = s == 0 ? "L" : "R";
				GameObject arm = Obj("ArmDraw" + side, cam, s == 0 ? -0.3f : 0.3f, -0.3f, 0.3f).Animates().Sounds();
				Clips.Attach(arm);
				arms[s] = arm;
				// A point 5 units ahead of each arm, passed as lookReset below.
				GameObject look = Obj("LookReset" + tag, cam, s == 0 ? -0.3f : 0.3f, -0.3f, 5);
				GameObject[] guns = new GameObject[4];
				string[] names = { "Navy", "ColtShort", "ColtLong", "HandCannon" };
				for (int g = 0; g < 4; g++)
				{
					// Index 0 to 3 is Navy, ColtShort, ColtLong and HandCannon. The field
					// assignments below rely on this order.
					guns[g] = Obj(names[g] + tag, arm, 0, 0, 0.1f).Renders().Animates();
					guns[g].Add<Shoot>().cocker = cocker;
				}
				ShootingArm sa = arm.Add<ShootingArm>();
				sa.armHolder = sa.armsMain = holder;
				sa.armAnimate = arm;
				sa.armAnimateEvents = events;
				sa.armCocker = cocker;
				sa.gunSound = Obj("GunSound" + tag, arm, 0, 0, 0.3f).Sounds();
				sa.navyGun = guns[0]; sa.coltSGun = guns[1]; sa.coltLGun = guns[2]; sa.hcGun = guns[3];
				sa.bullet = bulletHole;
				// Both arms get ShootingArm. Only the left gets GunDrawnL. The right gets
				// GunDrawnR plus DualDraw, whose gun is the right Navy.
				if (s == 0)
				{
					GunDrawnL gd = arm.Add<GunDrawnL>();
					gd.armAnimate = arm; gd.MainCam = cam; gd.lookReset = look.transform;
					gd.navyGun = guns[0]; gd.coltSGun = guns[1]; gd.coltLGun = guns[2]; gd.hcGun = guns[3];
					ah.navyL = guns[0]; ah.coltShortL = guns[1]; ah.coltLongL = guns[2]; ah.handCannonL = guns[3];
				}
				else
				{
					GunDrawnR gd = arm.Add<GunDrawnR>();
					gd.armAnimate = arm; gd.MainCam = cam; gd.lookReset = look.transform;
					gd.navyGun = guns[0]; gd.coltSGun = guns[1]; gd.coltLGun = guns[2]; gd.hcGun = guns[3];
					ah.navyR = guns[0]; ah.coltShortR = guns[1]; ah.coltLongR = guns[2]; ah.handCannonR = guns[3];
					DualDraw dd = arm.Add<DualDraw>();
					dd.armAnimate = arm; dd.MainCam = cam; dd.lookReset = look.transform; dd.gun = guns[0];
				}
			}
			// A chained assignment gives one arm object to all three fields.
			ah.armDrawLeft = hover.armDrawLeft = hover.armAnimateLeft = arms[0];
			ah.armDrawRight = hover.armDrawRight = hover.armAnimateRight = arms[1];

			// At z 3 and turned 180° about y, the boss faces the camera. The scale of 2 doubles
			// the body's local heights, so the head at 0.56 ends near y 1.12, just below the
			// camera's 1.2.
			GameObject boss = Obj("Boss", null, 0, 0, 3).Tagged("Boss").Animates().Look(0, 180, 0);
			Clips.Attach(boss);
			boss.transform.localScale = new Vector3(2, 2, 2);
			OpponentAnimate oa = Body(boss);
			oa.enemyHitCam = hover.enemyHitCam;
			BossMain bm = boss.Add<BossMain>();
			bm.bossMan = boss;
			// The boss's gun starts with its renderer switched off.
			bm.gunHand = oa.gun;
			bm.gunHand.renderer.enabled = false;
			bm.gunHolster = Obj("Holster", oa.root, 0.12f, 0, 0).Renders();
			// The sound object sits one local unit along the gun's z axis.
			bm.gunSound = Obj("BossGunSound", oa.gun, 0, 0, 1).Sounds();
			hover.bossMexi = hover.enemy = boss;
		}
	}
}
