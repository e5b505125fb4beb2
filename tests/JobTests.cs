/*
 * Exercises each player-facing job end to end: every test resets the static game state and starts
 * the host through Game.Start, feeds it text commands (clicks, keys, pointer strokes, contacts,
 * waits), then inspects scene objects, components, saved PlayerPrefs and printed text.
 * Game.Printed drains what was captured, so a test that counts ads first clears what earlier
 * commands printed. One test launches the built host as its own process instead, because quitting
 * would otherwise end the test run. All tests share the same statics, which is why parallel runs
 * are disabled for the assembly.
 */
using System.Diagnostics;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One test for each of the jobs that the game sets out to do, driven through the host.
public class JobTests
{
	[Fact]
	public void EscapeOpensTheQuitPanelAndNoClosesIt ()
	{
		Game.Start ("key escape");
		Assert.True (Game.Find ("QuitPanel").activeInHierarchy);
		// Opening the panel also hides the particles and makes Play non-interactable; clicking No
		// must undo both, not only hide the panel.
		Assert.False (Game.Find ("Particles").activeInHierarchy);
		Assert.False (Game.Get<Button> ("Play").interactable);
		Game.Run ("click No");
		Assert.False (Game.Find ("QuitPanel").activeInHierarchy);
		Assert.True (Game.Find ("Particles").activeInHierarchy);
		Assert.True (Game.Get<Button> ("Play").interactable);
	}

	[Fact]
	public void YesOnTheQuitPanelEndsTheProgram ()
	{
		// Runs the built host under dotnet with both streams redirected, so a real exit and its
		// exit code can be observed from outside.
		var start = new ProcessStartInfo ("dotnet", typeof(Program).Assembly.Location) { RedirectStandardInput = true, RedirectStandardOutput = true };
		using Process host = Process.Start (start);
		// Commands go one per line; the trailing show prints the current scene, so its absence
		// proves the host stopped reading after Yes.
		host.StandardInput.Write ("key escape\nclick Yes\nshow\n");
		// Closing standard input gives the host end of input, so ReadToEnd returns rather than
		// waiting for more commands.
		host.StandardInput.Close ();
		string printed = host.StandardOutput.ReadToEnd ();
		// The 30-second limit turns a hang into a failure; exit code 0 means the quit was a normal
		// one.
		Assert.True (host.WaitForExit (30000));
		Assert.Equal (0, host.ExitCode);
		Assert.Contains ("Quit requested", printed);
		Assert.DoesNotContain ("scene StartScene", printed);
	}

	[Fact]
	public void MusicLoopsAcrossScenesFromOnePlayerAndPlaysQuieterInGame ()
	{
		Game.Start ();
		AudioSource music = Game.Get<AudioSource> ("MusicPlayer");
		Assert.Equal ("music", music.clip.name);
		Assert.True (music.loop);
		// Volume is 0.1 inside a level and 0.2 back on level select after one escape.
		Game.Run (Game.OpenLevel1);
		Assert.Equal (0.1f, music.volume);
		Game.Run ("key escape");
		Assert.Equal (0.2f, music.volume);
		Game.Run ("key escape");
		Assert.Equal ("StartScene", Engine.scene);
		// Finding the same AudioSource instance, and exactly one object of that name, after
		// returning to the start scene shows the player persists across loads without a second
		// copy being kept.
		Assert.Same (music, Game.Get<AudioSource> ("MusicPlayer"));
		Assert.Single (Engine.objects, o => o.name == "MusicPlayer");
	}

	[Fact]
	public void SoundButtonTurnsTheMusicOffAndOnWithItsIcon ()
	{
		Game.Start ("click Sound");
		Assert.Equal (0, Game.Get<AudioSource> ("MusicPlayer").volume);
		Assert.Equal ("sound off", Game.Get<Image> ("Sound").sprite.name);
		Game.Run ("click Sound");
		Assert.Equal (0.3f, Game.Get<AudioSource> ("MusicPlayer").volume);
		Assert.Equal ("sound on", Game.Get<Image> ("Sound").sprite.name);
		// Muting, then going to level select and back with escape, must keep volume 0 and the off
		// icon, so the setting survives scene changes.
		Game.Run ("click Sound", "click Play", "key escape");
		Assert.Equal (0, Game.Get<AudioSource> ("MusicPlayer").volume);
		Assert.Equal ("sound off", Game.Get<Image> ("Sound").sprite.name);
	}

	[Fact]
	public void ShareGoesThroughTheChooserRateAndMoreOpenTheStore ()
	{
		// The platform calls are checked through the text the host prints for them: a share
		// chooser intent for Share, a market URL for Rate and a developer page URL for More.
		Game.Start ("click Share", "click Rate", "click More");
		string printed = Game.Printed ();
		Assert.Contains ("startActivity chooser \"Share Via\" for action ACTION_SEND, type text/plain, extras EXTRA_SUBJECT=Sharing, EXTRA_TEXT=Our Other Apps https://play.google.com/store/apps/details?id=com.zalmeno.brainwork", printed);
		Assert.Contains ("OpenURL market://details?id=com.zalmeno.brainwork", printed);
		Assert.Contains ("OpenURL https://play.google.com/store/apps/developer?id=ZALMENO", printed);
	}

	[Fact]
	public void LevelSelectLocksLevelsPastTheOneReachedShowsStarsAndOpensALevel ()
	{
		Game.Start ();
		// Prefs are set before Play because level select reads them as it opens; levelReached 1
		// unlocks levels 1 and 2 only, leaving later ones locked with a blank label.
		PlayerPrefs.SetInt ("levelReached", 1);
		PlayerPrefs.SetInt ("Time_Star1", 1);
		Game.Run ("click Play");
		Assert.True (Game.Get<Button> ("Level_2").interactable);
		Assert.False (Game.Get<Button> ("Level_3").interactable);
		Assert.False (Game.Get<Button> ("Level_80").interactable);
		Assert.Equal ("lock", Game.Get<Image> ("Level_3").sprite.name);
		Assert.Equal ("", Game.Find ("Level_3").transform.GetChild (0).GetComponent<Text> ().text);
		Transform level1 = Game.Find ("Level_1").transform;
		// Children 1 to 3 of a level button are its star images; with only Time_Star1 saved, only
		// the middle one is enabled.
		Assert.Equal (new [] { false, true, false }, new [] { 1, 2, 3 }.Select (i => level1.GetChild (i).GetComponent<Image> ().enabled));
		// A locked level ignores the click; the unlocked Level_2 opens GameScene and records 2 as
		// the selected level.
		Game.Run ("click Level_3");
		Assert.Equal ("LevelScene", Engine.scene);
		Game.Run ("click Level_2");
		Assert.Equal ("GameScene", Engine.scene);
		Assert.Equal (2, LevelManager.selectedLevelno);
		// Two escapes step back from the game to level select, then to the start screen.
		Game.Run ("key escape", "key escape");
		Assert.Equal ("StartScene", Engine.scene);
	}

	[Fact]
	public void LevelSetUpShowsTheLevelItsGoalLimitsAndHint ()
	{
		Game.Start ();
		PlayerPrefs.SetInt ("levelReached", 1);
		// The wait runs the first frame, which fills in the texts: level number, goal, shapes used
		// out of a limit of 3, and the 30:00 time limit, plus the level and hint clones.
		Game.Run ("click Play", "click Level_2", "wait 0.02");
		Assert.Equal ("Level 2", Game.Get<Text> ("Level_no").text);
		Assert.Equal ("Make the ball touch the left wall", Game.Get<Text> ("LevelDescription").text);
		Assert.Equal ("0 / 3", Game.Get<Text> ("ShapeCount").text);
		Assert.Equal ("30:00", Game.Get<Text> ("TimeCount").text);
		Assert.True (Game.Find ("Hint_2(Clone)").activeInHierarchy);
		Assert.True (Game.Find ("Level(Clone)").activeInHierarchy);
	}

	[Fact]
	public void HintShowsTheAdPausesTimeAndClosingResumesAndRemovesIt ()
	{
		Game.Start (Game.OpenLevel1);
		// Clears the ad text printed while opening the level, so the next check sees only what the
		// hint click prints.
		Game.Printed ();
		Game.Run ("click Hint");
		Assert.Contains (Game.Shows, Game.Printed ());
		// The hint freezes play with timeScale 0; closing restores 1 and removes the hint image.
		Assert.Equal (0, Time.timeScale);
		Assert.True (Game.Find ("HintPanel").activeInHierarchy);
		Assert.Equal ("hint 1", Game.Get<Image> ("hint_place").sprite.name);
		Game.Run ("click CloseHint");
		Assert.Equal (1, Time.timeScale);
		Assert.False (Game.Find ("HintPanel").activeInHierarchy);
		Assert.Null (Game.Get<Image> ("hint_place"));
	}

	[Fact]
	public void DrawingMakesALineThatFallsWithItsColliderAndMass ()
	{
		// While the pointer is held, the line stays kinematic with one point per position so far:
		// a press and one move give 2.
		Game.Start (Game.OpenLevel1, "down 0 0", "move 1 1");
		GameObject line = Game.Find ("Line(Clone)");
		Rigidbody2D body = line.GetComponent<Rigidbody2D> ();
		Assert.Equal (RigidbodyType2D.Kinematic, body.bodyType);
		Assert.Equal (2, line.GetComponent<LineRenderer> ().positionCount);
		// Release plus 0.1 s: the body becomes dynamic with mass 5 and continuous collision, gets
		// a 4-point polygon collider and falls below y 0, and the mouse collider is switched off.
		Game.Run ("up 1 1", "wait 0.1");
		Assert.Equal (RigidbodyType2D.Dynamic, body.bodyType);
		Assert.Equal (5, body.mass);
		Assert.Equal (CollisionDetectionMode2D.Continuous, body.collisionDetectionMode);
		Assert.Equal (4, line.GetComponent<PolygonCollider2D> ().points.Length);
		Assert.True (line.transform.position.y < 0);
		Assert.False (Game.Find ("MouseCollider").activeInHierarchy);
		Game.Run ("key escape");
		Assert.Equal ("LevelScene", Engine.scene);
	}

	[Fact]
	public void TimeRunsOutToTheFailPanelAndRetryOrMenuClearTheFlags ()
	{
		// Drawing starts the clock; after 15 s of the 30 s limit the time image sits near half.
		Game.Start (Game.OpenLevel1, Game.Draw, "wait 15");
		Assert.InRange (Game.Get<Image> ("TimeImage").fillAmount, 0.45f, 0.55f);
		// Passing the limit shows the fail panel, hides GameDefaults, and later strokes add no
		// line.
		Game.Run ("wait 16");
		Assert.True (Game.Find ("FailPanel").activeInHierarchy);
		Assert.False (Game.Find ("GameDefaults").activeInHierarchy);
		Game.Run (Game.Draw);
		Assert.Equal (1, Game.Get<LineCreator> ("LineCreator").lineCount);
		// Retry reloads the scene with a fresh count, so one new stroke gives 1 again.
		Game.Run ("click Retry", Game.Draw);
		Assert.Equal ("GameScene", Engine.scene);
		Assert.False (Game.Find ("FailPanel").activeInHierarchy);
		Assert.Equal (1, Game.Get<LineCreator> ("LineCreator").lineCount);
		Game.Run ("wait 31", "click Menu");
		Assert.Equal ("LevelScene", Engine.scene);
		// These flags are statics and survive scene loads, so Menu must clear all three before
		// another level starts.
		Assert.False (LineCreator.isGameStarted || TimeCount.isWon || FailedScript.isFailed);
	}

	[Fact]
	public void AWinOpensTheResultScreenOneAndAHalfSecondsLater ()
	{
		// Entering LineTriggerDetection sets isWon at once and makes the line static; the result
		// scene loads only at 1.5 s, checked at 1.4 and again at 1.5.
		Game.Start (Game.OpenLevel1, Game.Draw, "enter Line(Clone) LineTriggerDetection");
		Assert.True (TimeCount.isWon);
		Assert.Equal (RigidbodyType2D.Static, Game.Get<Rigidbody2D> ("Line(Clone)").bodyType);
		Game.Run ("wait 1.4");
		Assert.Equal ("GameScene", Engine.scene);
		Game.Run ("wait 0.1");
		Assert.Equal ("LevelCompleteScene", Engine.scene);
	}

	[Fact]
	public void BallWaitsForTheFirstTapConveyorPushesSpinnerTurns ()
	{
		// Before the first tap the ball stays kinematic; the conveyor gives it velocity (1, 0), so
		// one second moves it to about x 1.
		Game.Start (Game.OpenLevel1, "hit MovingLine Ball", "wait 1");
		Rigidbody2D ball = Game.Get<Rigidbody2D> ("Ball");
		Assert.Equal (RigidbodyType2D.Kinematic, ball.bodyType);
		Assert.Equal (new Vector2 (1, 0), ball.velocity);
		Assert.InRange (ball.transform.position.x, 0.9f, 1.1f);
		Game.Run ("down 0 0");
		Assert.Equal (RigidbodyType2D.Dynamic, ball.bodyType);
		Transform spinner = Game.Find ("RotateScript").transform;
		float before = spinner.rotation.eulerAngles.z;
		// The spinner turns about 90° a second, and keeps turning for the second spent with the
		// hint open at timeScale 0.
		Game.Run ("click Hint", "wait 1");
		Assert.InRange (spinner.rotation.eulerAngles.z - before, 90, 92);
		Game.Run ("click CloseHint", "wait 1");
		Assert.InRange (spinner.rotation.eulerAngles.z - before, 180, 183);
	}

	[Fact]
	public void ResultScreenShowsTimesShapesSavesStarsAndItsButtonsGoOn ()
	{
		// Limits and results are shown side by side: 30:00 against the elapsed time, 3 shapes
		// against the single line drawn.
		Game.Start (Game.OpenLevel1, Game.Win);
		Assert.Equal ("30:00", Game.Get<Text> ("Text_Time").text);
		Assert.StartsWith ("0:0", Game.Get<Text> ("Result_Time").text);
		Assert.Equal ("3", Game.Get<Text> ("Text_Shape").text);
		Assert.Equal ("1", Game.Get<Text> ("Result_Shape").text);
		// A win within both limits saves all three stars for level 1 and sets levelReached to 1.
		Assert.All (new [] { "Success_Star1", "Time_Star1", "Shape_Star1", "levelReached" }, key => Assert.Equal (1, PlayerPrefs.GetInt (key)));
		// Next opens level 2, Reset replays it, and Menu shows level 3 unlocked by that win;
		// escape from a result screen returns to level select.
		Game.Run ("click Next", "wait 0.02");
		Assert.Equal ("Level 2", Game.Get<Text> ("Level_no").text);
		Game.Run (Game.Win, "click Reset", "wait 0.02");
		Assert.Equal ("Level 2", Game.Get<Text> ("Level_no").text);
		Game.Run (Game.Win, "click Menu");
		Assert.True (Game.Get<Button> ("Level_3").interactable);
		Game.Run ("click Level_3", Game.Win, "key escape");
		Assert.Equal ("LevelScene", Engine.scene);
	}

	[Fact]
	public void AdsLoadAnInterstitialForGameAndResultOneBannerARunAndTheVideo ()
	{
		// Visiting level select and coming back before opening level 1 still prints the banner
		// request just once.
		Game.Start ("click Play", "key escape", Game.OpenLevel1);
		Assert.Equal (1, Game.Count (Game.Printed (), "Banner ad ca-app-pub-0000000000000000/2222222222 (smart banner) at Bottom"));
		Assert.True (Game.Get<Banner> ("Banner").interstitial.IsLoaded ());
		Game.Run (Game.Win);
		// An interstitial is loaded both in the game and after the win, and the rewarded video is
		// requested by the time the result screen is up.
		Assert.True (Game.Get<Banner> ("Banner").interstitial.IsLoaded ());
		Assert.Contains ("Rewarded video ad ca-app-pub-0000000000000000/3333333333 requested", Game.Printed ());
	}
}
