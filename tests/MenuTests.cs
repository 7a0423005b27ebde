/*
 * Drives the example game's menu through Play, which feeds text commands (click, tap, wait, show)
 * to a host and collects what the game prints, then checks that transcript, the displayed texts
 * and the saved PlayerPrefs file. Each Play gets its own temporary save folder, seeded from
 * space-separated prefs that become one line each. Tests that need a real process exit or a
 * restart use Play.Child to run the program as a separate process, then read that folder or reopen
 * it in a new Play. The engine's state is static, so the tests run one after another.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The start and the menu: pages, difficulty, sound, links, exit, locks and challenges, played through the example's levels.</summary>
public class MenuTests
{
	[Fact]
	public void StartShowsTheSplashThenTheMenuWithTheSavedCoins()
	{
		// Printed holds everything since the host started, so the splash and startup lines are
		// still there to check.
		var p = new Play("coins=75");
		var s = p.Printed;
		// The splash log line must come before the ad setup, and the ad setup must come before
		// level 1 loads.
		Assert.True(s.IndexOf("log: Antes") < s.IndexOf("ad: Chartboost init"));
		Assert.True(s.IndexOf("ad: Chartboost init") < s.IndexOf("level 1 loaded"));
		Assert.Contains("resolution: 1280x720", s);
		Assert.Contains("sound: menuMusic (looping)", s);
		Assert.Contains("ad: appnext popup", s);
		Assert.DoesNotContain("exception", s);
		Assert.Equal("75", p.Text("CoinText"));
		Assert.Contains("texture options1", p.Show("OptionWall"));
	}

	/// <summary>
	/// The screen size is fitted to a band: 1920x1080 shrinks to 1280x720, 1024x600 is kept, and
	/// both 960x540 and 800x480 end up at 800x480.
	/// </summary>
	[Theory]
	[InlineData(1920, 1080, "1280x720")]
	[InlineData(1024, 600, "1024x600")]
	[InlineData(960, 540, "800x480")]
	[InlineData(800, 480, "800x480")]
	public void SetResoFitsTheScreenToABand(int width, int height, string becomes)
	{
		Assert.Contains("screen " + becomes, new Play(width: width, height: height).Do("show"));
	}

	[Fact]
	public void MenuPagesPlayTheirAnimationsAndTheOptionWallWraps()
	{
		var p = new Play();
		// All pairs are clicked in this order within one session, and each click must print the
		// animation the Menu plays.
		foreach (var (button, animation) in new[] { ("Challenges", "@MenuToChallenges"), ("Options", "@MenuToOptions"),
			("Credits", "@MenuToCredits"), ("ChallengesBack", "@ChallengesToMenu"), ("CreditsBack", "@CreditsToMenu"),
			("OptionsBack", "@OptionsToMenu"), ("AwardsBack", "@AwardsToMenu"), ("ModeBack", "@ModeToChallenges") })
			Assert.Contains("Menu plays " + animation, p.Do("click " + button));
		// The option wall has four pages. Three Next clicks from page 1 reach page 4, a fourth
		// wraps round to page 1, and Prev from page 1 wraps back to page 4.
		p.Do("click OptionNext", "click OptionNext", "click OptionNext");
		Assert.Contains("texture options4", p.Show("OptionWall"));
		p.Do("click OptionNext");
		Assert.Contains("texture options1", p.Show("OptionWall"));
		p.Do("click OptionPrev");
		Assert.Contains("texture options4", p.Show("OptionWall"));
	}

	[Theory]
	[InlineData("Easy", 350)]
	[InlineData("Normal", 550)]
	[InlineData("Pro", 800)]
	public void DifficultyLightsItsButtonAndSetsTheBarSpeed(string level, int speed)
	{
		var p = new Play();
		p.Do("click Options", "click " + level);
		foreach (var d in new[] { "Easy", "Normal", "Pro" })
			Assert.Contains("material " + d + (d == level ? "On" : "Off"), p.Show(d));
		Assert.Equal(level.ToLower(), p.Text("ScoreDiff"));
		p.Start("Challenge30", "Play");
		// Four samples 0.02 s apart give three moves. The largest one must equal speed times
		// Engine.step to two decimals, so one shorter move among them does not fail the test.
		var bars = Enumerable.Range(0, 4).Select(i => { p.Do("wait 0.02"); return p.Bar; }).ToList();
		Assert.Equal(speed * Engine.step, bars.Zip(bars.Skip(1), (a, b) => System.Math.Abs(b - a)).Max(), 2);
	}

	[Fact]
	public void MuteStopsEveryChannelAndSilencesClicksUntilPressedAgain()
	{
		var p = new Play();
		// Before muting, FindChannel reports 1. A tap at (1250, 20), near the top right of the
		// 1280-wide screen, mutes and drops it to 0.
		Assert.Equal(1, p.Buttons.FindChannel());
		p.Do("tap 1250 20");
		Assert.Equal(0, p.Buttons.FindChannel());
		Assert.Contains("button soundOff", p.Do("show"));
		// While muted, a click prints no sound line at all. A second tap at the same spot restarts
		// the menu music and brings click sounds back.
		Assert.DoesNotContain("sound:", p.Do("click Challenges"));
		Assert.Contains("sound: menuMusic", p.Do("tap 1250 20"));
		Assert.Contains("sound: click", p.Do("click ChallengesBack"));
	}

	[Fact]
	public void HudSoundButtonMutesTheHudTheHoopAndTheRim()
	{
		var p = new Play();
		p.Start("Challenge30", "Play");
		// The HUD's own sound toggle sits at (1030, 20). While it is off, a scoring throw goes
		// through with no sound line; once it is back on, the net sound plays.
		p.Do("tap 1030 20");
		Assert.Contains("button soundOff", p.Do("show"));
		var s = p.Throw();
		Assert.Contains("the ball goes through", s);
		Assert.DoesNotContain("sound:", s);
		p.Do("tap 1030 20");
		Assert.Contains("sound: net", p.Throw());
	}

	[Fact]
	public void LinksOpenTheirAddresses()
	{
		var p = new Play();
		foreach (var (button, address) in new[] { ("Rate", "play.google.com"), ("OtherGame", "play.google.com"),
			("Appnext", "admin.appnext.com"), ("Facebook", "www.facebook.com"), ("Twitter", "twitter.com") })
			Assert.Contains("open: https://" + address, p.Do("click " + button));
	}

	[Fact]
	public void ExitDialogOpensWithAnAdAndNoExitClosesIt()
	{
		var p = new Play();
		var s = p.Do("click Exit");
		Assert.Contains("ad: appnext popup", s);
		// Exit shows the ad popup and activates the dialog, and NoExit hides it again. After that,
		// the host reports YesExit as not on screen.
		Assert.StartsWith("ExitDialog: active", p.Show("ExitDialog"));
		p.Do("click NoExit");
		Assert.StartsWith("ExitDialog: inactive", p.Show("ExitDialog"));
		Assert.Contains("no YesExit on the screen", p.Do("click YesExit"));
	}

	[Fact]
	public void YesExitWritesTheSaveAndEndsTheProcess()
	{
		var save = Play.NewSave("coins=200");
		// In the child process, Lock1 is bought for 50 coins (200 leaves 150) before exiting. The
		// exit code is nonzero and the final show prints no screen line, so the process ended
		// before reading it, and the save was written first.
		var (output, exit) = Play.Child(save, "click Challenges\nclick Lock1\nclick Yes\nclick Exit\nclick YesExit\nshow\n");
		Assert.NotEqual(0, exit);
		Assert.DoesNotContain("screen 1280x720", output);
		var prefs = File.ReadAllLines(Path.Combine(save, "PlayerPrefs.txt"));
		Assert.Contains("coins=150", prefs);
		Assert.Contains("buyButton1=true", prefs);
	}

	[Fact]
	public void TooFewCoinsShowTheNotEnoughDialogUntilItsOk()
	{
		// 40 coins is below Lock1's price of 50. Only the not-enough dialog opens, never the buy
		// dialog, and ItsOk closes it with the coins unchanged.
		var p = new Play("coins=40");
		Assert.Contains("sound: notEnough", p.Do("click Challenges", "click Lock1"));
		Assert.StartsWith("NotEnoughDialog: active", p.Show("NotEnoughDialog"));
		Assert.StartsWith("BuyDialog: inactive", p.Show("BuyDialog"));
		p.Do("click ItsOk");
		Assert.StartsWith("NotEnoughDialog: inactive", p.Show("NotEnoughDialog"));
		Assert.Equal("40", p.Text("CoinText"));
	}

	[Fact]
	public void UnlockingTakesTheCoinsAndTheLockStaysGoneAfterARestart()
	{
		var save = Play.NewSave("coins=200");
		// No declines the purchase, so the first show still reads 200; Yes then buys it, and the
		// second show reads 150. Splitting on the echoed "> show" puts each show's output in its
		// own piece, with shows[0] holding what came before. A new Play on the same folder then
		// sees 150 coins and no Lock1 at all.
		var (output, exit) = Play.Child(save, "click Challenges\nclick Lock1\nclick No\nshow\nclick Lock1\nclick Yes\nclick Challenge31\nshow\nquit\n");
		Assert.Equal(0, exit);
		var shows = output.Split("> show");
		Assert.Contains("text CoinText: \"200\"", shows[1]);
		Assert.Contains("text CoinText: \"150\"", shows[2]);
		Assert.Contains("text ScoreMode: \"30pts MIN 15\"", shows[2]);
		var p = new Play(folder: save);
		Assert.Equal("150", p.Text("CoinText"));
		Assert.Equal("nothing named Lock1", p.Show("Lock1").Trim());
	}

	[Theory]
	[InlineData(1, 50)]
	[InlineData(4, 125)]
	[InlineData(7, 300)]
	[InlineData(10, 900)]
	[InlineData(13, 1500)]
	[InlineData(16, 5000)]
	public void EachLineCostsItsPrice(int lockNumber, int price)
	{
		// With 6000 coins every lock is affordable, so the remainder shows the price: lock 16
		// leaves 1000. The new total is already in PlayerPrefs without any exit.
		var p = new Play("coins=6000");
		p.Do("click Challenges", "click Lock" + lockNumber, "click Yes");
		Assert.Equal((6000 - price).ToString(), p.Text("CoinText"));
		Assert.Contains("destroyed: Lock" + lockNumber, p.Printed);
		Assert.Contains("coins=" + (6000 - price), File.ReadAllLines(Path.Combine(p.Save, "PlayerPrefs.txt")));
	}

	[Fact]
	public void ChoosingAChallengeSetsTheModeWallAndTheTwoPlayerButton()
	{
		// Challenge30 hides the two-player button, versus on Challenge32 shows it with its
		// collider on, and the wave challenge 36 hides it again. The versus rival's name comes
		// from ModeChange.nameVs and must be one of five.
		var p = new Play("buyButton2=true buyButton6=true");
		p.Do("click Challenges", "click Challenge30");
		Assert.Equal("30pts MIN 10", p.Text("ScoreMode"));
		Assert.Contains("texture 30ptsWall", p.Show("ModeWall"));
		Assert.Contains("renderer off", p.Show("TwoPlayers"));
		p.Do("click ModeBack", "click Challenge32");
		Assert.Equal("versus", p.Text("ScoreMode"));
		Assert.Contains("texture versusWall", p.Show("ModeWall"));
		Assert.Contains("renderer on, material TwoPlayers, texture none, collider on", p.Show("TwoPlayers"));
		var rival = Engine.Objects.First(o => o.name == "ModeChange").GetComponent<ModeChange>().nameVs;
		Assert.Contains(rival, new[] { "johnny", "lenny", "emma", "nick", "mark" });
		p.Do("click ModeBack", "click Challenge36");
		Assert.Contains("renderer off", p.Show("TwoPlayers"));
		Assert.Contains("texture waveWall", p.Show("ModeWall"));
	}

	[Fact]
	public void AClickOnNothingOrOnADialogsBackingIsHarmless()
	{
		var p = new Play();
		// A tap at (640, 700) hits nothing, and a click on the exit dialog's backing prints a
		// NullReferenceException. The host keeps running, so NoExit and Challenges still work
		// afterwards.
		p.Do("tap 640 700", "click Exit", "click ExitDialog");
		Assert.Contains("exception: NullReferenceException", p.Printed);
		Assert.Contains("Menu plays @MenuToChallenges", p.Do("click NoExit", "click Challenges"));
	}
}
