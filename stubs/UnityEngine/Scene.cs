// Stand-in for the Unity engine (which cannot be had here): the scene, its objects and components,
// messages, coroutines, triggers and the frame loop that the host side runs with Engine.Frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Object
	{
		/// <summary>The object leaves the scene at the end of the frame.</summary>
		public static void Destroy(GameObject obj) { obj.destroyed = true; }

		public static void DontDestroyOnLoad(GameObject target) { target.persistent = true; }

		/// <summary>An active copy of the original (which stands in for a prefab) and of its components.</summary>
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			// Only this object's components are copied in this stub; Unity's Instantiate also
			// copies the original's children.
			foreach (var component in original.components.Where(c => !(c is Transform)))
				copy.components.Add(component.CopyTo(copy));
			return copy;
		}
	}

	public class GameObject : Object
	{
		public string name;
		public string tag = "Untagged";
		public readonly Transform transform;
		internal bool active = true, destroyed, persistent;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public bool activeInHierarchy => !SelfOrParent(o => !o.active);

		internal bool SelfOrParent(Func<GameObject, bool> test) =>
			test(this) || transform.parent != null && transform.parent.gameObject.SelfOrParent(test);

		public void SetActive(bool value) { active = value; }

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public GUITexture guiTexture => GetComponent<GUITexture>();

		public static GameObject Find(string name) => Engine.scene.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

		public void SendMessage(string methodName) { Message(new[] { this }, methodName, SendMessageOptions.RequireReceiver); }

		/// <summary>Calls the method on this object and on all below it.</summary>
		public void BroadcastMessage(string methodName, SendMessageOptions options)
		{
			Message(Engine.scene.Where(o => o.SelfOrParent(p => p == this)), methodName, options);
		}

		static void Message(IEnumerable<GameObject> targets, string methodName, SendMessageOptions options)
		{
			if (!Engine.Send(targets, methodName, null) && options == SendMessageOptions.RequireReceiver)
				Debug.Log("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public string name => gameObject.name;
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Renderer renderer => GetComponent<Renderer>();
		public AudioSource audio => GetComponent<AudioSource>();
		public GUIText guiText => GetComponent<GUIText>();

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		internal Component CopyTo(GameObject owner)
		{
			var copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			return copy;
		}
	}

	public class Transform : Component
	{
		Vector3 worldPosition;
		public Quaternion rotation;
		public Transform parent;

		/// <summary>Children move with their parent.</summary>
		public Vector3 position
		{
			get => worldPosition;
			set
			{
				var delta = value - worldPosition;
				worldPosition = value;
				foreach (var child in Engine.scene.Where(o => o.transform.parent == this).ToList())
					child.transform.position += delta;
			}
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>Runs the routine up to its first yield now, and on through the frames after.</summary>
		public void StartCoroutine(IEnumerator routine) { Engine.StartCoroutine(this, routine); }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>The host's side of the engine: runs frames over the scene.</summary>
	public static class Engine
	{
		class Routine { public MonoBehaviour owner; public IEnumerator body; public float resumeAt; }

		internal static readonly List<GameObject> scene = new List<GameObject>();
		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		static readonly List<Routine> routines = new List<Routine>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		/// <summary>Empties the scene and sets the engine's state back to that of a new start.</summary>
		public static void Reset()
		{
			scene.Clear();
			started.Clear();
			routines.Clear();
			touching.Clear();
			PlayerPrefs.DeleteAll();
			Input.touches = new Touch[0];
			Screen.width = 1920;
			Screen.height = 1080;
			Time.time = 0;
			Time.timeScale = 1;
			Application.loadedLevelName = "";
			Application.levelToLoad = null;
		}

		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			// Only enabled behaviours get Awake in this stub, while Unity also calls Awake on a
			// disabled script of an active object.
			var fresh = Behaviours().Where(started.Add).ToList();
			foreach (var message in new[] { "Awake", "Main", "Start" })
				foreach (var behaviour in fresh)
					Call(behaviour, message, null);
			foreach (var body in Active().Select(o => o.GetComponent<Rigidbody>()).Where(b => b != null))
				body.transform.position += body.velocity * Time.deltaTime;
			Triggers();
			foreach (var behaviour in Behaviours())
				Call(behaviour, "Update", null);
			// Here a coroutine ends only when its object leaves the scene; Unity also stops it
			// when the object is deactivated.
			foreach (var routine in routines.ToList())
				if (!scene.Contains(routine.owner.gameObject) || Time.time >= routine.resumeAt && !Step(routine))
					routines.Remove(routine);
			foreach (var behaviour in Behaviours())
				Call(behaviour, "OnGUI", null);
			scene.RemoveAll(o => o.SelfOrParent(p => p.destroyed));
			if (Application.levelToLoad != null)
			{
				scene.RemoveAll(o => !o.SelfOrParent(p => p.persistent));
				Application.loadedLevelName = Application.levelToLoad;
				Application.levelToLoad = null;
			}
		}

		internal static List<GameObject> Active() => scene.Where(o => o.activeInHierarchy).ToList();

		static List<MonoBehaviour> Behaviours() =>
			Active().SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();

		internal static List<Collider> Colliders() => Active().SelectMany(o => o.components.OfType<Collider>()).ToList();

		static void Triggers()
		{
			var colliders = Colliders();
			var now = new HashSet<(Collider, Collider)>();
			// Here every pair of overlapping boxes makes a trigger contact, while Unity needs a
			// Rigidbody on one side and a collider marked as a trigger.
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
					if (colliders[i].Overlaps(colliders[j]))
						now.Add((colliders[i], colliders[j]));
			foreach (var pair in now)
				Trigger(pair, touching.Contains(pair) ? "OnTriggerStay" : "OnTriggerEnter");
			foreach (var pair in touching.Where(p => !now.Contains(p) && scene.Contains(p.Item1.gameObject) && scene.Contains(p.Item2.gameObject)))
				Trigger(pair, "OnTriggerExit");
			touching = now;
		}

		static void Trigger((Collider, Collider) pair, string message)
		{
			Send(new[] { pair.Item1.gameObject }, message, pair.Item2);
			Send(new[] { pair.Item2.gameObject }, message, pair.Item1);
		}

		/// <summary>Calls the named method, private ones too, on every script of the targets.</summary>
		internal static bool Send(IEnumerable<GameObject> targets, string message, object argument)
		{
			bool received = false;
			foreach (var behaviour in targets.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList())
				received |= Call(behaviour, message, argument);
			return received;
		}

		/// <summary>A method that returns IEnumerator runs as a coroutine.</summary>
		static bool Call(MonoBehaviour behaviour, string message, object argument)
		{
			var method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return false;
			var arguments = method.GetParameters().Length == 0 ? null : new[] { argument };
			if (method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, arguments, null) is IEnumerator routine)
				behaviour.StartCoroutine(routine);
			return true;
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			var routine = new Routine { owner = owner, body = body };
			if (Step(routine))
				routines.Add(routine);
		}

		static bool Step(Routine routine)
		{
			if (!routine.body.MoveNext())
				return false;
			routine.resumeAt = Time.time + (routine.body.Current is WaitForSeconds wait ? wait.seconds : 0);
			return true;
		}
	}
}
