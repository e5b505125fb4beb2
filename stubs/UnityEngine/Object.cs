// Stand-in for the Unity engine: objects, components and behaviours, as the scripts call them.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public string name { get; set; }

		// A destroyed object compares equal to null, as the scripts' null checks expect.
		public static bool operator == (Object a, Object b)
		{
			bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b) => !(a == b);
		public override bool Equals (object other) => other is Object o && this == o;
		public override int GetHashCode () => base.GetHashCode ();

		public static void Destroy (Object obj) => Engine.Destroy (obj);

		public static void DontDestroyOnLoad (Object target) => ((target as Component)?.gameObject ?? (GameObject)target).persistent = true;

		/// <summary>
		/// Only a GameObject can be copied in this stub; a component arrives as a null argument,
		/// whereas Unity copies the component's object and returns the copied component.
		/// </summary>
		public static T Instantiate<T> (T original) where T : Object => (T)(Object)Engine.Instantiate (original as GameObject);

		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object
		{
			GameObject copy = Engine.Instantiate (original as GameObject);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return (T)(Object)copy;
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component> ();
		internal bool activeSelf = true, persistent;
		public string tag { get; set; } = "Untagged";
		public Transform transform { get; }
		public GameObject gameObject => this;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public static GameObject Find (string name) => Engine.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy);

		/// <summary>
		/// Only the flag changes here; Unity also calls OnEnable or OnDisable on the object's
		/// enabled scripts.
		/// </summary>
		public void SetActive (bool value) => activeSelf = value;

		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

		public T AddComponent<T> () where T : Component, new()
		{
			// Unity runs the new script's Awake during AddComponent on an active object; this stub
			// calls no message here.
			T component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		// Hook for the host: how it delivers contacts, as the physics engine would.
		public void SendMessage (string methodName, object value)
		{
			// A message no script takes passes silently here; Unity's default SendMessage logs an
			// error when nothing receives it.
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour> ().ToList ())
				Engine.Call (behaviour, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T> () => gameObject.GetComponent<T> ();

		internal Component Clone () => (Component)MemberwiseClone ();

		// Hook for the host's `show`: a short description of this component's state.
		public virtual string Describe () => GetType ().Name;
	}

	public sealed class Transform : Component
	{
		internal List<Transform> children = new List<Transform> ();
		Transform parentTransform;
		public Vector3 position { get; set; }
		public Quaternion rotation { get; set; }

		public Transform parent {
			get => parentTransform;
			set {
				parentTransform?.children.Remove (this);
				parentTransform = value;
				value?.children.Add (this);
			}
		}

		public void Rotate (Vector3 eulers) => rotation = new Quaternion (rotation.eulerAngles.z + eulers.z);

		public Transform GetChild (int index) => children [index];

		public override string Describe () => $"at {position} turned {rotation.eulerAngles.z:0.##}";
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;

		public override string Describe () => GetType ().Name + (enabled ? "" : " (disabled)");
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public static void print (object message) => Debug.Log (message);

		public void Invoke (string methodName, float time) => Engine.invokes.Add ((this, methodName, Time.time + time));

		public void StartCoroutine (IEnumerator routine) => Engine.StartCoroutine (this, routine);
	}
}
