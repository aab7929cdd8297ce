using System.Linq;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;

namespace Tests
{
	public class LevelTests
	{
		const string Save = "int pPrefs 1\nint CurrentMoney 500\nint GunNumber 1\nint FirstPlay 0\n";
		readonly ITestOutputHelper log;
		public LevelTests(ITestOutputHelper log) { this.log = log; }

		[Fact]
		public void Scratch()
		{
			Play p = new Play(Save, "--scene", "GSMainLevel");
			p.Run("wait 10");
			for (int stage = 1; stage <= 3; stage++)
			{
				string o = Fight.Until(p, () => StageNumber.stageNum > stage, 120);
				log.WriteLine("t=" + Time.time + " stage " + StageNumber.stageNum + " " + string.Join("|", o.Split('\n').Where(l => !l.Contains("NullRef") && l.Length > 0).Distinct()));
			}
			log.WriteLine(p.Run("wait 3\nshow\nwait 3\nshow"));
			log.WriteLine(p.Saved());
			log.WriteLine(p.Run("click PosterContinue\nwait 0.5\nclick ButtonLevel01\nshow"));
		}
	}
}
