// Stand-in for the Unity engine's Android bridge: a plain stand-in for the phone. It keeps each
// object's class and the calls made on it, and startActivity prints the intent that it is given.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		public string className { get; }
		public List<(string method, object[] args)> calls = new List<(string, object[])> ();

		public AndroidJavaObject (string className, params object[] args)
		{
			this.className = className;
			calls.Add (("<init>", args));
		}

		// An intent's setters return the intent itself.
		public T Call<T> (string methodName, params object[] args)
		{
			Call (methodName, args);
			return (T)(object)this;
		}

		public void Call (string methodName, params object[] args)
		{
			calls.Add ((methodName, args));
			if (methodName == "startActivity")
				Debug.Log ("startActivity " + Intent ((AndroidJavaObject)args [0]));
		}

		public T CallStatic<T> (string methodName, params object[] args) => (T)(object)new AndroidJavaObject (className + "." + methodName, args);

		// A static field reads as its own name: the phone's values aren't here.
		public T GetStatic<T> (string fieldName) => typeof(T) == typeof(string) ? (T)(object)fieldName : (T)(object)new AndroidJavaObject (className + "." + fieldName);

		static string Intent (AndroidJavaObject intent)
		{
			string Last (string method) => intent.calls.LastOrDefault (c => c.method == method).args? [0]?.ToString ();
			if (intent.className.EndsWith (".createChooser"))
				return $"chooser \"{intent.calls [0].args [1]}\" for " + Intent ((AndroidJavaObject)intent.calls [0].args [0]);
			IEnumerable<string> extras = intent.calls.Where (c => c.method == "putExtra").Select (c => $"{c.args [0]}={c.args [1]}");
			return $"action {Last ("setAction")}, type {Last ("setType")}, extras {string.Join (", ", extras)}";
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass (string className) : base (className) { }
	}
}
