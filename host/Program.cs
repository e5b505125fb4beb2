// The start: a console program doing Unity's part. It registers the scenes, starts in StartScene,
// and turns each typed command into input, contacts and frames of the engine stand-in.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static void Main ()
	{
		// Start runs before any input, so the first command already acts on a loaded StartScene
		// whose scripts have woken and started.
		Start ();
		string line;
		while ((line = Console.ReadLine ()) != null)
			Run (line);
	}

	public static void Start ()
	{
		Scenes.Register ();
		Engine.Load ("StartScene");
	}

	public static void Run (string line)
	{
		// Empty entries are dropped, so extra spaces are harmless, and a blank line yields no
		// words and is skipped.
		string[] w = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
			return;
		try {
			switch (w [0]) {
			case "down":
			case "move":
			case "up":
				// The position is set before the frame so that frame's scripts read it; for
				// example "down 3.5 2" puts the pointer at (3.5, 2, 0) with the button pressed in
				// that frame only.
				Input.mousePosition = new Vector3 (Number (w [1]), Number (w [2]), 0);
				Engine.Frame (mouseDown: w [0] == "down", mouseUp: w [0] == "up");
				return;
			case "key" when w [1] == "escape":
				Engine.Frame (escape: true);
				return;
			case "click":
				// The lookup happens before the frame, so a missing name or a non-button throws
				// here and no frame runs; the click itself fires inside the frame, after pending
				// Starts and movement and before Update.
				Button button = Named (w [1]).GetComponent<Button> () ?? throw new ArgumentException (w [1] + " is not a button");
				Engine.Frame (events: () => {
					if (!button.Click ())
						Console.WriteLine (w [1] + " can't be clicked now");
				});
				return;
			case "hit":
				GameObject a = Named (w [1]), b = Named (w [2]);
				Engine.Frame (events: () => {
					a.SendMessage ("OnCollisionEnter2D", new Collision2D (b));
					b.SendMessage ("OnCollisionEnter2D", new Collision2D (a));
				});
				return;
			case "enter":
				GameObject inner = Named (w [1]), trigger = Named (w [2]);
				Engine.Frame (events: () => {
					trigger.SendMessage ("OnTriggerEnter2D", inner.GetComponent<Collider2D> ());
					inner.SendMessage ("OnTriggerEnter2D", trigger.GetComponent<Collider2D> ());
				});
				return;
			case "turn":
				Transform turned = Named (w [1]).transform;
				float degrees = Number (w [2]);
				Engine.Frame (events: () => turned.Rotate (new Vector3 (0, 0, degrees)));
				return;
			case "wait":
				// Seconds become whole frames: "wait 1" gives 1 / (1/60) = 60 frames, and "wait
				// 0.01" gives 0.6, rounded to 1.
				for (int i = (int)Math.Round (Number (w [1]) / Engine.frameTime); i > 0; i--)
					Engine.Frame ();
				return;
			case "show":
				Console.WriteLine ($"scene {Engine.scene}, time scale {Time.timeScale}");
				foreach (GameObject o in w.Length > 1 ? new [] { Named (w [1]) } : Engine.objects.Where (o => o.transform.parent == null).ToArray ())
					Engine.Show (o, "");
				return;
			}
			Console.WriteLine ("unknown command: " + line);
		} catch (Exception e) when (e is ArgumentException || e is IndexOutOfRangeException || e is FormatException) {
			Console.WriteLine (e is ArgumentException ? e.Message : "usage: see README.md: " + line);
		}
	}

	static float Number (string text) => float.Parse (text, CultureInfo.InvariantCulture);

	// An active object of that name goes first, as the physics engine only sees active ones.
	public static GameObject Named (string name) => Engine.objects.OrderBy (o => !o.activeInHierarchy).FirstOrDefault (o => o.name == name) ?? throw new ArgumentException ("no object named " + name);
}
