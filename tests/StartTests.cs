/*
 * Checks the game's start: the logo intro that plays three bullet-hole sounds before loading
 * StartMenu, reading a user passed with --kongregate, and StartMenu's New and Continue choices. A
 * null prefs argument leaves the prefs file unwritten, giving a fresh player, while PlayedSave
 * stands for a player with money and two unlocked levels.
 */
using System.IO;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class StartTests
	{
		const string PlayedSave = "int pPrefs 1\nint CurrentMoney 450\nint LevelLocked02 0\nint LevelLocked03 0\nint GunNumber 1\n";

		[Fact]
		public void LogoIntroShootsTheLogoStartsTheMusicAndLoadsStartMenu()
		{
			Play p = new Play(null);
			// Three shows 0.6 s apart catch the three BulletHole sounds before StartMenu loads; 3
			// s later the scene and menu music are printed.
			string shots = p.Run("wait 2.5\nshow\nwait 0.6\nshow\nwait 0.6\nshow");
			Assert.Contains("sound BulletHole01", shots);
			Assert.Contains("sound BulletHole02", shots);
			Assert.Contains("sound BulletHole03", shots);
			Assert.DoesNotContain("scene StartMenu", shots);
			string after = p.Run("wait 3\nshow");
			Assert.Contains("scene StartMenu", after);
			Assert.Contains("sound MainMenuMusic", after);
		}

		[Fact]
		public void KongregateUserIsHeldWhenThePageAnswers()
		{
			// The user is passed as id|name|token; the page script is printed during start, but
			// the fields are checked only after 0.1 s.
			Play p = new Play(null, "--kongregate", "42|Tex|tok");
			Assert.Contains("page if(typeof(kongregateUnitySupport)", p.Output.ToString());
			p.Run("wait 0.1");
			Kongregate k = Play.Find<Kongregate>();
			Assert.True(k.isKongregate);
			Assert.Equal(42, k.userId);
			Assert.Equal("Tex", k.username);
			Assert.Equal("tok", k.gameAuthToken);
		}

		[Fact]
		public void WithoutAUserKongregateStaysGuest()
		{
			Play p = new Play(null);
			p.Run("wait 0.1");
			Assert.Equal("Guest", Play.Find<Kongregate>().username);
			Assert.False(Play.Find<Kongregate>().isKongregate);
		}

		[Fact]
		public void NewGameStartsAFreshSaveAndLoadsTheMainMenu()
		{
			Play p = new Play(PlayedSave, "--scene", "StartMenu");
			// NewButton is absent at first and present after 1.8 s; clicking it writes money 0,
			// pPrefs 0 and locks levels 02 to 12.
			Assert.Contains("error nothing named NewButton", p.Run("click NewButton"));
			Assert.Contains("text NewText: New", p.Run("wait 1.8\nshow"));
			Assert.Contains("scene GSMainMenu", p.Run("click NewButton\nwait 0.1"));
			string saved = p.Saved();
			Assert.Contains("int CurrentMoney 0", saved);
			Assert.Contains("int pPrefs 0", saved);
			for (int l = 2; l <= 12; l++) Assert.Contains("int LevelLocked" + l.ToString("00") + " 1", saved);
		}

		[Fact]
		public void ContinueComesInOnlyWithAPlayedSave()
		{
			Play fresh = new Play(null, "--scene", "StartMenu");
			string shown = fresh.Run("wait 1.5\nshow");
			Assert.Contains("text NewText: New", shown);
			// Without a prefs file no Continue line appears and clicking ContinueButton reports
			// nothing named.
			Assert.DoesNotContain("Continue", shown);
			Assert.Contains("error nothing named ContinueButton", fresh.Run("click ContinueButton"));
		}

		[Fact]
		public void ContinueKeepsTheSaveAndTheMusicPlaysOn()
		{
			Play p = new Play(PlayedSave, "--scene", "StartMenu");
			Assert.Contains("text ContinueText: Continue", p.Run("wait 1.5\nshow"));
			AudioSource music = GameObject.FindWithTag("MenuMusicHolder").audio;
			// music.time must grow across the scene change, so the same audio keeps playing rather
			// than restarting.
			float before = music.time;
			Assert.True(before > 1);
			Assert.Contains("scene GSMainMenu", p.Run("click ContinueButton\nwait 0.5"));
			Assert.True(music.time > before);
			Assert.Contains("int CurrentMoney 450", p.Saved());
			Assert.Contains("int LevelLocked02 0", p.Saved());
		}
	}
}
