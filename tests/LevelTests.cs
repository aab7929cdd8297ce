/*
 * Starts the main level, from the menu or straight from its scene, with prefs text written as
 * "type key value" lines, and checks staging, enemies, cover, health and the wave timer. Save has
 * FirstPlay 0, so the cover hint appears, while Played has FirstPlay 1 and skips it. Most tests
 * wait about 10–16 s of game time for the first stage's enemies before they look. Loops of short
 * waits poll game state with a cap, so a game that never reaches the state ends the loop and fails
 * the assert after it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class LevelTests
	{
		/// <summary>
		/// FirstPlay 0 shows the cover hint on the first level start; LevelLocked02 0 makes level 2
		/// selectable in the menu.
		/// </summary>
		const string Save = "int pPrefs 1\nint CurrentMoney 500\nint GunNumber 1\nint FirstPlay 0\nint LevelLocked02 0\n";
		const string Played = "int pPrefs 1\nint CurrentMoney 500\nint GunNumber 1\nint FirstPlay 1\n";

		static Play Start(string save) { return new Play(save, "--scene", "GSMainLevel"); }

		[Fact]
		public void LevelStartsWithItsSceneryPosterMusicAndFirstStage()
		{
			Play p = new Play(Save, "--scene", "GSMainMenu");
			// Picks level 2, goes to the store, then leaves it with Continue02 to load
			// GSMainLevel.
			p.Run("click ButtonLevel02\nwait 0.6\nclick Continue\nwait 0.1\nclick Continue02\nwait 0.1");
			Assert.Equal("GSMainLevel", Application.loadedLevelName);
			Assert.True(GameObject.Find("Level02").activeInHierarchy);
			Assert.Null(GameObject.Find("Level01"));
			Assert.Equal("Number2", GameObject.Find("PosterLevelNumber").renderer.material.mainTexture.name);
			string start = p.Run("wait 1\nshow");
			Assert.Contains("sound IntroMusic", start);
			Assert.DoesNotContain("MainMenuMusic", start);
			// The FadeScreen texture starts almost opaque and has faded fully by 8.5 s in.
			Assert.True(GameObject.Find("FadeScreen").guiTexture.color.a > 0.9f);
			string cover = p.Run("wait 7.5\nshow");
			Assert.True(GameObject.Find("FadeScreen").guiTexture.color.a <= 0);
			Assert.Contains("text HideInfo: Press Space to take cover", cover);
			string stage = p.Run("wait 3\nshow");
			Assert.Contains("text Kills: Kills 0/12", stage);
			Assert.Contains("sound LevelMusic", stage);
			// Saved returns the prefs file, which is rewritten on every Set call, so FirstPlay 1
			// is there as soon as the game sets it.
			Assert.Contains("int FirstPlay 1", p.Saved());
			Play again = Start(Played);
			// A save that has already played skips the cover hint even after the same 8.5 s.
			Assert.DoesNotContain("HideInfo", again.Run("wait 8.5\nshow"));
		}

		[Fact]
		public void EnemiesOfTheLevelsTypesComeAtTheStagesSpawnPointsAndTheWaveTimerBringsMore()
		{
			Play p = Start(Played);
			p.Run("wait 16");
			MainEnemyHolder meh = Play.Find<MainEnemyHolder>();
			Vector3[] points = { meh.spawnPointStepOut1.transform.position, meh.spawnPointStepOut2.transform.position, meh.spawnPointStepOut3.transform.position,
				meh.spawnPointStepOut4.transform.position, meh.spawnPointStepOutLeft1.transform.position, meh.spawnPointStepOutLeft2.transform.position,
				meh.spawnPointPopUp1.transform.position, meh.spawnPointPopUp2.transform.position, meh.spawnPointRunner.transform.position };
			var enemies = Level.Enemies();
			Assert.NotEmpty(enemies);
			foreach (OpponentAnimate e in enemies)
			{
				Assert.Contains(e.name, new[] { "NewBadGuy(Clone)", "BadGuyRunner(Clone)" });
				// Runners are left out because they move away from their spawn point; every other
				// enemy must stand exactly at one of the nine points.
				if (!e.run) Assert.Contains(points, s => s == e.transform.position);
			}
			Assert.Contains("text WaveTime: 3", p.Run("show"));
			string late = p.Run("wait 40\nshow");
			// Another 40 s lets the wave timer run out and raises the stage's kill goal from 12 to
			// 20.
			Assert.Contains("text Kills: Kills 0/20", late);
			Assert.True(GoalsChecker.extraWavesGoal);
		}

		[Fact]
		public void EnemiesShootHideAndComeBackOut()
		{
			Play p = Start(Played);
			p.Run("wait 12");
			OpponentShoot enemy = Level.Enemies().First(e => !e.run).GetComponent<OpponentShoot>();
			bool hid = false, back = false;
			// Polls every 0.05 s (3 frames) for at most 600 polls, 30 s, until the enemy has
			// hidden and then come out again.
			for (int i = 0; i < 600 && !back; i++)
			{
				p.Run("wait 0.05");
				if (enemy.badGuyHiding) hid = true;
				else if (hid) back = true;
			}
			Assert.True(hid && back);
			string shot = p.Run("wait 20\nshow");
			// Either a shot is heard or the player's health has moved from 100.
			Assert.True(shot.Contains("sound One shot audio") || !shot.Contains("text Health: 100"));
		}

		[Fact]
		public void ARunnerThatEscapesIsRemovedAndAnotherComes()
		{
			Play p = Start(Played);
			p.Run("wait 10");
			Fight.Until(p, () => Level.Enemies().Any(e => e.run), 200);
			GameObject first = Level.Enemies().Where(e => e.run).Select(e => e.gameObject).FirstOrDefault();
			Assert.NotNull(first);
			Vector3 from = first.transform.position;
			p.Run("wait 1");
			Assert.True(Vector3.Distance(from, first.transform.position) > 0.4f);
			// Polls in 0.1 s steps for up to 20 s; a destroyed object converts to false, which
			// ends the loop.
			for (int i = 0; i < 200 && first; i++) p.Run("wait 0.1");
			Assert.False(first);
			Assert.DoesNotContain(Level.Enemies(), e => e.run);
			p.Run("wait 3.1");
			// 3.1 s after the runner is gone, exactly one new runner is expected.
			Assert.Single(Level.Enemies(), e => e.run);
		}

		[Fact]
		public void SpaceTakesCoverWhereThereIsCoverAndShotsStopHurting()
		{
			Play p = Start(Played);
			p.Run("wait 10\nkey Space\nwait 1");
			Assert.True(HitScript.hidden);
			HitScript health = Play.Find<HitScript>();
			int before = health.healthPoints;
			// While the player is in cover, a hit does no damage.
			health.Shot(0, 10);
			Assert.Equal(before, health.healthPoints);
			p.Run("key Space\nwait 2");
			Assert.False(HitScript.hidden);
			// Out of cover, the same 10 point hit takes 10 health.
			health.Shot(-1, 10);
			Assert.Equal(before - 10, health.healthPoints);
		}

		[Fact]
		public void AStageWithoutCoverShowsTheNotice()
		{
			Play p = new Play(Save, "--scene", "GSMainMenu");
			p.Run("click ButtonLevel02\nwait 0.6\nclick Continue\nwait 0.1\nclick Continue02\nwait 10");
			Fight.Until(p, () => StageNumber.stageNum > 1, 120);
			string notice = p.Run("wait 5\nshow");
			Assert.Contains("text NoHideText: No cover here!", notice);
			p.Run("key Space\nwait 1");
			Assert.False(HitScript.hidden);
		}

		[Fact]
		public void DeathRecordsTheStatsAndEndLevelContinuesToTheMenu()
		{
			Play p = Start(Played);
			p.Run("wait 12");
			// Up to 1200 half-second waits, 600 s, let the enemies kill a player who never fights
			// back.
			for (int i = 0; i < 1200 && Application.loadedLevelName == "GSMainLevel"; i++) p.Run("wait 0.5");
			Assert.Equal("GSEndLevel", Application.loadedLevelName);
			Assert.Equal(0, IconCamera.healthNumber);
			// That show still prints "scene GSEndLevel", so GSMainMenu can only come from the
			// scene the Continue click builds.
			Assert.Contains("scene GSMainMenu", p.Run("show\nclick Continue\nwait 0.1"));
		}

		[Fact]
		public void HitChanceAndDamageFollowTheEnemyType()
		{
			Play p = Start(Played);
			p.Run("wait 12");
			OpponentShoot s = Level.Enemies().First(e => !e.run).GetComponent<OpponentShoot>();
			Assert.Equal(90, s.hitPercentage);
			Assert.Equal(4, s.bulletPower);
			Assert.Equal(15, s.GetComponent<OpponentAnimate>().healthPoints);
			HitScript health = Play.Find<HitScript>();
			int before = health.healthPoints;
			// Twenty calls with 100 as the first argument do no damage, while three with -1 take 3
			// × 6 = 18, and the health text shows the new value.
			for (int i = 0; i < 20; i++) health.Shot(100, 10);
			Assert.Equal(before, health.healthPoints);
			for (int i = 0; i < 3; i++) health.Shot(-1, 6);
			Assert.Equal(before - 18, health.healthPoints);
			Assert.Equal((before - 18).ToString(), health.healthText.text);
		}

		[Fact]
		public void TheWaveTimerAddsAWaveOnlyWhenItRunsOut()
		{
			Play p = Start(Played);
			p.Run("wait 12");
			MainEnemyHolder meh = Play.Find<MainEnemyHolder>();
			WaveTimer timer = meh.waveHolder.GetComponent<WaveTimer>();
			// With the countdown stopped, 45 s keep the stage at its first 10 kills and grant no
			// extra-waves goal.
			timer.StopCountDown();
			p.Run("wait 45");
			Assert.Equal(10, meh.sectionKills);
			Assert.False(GoalsChecker.extraWavesGoal);
			timer.StartCountDown();
			// Restarting the countdown lets it run out, which adds a wave and brings sectionKills
			// to 20.
			p.Run("wait 41");
			Assert.Equal(20, meh.sectionKills);
		}
	}
}
