using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Each test begins from an empty scene, with what the game prints captured.</summary>
public abstract class EngineTest : IDisposable
{
	protected readonly StringWriter output = new StringWriter ();
	readonly TextWriter console = Console.Out;

	protected EngineTest ()
	{
		Engine.Reset ();
		Console.SetOut (output);
	}

	public void Dispose () => Console.SetOut (console);

	/// <summary>Registers the level's builder, loads it and runs for the seconds given.</summary>
	protected static void Open (string level, System.Action build, float seconds)
	{
		Engine.Scenes [level] = build;
		Application.LoadLevel (level);
		Engine.Run (seconds);
	}

	/// <summary>
	/// The level object with its script T: the parts named as its first children, then the loading bar,
	/// and its next button, off screen, that sends it go_to_next.
	/// </summary>
	protected static T Level<T> (string name, params string [] parts) where T : Component, new()
	{
		GameObject root = Scene.Make (name);
		foreach (string part in parts)
			Scene.Make (part, root);
		Scene.LoadingBar (root);
		Scene.Button ("next", root, "go_to_next", x: 9f, y: 1f);
		return root.AddComponent<T> ();
	}

	/// <summary>Taps next, checks the unlock count, and that the loading bar then loads Selection.</summary>
	protected static void NextToSelection (int unlock)
	{
		Tap ("next", 1.1f);
		Assert.Equal (unlock, PlayerPrefs.GetInt ("unlock"));
		Scene.RunUntil ("Selection", 5f);
		Assert.Equal ("Selection", Application.loadedLevelName);
	}

	/// <summary>Makes an object with the component T, as the scene holds it.</summary>
	protected static T Add<T> (string name, GameObject parent = null, float x = 0f, float y = 0f) where T : Component, new()
		=> Scene.Make (name, parent, x, y).AddComponent<T> ();

	/// <summary>Makes one object with the component T for each name of a space-separated list.</summary>
	protected static void AddEach<T> (string names) where T : Component, new()
	{
		foreach (string name in names.Split (' '))
			Add<T> (name);
	}

	/// <summary>A draggable item whose drop zone is xg &lt; x &lt; xl, yg &lt; y &lt; yl.</summary>
	protected static Drag Draggable (string name, string tag, GameObject parent, float x, float y, float xg = 0f, float xl = 0f, float yg = 0f, float yl = 0f)
	{
		Drag drag = Add<Drag> (name, parent, x, y);
		drag.gameObject.tag = tag;
		drag.gameObject.AddComponent<Renderer> ();
		(drag.xg, drag.xl, drag.yg, drag.yl) = (xg, xl, yg, yl);
		drag.pos = new Vector2 (xg, yg);
		return drag;
	}

	/// <summary>The hint markers' holder, indi, with children 0 to 4.</summary>
	protected static void Indi ()
	{
		GameObject indi = Scene.Make ("indi");
		for (int i = 0; i <= 4; i++)
			Scene.Make ("indi_" + i, indi);
	}

	protected static T Get<T> (string name) => GameObject.Find (name).GetComponent<T> ();

	protected static Vector3 At (string name) => GameObject.Find (name).transform.position;

	protected static void Tap (string name, float seconds = 0.1f)
	{
		Engine.Press (GameObject.Find (name));
		Engine.Release ();
		Engine.Run (seconds);
	}

	/// <summary>Presses the object, holds the mouse for the seconds given at each point x, y in turn, and releases.</summary>
	protected static void Drag (string name, float seconds, params float [] xy)
	{
		Engine.Press (GameObject.Find (name));
		for (int i = 0; i + 1 < xy.Length; i += 2) {
			Input.mousePosition = new Vector2 (xy [i], xy [i + 1]);
			Engine.Run (seconds);
		}
		Engine.Release ();
		Engine.Step ();
	}
}
