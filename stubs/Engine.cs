// Stand-in for the Unity player loop, not Unity itself: the host's only handle on the engine. It builds
// levels from Engine.Scenes, runs frames of 1/60 s, sends the scripts their messages, runs coroutines,
// and takes mouse presses and keys from the host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Engine
	{
		public const double FrameTime = 1.0 / 60;

		/// <summary>Level name -> the builder of that level's objects.</summary>
		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action> ();

		/// <summary>The keys held, read by Input.GetKey.</summary>
		public static readonly HashSet<KeyCode> Keys = new HashSet<KeyCode> ();

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Object> destroyQueue = new List<Object> ();
		internal static string levelToLoad;
		static readonly List<Routine> routines = new List<Routine> ();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();
		static HashSet<(BoxCollider, BoxCollider)> contacts = new HashSet<(BoxCollider, BoxCollider)> ();
		static GameObject pressed;
		static long frame;

		static double Now => frame * FrameTime;

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double wake;
		}

		/// <summary>Empties the scene and forgets keys, presses, prefs and registered levels.</summary>
		public static void Reset ()
		{
			objects.Clear ();
			destroyQueue.Clear ();
			routines.Clear ();
			contacts.Clear ();
			Scenes.Clear ();
			Keys.Clear ();
			PlayerPrefs.values.Clear ();
			levelToLoad = null;
			Application.loadedLevelName = null;
			pressed = null;
			frame = 0;
		}

		/// <summary>One frame: trigger contacts, mouse drag, Start, Update, coroutines, then destroys and a level load.</summary>
		public static void Step ()
		{
			frame++;
			Contacts ();
			if (pressed != null)
				Send (pressed, "OnMouseDrag", null);
			List<MonoBehaviour> behaviours = objects.SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ();
			foreach (MonoBehaviour b in behaviours)
				if (!b.started && Live (b)) {
					b.started = true;
					Call (b, "Start", null);
				}
			foreach (MonoBehaviour b in behaviours)
				if (b.started && Live (b))
					Call (b, "Update", null);
			foreach (Routine r in routines.ToList ())
				if (r.owner.destroyed)
					routines.Remove (r);
				else if (Now + 1e-9 >= r.wake)
					Advance (r);
			foreach (Object o in destroyQueue.ToList ())
				Remove (o);
			destroyQueue.Clear ();
			if (levelToLoad != null)
				Load ();
		}

		public static void Run (float seconds)
		{
			for (int i = (int)Math.Round (seconds / FrameTime); i > 0; i--)
				Step ();
		}

		/// <summary>Mouse down on an active object with an enabled collider; the mouse moves to its position.</summary>
		public static void Press (GameObject target)
		{
			Collider collider = target.GetComponent<Collider> ();
			if (!target.activeInHierarchy || collider == null || !collider.enabled)
				return;
			Input.mousePosition = target.transform.position;
			pressed = target;
			Send (target, "OnMouseDown", null);
		}

		/// <summary>Mouse up on the object pressed.</summary>
		public static void Release ()
		{
			GameObject target = pressed;
			pressed = null;
			if (target != null)
				Send (target, "OnMouseUp", null);
		}

		static void Load ()
		{
			string name = levelToLoad;
			levelToLoad = null;
			foreach (GameObject o in objects.ToList ())
				if (!Root (o.transform).gameObject.kept)
					Remove (o);
			Console.WriteLine ("Loaded level: " + name);
			if (Scenes.TryGetValue (name, out Action build))
				build ();
		}

		static Transform Root (Transform t) => t.parent == null ? t : Root (t.parent);

		/// <summary>Removes an object with its children, or a component, at once.</summary>
		internal static void Remove (Object o)
		{
			if (o.destroyed)
				return;
			o.destroyed = true;
			if (o is Component c) {
				c.gameObject.components.Remove (c);
				return;
			}
			GameObject go = (GameObject)o;
			objects.Remove (go);
			foreach (Component part in go.components)
				part.destroyed = true;
			foreach (GameObject child in objects.Where (x => x.transform.parent == go.transform).ToList ())
				Remove (child);
		}

		static bool Live (MonoBehaviour b) => !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;

		/// <summary>Sends a message to the enabled behaviours of an active object.</summary>
		internal static void Send (GameObject target, string name, object value)
		{
			if (target.destroyed || !target.activeInHierarchy)
				return;
			foreach (MonoBehaviour b in target.components.OfType<MonoBehaviour> ().ToList ())
				if (Live (b))
					Call (b, name, value);
		}

		static MethodInfo Find (Type type, string name)
		{
			if (!methods.TryGetValue ((type, name), out MethodInfo method))
				methods [(type, name)] = method = type.GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return method;
		}

		/// <summary>Calls a script's method by name: a value goes to a method with one parameter; an IEnumerator runs as a coroutine.</summary>
		static void Call (MonoBehaviour b, string name, object value)
		{
			MethodInfo method = Find (b.GetType (), name);
			if (method == null)
				return;
			object result;
			try {
				result = method.Invoke (b, method.GetParameters ().Length == 0 ? null : new [] { value });
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
				throw;
			}
			if (result is IEnumerator body)
				Begin (b, body);
		}

		internal static void StartCoroutine (MonoBehaviour b, string name)
		{
			MethodInfo method = Find (b.GetType (), name);
			if (method == null || method.GetParameters ().Length != 0)
				Console.WriteLine ("Error: coroutine '" + name + "' couldn't be started");
			else
				Call (b, name, null);
		}

		static void Begin (MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body };
			routines.Add (r);
			Advance (r);
		}

		/// <summary>Runs a coroutine to its next yield: null waits a frame, WaitForSeconds simulated time.</summary>
		static void Advance (Routine r)
		{
			if (!r.body.MoveNext ())
				routines.Remove (r);
			else
				r.wake = Now + (r.body.Current is WaitForSeconds w ? w.seconds : FrameTime / 2);
		}

		/// <summary>OnTriggerEnter to both objects when two enabled box colliders of active objects begin to overlap.</summary>
		static void Contacts ()
		{
			List<BoxCollider> boxes = objects.Where (o => o.activeInHierarchy)
				.SelectMany (o => o.components.OfType<BoxCollider> ()).Where (c => c.enabled).ToList ();
			HashSet<(BoxCollider, BoxCollider)> now = new HashSet<(BoxCollider, BoxCollider)> ();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
					if (Overlap (boxes [i], boxes [j]))
						now.Add ((boxes [i], boxes [j]));
			HashSet<(BoxCollider, BoxCollider)> before = contacts;
			contacts = now;
			foreach ((BoxCollider a, BoxCollider b) in now)
				if (!before.Contains ((a, b))) {
					Send (a.gameObject, "OnTriggerEnter", b);
					Send (b.gameObject, "OnTriggerEnter", a);
				}
		}

		static bool Overlap (BoxCollider a, BoxCollider b)
		{
			Vector3 d = a.transform.position - b.transform.position;
			return Math.Abs (d.x) * 2 < a.size.x + b.size.x && Math.Abs (d.y) * 2 < a.size.y + b.size.y
				&& Math.Abs (d.z) * 2 < a.size.z + b.size.z;
		}
	}
}
