// Stand-in for the Unity engine, not Unity itself: the UnityEngine types that the game's scripts call, with
// only the members they use, doing the plain work that the scripts rely on. Engine.cs runs the frames.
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

		public static implicit operator Vector3 (Vector2 v) => new Vector3 (v.x, v.y, 0f);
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
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);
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
	}

	public enum KeyCode { Escape }

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public readonly Type type;

		public RequireComponent (Type type) => this.type = type;
	}

	public class Object
	{
		internal bool destroyed;

		/// <summary>Takes effect at the end of the frame; a null does nothing.</summary>
		public static void Destroy (Object obj)
		{
			if (obj != null)
				Engine.destroyQueue.Add (obj);
		}

		public static void DontDestroyOnLoad (Object target)
		{
			((target as Component)?.gameObject ?? (GameObject)target).kept = true;
		}
	}

	public class GameObject : Object
	{
		public string name;
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component> ();
		internal bool activeSelf = true, kept;

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add (transform);
			Engine.objects.Add (this);
		}

		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		/// <summary>
		/// Only the flag changes here; Unity would also call OnEnable or OnDisable on the object's
		/// scripts.
		/// </summary>
		public void SetActive (bool value) => activeSelf = value;

		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

		public T AddComponent<T> () where T : Component, new()
		{
			foreach (RequireComponent need in typeof (T).GetCustomAttributes (typeof (RequireComponent), true))
				if (!components.Any (need.type.IsInstanceOfType))
					Add ((Component)Activator.CreateInstance (need.type));
			return (T)Add (new T ());
		}

		Component Add (Component component)
		{
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		/// <summary>Finds an active object by name.</summary>
		public static GameObject Find (string name) => Engine.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy);

		public void SendMessage (string methodName, object value = null) => Engine.Send (this, methodName, value);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string name => gameObject.name;
		public string tag => gameObject.tag;

		public T GetComponent<T> () => gameObject.GetComponent<T> ();
	}

	/// <summary>World position is the parent's world position plus the local one; no rotation or scale is applied.</summary>
	public class Transform : Component
	{
		public Vector3 localPosition, eulerAngles;
		public Vector3 localScale = new Vector3 (1f, 1f, 1f);
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform> ();

		public Vector3 position {
			get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
			set => localPosition = parentTransform == null ? value : value - parentTransform.position;
		}

		/// <summary>Setting it keeps the world position.</summary>
		public Transform parent {
			get => parentTransform;
			set {
				Vector3 world = position;
				parentTransform?.children.Remove (this);
				parentTransform = value;
				value?.children.Add (this);
				position = world;
			}
		}

		public Transform GetChild (int index) => children [index];
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine (string methodName) => Engine.StartCoroutine (this, methodName);
	}

	public class Collider : Behaviour { }

	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3 (1f, 1f, 1f);
	}

	public class Renderer : Component
	{
		public int sortingOrder;
	}

	public class AudioSource : Component
	{
		public bool isPlaying { get; private set; }
		/// <summary>
		/// Play and Stop only flip isPlaying here, whereas in Unity Play starts the assigned clip
		/// and isPlaying follows its playback.
		/// </summary>
		public void Play () => isPlaying = true;
		public void Stop () => isPlaying = false;
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play () => isPlaying = true;
		public void Stop () => isPlaying = false;
	}

	/// <summary>There is no screen here: screen and world coordinates are the same.</summary>
	public class Camera
	{
		/// <summary>
		/// This is always the same non-null instance, whereas Unity's Camera.main gives null when
		/// no enabled camera is tagged MainCamera.
		/// </summary>
		public static readonly Camera main = new Camera ();

		public Vector3 ScreenToWorldPoint (Vector3 position) => position;
	}

	public static class Input
	{
		public static Vector3 mousePosition;

		public static bool GetKey (KeyCode key) => Engine.Keys.Contains (key);
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public static class Time
	{
		public static float deltaTime => (float)Engine.FrameTime;
	}

	/// <summary>Kept in memory; GetInt gives 0 for a key never set.</summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> values = new Dictionary<string, int> ();

		public static int GetInt (string key) => values.TryGetValue (key, out int value) ? value : 0;
		public static void SetInt (string key, int value) => values [key] = value;
	}

	public static class Application
	{
		/// <summary>The level asked for last.</summary>
		public static string loadedLevelName { get; internal set; }

		/// <summary>The load happens at the end of the frame.</summary>
		public static void LoadLevel (string name)
		{
			loadedLevelName = name;
			Engine.levelToLoad = name;
		}

		/// <summary>
		/// OpenURL only writes the URL to the console and Quit only writes Quit, where Unity would
		/// open the URL and close the player.
		/// </summary>
		public static void OpenURL (string url) => Console.WriteLine ("OpenURL: " + url);
		public static void Quit () => Console.WriteLine ("Quit");
	}

	public static class Debug
	{
		public static void Log (object message) => Console.WriteLine (message);
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds) => this.seconds = seconds;
	}
}

namespace UnityEngine.UI
{
	public class Image : MonoBehaviour
	{
		public float fillAmount = 1f;
	}
}
