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

	protected static T Get<T> (string name) => GameObject.Find (name).GetComponent<T> ();

	protected static Vector3 At (string name) => GameObject.Find (name).transform.position;

	protected static void Tap (string name, float seconds = 0.1f)
	{
		Engine.Press (GameObject.Find (name));
		Engine.Release ();
		Engine.Run (seconds);
	}

	/// <summary>Presses the object, moves the mouse to x, y, holds it there for the seconds given, and releases.</summary>
	protected static void Drag (string name, float x, float y, float seconds = 0.1f)
	{
		Engine.Press (GameObject.Find (name));
		Input.mousePosition = new Vector2 (x, y);
		Engine.Run (seconds);
		Engine.Release ();
		Engine.Step ();
	}
}
