/*
 * Builds the pool level (Scene_1) for pool_script and plays it. Seven pool items are dragged to
 * the drop zone, then each tool button is tapped and its tool dragged into place, then next leads
 * to selection. A second test releases an item just outside the zone.
 */
using UnityEngine;
using Xunit;

public class PoolTests : EngineTest
{
	static void PoolScene ()
	{
		pool_script s = Level<pool_script> ("pool_scene", "first_part", "tool_part");
		GameObject root = s.gameObject, first = GameObject.Find ("first_part"), tools = GameObject.Find ("tool_part");
		// A single AudioSource and a single ParticleSystem fill every sound and particle field of
		// the script.
		s.gud_job = s.selct = s.gd = s.hamer = s.good_job = root.AddComponent<AudioSource> ();
		s.smoke1 = s.smoke2 = s.complete_partile = s.gud_job_partical = root.AddComponent<ParticleSystem> ();
		(s.fan, s.bar, s.weel, s.weel1, s.wal, s.crack1, s.crack2) = (Scene.Make ("fan"), Scene.Make ("bar"), Scene.Make ("weel"),
			Scene.Make ("weel1"), Scene.Make ("wal"), Scene.Make ("crack1"), Scene.Make ("crack2"));
		(s.ind, s.ind1, s.ind2, s.ind3, s.ind4) = (Scene.Make ("ind"), Scene.Make ("ind1"), Scene.Make ("ind2"), Scene.Make ("ind3"), Scene.Make ("ind4"));
		s.next = GameObject.Find ("next");
		// Each array is one longer than its count so index i matches the number in the names; slot
		// 0 stays null.
		GameObject [] item = new GameObject [6], tool = new GameObject [5], nut = new GameObject [5];
		for (int i = 1; i <= 5; i++)
			item [i] = Scene.Button ("item_" + i, root, "select_tool", i, tools, -5f + i, -3f);
		// Every tool waits at x 10 with its collider off, and its zone is 1 < x < 2, 0 < y < 1;
		// only tool_2 is Untagged. The script fields are then filled crosswise: item2 is item_5,
		// item5 is item_2, tool2 is tool_3, tool3 is tool_4 and tool4 is tool_2.
		for (int i = 1; i <= 4; i++) {
			tool [i] = Draggable ("tool_" + i, i == 2 ? "Untagged" : "tools", tools, 10f, i, 1f, 2f, 0f, 1f).gameObject;
			tool [i].GetComponent<BoxCollider> ().enabled = false;
			nut [i] = Scene.Make ("nut" + i, tools);
			nut [i].SetActive (false);
		}
		(s.item1, s.item2, s.item3, s.item4, s.item5) = (item [1], item [5], item [3], item [4], item [2]);
		(s.tool1, s.tool2, s.tool3, s.tool4) = (tool [1], tool [3], tool [4], tool [2]);
		(s.nut1, s.nut2, s.nut3, s.nut4) = (nut [1], nut [2], nut [3], nut [4]);
		for (int i = 1; i <= 7; i++)
			Draggable ("pool_" + i, "pool", first, -4f + i, 2.5f);
		AddEach<AudioSource> ("item_pick item_drop item_drgd splash_sound gud good");
		AddEach<ParticleSystem> ("complete gud_job");
		AddEach<tk2dSprite> ("splash_1 splash_2 splash_3 splash_4 splash_5 water_drop water_layer dust");
		Indi ();
	}

	[Fact]
	public void PoolLevelPlaysThroughFromItsStartToSelection ()
	{
		PlayerPrefs.SetInt ("unlock", 1);
		PlayerPrefs.SetInt ("level", 1);
		Open ("Scene_1", PoolScene, 0.05f);
		Assert.Contains ("Ad banner: BottomCenter", output.ToString ());
		for (int i = 1; i <= 7; i++)
			Drag ("pool_" + i, 0.1f, 4f, -0.5f);
		// All seven drops at 4, -0.5 are expected to be counted.
		Assert.Equal (7, GameManager.Instance.i_pool_items);
		Engine.Run (1.6f);
		Assert.Equal (4f, At ("next").x);
		Tap ("next", 1.3f);
		Assert.Null (GameObject.Find ("pool_1"));
		// After next, the pool items are gone and the same next button is expected to carry a
		// different action.
		Assert.Equal ("go_to_next_Scene", Get<tk2dButton> ("next").ActionUp);
		Assert.False (Get<tk2dButton> ("item_5").enabled);
		Tap ("item_1", 1.2f);
		Drag ("tool_1", 3.2f, 1.5f, 0.5f);
		Assert.True (Get<tk2dButton> ("item_5").enabled);
		Tap ("item_5");
		// Tapping item_5 is expected to bring nut4, which started inactive, back into view without
		// any drag.
		Assert.NotNull (GameObject.Find ("nut4"));
		Tap ("item_3", 1.2f);
		Drag ("tool_3", 17f, 1.5f, 0.5f);
		Assert.True (Get<tk2dButton> ("item_4").enabled);
		Tap ("item_4", 1.2f);
		Drag ("tool_4", 10.2f, 1.5f, 0.5f);
		Assert.True (Get<tk2dButton> ("item_2").enabled);
		Tap ("item_2", 1.2f);
		Drag ("tool_2", 3.5f, -4f, -1f, 0.5f, -1.4f);
		Assert.True (Get<tk2dSprite> ("splash_4").color.a <= 0f && Get<tk2dSprite> ("dust").color.a <= 0f);
		Engine.Run (1.5f);
		Assert.Equal (4f, At ("next").x);
		NextToSelection (2);
		Assert.Contains ("Ad interstitial", output.ToString ());
	}

	[Fact]
	public void PoolItemReleasedOutsideTheDropZoneGoesBackUncounted ()
	{
		Open ("Scene_1", PoolScene, 0.05f);
		Drag ("pool_3", 0.1f, 4.6f, -0.5f);
		Assert.Equal (new Vector3 (-1f, 2.5f, 0f), At ("pool_3"));
		// The returned item is expected to have sortingOrder 7, and the drop at x 4.6 counts
		// nothing.
		Assert.Equal (7, Get<Renderer> ("pool_3").sortingOrder);
		Assert.Equal (0, GameManager.Instance.i_pool_items);
	}
}
