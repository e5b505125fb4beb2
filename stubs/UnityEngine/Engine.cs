// Stand-in for the Unity engine: its part in running the scripts (Awake, Start, Update, Invoke,
// coroutines, LateUpdate, Destroy, scene loads, plain gravity), and the hooks that the host drives
// it with: scenes registered in build order, one frame with its input, and prefabs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float frameTime = 1f / 60;
		public static List<GameObject> objects = new List<GameObject> ();
		public static string scene;
		internal static string pendingScene;
		internal static List<(MonoBehaviour target, string method, double due)> invokes = new List<(MonoBehaviour, string, double)> ();
		static List<(string name, Action build)> scenes = new List<(string, Action)> ();
		static List<Object> toDestroy = new List<Object> ();
		static List<(MonoBehaviour owner, IEnumerator routine)> coroutines = new List<(MonoBehaviour, IEnumerator)> ();

		public static void AddScene (string name, Action build) => scenes.Add ((name, build));

		// A prefab is an object kept out of the scene: only its copies run.
		public static GameObject Prefab (GameObject original)
		{
			List<GameObject> tree = Tree (original).ToList ();
			objects.RemoveAll (tree.Contains);
			return original;
		}

		static IEnumerable<GameObject> Tree (GameObject o) => new [] { o }.Concat (o.transform.children.SelectMany (c => Tree (c.gameObject)));

		// Every object but the DontDestroyOnLoad ones goes, the scene is built and woken, then
		// OnLevelWasLoaded(build index) goes to every object and the new scripts start.
		public static void Load (string name)
		{
			pendingScene = null;
			int index = scenes.FindIndex (s => s.name == name);
			if (index < 0) {
				Debug.Log ($"Scene '{name}' couldn't be loaded: it is not in the build");
				return;
			}
			foreach (GameObject o in objects.Where (o => !Kept (o)).ToList ())
				DestroyNow (o);
			scene = name;
			int first = objects.Count;
			scenes [index].build ();
			foreach (GameObject o in objects.Skip (first).ToList ())
				Each (o, "Awake");
			DestroyPending ();
			foreach (GameObject o in objects.ToList ())
				Each (o, "OnLevelWasLoaded", index);
			StartPending ();
		}

		// Every pending Start runs before the next Update, in the order the objects were made.
		static void StartPending ()
		{
			for (int i = 0; i < objects.Count; i++)
				foreach (MonoBehaviour b in Live (objects [i]).Where (b => !b.started)) {
					b.started = true;
					Call (b, "Start");
				}
		}

		public static void Frame (bool mouseDown = false, bool mouseUp = false, bool escape = false, Action events = null)
		{
			Time.unscaledDeltaTime = frameTime;
			Time.deltaTime = frameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			Input.mouseDown = mouseDown;
			Input.mouseUp = mouseUp;
			Input.escape = escape;
			StartPending ();
			foreach (Rigidbody2D body in objects.Where (o => o.activeInHierarchy).Select (o => o.GetComponent<Rigidbody2D> ()).Where (r => r != null && r.bodyType != RigidbodyType2D.Static).ToList ()) {
				if (body.bodyType == RigidbodyType2D.Dynamic)
					body.velocity = new Vector2 (body.velocity.x, body.velocity.y - 9.81f * Time.deltaTime);
				body.transform.position += (Vector3)body.velocity * Time.deltaTime;
			}
			Safe ("input", events);
			Tick ("Update");
			foreach (var due in invokes.Where (i => i.due <= Time.time).ToList ()) {
				invokes.Remove (due);
				if (!due.target.destroyed)
					Call (due.target, due.method);
			}
			foreach (var c in coroutines.ToList ())
				if (c.owner.destroyed || !Step (c.owner, c.routine))
					coroutines.Remove (c);
			Tick ("LateUpdate");
			Input.mouseDown = Input.mouseUp = Input.escape = false;
			DestroyPending ();
			if (pendingScene != null)
				Load (pendingScene);
		}

		// Hook for the host's `show`: the object, whether it is active and its components' state,
		// then what it holds.
		public static void Show (GameObject o, string indent)
		{
			string tag = o.tag == "Untagged" ? "" : $" [{o.tag}]";
			Console.WriteLine ($"{indent}{o.name}{tag} {(o.activeInHierarchy ? "active" : "inactive")}: " + string.Join (", ", o.components.Select (c => c.Describe ())));
			foreach (Transform child in o.transform.children)
				Show (child.gameObject, indent + "  ");
		}

		internal static void Destroy (Object obj) => toDestroy.Add (obj);

		internal static GameObject Instantiate (GameObject original)
		{
			var map = new Dictionary<Object, Object> ();
			GameObject copy = Copy (original, map);
			copy.name = original.name + "(Clone)";
			// References inside the copy are pointed at the copy's own parts.
			foreach (Component c in map.Values.OfType<Component> ())
				for (Type t = c.GetType (); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (f.GetValue (c) is Object o && map.TryGetValue (o, out Object own))
							f.SetValue (c, own);
			foreach (GameObject o in Tree (copy))
				Each (o, "Awake");
			return copy;
		}

		static GameObject Copy (GameObject source, Dictionary<Object, Object> map)
		{
			var copy = new GameObject (source.name) { tag = source.tag, activeSelf = source.activeSelf };
			copy.transform.position = source.transform.position;
			copy.transform.rotation = source.transform.rotation;
			map [source] = copy;
			map [source.transform] = copy.transform;
			foreach (Component c in source.components.Skip (1)) {
				Component clone = c.Clone ();
				clone.gameObject = copy;
				copy.components.Add (clone);
				map [c] = clone;
			}
			foreach (Transform child in source.transform.children)
				Copy (child.gameObject, map).transform.parent = copy.transform;
			return copy;
		}

		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator routine)
		{
			if (Step (owner, routine))
				coroutines.Add ((owner, routine));
		}

		static bool Step (MonoBehaviour owner, IEnumerator routine)
		{
			bool more = false;
			Safe (owner.GetType ().Name + " coroutine", () => more = routine.MoveNext ());
			return more;
		}

		static bool Kept (GameObject o) => o.persistent || (o.transform.parent != null && Kept (o.transform.parent.gameObject));

		// Only active objects with enabled behaviours are called.
		static IEnumerable<MonoBehaviour> Live (GameObject o) => o.destroyed || !o.activeInHierarchy ? Enumerable.Empty<MonoBehaviour> () : o.components.OfType<MonoBehaviour> ().Where (b => b.enabled).ToList ();

		static void Each (GameObject o, string message, params object[] args)
		{
			foreach (MonoBehaviour b in Live (o))
				Call (b, message, args);
		}

		// Update and LateUpdate go only to scripts that have started.
		static void Tick (string message)
		{
			foreach (GameObject o in objects.ToList ())
				foreach (MonoBehaviour b in Live (o).Where (b => b.started))
					Call (b, message);
		}

		internal static void Call (MonoBehaviour b, string message, params object[] args)
		{
			MethodInfo m = b.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null)
				Safe (b.GetType ().Name + "." + message, () => m.Invoke (b, m.GetParameters ().Length == 0 ? null : args));
		}

		// An exception thrown by a script is printed, and the frame goes on.
		static void Safe (string where, Action action)
		{
			try {
				action?.Invoke ();
			} catch (Exception e) {
				if (e is TargetInvocationException && e.InnerException != null)
					e = e.InnerException;
				Console.WriteLine ($"{where}: {e.GetType ().Name}: {e.Message}");
			}
		}

		static void DestroyPending ()
		{
			foreach (Object obj in toDestroy.ToList ())
				DestroyNow (obj);
			toDestroy.Clear ();
		}

		static void DestroyNow (Object obj)
		{
			if (obj is GameObject go && !go.destroyed) {
				foreach (GameObject o in Tree (go).ToList ()) {
					o.components.ForEach (c => c.destroyed = true);
					o.destroyed = true;
					objects.Remove (o);
				}
				go.transform.parent = null;
			} else if (obj is Component c) {
				c.gameObject.components.Remove (c);
			}
			obj.destroyed = true;
		}
	}
}
