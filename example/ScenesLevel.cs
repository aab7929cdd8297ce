// GSMainLevel: the level's scenery, the camera that sees every stage's spawn points, the player's
// arms, the HUD of uiCamera (its clickable icons in the bottom 90 pixels), the enemies' prefabs and
// spawn points, and the scripts that run the level; and GSEndLevel.
using UnityEngine;
using static Player.Builder;

namespace Player
{
	static partial class Scenes
	{
		// the ground each level's stages spread over (x from, x to, z from, z to), from the spawn
		// points MainEnemyHolder sets; the rig's camera moves are art that does not exist
		static readonly float[,] Areas =
		{
			{ -6.5f, 7.6f, 0.7f, 6.2f }, { 4.3f, 14.3f, -1.7f, 6.8f }, { 7.1f, 13.3f, 5.3f, 12.3f }, { 4.7f, 10.5f, 6.2f, 18.8f },
			{ -9.9f, 2.4f, 2.8f, 9.1f }, { -3.8f, 8.3f, 1.1f, 6.2f }, { -9.7f, 0.3f, -0.1f, 11f }, { -2.9f, 9f, 0f, 10.2f },
		};

		/// <summary>
		/// A plain rendered object, used for the HUD pieces under uiCamera.
		/// </summary>
		static GameObject Hud(string name, GameObject parent, float x, float y, float z)
		{
			return Obj(name, parent, x, y, z).Renders();
		}

		static void Level()
		{
			int level = AssetHolder.levelNumber;
			// Levels 1 to 8 use their own row of Areas. Any other number uses row 0.
			int a = level >= 1 && level <= 8 ? level - 1 : 0;
			float x0 = Areas[a, 0] - 1, x1 = Areas[a, 1] + 1, z0 = Areas[a, 2] - 1, z1 = Areas[a, 3] + 1;
			// Each side gets a margin of 1. For level 1 this gives x −7.5 to 8.6 and z −0.3 to
			// 7.2. Then h = max(16.1/1.54 ≈ 10.45, 7.5/0.98 ≈ 7.65, 4) ≈ 10.45. The camera below
			// sits at x 0.55, at height h and at z −0.3 + 0.577 × 10.45 × 0.7 ≈ 3.92, and looks
			// straight down.
			float h = Mathf.Max(Mathf.Max((x1 - x0) / 1.54f, (z1 - z0) / 0.98f), 4);

			// the main camera, looking down on the level
			GameObject cam = Cam("Main Camera", (x0 + x1) / 2, h, z0 + 0.577f * h * 0.7f).Tagged("MainCamera").Look(90, 0, 0);
			CameraHit ch = cam.Add<CameraHit>();
			// The arms are children of the camera, so they follow every camera move.
			GameObject armL = Obj("ArmLeft", cam, -0.3f, -0.2f, 0.3f).Tagged("HeroArmL").Animates();
			GameObject armR = Obj("ArmRight", cam, 0.3f, -0.2f, 0.3f).Tagged("HeroArmR").Animates();
			ch.armLeft = armL; ch.armRight = armR;
			ch.lookAtLeft = Obj("LookAtLeft", cam, -0.3f, -0.2f, 5).transform;
			ch.lookAtRight = Obj("LookAtRight", cam, 0.3f, -0.2f, 5).transform;
			// Seven textures, Bullets0 to Bullets6, one for each count from 0 to 6.
			ch.bulletArr = new Texture[7];
			for (int i = 0; i <= 6; i++) ch.bulletArr[i] = Tex("Bullets" + i);
			// One bullet-hole prefab is shared by both arms' ArmRay.
			GameObject bulletHole = Prefab(Obj("BulletHole"));
			Obj("Hole", bulletHole, 0, 0, 0).Renders();
			bulletHole.Add<BholeRefresh>().hole = bulletHole.transform.GetChild(0).gameObject;
			GameObject timer = Obj("SpecialTimer");
			timer.Add<SpecialAttackTimer>().mainCam = cam.camera;
			ch.specialTimer = timer;
			foreach (GameObject arm in new[] { armL, armR })
			{
				// The side is chosen by comparing references, giving NavyGunL, ColtGunR and so on.
				string side = arm == armL ? "L" : "R";
				ArmRay ray = arm.Add<ArmRay>();
				ray.bullet = bulletHole;
				GunEvents ge = arm.Add<GunEvents>();
				ge.navGun = Obj("NavyGun" + side, arm, 0, 0, 0.1f).Renders().Animates();
				// coltGunL and coltGun are one object.
				ge.coltGunL = ge.coltGun = Obj("ColtGun" + side, arm, 0, 0, 0.1f).Renders().Animates();
				ge.hcGun = Obj("HandCannon" + side, arm, 0, 0, 0.1f).Renders().Animates();
				ge.specialTimer = timer;
				ge.cockSound = Obj("Cock" + side, arm, 0, 0, 0).Sounds();
			}
			// The GunEvents just added are read back to wire each arm's guns into CameraHit.
			GunEvents gl = armL.GetComponent<GunEvents>(), gr = armR.GetComponent<GunEvents>();
			ch.gunL = ch.navyGunL = gl.navGun; ch.lColtLGun = gl.coltGun; ch.hcGunL = gl.hcGun;
			ch.gunR = ch.navyGunR = gr.navGun; ch.lColtRGun = gr.coltGun; ch.hcGunR = gr.hcGun;

			// scenery that takes bullet holes, and the level's own scenery
			Obj("Ground", null, 0, -0.5f, 0).Tagged("Ground").Box(400, 1, 400);
			GameObject levels = Obj("LevelHolder");
			LevelSelector ls = levels.Add<LevelSelector>();
			ColliderSwitch cs = levels.Add<ColliderSwitch>();
			GameObject[] scenery = new GameObject[12];
			for (int i = 0; i < 12; i++)
			{
				// Scenery 9 to 12 reuses row 0 of Areas, the same fallback as the camera.
				int k = i < 8 ? i : 0;
				// The "00" format gives Level01 to Level12. Every scenery group starts hidden.
				scenery[i] = Obj("Level" + (i + 1).ToString("00"), levels, 0, 0, 0).Hidden();
				float mz = (Areas[k, 2] + Areas[k, 3]) / 2;
				// The barrel sits 0.6 outside the area's left edge and the sign 0.6 outside its
				// right edge, both at the middle z. For level 1 the barrel is at (−7.1, 0.25,
				// 3.45). Its 0.5 height centred at 0.25 rests on the ground's top at y 0.
				Obj("Barrel", scenery[i], Areas[k, 0] - 0.6f, 0.25f, mz).Tagged("Barrel").Box(0.4f, 0.5f, 0.4f).Renders();
				Obj("Sign", scenery[i], Areas[k, 1] + 0.6f, 0.5f, mz).Tagged("Sign").Box(0.6f, 0.4f, 0.1f).Renders();
			}
			ls.level_01 = scenery[0]; ls.level_02 = scenery[1]; ls.level_03 = scenery[2]; ls.level_04 = scenery[3];
			ls.level_05 = scenery[4]; ls.level_06 = scenery[5]; ls.level_07 = scenery[6]; ls.level_08 = scenery[7];
			ls.level_09 = scenery[8]; ls.level_10 = scenery[9]; ls.level_11 = scenery[10]; ls.level_12 = scenery[11];
			// House07 belongs to scenery[6], which is Level07.
			cs.l7House = Obj("House07", scenery[6], -4.7f, 2.5f, 5.5f).Box(1, 0.2f, 1).Renders();

			// the HUD: uiCamera and its children, away from the level
			GameObject ui = Cam("uiCamera", 0, -1000, 0);
			// uiCamera sits at y −1000, away from the level. A higher depth is drawn later, so the
			// HUD lands on top of the level view.
			ui.camera.depth = 1;
			IconCamera ic = ui.Add<IconCamera>();
			WantedScript ws = ui.Add<WantedScript>();
			ch.iconCam = ui;
			ic.mainCam = cam;
			GameObject[] holders = new GameObject[7];
			GameObject[] icons = new GameObject[7];
			string[] names = { "Navy", "Colt", "HC", "Slow", "Dual", "Side", "Whiskey" };
			for (int i = 0; i < 7; i++)
			{
				// Holder 0 sits at x −0.29, holders 1 and 2 at −0.228, and holders 3 to 6 at 0.45.
				// All are 0.764 in front of uiCamera.
				holders[i] = Obj(names[i] + "Holder", ui, i == 0 ? -0.29f : i < 3 ? -0.228f : 0.45f, -0.216f, 0.764f);
				// The icons' local y of −0.35 is where the IconUp and IconDown moves start and
				// end, between −0.35 and −0.12.
				icons[i] = Obj("Icon" + names[i], holders[i], 0, -0.35f, 0).Box(0.05f, 0.05f, 0.01f).Renders().Animates();
			}
			// Only the Navy, Colt and HC icons get tags.
			icons[0].tag = "IconNavy"; icons[1].tag = "IconColt"; icons[2].tag = "IconHC";
			ic.navHolder = holders[0]; ic.coltHolder = holders[1]; ic.hcHolder = holders[2]; ic.slowHolder = holders[3];
			ic.dualHolder = holders[4]; ic.sideHolder = holders[5]; ic.whiskeyHolder = holders[6];
			ic.navIcon = icons[0]; ic.coltIcon = icons[1]; ic.hcIcon = icons[2]; ic.slowIcon = icons[3];
			ic.dualIcon = icons[4]; ic.sideIcon = icons[5]; ic.whiskeyIcon = icons[6];
			// The count texts start empty. The Navy icon has none.
			ic.coltText = Text("ColtCount", icons[1], 0, 0.7f, -0.1f, "");
			ic.hcText = Text("HCCount", icons[2], 0, 0.7f, -0.1f, "");
			ic.slowText = Text("SlowCount", icons[3], 0, 0.7f, -0.1f, "");
			ic.dualText = Text("DualCount", icons[4], 0, 0.7f, -0.1f, "");
			ic.sideText = Text("SideCount", icons[5], 0, 0.7f, -0.1f, "");
			ic.whiskeyText = Text("WhiskeyCount", icons[6], 0, 0.7f, -0.1f, "");
			ch.gunCylinderLeft = Hud("GunCylinderLeft", ui, -0.68f, -0.5f, 1).Tagged("GunCylinderLeft").Box(0.12f, 0.12f, 0.01f);
			ch.gunCylinderRight = Hud("GunCylinderRight", ui, 0.68f, -0.5f, 1).Tagged("GunCylinderRight").Box(0.12f, 0.12f, 0.01f);
			ch.bulletsNavText = Text("NavyBullets", ui, 0.55f, -0.5f, 1, "");
			ch.bullets45Text = Text("ColtBullets", ui, 0.55f, -0.45f, 1, "");
			ch.bulletsHCText = Text("HCBullets", ui, 0.55f, -0.4f, 1, "");
			// Sounds gives a one-second clip first, and the next line replaces it.
			ic.musicIntro = Obj("IntroMusic").Sounds();
			ic.musicIntro.audio.clip = AudioClip.Create("IntroMusic", 44100 * 8, 1, 44100, false); // ends as the poster goes down
			// The level music loops its 120-second clip.
			ws.levelMusicHolder = Obj("LevelMusic").Sounds(true);
			// The pause screen starts hidden.
			GameObject pause = Obj("PauseHolder", ui, 0, 0, 1).Hidden();
			pause.Add<PauseGUI>();
			Text("PauseText", pause, 0, 0, 0, "Paused - press Return");
			ic.pauseHolder = pause;

			// the wanted poster: the level's number and enemies
			GameObject wanted = Hud("WantedPoster", ui, 0, 0.1f, 1.2f).Animates();
			ws.posterBG = wanted;
			// Each piece sits 0.01 nearer uiCamera than its parent, so it draws over the poster.
			ws.levelObject = Hud("PosterLevel", wanted, -0.2f, 0.3f, -0.01f).Animates();
			ws.stagesObject = Hud("PosterStages", wanted, 0.2f, 0.3f, -0.01f).Animates();
			ws.levelNumberObject = Hud("PosterLevelNumber", ws.levelObject, 0, 0, -0.01f);
			ws.stagesNumberObject = Hud("PosterStagesNumber", ws.stagesObject, 0, 0, -0.01f);
			ws.enemy01 = Hud("WantedNewBadGuy", wanted, -0.3f, 0, -0.01f);
			ws.enemy02 = Hud("WantedBadGuy02", wanted, -0.15f, 0, -0.01f);
			ws.enemy03 = Hud("WantedBadGuy03", wanted, 0, 0, -0.01f);
			ws.enemyMexican = Hud("WantedBadGuyMexican", wanted, 0.15f, 0, -0.01f);
			ws.enemyShotgun = Hud("WantedBadGuyShotGun", wanted, 0.3f, 0, -0.01f);
			// Textures Number1 to Number10.
			ws.texture1 = Tex("Number1"); ws.texture2 = Tex("Number2"); ws.texture3 = Tex("Number3"); ws.texture4 = Tex("Number4");
			ws.texture5 = Tex("Number5"); ws.texture6 = Tex("Number6"); ws.texture7 = Tex("Number7"); ws.texture8 = Tex("Number8");
			ws.texture9 = Tex("Number9"); ws.texture10 = Tex("Number10");

			// the rig
			GameObject rig = Obj("ArmHolder").Tagged("ArmHolder").Animates();
			ArmHolder ah = rig.Add<ArmHolder>();
			ah.armHolderMain = rig; ah.armLeft = armL; ah.armRight = armR; ah.mainCam = cam; ah.iconCam = ui;
			ch.armHolderMain = rig;
			// Text returns the TextMesh, so .gameObject is needed to add the Animation. At y 2 the
			// text starts where the HideInfoIn move begins, which brings it down to 0.2 and back.
			ah.hideTutHolder = Text("HideInfo", ui, 0, 2, 1, "Press Space to take cover").gameObject.Animates();

			// cover
			GameObject hide = Obj("HideHolder").Animates();
			HideScript hs = hide.Add<HideScript>();
			hs.iconCam = ui; hs.lArm = armL; hs.rArm = armR;
			// The same start height of 2 as the NoHideIntro move's first and last key.
			hs.noHideText = Text("NoHideText", ui, 0, 2, 1, "No cover here!").gameObject.Animates();
			ch.hideMain = hide;

			// health
			GameObject hit = Obj("HitPic", ui, 0, 0, 2).Tagged("HitPic").Renders().Sounds();
			HitScript hsc = hit.Add<HitScript>();
			hsc.uiCamera = ui; hsc.shootCam = cam; hsc.rightArm = armR; hsc.leftArm = armL; hsc.hideHolder = hide;
			hsc.musicHolder = ws.levelMusicHolder;
			hsc.healthText = Text("Health", ui, -0.65f, 0.5f, 1, "");
			hsc.healthText.gameObject.Animates();
			hsc.dyingBlink = Hud("DyingBlink", ui, 0, 0, 2.1f).Animates();
			ic.hitObject = hit;
			GameObject death = Obj("DeathCam").Animates();
			DeathCam dc = death.Add<DeathCam>();
			hsc.deadCam = death;

			// the enemies and where they come from
			GameObject enemies = Obj("EnemyHolder").Tagged("EnemyHolder");
			MainEnemyHolder meh = enemies.Add<MainEnemyHolder>();
			ah.enemyHolder = enemies;
			meh.levelHolder = levels; meh.hideHolder = hide;
			meh.killsText = Text("Kills", ui, 0, 0.5f, 1, "");
			meh.stageBar = Hud("StageBar", ui, 0, 0.45f, 1);
			// StageClear's clip is the 3-second y move from 2 to 0.2 and back. With
			// playAutomatically off, it plays only when a script starts it.
			meh.stageClear = Text("StageClear", ui, 0, 2, 1, "Stage Clear").gameObject.Animates();
			meh.stageClear.animation.clip = Clips.Find("StageClear");
			meh.stageClear.animation.playAutomatically = false;
			GameObject wave = Obj("WaveTimer");
			WaveTimer wt = wave.Add<WaveTimer>();
			// The wave time is 40.
			wt.waveTime = 40;
			wt.timerText = Text("WaveTime", ui, 0.3f, 0.5f, 1, "");
			meh.waveHolder = ch.waveTimer = wave;
			GameObject stage = Obj("StageNumber");
			stage.Add<StageNumber>().stageText = Text("Stage", ui, -0.3f, 0.5f, 1, "");
			// The second argument adds a second barrel, here for BadGuy03 and BadGuyMexican.
			GameObject bg01 = Enemy("NewBadGuy", false), bg02 = Enemy("BadGuy02", false), bg03 = Enemy("BadGuy03", true);
			GameObject mex = Enemy("BadGuyMexican", true), shot = Enemy("BadGuyShotGun", false), run = Enemy("BadGuyRunner", false);
			GameObject[] popUps = new GameObject[6], stepOuts = new GameObject[4], lefts = new GameObject[4];
			// Six pop-up spawn points, SpawnPopUp01 to SpawnPopUp06, all tagged popUp and placed
			// on EnemyHolder's origin.
			for (int i = 0; i < 6; i++)
			{
				popUps[i] = Obj("SpawnPopUp0" + (i + 1), enemies, 0, 0, 0).Tagged("popUp");
				SpawnPopUp sp = popUps[i].Add<SpawnPopUp>();
				sp.bg01 = bg01; sp.bg02 = bg02; sp.bg03 = bg03; sp.bgMexican = mex;
			}
			for (int i = 0; i < 8; i++)
			{
				// i 0 to 3 gives SpawnStepOut01 to SpawnStepOut04, tagged popOut. i 4 to 7 gives
				// SpawnStepOutLeft01 to SpawnStepOutLeft04, tagged popOutLeft. i % 4 + 1 restarts
				// the numbering at 1.
				GameObject g = Obj((i < 4 ? "SpawnStepOut0" : "SpawnStepOutLeft0") + (i % 4 + 1), enemies, 0, 0, 0).Tagged(i < 4 ? "popOut" : "popOutLeft");
				SpawnStepOut so = g.Add<SpawnStepOut>();
				so.bg01 = bg01; so.bg02 = bg02; so.bg03 = bg03; so.bgMexican = mex; so.bgShotgun = shot;
				if (i < 4) stepOuts[i] = g; else lefts[i - 4] = g;
			}
			meh.spawnPointPopUp1 = popUps[0]; meh.spawnPointPopUp2 = popUps[1]; meh.spawnPointPopUp3 = popUps[2];
			meh.spawnPointPopUp4 = popUps[3]; meh.spawnPointPopUp5 = popUps[4]; meh.spawnPointPopUp6 = popUps[5];
			meh.spawnPointStepOut1 = stepOuts[0]; meh.spawnPointStepOut2 = stepOuts[1]; meh.spawnPointStepOut3 = stepOuts[2]; meh.spawnPointStepOut4 = stepOuts[3];
			meh.spawnPointStepOutLeft1 = lefts[0]; meh.spawnPointStepOutLeft2 = lefts[1]; meh.spawnPointStepOutLeft3 = lefts[2]; meh.spawnPointStepOutLeft4 = lefts[3];
			GameObject runner = Obj("SpawnRunner").Tagged("Runner");
			Spawnrunner sr = runner.Add<Spawnrunner>();
			sr.bgRun = run;
			// A trigger box 3 units ahead of the runner's spawn, scaled to 0.6 × 0.6 × 0.2.
			GameObject end = Obj("RunnerCollider", runner, 0, 0.3f, 3);
			end.transform.localScale = new Vector3(0.6f, 0.6f, 0.2f);
			end.Add<BoxCollider>().isTrigger = true;
			end.Add<RunnerCollider>().mainSpawn = runner;
			sr.spawnCollider = end;
			ah.runnerCollider = end;
			meh.spawnPointRunner = runner;

			// bounty popups
			GameObject points = Cam("PointCamera", 0, 1000, 0).Tagged("PointCamera");
			// PointCamera sits at y 1000, apart from the level and the HUD. It has the highest
			// depth here, 2.
			points.camera.depth = 2;
			pointScript ps = points.Add<pointScript>();
			ps.mainCam = cam.camera;
			ps.moneyText = Text("Bounty", ui, 0.6f, 0.5f, 1, "");
			// One popup prefab per bounty, from $5 to $50.
			ps.point5 = Popup(5); ps.point10 = Popup(10); ps.point15 = Popup(15); ps.point20 = Popup(20);
			ps.point25 = Popup(25); ps.point30 = Popup(30); ps.point40 = Popup(40); ps.point50 = Popup(50);

			// the level's end: fade, stats poster, goals, pause
			GameObject fade = Obj("FadeScreen");
			// The GUITexture is added before FadeInOut.
			fade.Add<GUITexture>();
			FadeInOut fio = fade.Add<FadeInOut>();
			fio.armHolder = rig; fio.pauseHolder = pause;
			meh.fadeScreen = fade;
			GameObject stats = Obj("StatHolder").Sounds();
			StatsMain sm = stats.Add<StatsMain>();
			ah.statHolder = stats; dc.statHolder = stats;
			sm.fadeGUI = fade; sm.mainCam = cam; sm.iconCamera = ui; sm.musicHolder = ws.levelMusicHolder;
			// The poster starts at y 2, the first key of the StatsInAlive move, which brings it to
			// 0.
			sm.poster = Hud("StatsPoster", ui, 0, 2, 1).Animates();
			sm.textKilled = Text("Killed", sm.poster, 0, 0.3f, -0.01f, "");
			sm.textBounty = Text("BountyEarned", sm.poster, 0, 0.25f, -0.01f, "");
			sm.textPercent = Text("HitPercentage", sm.poster, 0, 0.2f, -0.01f, "");
			sm.textHead = Text("HeadShots", sm.poster, 0, 0.15f, -0.01f, "");
			sm.textChest = Text("ChestShots", sm.poster, 0, 0.1f, -0.01f, "");
			sm.textStomach = Text("StomachShots", sm.poster, 0, 0.05f, -0.01f, "");
			sm.textArms = Text("ArmShots", sm.poster, 0, 0, -0.01f, "");
			sm.textLegs = Text("LegShots", sm.poster, 0, -0.05f, -0.01f, "");
			sm.bountyText = ps.moneyText;
			// Tagged ButtonContinue, like the start menu's Continue button. It starts at y 2,
			// above the view.
			sm.cButton = Hud("PosterContinue", ui, 0.5f, 2, 1).Tagged("ButtonContinue").Box(0.2f, 0.08f, 0.01f).Animates();
			Text("PosterContinueText", sm.cButton, 0, 0, -0.1f, "Continue");
			GameObject goals = Obj("GoalsHolder").Sounds();
			GoalsChecker gc = goals.Add<GoalsChecker>();
			sm.goalsHolder = goals;
			gc.statHolder = stats;
			// The goal panel starts at y 2, where the GoalsIn02 move begins before lowering it to
			// 0.3.
			gc.goalGUI = Hud("GoalPanel", ui, -0.45f, 2, 1).Animates();
			gc.goalLevelText = Text("GoalLevel", gc.goalGUI, 0, 0.05f, -0.01f, "");
			gc.goalInfoText = Text("GoalInfo", gc.goalGUI, 0, 0, -0.01f, "");
			gc.goalRewardText = Text("GoalReward", gc.goalGUI, 0, -0.05f, -0.01f, "");
			gc.goalInfo01 = Goals[0]; gc.goalInfo02 = Goals[1]; gc.goalInfo03 = Goals[2]; gc.goalInfo04 = Goals[3];
			gc.goalInfo05 = Goals[4]; gc.goalInfo06 = Goals[5]; gc.goalInfo07 = Goals[6]; gc.goalInfo08 = Goals[7];
		}

		// an enemy kept out of the scene: a body of tagged parts, each a box collider and a rigid body
		static GameObject Enemy(string name, bool twoGuns)
		{
			GameObject e = Obj(name).Animates();
			// Only the runner gets the Runner tag and RunnerRun as its default clip: 2 seconds,
			// with ShootBullet at 1 second.
			bool runner = name == "BadGuyRunner";
			if (runner)
			{
				e.tag = "Runner";
				e.animation.clip = Clips.Find("RunnerRun");
			}
			OpponentAnimate oa = Body(e);
			// The barrel is one local unit along the gun's z axis. Its sound comes from Sounds.
			GameObject barrel = Obj("GunBarrel", oa.gun, 0, 0, 1).Sounds();
			if (runner)
			{
				OpponentShootRunner osr = e.Add<OpponentShootRunner>();
				osr.barrelObj = barrel;
				oa.armR.Add<RunnerLookAt>();
			}
			else
			{
				OpponentShoot os = e.Add<OpponentShoot>();
				os.barrelObj = barrel;
				// The second barrel sits under the left arm at the same local offset as the gun
				// under the right arm.
				if (twoGuns) os.barrelObj2 = Obj("GunBarrel2", oa.armL, 0, -0.6f, 0.6f).Sounds();
			}
			// Registered as a prefab, so FillFields also fills the scripts in the enemy's whole
			// tree.
			return Prefab(e);
		}

		// the body parts, named and tagged as ArmRay and OpponentAnimate compare them
		static OpponentAnimate Body(GameObject e)
		{
			OpponentAnimate oa = e.Add<OpponentAnimate>();
			// Both fields point to the enemy's root object.
			oa.MainMOFO = oa.shooterHolder = e;
			// Each Part is tagged with its own name, as in Head or footL. Local y runs from 0.015
			// at the feet to 0.56 at the head.
			oa.root = Part(e, "Root", 0, 0.3f, 0, 0.14f, 0.1f, 0.1f);
			oa.spine = Part(e, "Spine", 0, 0.42f, 0, 0.16f, 0.14f, 0.1f);
			oa.head = Part(e, "Head", 0, 0.56f, 0, 0.1f, 0.1f, 0.1f);
			oa.armL = Part(e, "ArmL", -0.11f, 0.44f, 0, 0.05f, 0.1f, 0.05f);
			oa.armR = Part(e, "ArmR", 0.11f, 0.44f, 0, 0.05f, 0.1f, 0.05f);
			oa.elbowL = Part(e, "ElbowL", -0.11f, 0.34f, 0, 0.05f, 0.1f, 0.05f);
			oa.elbowR = Part(e, "ElbowR", 0.11f, 0.34f, 0, 0.05f, 0.1f, 0.05f);
			oa.legL = Part(e, "LegL", -0.05f, 0.19f, 0, 0.06f, 0.12f, 0.06f);
			oa.legR = Part(e, "LegR", 0.05f, 0.19f, 0, 0.06f, 0.12f, 0.06f);
			oa.kneeL = Part(e, "KneeL", -0.05f, 0.08f, 0, 0.06f, 0.1f, 0.06f);
			oa.kneeR = Part(e, "KneeR", 0.05f, 0.08f, 0, 0.06f, 0.1f, 0.06f);
			oa.footL = Part(e, "footL", -0.05f, 0.015f, 0.02f, 0.06f, 0.03f, 0.1f);
			oa.footR = Part(e, "footR", 0.05f, 0.015f, 0.02f, 0.06f, 0.03f, 0.1f);
			// The arm's scale of 0.05 × 0.1 × 0.05 also scales this offset, so the gun ends 0.06
			// below and 0.03 ahead of the arm's centre.
			oa.gun = Obj("Gun", oa.armR, 0, -0.6f, 0.6f).Renders();
			oa.gun.Add<Rigidbody>();
			return oa;
		}

		static GameObject Part(GameObject body, string name, float x, float y, float z, float sx, float sy, float sz)
		{
			// The scale given by Box is the part's hit box. Each part also gets a Rigidbody.
			GameObject p = Obj(name, body, x, y, z).Tagged(name).Box(sx, sy, sz).Renders();
			p.Add<Rigidbody>();
			return p;
		}

		// a bounty that floats up where the kill was, then goes
		static GameObject Popup(int bounty)
		{
			GameObject g = Obj("Points" + bounty).Animates();
			g.Add<MeshRenderer>();
			// For example, a bounty of 5 shows "$5".
			g.Add<TextMesh>().text = "$" + bounty;
			// PointsUp lasts 1.5 s, with KillIt at its end.
			g.animation.clip = Clips.Find("PointsUp");
			g.Add<PointsFade>().pointHolder = g;
			return Prefab(g);
		}

		static void EndLevel()
		{
			GameObject cam = Cam("Main Camera", 0, 0, 0).Tagged("MainCamera");
			cam.Add<EndCam>().buttonClick = Obj("ButtonClick").Sounds();
			// At z 5, the text is five units in front of the camera at the origin.
			Text("YouDied", null, 0, 1, 5, "You died");
			// The Continue button is placed at (0, −1, 5), five units ahead of the camera and
			// below the "You died" text at y 1.
			Button("Continue", "ButtonContinue", null, 0, -1, "Continue").transform.localPosition = new Vector3(0, -1, 5);
		}
	}
}
