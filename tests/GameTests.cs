/*
 * Runs the built example as a child process for each test, so no scene, score or stored value
 * carries from one test to the next, feeds it commands and checks the lines it prints. The
 * constants are command prefixes that wait out the splash and open a game scene from the menu.
 * Count, Scores and At pick values out of the printed text, and tests that split on "== " look at
 * what each show printed.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class GameTests {
	const string Hockey = "wait 3; click Menu OnEndlessHockeyBtn; ";
	const string Shootout = "wait 3; click Menu OnEndlessShotoutBtn; ";
	/// <summary>
	/// Hits Goal2 with the ball, waits four seconds and restarts through the Controller, before the
	/// test's own commands.
	/// </summary>
	const string Level1 = Hockey + "hit Ball Goal2; wait 4; click Controller onRestartBtn; ";

	// Starts the example afresh, types the commands (split at "; ") and returns what it printed.
	static string Play(string commands) {
		var p = Process.Start(new ProcessStartInfo("dotnet", "Program.dll") { RedirectStandardInput = true, RedirectStandardOutput = true, WorkingDirectory = AppContext.BaseDirectory });
		p.StandardInput.Write(commands.Replace("; ", "\n") + "\n");
		// Closing input ends the example's ReadLine loop, so the process exits and ReadToEnd can
		// return.
		p.StandardInput.Close();
		// Output is read before WaitForExit, so a full pipe cannot stall the child while the test
		// waits for it.
		string output = p.StandardOutput.ReadToEnd();
		p.WaitForExit();
		return output;
	}

	/// <summary>
	/// Escaping makes text such as dots or parentheses match literally; matches do not overlap.
	/// </summary>
	static int Count(string output, string text) { return Regex.Matches(output, Regex.Escape(text)).Count; }

	/// <summary>
	/// Takes one digit from each printed Score label line, in order: shows of scores 1, 0 and 1
	/// give "101". Only the first digit of a score is captured.
	/// </summary>
	static string Scores(string output) { return string.Concat(Regex.Matches(output, @"Score: Score : (\d)").Select(m => m.Groups[1].Value)); }

	/// <summary>
	/// First "name at x,y" in the given text; the name is used as a pattern unescaped, and a
	/// missing one makes float.Parse throw, failing the test.
	/// </summary>
	static float[] At(string show, string name) {
		var m = Regex.Match(show, name + @" at (\S+),(\S+)");
		return new[] { float.Parse(m.Groups[1].Value), float.Parse(m.Groups[2].Value) };
	}

	[Fact]
	public void SplashOpensTheMenuAfterThreeSeconds() {
		// At 2.9 s the show still lists only Splash; the next 0.1 s loads the menu, whose music
		// starts playing.
		Assert.EndsWith("== Splash\n  Splash\nscene Menu\nplay music\n", Play("wait 2.9; show; wait 0.1"));
	}

	[Fact]
	public void MenuButtonsSwitchScreensAndOpenScenes() {
		var o = Play("wait 3; click Menu OnPlayBtn; show; click Menu OnBackBtn; show; click Menu changeLevel Nowhere; show; click Menu newLevel Endless Shootout");
		Assert.Contains("  Menu\n  ModeScreen\n  SoundBtn\n== Menu\n  music\n  Menu\n  MainScreen\n  SoundBtn\nno scene Nowhere\n== Menu\n", o);
		Assert.EndsWith("scene Endless Shootout\n", o);
		Assert.EndsWith("scene Endless Shootout\n", Play(Shootout));
		Assert.EndsWith("scene Endless Hockey\n", Play(Hockey));
		Assert.EndsWith("scene Endless Hockey\n", Play("wait 3; click Menu changeLevel Endless Hockey"));
	}

	[Fact]
	public void LinksOpenTheirAddressesAndTheBoardIsShown() {
		Assert.EndsWith("play music\nopen market://details?id=com.valnorex.endlesshockey\nopen https://play.google.com/store/apps/dev?id=0000000000000000000\nopen a\nopen b\nleaderboard shown\n",
			Play("wait 3; click Menu rateUsBtn; click Menu moreAppsBtn; click Menu openURL a; click Menu rateUS b; click Menu leaderBoardBtn"));
	}

	[Fact]
	public void SoundButtonPausesAndPlaysTheOneMusicThatOutlivesScenes() {
		Assert.EndsWith("scene Menu\nplay music\npause music\nplay music\npause music\nscene Endless Hockey\nscene Splash\nscene Menu\n== Menu\n  music\n  Menu\n  MainScreen\n  SoundBtn\n",
			Play("wait 3; click SoundBtn onSoundBtn; click SoundBtn onSoundBtn; click SoundBtn onSoundBtn; click Menu OnEndlessHockeyBtn; click Controller onMenuBtn; wait 3; show"));
	}

	[Fact]
	public void HockeyScoreCountsEnemiesAndGoalsMoveTheLevel() {
		var o = Play(Hockey + "hit Ball Goal2; wait 4; show; click Controller onRestartBtn; hit Ball Goal1; wait 4; show; hit Ball Goal1; wait 4; hit Ball Goal2; wait 4; show");
		Assert.Equal("101", Scores(o));
		Assert.Equal(2, Count(o, "Enemy1 at"));
		Assert.Equal(3, Count(o, "Best Score : 1"));
		Assert.Equal(1, Count(o, "report"));
		Assert.Contains("report 1 to YOUR_ENDLESS_HOCKEY_LEADERBOARD_ID", o);
	}

	[Fact]
	public void ShootoutGoalAddsAPointAndSixSecondsAfterATouchTakeOneOff() {
		var o = Play(Shootout + "hit Ball Goal2; wait 4; hit Player Ball; wait 5.9; show; wait 0.2; show; wait 7; hit Player Ball; wait 6.1; show; hit Ball Goal2; wait 4; click Controller onRestartBtn; show");
		Assert.Equal("1000", Scores(o));
		Assert.Equal(6, Count(o, "scene Endless Shootout"));
		Assert.Equal(1, Count(o, "report"));
		Assert.Contains("report 1 to YOUR_ENDLESS_SHOOTOUT_LEADERBOARD_ID", o);
	}

	[Fact]
	public void TouchPlaysTheHitAndAGoalCountsOnce() {
		var o = Play(Hockey + "hit Player Ball; show; hit Ball Goal2; show; hit Ball Goal2; wait 4; show");
		// s[0] is what was printed before the first show, and s[i] is from the i-th show on.
		var s = o.Split("== ");
		Assert.Contains("sound hit", s[0]);
		Assert.DoesNotContain("EndText", s[1]);
		Assert.Contains("EndText", s[2]);
		Assert.Equal(1, Count(o, "sound win"));
		Assert.Contains("Score : 1", s[3]);
	}

	[Fact]
	public void EveryThirdGoalShowsAnInterstitial() {
		var o = Play("wait 3; click Menu ShowInterstitial; click Menu OnEndlessHockeyBtn; " + string.Concat(Enumerable.Repeat("hit Ball Goal1; wait 4; hit Ball Goal2; wait 4; ", 3)));
		// Cutting at the first interstitial line checks that the HomeScreen one comes before any
		// Default one.
		Assert.StartsWith("interstitial at HomeScreen\n", o.Substring(o.IndexOf("interstitial")));
		Assert.Equal(2, Count(o, "interstitial at Default"));
	}

	[Fact]
	public void PauseHoldsTheEnemiesAndItsButtonsDoTheirPart() {
		var o = Play(Level1 + "click Controller onPauseBtn; axis Horizontal 1; wait 11; show; click Controller onResumeBtn; wait 1; show; click Controller onCameraBtn; click Controller onPauseBtn; click Controller onRestartBtn; wait 1; show; click Controller onPauseBtn; click Controller onMenuBtn; wait 3; click Menu OnEndlessShotoutBtn; show");
		Assert.Contains("PauseScreen\n  Title: Endless Hockey\n  sounds\n  Player at 0.00,-3.00\n", o);
		Assert.DoesNotContain("Clone", o);
		Assert.Equal(1, Count(o, "PauseScreen"));
		Assert.Equal(2, Count(o, "Enemy1 at -2.00,3.00"));
		Assert.Equal(2, Count(o, "screenshot button shown"));
		Assert.Contains("screenshot taken\nscreenshot button shown\n", o);
		Assert.Contains("scene Splash\nscene Menu\nscene Endless Shootout\n== Endless Shootout\n  music\n  Controller\n  Score: Score : 0\n", o);
	}

	[Fact]
	public void ShareButtonSharesOnceAClick() {
		Assert.EndsWith("scene Endless Hockey\nscreenshot taken\n" + string.Concat(Enumerable.Repeat("screenshot taken\nshare Native: YOUR TEXT HERE\n", 3)),
			Play(Hockey + "click Controller onCameraBtn; click Controller OnClicked; click Controller OnClicked; click Controller OnClicked"));
	}

	[Fact]
	public void EnemiesChaseTheBallAndTheSpawnerAddsOneEveryTenSeconds() {
		var s = Play(Level1 + "wait 1; show; wait 8.9; show; wait 0.2; show").Split("== ");
		var e = At(s[1], "Enemy1");
		// Enemy1 starts at (-2, 3), about 3.61 from the origin, so being within 2 a second after
		// the restart shows it moved inward.
		Assert.True(Math.Sqrt(e[0] * e[0] + e[1] * e[1]) < 2);
		Assert.DoesNotContain("Clone", s[2]);
		Assert.Contains("Score : 2", s[3]);
		Assert.Contains("Enemy(Clone) at", s[3]);
	}

	[Fact]
	public void JoystickPushesThePlayerUntilItIsOutOfPlay() {
		var s = Play(Shootout + "axis Horizontal 1; wait 1; hit Player Ball; show; wait 1; show; wait 1; show").Split("== ");
		float[] a = At(s[1], "Player"), b = At(s[2], "Player"), c = At(s[3], "Player");
		Assert.True(a[0] > 1);
		// Equal x steps over both later seconds, to two decimals, mean the player's velocity
		// stopped changing after the touch.
		Assert.Equal(b[0] - a[0], c[0] - b[0], 2);
	}

	[Fact]
	public void TitleShowsTheSceneName() {
		Assert.Contains("Title: Endless Shootout\n", Play(Shootout + "show"));
	}
}
