// The scenes, as Unity's scene files would hold them: each builder makes a scene's objects, in
// start order, with the fields and buttons wired. Sprites, the clip and the 80 levels are blank
// placeholders.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	// Build order follows MusicPlayer's volumes.
	public static void Register ()
	{
		// Registration order sets the build index passed to OnLevelWasLoaded: StartScene 0,
		// LevelScene 1, GameScene 2, LevelCompleteScene 3.
		Engine.AddScene ("StartScene", StartScene);
		Engine.AddScene ("LevelScene", LevelScene);
		Engine.AddScene ("GameScene", GameScene);
		Engine.AddScene ("LevelCompleteScene", LevelCompleteScene);
	}

	static void StartScene ()
	{
		GameObject music = Make ("MusicPlayer");
		music.AddComponent<AudioSource> ();
		music.AddComponent<MusicPlayer> ().startClip = new AudioClip { name = "music" };
		LevelManager manager = Add<LevelManager> ("LevelManager");
		StartController start = Add<StartController> ("StartController");
		// The panel starts inactive, and Yes and No are its children, so their clicks are refused
		// until something activates the panel.
		start.panel = Make ("QuitPanel", active: false);
		Button (Make ("Yes", start.panel), start.quitGame);
		Button (Make ("No", start.panel), start.cancel);
		start.particleSystem = Make ("Particles");
		Button (Make ("Play"), () => manager.LoadScene ("LevelScene"));
		SoundControl sound = Add<SoundControl> ("Sound");
		// Sound is itself the button: Button adds an Image and a Button to the object that already
		// holds SoundControl.
		Button (sound.gameObject, sound.ControllerMethod);
		sound.soundOn = new Sprite { name = "sound on" };
		sound.soundOff = new Sprite { name = "sound off" };
		ShareAndRate share = Add<ShareAndRate> ("Share"), rate = Add<ShareAndRate> ("Rate"), more = Add<ShareAndRate> ("More");
		Button (share.gameObject, share.OnAndroidTextSharingClick);
		Button (rate.gameObject, rate.RateUs);
		Button (more.gameObject, more.PlayAccount);
		Add<BannerBelow> ("BannerBelow");
	}

	// Six pages of 15, 15, 15, 15, 15 and 5 level buttons in level order: each holds a Text with its
	// number, then the success, time and shape stars, hidden.
	static void LevelScene ()
	{
		LevelManager manager = Add<LevelManager> ("LevelManager");
		StarController stars = Add<StarController> ("StarController");
		stars.levelManager = manager;
		stars.lockImage = new Sprite { name = "lock" };
		// level runs on across pages: each page ends at level + 15, the last at level + 5, so page
		// 1 holds 1 to 15 and page 6 holds 76 to 80.
		for (int page = 1, level = 1; page <= 6; page++) {
			GameObject selectionPage = Make ("Selection_page_" + page);
			for (int last = level + (page < 6 ? 15 : 5); level < last; level++) {
				// level is one variable shared by every pass, so each click handler needs its own
				// copy; without it every button would load level 81.
				int n = level;
				GameObject button = Button (Make ("Level_" + n, selectionPage), () => {
					manager.LoadLevel (n);
					manager.LoadScene ("GameScene");
				});
				Add<Text> ("Number", button).text = n.ToString ();
				foreach (string star in new [] { "SuccessStar", "TimeStar", "ShapeStar" })
					Add<Image> (star, button).enabled = false;
			}
		}
	}

	static void GameScene ()
	{
		LevelManager manager = Add<LevelManager> ("LevelManager");
		// The MainCamera tag is what Camera.main looks for.
		GameObject camera = Make ("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera> ();
		GameObject banner = Add<Banner> ("Banner").gameObject;
		Add<Text> ("Level_no");
		Make ("hint_place");
		// levels is declared before the hint buttons so their handlers can capture it, and
		// assigned after them, so those objects come before LevelController in creation order; the
		// handlers only read it when clicked.
		LevelController levels = null;
		GameObject hintPanel = Make ("HintPanel", active: false);
		Button (Make ("CloseHint", hintPanel), () => levels.cancelHint ());
		Button (Make ("Hint"), () => levels.SelectHint ());
		levels = Add<LevelController> ("LevelController");
		// Every per-level array has 80 entries, one per level; every level gets the value 3 in
		// shapenos and 30 in durations.
		levels.LevelHints = Enumerable.Range (1, 80).Select (n => new Sprite { name = "hint " + n }).ToArray ();
		levels.shapenos = Enumerable.Repeat (3, 80).ToArray ();
		levels.durations = Enumerable.Repeat (30f, 80).ToArray ();
		levels.panel = hintPanel;
		levels.bannerObj = banner;
		Add<Text> ("LevelDescription").gameObject.AddComponent<LevelDescription> ();
		// Each hint object becomes a prefab, taken out of the scene, so nothing under it runs
		// until a copy is made.
		Add<HintController> ("HintController").LevelHints = Enumerable.Range (1, 80).Select (n => Engine.Prefab (new GameObject ("Hint_" + n))).ToArray ();

		LineCreator lines = Add<LineCreator> ("LineCreator");
		lines.levelManager = manager;
		lines.lineMass = 5;
		// The line template is built unparented, with its Line fields pointing at its own renderer
		// and collider; Instantiate repoints such fields at the copy's parts. Being kinematic,
		// copies ignore gravity and move only by their velocity.
		GameObject line = new GameObject ("Line") { tag = "Line" };
		Line drawn = line.AddComponent<Line> ();
		drawn.lineRender = line.AddComponent<LineRenderer> ();
		drawn.polyCol = line.AddComponent<PolygonCollider2D> ();
		line.AddComponent<Rigidbody2D> ().bodyType = RigidbodyType2D.Kinematic;
		lines.linePrefab = Engine.Prefab (line);
		lines.mouseCollider = Make ("MouseCollider", active: false);
		lines.mouseCollider.AddComponent<Collider2D> ();
		lines.mouseCollider.AddComponent<MouseCollider> ().lineCreator = lines;
		lines.maxText = Make ("MaxText", active: false);
		lines.maxText.AddComponent<Text> ().text = "Max";
		lines.maxText.AddComponent<MaxText> ();
		// PlaceholderLevel runs once, so all 80 entries are the same prefab.
		levels.Levels = Enumerable.Repeat (PlaceholderLevel (lines), 80).ToArray ();

		GameObject defaults = Make ("GameDefaults");
		TimeCount time = Add<Text> ("TimeCount", defaults).gameObject.AddComponent<TimeCount> ();
		time.levelManager = manager;
		Add<Image> ("TimeImage", defaults);
		Add<Text> ("ShapeCount", defaults).gameObject.AddComponent<ShapeCount> ();
		FailedScript failed = Add<FailedScript> ("FailedScript");
		failed.gameDefaults = defaults;
		failed.lineCreator = lines;
		failed.bannerObj = banner;
		// FailPanel starts inactive, so Retry and Menu, its children, can't be clicked until it is
		// shown.
		time.FailPanel = Make ("FailPanel", active: false);
		ResetScript reset = time.FailPanel.AddComponent<ResetScript> ();
		Button (Make ("Retry", time.FailPanel), () => {
			reset.resetValue ();
			manager.LoadScene ("GameScene");
		});
		Button (Make ("Menu", time.FailPanel), () => {
			reset.menuScreenTouch ();
			manager.LoadScene ("LevelScene");
		});
	}

	// One object for each level script, and the bodies that they watch.
	static GameObject PlaceholderLevel (LineCreator lines)
	{
		GameObject level = new GameObject ("Level");
		// Each part is a child of level with a sprite renderer, a collider and a body, kinematic
		// and untagged unless given otherwise.
		GameObject Part (string name, string tag = "Untagged", RigidbodyType2D body = RigidbodyType2D.Kinematic)
		{
			GameObject part = Make (name, level);
			part.tag = tag;
			part.AddComponent<SpriteRenderer> ();
			part.AddComponent<Collider2D> ();
			part.AddComponent<Rigidbody2D> ().bodyType = body;
			return part;
		}
		Part ("Script2").AddComponent<Script2> ();
		Part ("Script5").AddComponent<Script5> ();
		Part ("Script6").AddComponent<Script6> ();
		Part ("Script7").AddComponent<Script7> ();
		Part ("ScriptBowl").AddComponent<ScriptBowl> ();
		Part ("ScriptBucketUpsideDown").AddComponent<ScriptBucketUpsideDown> ();
		Part ("ScriptCollider").AddComponent<ScriptCollider> ();
		Part ("ScriptCollider2").AddComponent<ScriptCollider2> ();
		Part ("ScriptSeeSaw").AddComponent<ScriptSeeSaw> ();
		Part ("ScriptTrigger").AddComponent<ScriptTrigger> ();
		Part ("ScriptTrigger2").AddComponent<ScriptTrigger2> ();
		Part ("RedWinLine").AddComponent<RedWinLine> ();
		Part ("LineTriggerDetection").AddComponent<LineTriggerDetection> ();
		Part ("MovingLine").AddComponent<MovingLine> ();
		Part ("RotateScript").AddComponent<RotateScript> ().zVal = 90;
		Part ("Blocker").AddComponent<BlockerScript> ().lineCreator = lines;
		// Only Ball and Ball2 are dynamic, so only they fall under the engine's gravity.
		Part ("Ball", "Player1", RigidbodyType2D.Dynamic).AddComponent<BallScriptOnTouch> ();
		Part ("Ball2", "Player1", RigidbodyType2D.Dynamic);
		Part ("DownBorder", "DownBorder");
		Part ("Collider1", "Collider1");
		Part ("Collider2", "Collider2");
		Part ("Collider");
		Part ("Water", "Water");
		// Prefab takes the whole tree out of the scene, so none of these scripts runs until a
		// level is copied in.
		return Engine.Prefab (level);
	}

	static void LevelCompleteScene ()
	{
		LevelManager manager = Add<LevelManager> ("LevelManager");
		GameObject banner = Add<Banner> ("Banner").gameObject;
		GameObject video = Add<BannerVideo> ("BannerVideo").gameObject;
		WinScript win = Add<WinScript> ("WinScript");
		win.levelManager = manager;
		win.bannerObj = banner;
		win.bannerVideoObject = video;
		win.imageBackSuccess = Add<Image> ("SuccessBack");
		win.imageBackTime = Add<Image> ("TimeBack");
		win.imageBackShape = Add<Image> ("ShapeBack");
		win.imageSuccess = Add<Image> ("SuccessStar");
		win.imageTime = Add<Image> ("TimeStar");
		win.imageShape = Add<Image> ("ShapeStar");
		foreach (string name in new [] { "Text_Time", "Result_Time", "Text_Shape", "Result_Shape" })
			Add<Text> (name);
		ResetScript reset = win.gameObject.AddComponent<ResetScript> ();
		// Next advances the level before resetting and requesting GameScene; Reset does the same
		// without advancing.
		win.nextButton = Button (Make ("Next"), () => {
			win.PropogateNextLevel ();
			reset.resetValue ();
			manager.LoadScene ("GameScene");
		});
		win.menuButton = Button (Make ("Menu"), () => {
			reset.menuScreenTouch ();
			manager.LoadScene ("LevelScene");
		});
		win.resetButton = Button (Make ("Reset"), () => {
			reset.resetValue ();
			manager.LoadScene ("GameScene");
		});
		Add<WinStarBackgroundRotation> ("StarBackground");
	}

	/// <summary>
	/// new GameObject already adds itself to the scene's object list; a null parent leaves it at
	/// the root.
	/// </summary>
	static GameObject Make (string name, GameObject parent = null, bool active = true)
	{
		GameObject o = new GameObject (name);
		o.transform.parent = parent?.transform;
		// An inactive object still takes its place in creation order, but gets no Awake or Start
		// while it stays inactive.
		o.SetActive (active);
		return o;
	}

	/// <summary>
	/// Each call makes a new object, so every component added this way stands alone on its own
	/// object.
	/// </summary>
	static T Add<T> (string name, GameObject parent = null) where T : Component, new() => Make (name, parent).AddComponent<T> ();

	/// <summary>
	/// Returns the object, not the Button, so WinScript's button fields take GameObjects.
	/// </summary>
	static GameObject Button (GameObject o, Action onClick)
	{
		o.AddComponent<Image> ();
		o.AddComponent<Button> ().onClick = onClick;
		return o;
	}
}
