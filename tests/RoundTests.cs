/*
 * Drives the game through a scripted Play harness: Do runs commands such as click, wait, tap, in
 * and show and returns what was printed or drawn, while Text, Show, Position and fields expose
 * state. Each test builds its own Play, usually enters the 30-points challenge, then checks the
 * countdown, throws, ratings, scoring, the result screen, coin banking, pause and exit, camera
 * spots and HUD layout.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>A 30-points round, the score screen and the in-round controls, and the rules a round rests on.</summary>
public class RoundTests
{
	[Fact]
	public void ThirtyPointsRoundCountsDownThrowsScoresAndReturnsToTheMenu()
	{
		var p = new Play();
		var s = p.Do("click Challenges", "click Challenge30", "click Play", "wait 0.1");
		Assert.Contains("spawned: GameCamera(Clone)", s);
		Assert.Contains("sound: countdown", s);
		var screen = p.Do("show");
		Assert.Contains("label \"Starts in:5\"", screen);
		Assert.Contains("label \"60\" at 160,50", screen);
		Assert.Equal("60", p.Text("CourtTimer"));
		Assert.Contains("sound: whistle", p.Do("wait 5.1"));
		// Polls in 0.02 s steps, at most 200 times, until the moving bar is between -20 and 10,
		// the window this test clicks in to get a perfect.
		for (int i = 0; i < 200 && !(p.Bar >= -20 && p.Bar <= 10); i++) p.Do("wait 0.02");
		Assert.Contains("spawned: Ball(Clone)", p.Do("click ShootZone"));
		Assert.Contains("texture perfect", p.Do("show"));
		Assert.Contains("label \"x1\"", p.Do("show"));
		// The in command scores the ball in flight; the net sound and the score label of 1 confirm
		// it counted.
		Assert.Contains("sound: net", p.Do("in"));
		Assert.Contains("label \"1\" at 73,50", p.Do("show"));
		// A click straight after a throw spawns no ball; only after the one-second wait does the
		// next throw go through.
		Assert.DoesNotContain("spawned", p.Do("click ShootZone"));
		p.Do("wait 1");
		p.Throw();
		Assert.Contains("label \"x2\"", p.Do("show"));
		// Throws 2 to 24 make 25 balls in all, which this test expects to reach 30 points.
		for (int i = 2; i < 25; i++) p.Throw();
		Assert.Contains("label \"30\" at 51,50", p.Do("show"));
		// Once the 30 points are reached, the shoot zone no longer spawns balls.
		Assert.DoesNotContain("spawned", p.Do("click ShootZone"));
		Assert.True(int.Parse(p.Text("CourtTimer")) < 35);
		Assert.Contains("Saving score...", p.Do("wait 3.2", "show"));
		// About 6.7 s after the last throw the round camera is destroyed and the menu returns,
		// keeping the final score on the score screen.
		s = p.Do("wait 3.5");
		Assert.Contains("destroyed: GameCamera(Clone)", s);
		Assert.DoesNotContain("exception", p.Printed);
		Assert.StartsWith("MenuCamera: active", p.Show("MenuCamera"));
		Assert.StartsWith("Court: inactive", p.Show("Court"));
		Assert.Equal("30", p.Text("ScoreScore"));
	}

	[Fact]
	public void ScoreScreenShowsTheResultAndContinueBanksTheCoins()
	{
		var p = new Play("coins=5");
		p.Do("click Options", "click Normal");
		p.Start("Challenge30", "Play");
		var s = p.Round(12);
		Assert.Equal("30pts MIN 10", p.Text("ScoreMode"));
		Assert.Equal("normal", p.Text("ScoreDiff"));
		Assert.Equal("12", p.Text("ScoreScore"));
		Assert.Equal("25", p.Text("ScorePerfects"));
		Assert.Equal("0", p.Text("ScoreTime"));
		Assert.Equal("62", p.Text("ScoreCoins"));
		// The passed text is padded with four leading spaces, so the comparison must keep them.
		Assert.Equal("    passed!", p.Text("ScoreResult"));
		Assert.Equal(p.Position("ModePos"), p.Position("ScoreMode"));
		Assert.Contains("spawned: FireworksEffect(Clone)", s);
		Assert.Contains("sound: cheers", s);
		p.Do("click Continue");
		// Continue adds the round's 62 coins to the starting 5, giving 67.
		Assert.Equal("67", p.Text("CoinText"));
		Assert.Equal("0", p.Text("ScoreScore"));
		Assert.Equal(67, PreviewLabs.PlayerPrefs.GetInt("coins"));
		// A fresh Play loading the same save folder shows 67, so the coins were persisted, not
		// only displayed.
		Assert.Equal("67", new Play(folder: p.Save).Text("CoinText"));
	}

	[Theory]
	[InlineData(8, "Easy", "not passed!")]
	[InlineData(24, "Pro", "    passed!")]
	public void ThirtyPointsCoinsAndTimeBonusFollowTheScore(int target, string level, string result)
	{
		var p = new Play();
		p.Do("click Options", "click " + level);
		p.Start("Challenge30", "Play");
		var s = p.Round(target);
		int time = int.Parse(p.Text("ScoreTime"));
		Assert.Equal(result, p.Text("ScoreResult"));
		// A target of 8 is under the minimum of 10, so no time bonus, no coins and a boo are
		// expected.
		if (target < 10) {
			Assert.Equal(0, time);
			Assert.Equal("0", p.Text("ScoreCoins"));
			Assert.Contains("sound: boo", s);
		}
		else {
			Assert.True(time > 10);
			// For example, target 24 with a time bonus of 20 must give 24 + 25 + 20 + 50 = 119
			// coins.
			Assert.Equal((target + 25 + time + 50).ToString(), p.Text("ScoreCoins"));
		}
	}

	[Fact]
	public void RatingsFollowTheBarAndOnlyPerfectsKeepTheStreak()
	{
		var p = new Play();
		p.Start("Challenge30", "Play");
		p.Throw();
		p.Throw();
		// A bar between -45 and -20 rates good, which drops the streak label while the two earlier
		// perfects stay counted.
		for (int i = 0; i < 200 && !(p.Bar >= -45 && p.Bar < -20); i++) p.Do("wait 0.02");
		p.Do("click ShootZone");
		var screen = p.Do("show");
		Assert.Contains("texture good", screen);
		Assert.DoesNotContain("label \"x", screen);
		Assert.Equal(2, p.Hud.reservePrefectsAcumulated);
		// The wait lets the next throw be accepted; a bar below -50 then rates ouch.
		p.Do("wait 1.02");
		for (int i = 0; i < 200 && !(p.Bar < -50); i++) p.Do("wait 0.02");
		p.Do("click ShootZone");
		Assert.Contains("texture ouch", p.Do("show"));
	}

	[Fact]
	public void RoundThatRunsOutOfTimeKeepsItsScoreAndTheClockStopsAtZero()
	{
		var p = new Play();
		p.Start("Challenge30", "Play");
		p.Throw();
		p.Throw();
		// The clock runs out, stays at 0 through the saving step, and the two points scored are
		// kept.
		p.Do("wait 60");
		Assert.Equal("0", p.Text("CourtTimer"));
		Assert.Contains("Saving score...", p.Do("wait 1", "show"));
		Assert.Equal("0", p.Text("CourtTimer"));
		Assert.Contains("destroyed: GameCamera(Clone)", p.Do("wait 3"));
		Assert.Equal("2", p.Text("ScoreScore"));
		Assert.Equal("0", p.Text("ScoreTime"));
	}

	[Theory]
	[InlineData(0, 0)]
	[InlineData(0, 1)]
	[InlineData(1, 0)]
	[InlineData(1, 1)]
	public void CameraWalksItsSidesFiveSpotsAndOnlyTheFacedHoopTakesShots(int side, int corner)
	{
		Play p = null;
		// Tries seeds 1, 2, 3 and so on until the random start side and corner match the case
		// under test.
		for (int seed = 1; p == null || p.Buttons.randomStartPos != side || p.Buttons.randomStartCorner != corner; seed++) {
			p = new Play(seed: seed);
			p.Start("Challenge30", "Play");
		}
		// Side 1 with corner 1 gives Spot2_4, Spot2_3, Spot2_2, Spot2_1, Spot2_0.
		var spots = Enumerable.Range(0, 5).Select(i => $"Spot{side + 1}_{(corner == 0 ? i : 4 - i)}").ToArray();
		string faced = "HoopTrigger" + (side + 1), other = "HoopTrigger" + (2 - side);
		for (int ball = 0; ball < 25; ball++) {
			// The camera moves to the next spot every fifth ball.
			if (ball % 5 == 0) Assert.Equal(p.Position(spots[ball / 5]), p.Position("GameCamera(Clone)"));
			Assert.Contains("collider on", p.Show(faced));
			Assert.Contains("collider off", p.Show(other));
			Assert.Contains("sound: net on " + faced, p.Throw());
		}
		Assert.Equal(30, p.Hud.score);
	}

	[Fact]
	public void PauseStopsTheClocksAndExitTearsTheRoundDown()
	{
		var p = new Play();
		p.Start("Challenge30", "Play");
		p.Throw();
		// Tapping at 930,20 toggles pause; the clock and bar must freeze while paused.
		p.Do("tap 930 20");
		int clock = p.Hud.timerGameInt;
		float bar = p.Bar;
		p.Do("wait 2");
		Assert.Equal(clock, p.Hud.timerGameInt);
		Assert.Equal(bar, p.Bar);
		Assert.Contains("button pauseOn", p.Do("show"));
		// Six more taps leave the game paused, and the test expects an interstitial ad to have
		// been shown by then.
		for (int i = 0; i < 6; i++) p.Do("tap 930 20");
		Assert.Contains("ad: Chartboost interstitial", p.Printed);
		// One more tap resumes, so the clock falls again.
		p.Do("tap 930 20", "wait 2");
		Assert.True(p.Hud.timerGameInt < clock);
		p.Do("tap 1130 20");
		Assert.Contains("going back to menu", p.Do("show"));
		Assert.Contains("destroyed: GameCamera(Clone)", p.Do("wait 3.5"));
		Assert.StartsWith("MenuCamera: active", p.Show("MenuCamera"));
		// Leaving through exit at 1130,20 tears the round down without saving a score.
		Assert.Equal(0, p.Buttons.scoreSaved);
		Assert.DoesNotContain("exception", p.Printed);
	}

	[Theory]
	[InlineData(1920, 1080, 640, "label \"60\" at 160,50", "button pauseOff at 915,3")]
	[InlineData(1024, 600, 512, "label \"60\" at 145,55", "button pauseOff at 687,3")]
	[InlineData(800, 480, 400, "label \"60\" at 147,56", "button pauseOff at 550,3")]
	public void HudIsLaidOutForEachScreen(int width, int height, int centre, string clock, string pause)
	{
		var p = new Play(width: width, height: height);
		var screen = p.Do("click Challenges", "click Challenge30", "click Play", "wait 0.1", "show");
		Assert.Contains(clock, screen);
		Assert.Contains(pause, screen);
		// The bar texture sits 98 units left of the centre value, for example 640 - 98 = 542.
		Assert.Contains($"texture bar at {centre - 98},55", screen);
	}
}
