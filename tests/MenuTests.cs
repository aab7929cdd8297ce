/*
 * Works the level select, store and tutorials of the main menu by clicking object names and
 * reading the texts that show prints. Save unlocks levels 2 and 4, locks level 3 and holds stats
 * for levels 1 and 2. ToStore picks level 2 and continues into the store, where each Cost click
 * buys one item. Prices follow from the $500 start: 45 ammo is $100, Slow $50, HC and Whiskey $225
 * together, Dual $75. Purchases are checked through the money text, the item counts and the prefs
 * file that Saved returns.
 */
using UnityEngine;
using Xunit;

namespace Tests
{
	public class MenuTests
	{
		/// <summary>
		/// LevelLocked03 1 keeps level 3 shut; LevelGoal01 1 marks level 1's goal as done, and
		/// level 2 has no goal entry.
		/// </summary>
		const string Save = "int pPrefs 1\nint CurrentMoney 500\nint GunNumber 1\nint LevelLocked02 0\nint LevelLocked03 1\nint LevelLocked04 0\n"
			+ "float HitPercentageL1 87.5\nint HeadShots01 6\nint MoneyEarned01 250\nint LevelGoal01 1\n"
			+ "float HitPercentageL2 55\nint HeadShots02 2\nint MoneyEarned02 120\n";
		/// <summary>
		/// The 0.6 s wait lets the level panel come in before Continue is clicked.
		/// </summary>
		const string ToStore = "click ButtonLevel02\nwait 0.6\nclick Continue\nwait 0.1";

		static Play Menu(string save) { return new Play(save, "--scene", "GSMainMenu"); }

		[Fact]
		public void LevelSelectShowsTheLevelsStatsAndGoalAndLockedLevelsDoNotAnswer()
		{
			Play p = Menu(Save);
			// A locked level button must not open the level panel.
			Assert.DoesNotContain("LevelName", p.Run("click ButtonLevel03\nshow"));
			string one = p.Run("click ButtonLevel01\nshow");
			Assert.Contains("text LevelName: Level 1", one);
			Assert.Contains("text StageNumber: Stages 3", one);
			Assert.Contains("text LevelMoney: Bounty / $250", one);
			// 87.5 is shown with two decimals, as 87.50.
			Assert.Contains("text HitPercentage: Hit % / 87.50", one);
			Assert.Contains("text HeadShots: Head shots / 6", one);
			Assert.Contains("text GoalInfo: Completed", one);
			string two = p.Run("click ButtonLevel02\nshow");
			Assert.Contains("text LevelMoney: Bounty / $120", two);
			Assert.Contains("text GoalInfo: Hit 70% of your shots", two);
			Assert.Contains("text GoalReward: $200", two);
			Assert.Contains("text StageNumber: Stages 4", p.Run("click ButtonLevel04\nshow"));
			// Clicking a level button sets AssetHolder.levelNumber even before the store.
			Assert.Equal(4, AssetHolder.levelNumber);
		}

		[Fact]
		public void BackGoesToStartMenuAndContinueSlidesTheStoreIn()
		{
			Play p = Menu(Save);
			// Continue is not on screen until a level has been chosen.
			Assert.DoesNotContain("Continue", p.Run("show"));
			string store = p.Run(ToStore + "\nshow");
			Assert.Contains("text Money: $500", store);
			Assert.DoesNotContain("LevelName", store);
			Play q = Menu(Save);
			Assert.Contains("scene StartMenu", q.Run("click Back\nwait 0.1"));
		}

		[Fact]
		public void StoreSellsEachItemAtItsPriceAndNothingWithoutTheMoney()
		{
			Play p = Menu(Save);
			p.Run(ToStore);
			string colt = p.Run("click Cost45\nwait 0.1\nshow");
			Assert.Contains("text Money: $400", colt);
			Assert.Contains("text Ammo45: (12)", colt);
			string rest = p.Run("click CostHC\nclick CostSlow\nclick CostWhiskey\nwait 0.1\nshow");
			// HC, Slow and Whiskey take $400 down to $125.
			Assert.Contains("text Money: $125", rest);
			Assert.Contains("text AmmoHC: (12)", rest);
			Assert.Contains("text Slow: (1)", rest);
			Assert.Contains("text Whiskey: (1)", rest);
			string specials = p.Run("click CostDual\nclick CostQuick\nwait 0.1\nshow");
			Assert.Contains("text Money: $50", specials);
			Assert.Contains("text Dual: (1)", specials);
			// Dual at $75 leaves $50, which is too little for Quick, so its count stays 0.
			Assert.Contains("text Quick: (0)", specials);
			string broke = p.Run("click Cost45\nclick CostHC\nclick CostQuick\nwait 0.1\nshow");
			Assert.Contains("text Money: $50", broke);
			Assert.Contains("text Ammo45: (12)", broke);
			Assert.Contains("text AmmoHC: (12)", broke);
			// At $50 no purchase goes through, and the NoMoney animation plays.
			Assert.True(GameObject.Find("NoMoney").animation.IsPlaying("NoMoney"));
		}

		[Fact]
		public void EquipNeedsBulletsAndIsSaved()
		{
			Play p = Menu(Save);
			p.Run(ToStore + "\nclick Icon45");
			// ActiveCheck sits on the equipped gun's icon, so its position shows which gun is
			// chosen.
			Transform check = GameObject.Find("ActiveCheck").transform;
			Assert.Equal(GameObject.Find("IconNav").transform.position, check.position);
			// Icon45 without 45 ammo equips nothing, and the saved gun stays 1.
			Assert.Contains("int GunNumber 1", p.Saved());
			p.Run("click Cost45\nclick Icon45");
			Assert.Equal(GameObject.Find("Icon45").transform.position, check.position);
			Assert.Contains("int GunNumber 2", p.Saved());
			p.Run("click IconHC");
			// HC has no bullets in this run, so clicking it keeps gun 2.
			Assert.Contains("int GunNumber 2", p.Saved());
			p.Run("click IconNav");
			Assert.Contains("int GunNumber 1", p.Saved());
		}

		[Fact]
		public void StoreContinueSavesAndStartsTheChosenLevelAndBackReturns()
		{
			// pPrefs 0 here, so the test can see Continue02 save it as 1.
			Play p = Menu(Save.Replace("int pPrefs 1", "int pPrefs 0"));
			p.Run(ToStore);
			Assert.Contains("text LevelName: Level 2", p.Run("click Back02\nshow"));
			p.Run("click Continue\nwait 0.1\nclick Cost45\nclick CostSlow");
			Assert.Contains("scene GSMainLevel", p.Run("click Continue02\nwait 0.1"));
			string saved = p.Saved();
			Assert.Contains("int pPrefs 1", saved);
			// 500 − 100 for 45 ammo − 50 for Slow leaves 350.
			Assert.Contains("int CurrentMoney 350", saved);
			Assert.Contains("int Bullets45 12", saved);
			Assert.Contains("int SlowNumber 1", saved);
			Assert.Equal(2, AssetHolder.levelNumber);
			// The next session reads the same prefs file through --prefs and finds the save that
			// StartMenu offers to continue.
			Play next = new Play(null, "--prefs", p.Prefs, "--scene", "StartMenu");
			Assert.Contains("text ContinueText: Continue", next.Run("wait 1.5\nshow"));
		}

		[Fact]
		public void DualTutorialPagesThroughOnTheFirstPurchaseOnly()
		{
			Play p = Menu(Save);
			string one = p.Run(ToStore + "\nclick CostDual\nwait 2\nshow");
			Assert.Contains("text DualInfo01:", one);
			string two = p.Run("click Next\nwait 3\nshow");
			Assert.Contains("text DualInfo02:", two);
			// The DualMouse hint is fully opaque on the second page.
			Assert.Equal(1f, GameObject.Find("DualMouse").renderer.material.color.a);
			string three = p.Run("click Next\nwait 3\nshow");
			Assert.Contains("text DualInfo03:", three);
			Assert.True(GameObject.Find("DualTarget01") && GameObject.Find("DualTarget02"));
			Assert.DoesNotContain("DualInfo", p.Run("click Next\nwait 1\nshow"));
			// A second Dual purchase skips the tutorial, because DualBought is saved as 1.
			Assert.DoesNotContain("DualInfo", p.Run("click CostDual\nwait 2\nshow"));
			Assert.Contains("int DualBought 1", p.Saved());
		}

		[Fact]
		public void QuickTutorialHasFourPagesAndFiveTargets()
		{
			Play p = Menu(Save);
			Assert.Contains("text QuickInfo01:", p.Run(ToStore + "\nclick CostQuick\nwait 2\nshow"));
			Assert.Contains("text QuickInfo02:", p.Run("click NextQuick\nwait 3\nshow"));
			Assert.Contains("text QuickInfo03:", p.Run("click NextQuick\nwait 4\nshow"));
			// Page three places QuickTarget01 to QuickTarget05 and all five must be active.
			for (int i = 1; i <= 5; i++) Assert.True(GameObject.Find("QuickTarget0" + i));
			Assert.Contains("text QuickInfo04:", p.Run("click NextQuick\nwait 2\nshow"));
			Assert.DoesNotContain("QuickInfo", p.Run("click NextQuick\nwait 1\nshow"));
		}
	}
}
