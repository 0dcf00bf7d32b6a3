/*
 * Builds the interior level (Scene_5) for interior_scene and plays it. Dust goes into the bin,
 * shoes and bags go to the stand, then the five icon tools are used in turn, the sofa and table
 * are picked, and next leads back to the main page. A second test drops one dust item short of the
 * bin.
 */
using UnityEngine;
using Xunit;

public class InteriorTests : EngineTest
{
	static void InteriorScene ()
	{
		interior_scene s = Level<interior_scene> ("Scene_5", "backdrop");
		GameObject root = s.gameObject;
		s.click = s.gd1 = s.gd2 = s.cmplt = root.AddComponent<AudioSource> ();
		s.cmplt_part = s.gud_job_part = root.AddComponent<ParticleSystem> ();
		// The array has six slots and index 0 stays null, so icon_i sits at s.icon[i] for i from 1
		// to 5.
		s.icon = new GameObject [6];
		for (int i = 1; i <= 5; i++)
			s.icon [i] = Scene.Button ("icon_" + i, root, "select_icon", i, x: -5f, y: i - 3f);
		(s.bar, s.next) = (Scene.Make ("bar"), GameObject.Find ("next"));
		(s.sofa_bar, s.table_bar) = (Scene.Make ("sofa_bar", null, 10f), Scene.Make ("table_bar", null, 10f));
		for (int i = 1; i <= 3; i++) {
			// Both bars start off screen at x 10. The test expects the bar for the current icon to
			// come to 4.1 and the other one to go back to 10.
			Scene.Button ("sofa_" + i, root, "select_sofa", i, s.sofa_bar, 10f, i);
			Scene.Button ("table_" + i, root, "select_table", i, s.table_bar, 10f, i);
			// The last four numbers give the drop zone, as in the Wash helper: for dust, 4 < x < 5
			// and -2 < y < -1, around dust_been at 4.5, -2. dust_i starts at x i-4, so dust_2
			// starts at -2, -3.
			Draggable ("dust_" + i, "dust_items", null, i - 4f, -3f, 4f, 5f, -2f, -1f);
			Draggable ("i_tool_" + i, "Untagged", null, 10f, -1f, 0f, 1f, 0f, 1f);
		}
		for (int i = 1; i <= 4; i++) {
			// Shoes and bags share the shoes tag and the zone 4 < x < 5, 0 < y < 1, around the
			// stand at 4.5, 0.5.
			Draggable ("shoe_" + i, "shoes", null, i - 4f, 2f, 4f, 5f, 0f, 1f);
			Draggable ("bag_" + i, "shoes", null, i - 4f, 3f, 4f, 5f, 0f, 1f);
		}
		(s.sofa, s.tble) = (Add<tk2dSprite> ("sofa").gameObject, Add<tk2dSprite> ("tble").gameObject);
		AddEach<tk2dSprite> ("splash_1 splash_3 splash_4 splash_5 splash_6 splash_7 splash_8 splash_9 splash_10 splash_11");
		AddEach<AudioSource> ("item_pick item_drgd com_sound fab splash_sound bg_sound");
		AddEach<ParticleSystem> ("complete");
		Scene.Make ("dust_been", null, 4.5f, -2f);
		Scene.Make ("stand", null, 4.5f, 0.5f);
		Scene.Make ("ind");
		Indi ();
	}

	[Fact]
	public void InteriorPlaysThroughToTheMainPage ()
	{
		Open ("Scene_5", InteriorScene, 0.05f);
		for (int i = 1; i <= 3; i++)
			Drag ("dust_" + i, 0.1f, 4.5f, -1.5f);
		// A dust item that is dropped in the zone is expected to end up as a child of dust_been.
		Assert.Equal (GameObject.Find ("dust_been").transform, GameObject.Find ("dust_3").transform.parent);
		for (int i = 1; i <= 4; i++) {
			Drag ("shoe_" + i, 0.1f, 4.5f, 0.5f);
			Drag ("bag_" + i, 0.1f, 4.5f, 0.5f);
		}
		Assert.True (Get<tk2dButton> ("icon_1").enabled);
		Tap ("icon_1", 0.7f);
		Drag ("i_tool_1", 3.5f, 0.5f, 0.5f);
		Assert.True (Get<tk2dButton> ("icon_2").enabled);
		Tap ("icon_2", 0.7f);
		// Drag takes a duration and then x, y pairs: here 3.5 s through (3, 1.5), (-0.5, -2.5),
		// (0, 0) and (-3, 0.7).
		Drag ("i_tool_2", 3.5f, 3f, 1.5f, -0.5f, -2.5f, 0f, 0f, -3f, 0.7f);
		Assert.True (Get<tk2dButton> ("icon_3").enabled);
		Tap ("icon_3", 0.7f);
		Drag ("i_tool_3", 3.5f, 0f, -2f, -3f, 0f);
		Assert.True (Get<tk2dButton> ("icon_4").enabled);
		Tap ("icon_4", 0.6f);
		Assert.Equal (4.1f, At ("sofa_bar").x);
		Tap ("sofa_2");
		Assert.Equal ("sofa_2", Get<tk2dSprite> ("sofa").spriteName);
		Tap ("icon_5", 1f);
		Assert.Equal ((10f, 4.1f), (At ("sofa_bar").x, At ("table_bar").x));
		Tap ("table_3", 2.7f);
		Assert.Equal ("tab_3", Get<tk2dSprite> ("tble").spriteName);
		Assert.Equal (4f, At ("next").x);
		Tap ("next");
		Scene.RunUntil ("main_page", 5f);
		Assert.Equal ("main_page", Application.loadedLevelName);
		// bg_sound is expected to be gone once the main page has loaded.
		Assert.Null (GameObject.Find ("bg_sound"));
	}

	[Fact]
	public void DustItemReleasedOutsideTheBinGoesBackUncounted ()
	{
		Open ("Scene_5", InteriorScene, 0.05f);
		Drag ("dust_2", 0.1f, 3.5f, -1.5f);
		// Released at x 3.5, which is outside 4 to 5, dust_2 goes back to its start at -2, -3, has
		// no parent, and nothing is counted.
		Assert.Equal (new Vector3 (-2f, -3f, 0f), At ("dust_2"));
		Assert.Null (GameObject.Find ("dust_2").transform.parent);
		Assert.Equal (0, GameManager.Instance.i_dust_items);
	}
}
