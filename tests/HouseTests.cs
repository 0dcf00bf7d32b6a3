/*
 * Builds the house level by hand for house_scene and select_items, then plays it. The strip
 * buttons slide the three panels, the panel buttons pick the home, window and rail sprites, icn
 * toggles the light, and next goes on to selection. Load stores unlock 4 and the chosen level
 * before opening, so any level below 4 counts as a replay.
 */
using UnityEngine;
using Xunit;

public class HouseTests : EngineTest
{
	static void HouseScene ()
	{
		house_scene s = Level<house_scene> ("house_scene", "backdrop");
		GameObject root = s.gameObject;
		// One AudioSource on the level object fills all three sound fields, and one ParticleSystem
		// fills both particle fields; no test here checks a sound.
		s.click = s.gd1 = s.gd2 = root.AddComponent<AudioSource> ();
		s.gud_job_part = root.AddComponent<ParticleSystem> ();
		GameObject strips = Scene.Make ("strips", null, 1f, 0f), items = Scene.Make ("select_items");
		select_items choice = items.AddComponent<select_items> ();
		choice.cmplt_sound = items.AddComponent<AudioSource> ();
		choice.cmplt_part = choice.gud_job_part = items.AddComponent<ParticleSystem> ();
		// The buttons in row i are named after actions[i] with 1 to 3 and pass that number, so
		// change_wind_3 passes 3 to change_wind; each strip_i button passes i.
		string [] actions = { "change_home", "change_wind", "change_rail" };
		GameObject [] panel = new GameObject [3];
		for (int i = 0; i < 3; i++) {
			Scene.Button ("strip_" + (i + 1), root, "move_strips", i + 1, x: -4f, y: i);
			panel [i] = Scene.Make ("panel_" + (i + 1), strips, 10.5f, i);
			for (int n = 1; n <= 3; n++)
				Scene.Button (actions [i] + "_" + n, items, actions [i], n, panel [i], 10.5f + n, i);
		}
		(s.panel_1, s.panel_2, s.panel_3) = (panel [0], panel [1], panel [2]);
		(choice.Home, choice.rail1, choice.rail2) = (Add<tk2dSprite> ("Home").gameObject, Add<tk2dSprite> ("rail1").gameObject, Add<tk2dSprite> ("rail2").gameObject);
		// Both scripts share one wind sprite, so the window picked through select_items is the
		// same sprite the light toggle turns from win3_off to win3_on.
		s.wind = choice.wind = Add<tk2dSprite> ("wind").gameObject;
		s.btn = Add<tk2dSprite> ("btn").gameObject;
		s.icn = Scene.Button ("icn", root, "light_on", x: -4f, y: -2f);
		// This is found rather than made, so it is null unless an active object named next already
		// exists when HouseScene runs.
		s.next = GameObject.Find ("next");
	}

	static string SpriteOf (string name) => Get<tk2dSprite> (name).spriteName;

	static void Load (int level)
	{
		PlayerPrefs.SetInt ("unlock", 4);
		PlayerPrefs.SetInt ("level", level);
		Open ("Scene_4", HouseScene, 1f / 60);
	}

	[Fact]
	public void ReplayingAnOlderLevelLeavesUnlockAsItIs ()
	{
		Load (2);
		Tap ("next", 1.1f);
		Assert.Equal (4, PlayerPrefs.GetInt ("unlock"));
		Assert.NotNull (GameObject.Find ("bar_l"));
	}

	[Fact]
	public void HouseExteriorPlaysThroughToSelection ()
	{
		Load (4);
		Tap ("strip_1", 0.9f);
		// After strip_1 and 0.9 s, panel_1 is expected to be 8 to the left of its start at 10.5
		// (2.5), and panel_2 only 1 to the left (9.5).
		Assert.Equal ((2.5f, 9.5f), (GameObject.Find ("panel_1").transform.localPosition.x, GameObject.Find ("panel_2").transform.localPosition.x));
		// move_strips with 4, a value no strip button sends, is expected to leave panel_1 at 2.5.
		GameObject.Find ("house_scene").SendMessage ("move_strips", 4);
		Engine.Run (0.9f);
		Assert.Equal (2.5f, GameObject.Find ("panel_1").transform.localPosition.x);
		Tap ("change_home_2");
		Tap ("change_wind_3");
		Tap ("change_rail_1");
		Assert.Equal (("H_2", "win3_off", "r_1", "r_1"), (SpriteOf ("Home"), SpriteOf ("wind"), SpriteOf ("rail1"), SpriteOf ("rail2")));
		Tap ("icn");
		Assert.Equal (("win3_on", "on-butn", "light_off"), (SpriteOf ("wind"), SpriteOf ("btn"), Get<tk2dButton> ("icn").ActionUp));
		// A second tap after 1.6 s reverses every change the first tap made, puts panel_1 back at
		// 9.5 and brings next on screen.
		Tap ("icn", 1.6f);
		Assert.Equal (("win3_off", "off", "light_on"), (SpriteOf ("wind"), SpriteOf ("btn"), Get<tk2dButton> ("icn").ActionUp));
		Assert.Equal (9.5f, GameObject.Find ("panel_1").transform.localPosition.x);
		Assert.Equal (4f, At ("next").x);
		NextToSelection (5);
		Assert.Contains ("Ad interstitial", output.ToString ());
	}
}
