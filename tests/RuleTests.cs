/*
 * Checks the rules behind the jobs: which contact makes each level's rule script declare a win,
 * where and how much the player can draw, what ends a stroke, how stars are saved, the last
 * level's result layout and how often interstitials show. Each case starts the host afresh,
 * usually opening level 1 first, then feeds commands, several to a string when separated by
 * semicolons.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The rules, branches and counts that the jobs rest on.
public class RuleTests
{
	/// <summary>
	/// Each row pairs contacts with the expected win: Script7, ScriptCollider2 and ScriptTrigger2
	/// need two different objects, and the same one twice is not enough; ScriptBowl and
	/// ScriptSeeSaw win on DownBorder, not the ball; the bucket wins at 180° but not 90°.
	/// </summary>
	[Theory]
	[InlineData ("hit Script2 Ball", true)]
	[InlineData ("hit Script2 Collider", false)]
	[InlineData ("hit Script5 Ball2", true)]
	[InlineData ("hit Script5 Water", false)]
	[InlineData ("hit Script6 Ball", true)]
	[InlineData ("hit Script6 DownBorder", false)]
	[InlineData ("hit Script7 Ball", false)]
	[InlineData ("hit Script7 Ball;hit Script7 Ball2", true)]
	[InlineData ("hit ScriptBowl DownBorder", true)]
	[InlineData ("hit ScriptBowl Ball", false)]
	[InlineData ("hit ScriptSeeSaw DownBorder", true)]
	[InlineData ("hit ScriptSeeSaw Collider1", false)]
	[InlineData ("turn ScriptBucketUpsideDown 90", false)]
	[InlineData ("turn ScriptBucketUpsideDown 180", true)]
	[InlineData ("hit ScriptCollider Collider1", true)]
	[InlineData ("hit ScriptCollider Collider2", false)]
	[InlineData ("hit ScriptCollider2 Collider1;hit ScriptCollider2 Collider1", false)]
	[InlineData ("hit ScriptCollider2 Collider1;hit ScriptCollider2 Collider2", true)]
	[InlineData ("enter Ball ScriptTrigger", true)]
	[InlineData ("enter Collider ScriptTrigger", false)]
	[InlineData ("enter Ball ScriptTrigger2", false)]
	[InlineData ("enter Ball ScriptTrigger2;enter Ball2 ScriptTrigger2", true)]
	[InlineData ("hit RedWinLine Ball", true)]
	[InlineData ("hit RedWinLine Collider", false)]
	[InlineData (Game.Draw + ";enter Line(Clone) LineTriggerDetection", true)]
	[InlineData ("enter Ball LineTriggerDetection", false)]
	public void EachRuleScriptWinsOnlyOnItsOwnCondition (string contacts, bool won)
	{
		Game.Start (Game.OpenLevel1, contacts);
		Assert.Equal (won, TimeCount.isWon);
	}

	[Fact]
	public void APressOutsideThePlayAreaShowsNoLine ()
	{
		// A press at x 6 is outside the play area, so later moves and the release make no line, no
		// count, and do not start the game.
		Game.Start (Game.OpenLevel1, "down 6 0", "move 7 0", "up 7 0", "move 0 0");
		Assert.DoesNotContain (Engine.objects, o => o.name == "Line(Clone)");
		Assert.Equal (0, Game.Get<LineCreator> ("LineCreator").lineCount);
		Assert.False (LineCreator.isGameStarted);
	}

	[Fact]
	public void TenLinesAtMost ()
	{
		// Eleven strokes leave both lineCount and the number of line objects at 10, and show
		// MaxText.
		Game.Start (Game.OpenLevel1);
		for (int i = 0; i < 11; i++)
			Game.Run (Game.Draw);
		Assert.Equal (10, Game.Get<LineCreator> ("LineCreator").lineCount);
		Assert.Equal (10, Engine.objects.Count (o => o.name == "Line(Clone)"));
		Assert.True (Game.Find ("MaxText").activeInHierarchy);
	}

	[Fact]
	public void AStrokeStopsGrowingAtLength50 ()
	{
		// Each move spans 10 units; four moves give 5 points and length 40, and the expected 5
		// shows the move that would reach 50 is not added.
		Game.Start (Game.OpenLevel1, "down -5 0");
		for (int i = 0; i < 4; i++)
			Game.Run ("move 5 0", "move -5 0");
		Assert.Equal (5, Game.Get<LineRenderer> ("Line(Clone)").positionCount);
		Assert.True (Game.Find ("MaxText").activeInHierarchy);
	}

	[Fact]
	public void AContactOrLeavingTheAreaDropsTheLineButWaterDoesNot ()
	{
		// Entering water keeps the line kinematic and growing to 3 points; a hit on Collider drops
		// it, after which moves add nothing.
		Game.Start (Game.OpenLevel1, "down 0 0", "move 1 1", "enter MouseCollider Water", "move 2 2");
		Rigidbody2D first = Game.Get<Rigidbody2D> ("Line(Clone)");
		Assert.Equal (RigidbodyType2D.Kinematic, first.bodyType);
		Assert.Equal (3, first.GetComponent<LineRenderer> ().positionCount);
		Game.Run ("hit MouseCollider Collider", "move 3 3", "up 3 3");
		Assert.Equal (RigidbodyType2D.Dynamic, first.bodyType);
		Assert.Equal (3, first.GetComponent<LineRenderer> ().positionCount);
		// Ball entering Blocker also ends the stroke in progress, and the next stroke ends when
		// dragged out to x 9, so three lines end dynamic.
		Game.Run ("down 0 0", "move 1 1", "enter Ball Blocker", "down -1 -1", "move 1 1", "move 9 0");
		Assert.All (Engine.objects.Where (o => o.name == "Line(Clone)"), line => Assert.Equal (RigidbodyType2D.Dynamic, line.GetComponent<Rigidbody2D> ().bodyType));
		Assert.Equal (3, Game.Get<LineCreator> ("LineCreator").lineCount);
	}

	[Fact]
	public void OverTheShapesLosesThatStarAndAReplayNeverLosesOne ()
	{
		// Three strokes plus the win's own make 4 lines, over the limit of 3: the shape star goes
		// gray without background, the count turns red, and only Shape_Star1 saves 0.
		Game.Start (Game.OpenLevel1, Game.Draw, Game.Draw, Game.Draw, Game.Win);
		Assert.False (Game.Get<Image> ("ShapeBack").enabled);
		Assert.Equal (Color.gray, Game.Get<Image> ("ShapeStar").color);
		Assert.Equal (Color.red, Game.Get<Text> ("Result_Shape").color);
		Assert.Equal (new [] { 1, 1, 0, 1 }, new [] { "Success_Star1", "Time_Star1", "Shape_Star1", "levelReached" }.Select (PlayerPrefs.GetInt));
		// A replay within the limit saves the shape star; a later replay over it leaves 1, as a
		// saved star is never cleared.
		Game.Run ("click Reset", Game.Win);
		Assert.Equal (1, PlayerPrefs.GetInt ("Shape_Star1"));
		Game.Run ("click Reset", Game.Draw, Game.Draw, Game.Draw, Game.Win);
		Assert.Equal (new [] { 1, 1, 1, 1 }, new [] { "Success_Star1", "Time_Star1", "Shape_Star1", "levelReached" }.Select (PlayerPrefs.GetInt));
	}

	[Fact]
	public void OverTheTimeLosesTheTimeStar ()
	{
		// Sets the statics the result scene reads, then loads it directly: level 1, a 30 s limit,
		// a 31 s result.
		Game.Start ();
		LevelManager.selectedLevelno = 1;
		LevelController.time = 30;
		TimeCount.timeOut = -1;
		TimeCount.resultTime = 31;
		Engine.Load ("LevelCompleteScene");
		// Over the limit the time background is hidden, 31:00 shows in red, and Time_Star1 saves 0
		// while Success_Star1 saves 1.
		Assert.False (Game.Get<Image> ("TimeBack").enabled);
		Assert.Equal ("31:00", Game.Get<Text> ("Result_Time").text);
		Assert.Equal (Color.red, Game.Get<Text> ("Result_Time").color);
		Assert.Equal (new [] { 1, 0 }, new [] { "Success_Star1", "Time_Star1" }.Select (PlayerPrefs.GetInt));
	}

	[Fact]
	public void NoNextAfterLevel80 ()
	{
		// levelReached 79 unlocks Level_80; after its win Next is hidden and Menu sits at x 100.
		Game.Start ();
		PlayerPrefs.SetInt ("levelReached", 79);
		Game.Run ("click Play", "click Level_80", Game.Win);
		Assert.False (Game.Find ("Next").activeInHierarchy);
		Assert.Equal (100, Game.Find ("Menu").transform.position.x);
	}

	[Fact]
	public void FailsShowAnInterstitialEveryThirdTime ()
	{
		Game.Start (Game.OpenLevel1);
		Assert.Equal (1, Game.Count (Game.Printed (), Game.Shows));
		// Select is lazy: the rounds run in order as Assert.Equal enumerates them, each failing by
		// time-out and retrying, with only the third printing an interstitial.
		var shown = Enumerable.Range (1, 3).Select (i => {
			Game.Run (Game.Draw, "wait 31", "click Retry", "wait 0.02");
			return Game.Count (Game.Printed (), Game.Shows);
		});
		Assert.Equal (new [] { 0, 0, 1 }, shown);
	}

	[Fact]
	public void WinsShowAnInterstitialOnTheSixthThenEveryFifth ()
	{
		Game.Start (Game.OpenLevel1);
		Game.Printed ();
		// Each round wins and resets; only rounds 6 and 11 print an interstitial.
		var shown = Enumerable.Range (1, 11).Where (i => {
			Game.Run (Game.Win, "click Reset");
			return Game.Count (Game.Printed (), Game.Shows) > 0;
		});
		Assert.Equal (new [] { 6, 11 }, shown);
	}
}
