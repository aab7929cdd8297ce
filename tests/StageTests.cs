/*
 * Plays whole levels entered from the main menu and checks stage flow: clearing a stage, how many
 * stages a level has, unlocking the next level, the level seven house, and the end poster with its
 * pay, save and submitted stats. Level(n) returns a Play standing in level n; tests then either
 * fight with Fight.Until or force a clear with Clear, which sets the kill count directly. Progress
 * is read from StageNumber.stageNum, StatsMain, show output and the saved prefs file.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class StageTests
	{
		/// <summary>
		/// Marks levels 02, 04, 07 and 08 unlocked; tests open levels 1, 4, 7 and 8.
		/// </summary>
		const string Save = "int pPrefs 1\nint CurrentMoney 500\nint GunNumber 1\nint FirstPlay 1\nint LevelLocked02 0\nint LevelLocked04 0\nint LevelLocked07 0\nint LevelLocked08 0\n";

		static Play Level(int n)
		{
			Play p = new Play(Save, "--scene", "GSMainMenu");
			// Menu clicks in this order open level n; after 10 s health is refilled and 2 more
			// seconds pass before the test starts.
			p.Run("click ButtonLevel0" + n + "\nwait 0.6\nclick Continue\nwait 0.1\nclick Continue02\nwait 10");
			Play.Find<HitScript>().Heal(100);
			p.Run("wait 2");
			return p;
		}

		[Fact]
		public void ClearingAStageStopsTheWaveTimerShowsTheBannerAndBringsTheNextStage()
		{
			Play p = Level(1);
			MainEnemyHolder meh = Play.Find<MainEnemyHolder>();
			Vector3 first = meh.spawnPointPopUp1.transform.position;
			// Fights for up to 120 s of game time until stageNum passes 1; the wave timer must be
			// stopped right then.
			Fight.Until(p, () => StageNumber.stageNum > 1, 120);
			Assert.False(meh.waveHolder.GetComponent<WaveTimer>().counting);
			string banner = p.Run("wait 1.5\nshow");
			Assert.Contains("text StageClear: Stage Clear", banner);
			Assert.Contains("text Stage: Stage 2", banner);
			string next = p.Run("wait 6\nshow");
			Assert.Contains("text Kills: Kills 0/10", next);
			// The new stage shows as a kill count reset to 0/10 and spawnPointPopUp1 moved from
			// its stage 1 position.
			Assert.NotEqual(first, meh.spawnPointPopUp1.transform.position);
			Assert.True(meh.waveHolder.GetComponent<WaveTimer>().counting);
		}

		// the stage's kills met, as MainEnemyHolder's Update moves on
		static void Clear(Play p, MainEnemyHolder meh)
		{
			// Setting kills to sectionKills meets the stage goal; eight 1-second waits, each after
			// a Heal(100), give the level time to move on.
			meh.kills = meh.sectionKills;
			for (int i = 0; i < 8; i++) { Play.Find<HitScript>().Heal(100); p.Run("wait 1"); }
		}

		[Fact]
		public void LevelOneEndsAfterThreeStagesAndLevelFourAfterFour()
		{
			// Two clears leave level one running and the third brings the Killed poster; level
			// four still shows Stage 4 after three clears and ends on the fourth.
			Play one = Level(1);
			MainEnemyHolder meh = Play.Find<MainEnemyHolder>();
			Clear(one, meh); Clear(one, meh);
			Assert.DoesNotContain("text Killed:", one.Run("show"));
			Clear(one, meh);
			Assert.Contains("text Killed:", one.Run("show"));
			Play four = Level(4);
			meh = Play.Find<MainEnemyHolder>();
			Clear(four, meh); Clear(four, meh); Clear(four, meh);
			Assert.DoesNotContain("text Killed:", four.Run("show"));
			Assert.Contains("text Stage: Stage 4", four.Run("show"));
			Clear(four, meh);
			Assert.Contains("text Killed:", four.Run("show"));
		}

		[Fact]
		public void CompletingLevelEightUnlocksLevelNine()
		{
			Play p = Level(8);
			MainEnemyHolder meh = Play.Find<MainEnemyHolder>();
			for (int i = 0; i < 4; i++) Clear(p, meh);
			Assert.Contains("text Killed:", p.Run("show"));
			// Finishing level 8's four stages writes LevelLocked09 0 to the prefs.
			Assert.Contains("int LevelLocked09 0", p.Saved());
		}

		[Fact]
		public void AtStageFourOfLevelSevenTheHouseStopsBlockingShots()
		{
			Play p = Level(7);
			MainEnemyHolder meh = Play.Find<MainEnemyHolder>();
			GameObject house = GameObject.Find("House07");
			// The house keeps its collider after two clears and loses it after the third, once
			// stage 4 begins.
			Clear(p, meh); Clear(p, meh);
			Assert.NotNull(house.collider);
			Clear(p, meh);
			Assert.Null(house.collider);
		}

		[Fact]
		public void CompletingALevelShowsThePosterPaysTheGoalSavesAndSubmitsTheStats()
		{
			Play p = Level(1);
			string fought = "";
			// Each stage is fought until stageNum passes it, up to 150 s apiece; three stages of
			// 10 kills give the poster's 30.
			for (int stage = 1; stage <= 3; stage++) fought += Fight.Until(p, () => StageNumber.stageNum > stage, 150);
			Assert.Equal(4, StageNumber.stageNum);
			int bounty = StatsMain.levelBounty;
			string poster = p.Run("wait 3\nshow");
			Assert.Contains("text Killed: Enemies Killed - 30", poster);
			Assert.Contains("text BountyEarned: Bounty Earned - $" + bounty, poster);
			Assert.Contains("text HitPercentage: Hit Percentage - ", poster);
			Assert.Contains("text HeadShots: Head Shots - (" + StatsMain.tempHeadShot + ")", poster);
			// 3.5 s later the goal line shows and 100 is added; with 500 starting money the save
			// holds 500 + bounty + 100, e.g. 630 for a bounty of 30.
			string goal = p.Run("wait 3.5\nshow");
			Assert.Contains("text GoalInfo: Get 5 head shots", goal);
			Assert.Contains("text BountyEarned: Bounty Earned - $" + (bounty + 100), goal);
			string saved = p.Saved();
			Assert.Contains("int CurrentMoney " + (500 + bounty + 100), saved);
			Assert.Contains("int MoneyEarned01 " + (bounty + 100), saved);
			Assert.Contains("int HeadShots01 " + StatsMain.tempHeadShot, saved);
			Assert.Contains("float HitPercentageL1 ", saved);
			Assert.Contains("int LevelGoal01 1", saved);
			// The page lines are searched in all output since start, so lines printed during the
			// fighting count too.
			string pages = p.Output.ToString();
			Assert.Contains("page kongregate.stats.submit(TotalBounty, " + bounty + ")", pages);
			Assert.Contains("page kongregate.stats.submit(HeadShots, " + StatsMain.tempHeadShot + ")", pages);
			Assert.Contains("page kongregate.stats.submit(HitPercentage, ", pages);
			string menu = p.Run("wait 1\nclick PosterContinue\nwait 0.1\nclick ButtonLevel01\nshow");
			Assert.Contains("scene GSMainMenu", menu);
			Assert.Contains("text LevelMoney: Bounty / $" + (bounty + 100), menu);
			Assert.Contains("text GoalInfo: Completed", menu);
			// Clicking level 3 then level 2 leaves the last one clicked shown, Level 2.
			Assert.Contains("text LevelName: Level 2", p.Run("click ButtonLevel03\nclick ButtonLevel02\nshow"));
			// Entering level 2 resets levelBounty and the Bounty text to 0.
			p.Run("wait 0.6\nclick Continue\nwait 0.1\nclick Continue02\nwait 12");
			Assert.Equal(0, StatsMain.levelBounty);
			Assert.Contains("text Bounty: $0", p.Run("show"));
		}
	}
}
