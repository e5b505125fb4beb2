using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Starts the host as a new run would, and drives it with its own commands.
static class Game
{
	static StringWriter output;

	static Dictionary<FieldInfo, object> initial;

	// The scripts, the engine stand-in and the host keep state in statics: each test puts them back
	// as a new run finds them, with empty collections, then starts the host.
	public static void Start (params string[] commands)
	{
		initial ??= new [] { typeof(LineCreator), typeof(GameObject), typeof(Program) }.SelectMany (t => t.Assembly.GetTypes ())
			.SelectMany (t => t.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			.Where (f => !f.IsLiteral && !f.IsInitOnly && !f.DeclaringType.ContainsGenericParameters).ToDictionary (f => f, f => f.GetValue (null));
		foreach (var (field, value) in initial)
			field.SetValue (null, value is ICollection ? Activator.CreateInstance (value.GetType ()) : value);
		Console.SetOut (output = new StringWriter ());
		Program.Start ();
		Run (commands);
	}

	public static void Run (params string[] commands)
	{
		foreach (string command in commands.SelectMany (c => c.Split (';')))
			Program.Run (command);
	}

	// What the game has printed since the last call.
	public static string Printed ()
	{
		string text = output.ToString ();
		output.GetStringBuilder ().Clear ();
		return text;
	}

	public static GameObject Find (string name) => Program.Named (name);

	public static T Get<T> (string name) => Find (name).GetComponent<T> ();

	public static int Count (string text, string what) => (text.Length - text.Replace (what, "").Length) / what.Length;

	// Level 1 opened from the start screen, and its first frame run.
	public const string OpenLevel1 = "click Play;click Level_1;wait 0.02";
	public const string Draw = "down 0 0;move 1 1;up 1 1";
	public const string Win = Draw + ";enter Line(Clone) LineTriggerDetection;wait 1.5";
	public const string Shows = "Interstitial ad ca-app-pub-0000000000000000/1111111111 shows";
}
