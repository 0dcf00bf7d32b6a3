// The start: does the host's part that the engine's scenes did, for the splash and the main menu, then
// plays the way in: splash, main menu, a tap on Play, and the level selection.
using System;
using UnityEngine;
using UnityEngine.UI;

Engine.Scenes ["splash"] = Scene.Splash;
Engine.Scenes ["main_page"] = Scene.MainPage;
Application.LoadLevel ("splash");
Scene.RunUntil ("main_page");
Engine.Run (2f);
Console.WriteLine ("Tap Play");
Engine.Press (GameObject.Find ("Play"));
Engine.Release ();
Scene.RunUntil ("Selection");

/// <summary>The objects that a level's scripts look up, made as its scene would hold them.</summary>
public static class Scene
{
	public static GameObject Make (string name, GameObject parent = null, float x = 0f, float y = 0f)
	{
		GameObject made = new GameObject (name);
		made.transform.parent = parent?.transform;
		made.transform.position = new Vector2 (x, y);
		return made;
	}

	/// <summary>A button that sends action with param to target when it is tapped.</summary>
	public static GameObject Button (string name, GameObject target, string action, int param = 0, GameObject parent = null, float x = 0f, float y = 0f)
	{
		GameObject made = Make (name, parent, x, y);
		made.AddComponent<BoxCollider> ();
		tk2dButton button = made.AddComponent<tk2dButton> ();
		button.targetObject = target;
		button.ActionUp = action;
		button.param = param;
		return made;
	}

	/// <summary>The loading bar: an object with the loading script and its bar, bar_l.</summary>
	public static GameObject LoadingBar (GameObject parent)
	{
		GameObject bar = Make ("loading_bar", parent);
		bar.AddComponent<loading> ();
		Make ("bar_l", bar).AddComponent<Image> ();
		bar.SetActive (false);
		return bar;
	}

	public static void RunUntil (string level, float seconds = 60f)
	{
		for (int i = 0; i < seconds / Engine.FrameTime && Application.loadedLevelName != level; i++)
			Engine.Step ();
	}

	public static void Splash ()
	{
		GameObject root = Make ("splash");
		Make ("logo", root);
		LoadingBar (root);
		root.AddComponent<splash> ();
	}

	public static void MainPage ()
	{
		GameObject menu = Make ("main_menu");
		Make ("title", menu);
		LoadingBar (menu);
		Main_menue script = menu.AddComponent<Main_menue> ();
		GameObject sound = Make ("bg_sound");
		script.bg_sound = sound.AddComponent<AudioSource> ();
		sound.AddComponent<BgSoundScript> ();
		script.click = menu.AddComponent<AudioSource> ();
		script.chrc = Make ("chrc", x: 9f);
		script.duck = Make ("duck", x: 6f, y: 2f);
		script.play = Button ("Play", menu, "main_btns", 1, x: -9f);
		Button ("Rate", menu, "main_btns", 2, x: -2f, y: -2f);
		Button ("More", menu, "main_btns", 3, x: 2f, y: -2f);
		GameObject exit = Make ("exit", x: 20f);
		exit.AddComponent<exit_script> ();
		for (int i = 1; i <= 4; i++)
			Button ("exit_btn_" + i, exit, "exit_btns", i, exit, 19f + i, -1f);
	}
}
