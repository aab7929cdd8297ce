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
			log.WriteLine(p.Run("wait 14"));
			for (int round = 0; round < 12; round++)
			{
				var e = Level.Enemies();
				log.WriteLine("t=" + Time.time + " enemies " + e.Count + " " + string.Join(",", e.Select(o => o.name + "@" + o.transform.position + " " + o.GetComponent<Animation>().isPlaying)));
				if (e.Count > 0) log.WriteLine(p.Run(Level.ClickOn(e[0].head)));
				log.WriteLine(p.Run("wait 1\nshow"));
			}
		}
	}
}
