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
		foreach (string command in commands)
			Program.Run (command);
	}

	// What the game has printed since the last call.
	public static string Printed ()
	{
		string text = output.ToString ();
		output.GetStringBuilder ().Clear ();
		return text;
	}

	public static GameObject Find (string name) => Engine.objects.OrderBy (o => !o.activeInHierarchy).First (o => o.name == name);

	public static T Get<T> (string name) => Find (name).GetComponent<T> ();

	public const string OpenLevel1 = "click Play;click Level_1";
}
