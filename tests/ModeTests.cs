/*
 * Plays the special modes end to end: versus, two players, wave, middle and final. AllUnlocked
 * marks their challenges as bought, and Play.Round steers each 25-ball round to an exact score.
 * After every mode, PlaysOn checks that an ordinary challenge still starts and that nothing threw.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Versus, two players, wave, middle and final.</summary>
public class ModeTests
{
	const string AllUnlocked = "buyButton2=true buyButton3=true buyButton6=true buyButton8=true buyButton13=true buyButton14=true buyButton15=true buyButton16=true";

	/// <summary>
	/// This is read fresh on each use, from nameVs on the object named ModeChange.
	/// </summary>
	static string Rival => Engine.Objects.First(o => o.name == "ModeChange").GetComponent<ModeChange>().nameVs;

	/// <summary>The next challenge chosen after a mode plays as well, and nothing threw.</summary>
	static void PlaysOn(Play p)
	{
		// Continue leaves the result screen; then Challenge30 and Play must spawn a new game
		// camera.
		Assert.Contains("spawned: GameCamera(Clone)", p.Do("click Continue", "click Challenge30", "click Play"));
		Assert.DoesNotContain("exception", p.Printed);
	}

	[Theory]
	[InlineData(0, "    passed!", "Loses")]
	[InlineData(-1, "not passed!", "Wins")]
	public void VersusPlaysTheRivalAndTheFaceAgreesWithTheResult(int margin, string result, string face)
	{
		var p = new Play(AllUnlocked);
		p.Do("click Challenges", "click Challenge32");
		int vs = int.Parse(p.Text("ScoreVs"));
		var s = p.Do("click Play", "wait 5.2");
		Assert.Contains("spawned: Rival(Clone)", s);
		Assert.Contains("texture " + Rival, p.Show("Rival(Clone)"));
		var rival = GameObject.FindWithTag("CameraInGame").transform.position - Engine.Objects.First(o => o.name == "Rival(Clone)").transform.position;
		// The rival must face the camera: the dot product of its forward with the direction to the
		// camera must exceed 0.99.
		Assert.True(Vector3.Dot(Engine.Objects.First(o => o.name == "Rival(Clone)").transform.forward, rival.normalized) > 0.99f);
		p.Round(vs + margin);
		Assert.Equal(result, p.Text("ScoreResult"));
		Assert.Equal(vs.ToString(), p.Text("ScoreEnemy"));
		Assert.Equal(margin == 0 ? (vs + 25).ToString() : "0", p.Text("ScoreCoins"));
		Assert.Contains("texture " + Rival + face, p.Show("RivalResultFace"));
		Assert.Contains("texture " + Rival + "Portrait", p.Show("RivalPortrait"));
		Assert.Equal(p.Position("ModePos2"), p.Position("ScoreMode"));
		Assert.Contains("destroyed: Rival(Clone)", p.Printed);
		PlaysOn(p);
	}

	[Theory]
	[InlineData("Challenge32", 10, 15)]
	[InlineData("Challenge33", 17, 20)]
	[InlineData("Challenge43", 25, 26)]
	[InlineData("Challenge44", 22, 25)]
	public void OpponentScoreComesFromTheChallengesRange(string challenge, int min, int max)
	{
		var p = new Play(AllUnlocked);
		p.Do("click Challenges", "click " + challenge);
		// Each 0.02 s wait re-reads the opponent's score over 100 samples. Every value must lie in
		// the range, and both ends must appear, so the range includes min and max.
		var drawn = Enumerable.Range(0, 100).Select(i => { p.Do("wait 0.02"); return int.Parse(p.Text("ScoreVs")); }).ToList();
		Assert.All(drawn, v => Assert.InRange(v, min, max));
		Assert.Equal(min, drawn.Min());
		Assert.Equal(max, drawn.Max());
	}

	[Fact]
	public void TwoPlayersPlayTwoTurnsAndTheHigherScoreWins()
	{
		var p = new Play(AllUnlocked);
		// The first turn starts after the 0.1 s plus 5.1 s countdown, and the second after 4.5 s.
		// Player 1 scores 12 and player 2 scores 8, so player 1 wins and no coins are shown.
		p.Do("click Challenges", "click Challenge32", "click TwoPlayers", "wait 0.1");
		Assert.Contains("label \"Player 1\"", p.Do("show"));
		p.Do("wait 5.1");
		p.Round(12);
		Assert.Contains("label \"Player 2\"", p.Do("show"));
		p.Do("wait 4.5");
		p.Round(8);
		Assert.Equal("12", p.Text("ScoreScore"));
		Assert.Equal("8", p.Text("ScoreEnemy"));
		// Round throws every ball perfect, so player 2 records all 25 perfects.
		Assert.Equal("25", p.Text("ScorePerfectsP2"));
		Assert.True(int.Parse(p.Text("ScoreTimeP2")) > 0);
		Assert.Equal("Player 1 WON!", p.Text("ScoreResult"));
		Assert.Equal("", p.Text("ScoreCoins"));
		Assert.Equal(p.Position("ModePos2"), p.Position("ScoreMode"));
		Assert.StartsWith("MenuCamera: active", p.Show("MenuCamera"));
		PlaysOn(p);
	}

	[Fact]
	public void WaveAddsTwoRoundsAndEarnsFromTheirSum()
	{
		var p = new Play(AllUnlocked);
		p.Do("click Challenges", "click Challenge36", "click Play", "wait 0.1");
		Assert.Contains("label \" Wave 1\"", p.Do("show"));
		p.Do("wait 5.1");
		// Two waves of 16 add up to 32. Coins are the sum plus 50 plus the time: a time of 55 pays
		// 137.
		p.Round(16);
		Assert.Contains("label \" Wave 2\"", p.Do("show"));
		p.Do("wait 4.5");
		p.Round(16);
		Assert.Equal("32", p.Text("ScoreScore"));
		Assert.Equal("    passed!", p.Text("ScoreResult"));
		int time = int.Parse(p.Text("ScoreTime"));
		Assert.True(time > 40);
		Assert.Equal((32 + 50 + time).ToString(), p.Text("ScoreCoins"));
		PlaysOn(p);
	}

	[Fact]
	public void MiddleTurnsToTheOtherHoopAfterTwelveShotsAndBothScore()
	{
		var p = new Play(AllUnlocked);
		p.Start("Challenge30", "Play");
		p.Round(10);
		// Challenge38 starts the camera at MidCourt.
		p.Do("click Continue", "click ModeBack", "click Challenge38", "click Play", "wait 5.2");
		Assert.Equal(p.Position("MidCourt"), p.Position("GameCamera(Clone)"));
		string first = null;
		for (int i = 0; i < 25; i++) {
			var s = p.Throw();
			Assert.Contains("sound: net", s);
			// The first five characters after "goes through " name the hoop. The first 12 throws
			// use one hoop and the other 13 use the other.
			var hoop = s.Split("goes through ")[1].Substring(0, 5);
			first ??= hoop;
			Assert.Equal(i < 12, hoop == first);
		}
		p.Do("wait 7");
		// All 25 balls score 20 × 1 + 5 × 2 = 30, and the coins paid are 30 + 25 + the time.
		Assert.Equal("30", p.Text("ScoreScore"));
		Assert.Equal("    passed!", p.Text("ScoreResult"));
		Assert.Equal((30 + 25 + int.Parse(p.Text("ScoreTime"))).ToString(), p.Text("ScoreCoins"));
		PlaysOn(p);
	}

	[Fact]
	public void FinalPlaysFiveWavesAgainstTheFinalRival()
	{
		var p = new Play(AllUnlocked);
		p.Do("click Challenges", "click Challenge46");
		int vs = int.Parse(p.Text("ScoreVs"));
		// The final's opponent score falls between 125 and 139, so five waves of 30, making 150,
		// beat it.
		Assert.InRange(vs, 125, 139);
		p.Do("click Play", "wait 0.1");
		for (int wave = 1; wave <= 5; wave++) {
			Assert.Contains($"label \" Wave {wave}\"", p.Do("show"));
			Assert.Contains("texture michael", p.Show("Rival(Clone)"));
			p.Do(wave == 1 ? "wait 5.1" : "wait 4.5");
			p.Round(30);
		}
		Assert.Equal("150", p.Text("ScoreScore"));
		Assert.Equal("you won it!", p.Text("ScoreResult"));
		Assert.Contains("texture michaelLoses", p.Show("RivalResultFace"));
		Assert.StartsWith("MenuCamera: active", p.Show("MenuCamera"));
		PlaysOn(p);
	}

	[Fact]
	public void ExitInTheFinalBringsTheMenuBack()
	{
		var p = new Play(AllUnlocked);
		p.Start("Challenge46", "Play");
		p.Throw();
		// The tap at (1130, 20) during the final, followed by 3.5 s, returns to the menu. No game
		// camera spawns during the next 5 s, and no score is saved.
		p.Do("tap 1130 20", "wait 3.5");
		Assert.StartsWith("MenuCamera: active", p.Show("MenuCamera"));
		Assert.DoesNotContain("spawned: GameCamera", p.Do("wait 5"));
		Assert.Equal(0, p.Buttons.scoreSaved);
	}
}
