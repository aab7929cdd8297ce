using Xunit;

namespace Tests
{
	public class StartTests
	{
		[Fact]
		public void LogoIntroShootsTheLogoStartsTheMusicAndLoadsStartMenu()
		{
			Play p = new Play(null);
			string shots = p.Run("wait 2.5\nshow\nwait 0.6\nshow\nwait 0.6\nshow");
			Assert.Contains("sound BulletHole01", shots);
			Assert.Contains("sound BulletHole02", shots);
			Assert.Contains("sound BulletHole03", shots);
			string after = p.Run("wait 3\nshow");
			Assert.Contains("scene StartMenu", after);
			Assert.Contains("sound MainMenuMusic", after);
		}
	}
}
