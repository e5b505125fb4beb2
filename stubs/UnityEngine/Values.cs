// Stand-in for the Unity engine: the value types, time, input, preferences and log that the scripts use.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static float Distance (Vector2 a, Vector2 b) => (float)Math.Sqrt ((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y));

		public static implicit operator Vector2 (Vector3 v) => new Vector2 (v.x, v.y);
		public static implicit operator Vector3 (Vector2 v) => new Vector3 (v.x, v.y, 0);
		public override string ToString () => $"({x:0.##}, {y:0.##})";
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);
		public override string ToString () => $"({x:0.##}, {y:0.##}, {z:0.##})";
	}

	// Only the turn about z is kept: it is all a 2D game turns.
	public struct Quaternion
	{
		readonly float z;

		internal Quaternion (float z) => this.z = (z % 360 + 360) % 360;

		public static Quaternion identity => default;
		public Vector3 eulerAngles => new Vector3 (0, 0, z);
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red => new Color (1, 0, 0, 1);
		public static Color gray => new Color (0.5f, 0.5f, 0.5f, 1);
		public static Color blue => new Color (0, 0, 1, 1);
		internal static Color white => new Color (1, 1, 1, 1);
		public override string ToString () => $"RGBA({r:0.##}, {g:0.##}, {b:0.##}, {a:0.##})";
	}

	public static class Mathf
	{
		public static float Round (float f) => (float)Math.Round (f);
		public static float Abs (float f) => Math.Abs (f);
	}

	public static class Time
	{
		internal static double time;
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1;
	}

	public enum KeyCode { Escape = 27 }

	public enum TextAnchor { UpperLeft, UpperRight }

	public static class Input
	{
		internal static bool mouseDown, mouseUp, escape;

		// Set by the host for each frame.
		public static Vector3 mousePosition { get; set; }

		/// <summary>
		/// Only the left button (0) can read as pressed here; Unity also reports the right and
		/// middle buttons.
		/// </summary>
		public static bool GetMouseButtonDown (int button) => button == 0 && mouseDown;
		public static bool GetMouseButtonUp (int button) => button == 0 && mouseUp;
		/// <summary>
		/// Only Escape is ever down in this stub; Unity reports any key.
		/// </summary>
		public static bool GetKeyDown (KeyCode key) => key == KeyCode.Escape && escape;
	}

	// The stand-in's screen is laid out in world units.
	public sealed class Camera : Behaviour
	{
		public static Camera main => Engine.objects.Where (o => o.tag == "MainCamera" && o.activeInHierarchy).Select (o => o.GetComponent<Camera> ()).FirstOrDefault (c => c != null);

		public Vector3 ScreenToWorldPoint (Vector3 position) => position;
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values = new Dictionary<string, object> ();

		public static int GetInt (string key) => values.TryGetValue (key, out object v) ? (int)v : 0;
		public static void SetInt (string key, int value) => values [key] = value;
		public static float GetFloat (string key) => values.TryGetValue (key, out object v) ? (float)v : 0;
		public static void SetFloat (string key, float value) => values [key] = value;
	}

	public static class Application
	{
		// This is a player, not the editor.
		public static bool isEditor => false;

		/// <summary>
		/// Only logs the link; Unity hands it to the system to open.
		/// </summary>
		public static void OpenURL (string url) => Debug.Log ("OpenURL " + url);

		// The player shuts down normally.
		public static void Quit () => Environment.Exit (0);
	}

	public static class Debug
	{
		public static void Log (object message) => Console.WriteLine (message);
	}

	public sealed class WaitForEndOfFrame { }

	public sealed class Sprite : Object { }

	public sealed class AudioClip : Object { }

	public sealed class AudioSource : Component
	{
		bool playing;
		public AudioClip clip { get; set; }
		public bool loop { get; set; }
		public float volume { get; set; } = 1;

		/// <summary>
		/// Only a flag is set and nothing is heard; Unity starts playing the clip.
		/// </summary>
		public void Play () => playing = true;

		public override string Describe () => $"AudioSource {clip?.name} volume {volume:0.##}{(loop ? " loop" : "")}{(playing ? " playing" : "")}";
	}

	public sealed class SpriteRenderer : Component
	{
		public Color color { get; set; } = Color.white;

		public override string Describe () => "SpriteRenderer " + color;
	}

	public sealed class LineRenderer : Component
	{
		Vector3[] positions = new Vector3[0];

		public int positionCount { get => positions.Length; set => Array.Resize (ref positions, value); }

		public void SetPosition (int index, Vector3 position) => positions [index] = position;

		public override string Describe () => $"LineRenderer {positionCount} points";
	}

	public enum RigidbodyType2D { Dynamic, Kinematic, Static }

	public enum CollisionDetectionMode2D { Discrete, Continuous }

	public sealed class Rigidbody2D : Component
	{
		public RigidbodyType2D bodyType { get; set; }
		public float mass { get; set; } = 1;
		public Vector2 velocity { get; set; }
		public CollisionDetectionMode2D collisionDetectionMode { get; set; }

		public override string Describe () => $"Rigidbody2D {bodyType} mass {mass:0.##} velocity {velocity} {collisionDetectionMode}";
	}

	public class Collider2D : Behaviour { }

	public sealed class PolygonCollider2D : Collider2D
	{
		public Vector2[] points { get; set; } = new Vector2[0];

		public override string Describe () => $"PolygonCollider2D {points.Length} points";
	}

	public sealed class Collision2D
	{
		public GameObject gameObject { get; }

		public Collision2D (GameObject other) => gameObject = other;
	}
}
