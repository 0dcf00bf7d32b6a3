/*
 * Builds the tractor and cattle wash levels with one helper, Wash, and plays each one as a chain
 * of Use calls. Each call waits, taps the next items button, drags the tool that arrives, and then
 * checks sprites, counters and enabled buttons. Load stores unlock 3 and level 3 before opening.
 * Finish expects next on screen and then goes on to selection.
 */
using UnityEngine;
using Xunit;

/// <summary>The tractor wash and cattle wash levels, whose scenes are laid out alike.</summary>
public class WashTests : EngineTest
{
	/// <summary>
	/// Adds a white tk2dSprite with the given alpha and returns its object so the caller can store
	/// it in a script field.
	/// </summary>
	static GameObject Sprite (string name, float alpha)
	{
		tk2dSprite sprite = Add<tk2dSprite> (name);
		sprite.color = new Color (1f, 1f, 1f, alpha);
		return sprite.gameObject;
	}

	/// <summary>
	/// The level object (child 1 its loading bar), next, ind, and buttons items[0..5] that send tools_work
	/// to it; tools[i] (name and tag from the list) waits off screen, its drop zone 0 &lt; x, y &lt; 1.
	/// Four pickable items with Leaf_Coll lie at y 3.
	/// </summary>
	static T Wash<T> (string name, string [] tools, out GameObject [] items, out GameObject [] made) where T : Component, new()
	{
		T script = Level<T> (name, "backdrop");
		Scene.Make ("ind");
		(items, made) = (new GameObject [6], new GameObject [6]);
		for (int i = 0; i <= 5; i++) {
			items [i] = Scene.Button ("items_" + i, script.gameObject, "tools_work", i, x: i - 3f, y: -4f);
			// Each entry is a name and a tag separated by a space; "t_tool_3 l_pick" gives the
			// name t_tool_3 and the tag l_pick.
			string [] tool = tools [i].Split (' ');
			made [i] = Draggable (tool [0], tool [1], null, 10f, i - 3f, 0f, 1f, 0f, 1f).gameObject;
		}
		// The leaves lie at x -4, -2, 0 and 2 on y 3, the same points Sweep drags through.
		for (int i = 0; i < 4; i++)
			Add<Leaf_Coll> ("leaf_" + i, null, 2f * i - 4f, 3f).gameObject.AddComponent<BoxCollider> ();
		AddEach<AudioSource> ("item_pick item_drgd splash_sound shower_sound");
		AddEach<ParticleSystem> ("wtr");
		Sprite ("dust1", 1f);
		Sprite ("dust2", 1f);
		return script;
	}

	static void TractorScene ()
	{
		// Entry i is the tool fetched by items_i. t_tool_21 at index 0 is never fetched by Use; it
		// is dragged straight after tool 2.
		tractor_wash s = Wash<tractor_wash> ("tractor_scene", new [] { "t_tool_21 Untagged", "t_tool_1 t_tools", "t_tool_2 t_tools",
			"t_tool_3 l_pick", "t_tool_4 t_tools", "t_tool_5 t_tools" }, out GameObject [] items, out GameObject [] tools);
		(s.items, s.tools, s.next, s.ind) = (items, tools, GameObject.Find ("next"), GameObject.Find ("ind"));
		(s.water_drops, s.drop1, s.drop2, s.tyr1, s.tyr2) = (Sprite ("water_drops", 0f), Sprite ("drop1", 1f), Sprite ("drop2", 1f), Sprite ("tyr1", 1f), Sprite ("tyr2", 1f));
		Sprite ("splashes", 0f);
		(s.fan_1, s.fan_2, s.bar, s.trctr) = (Scene.Make ("fan_1"), Scene.Make ("fan_2"), Scene.Make ("bar"), Scene.Make ("trctr"));
		s.cmplt_part = s.gud_job_part = s.gameObject.AddComponent<ParticleSystem> ();
		s.air = s.click = s.drop = s.compltSnd = s.gd1 = s.gd2 = s.gameObject.AddComponent<AudioSource> ();
	}

	static void CattleScene ()
	{
		// c_tool_1, tagged m_pick, is the sweeping tool, and its leaf count is read from
		// i_m_count.
		cow_script s = Wash<cow_script> ("Cattle_scene", new [] { "c_tool_0 Untagged", "c_tool_1 m_pick", "c_tool_2 c_tools",
			"c_tool_3 Untagged", "c_tool_4 c_tools", "c_tool_5 c_tools" }, out GameObject [] items, out GameObject [] tools);
		(s.items, s.tools, s.next, s.ind) = (items, tools, GameObject.Find ("next"), GameObject.Find ("ind"));
		(s.water_drops, s.drop1, s.drop2) = (Sprite ("water_drops", 0f), Sprite ("drop1", 1f), Sprite ("drop2", 1f));
		Sprite ("splashes", 1f);
		Sprite ("cow_Dust", 0f);
		(s.fan_1, s.bar, s.cow) = (Scene.Make ("fan_1"), Scene.Make ("bar"), Scene.Make ("cow"));
		s.cmplt_part = s.gud_job_part = s.gameObject.AddComponent<ParticleSystem> ();
		s.click = s.drop = s.compltSnd = s.gd1 = s.gd2 = s.gameObject.AddComponent<AudioSource> ();
	}

	static void Load (string level, System.Action scene)
	{
		PlayerPrefs.SetInt ("unlock", 3);
		PlayerPrefs.SetInt ("level", 3);
		Open (level, scene, 1.7f);
	}

	/// <summary>Lets the last step end, taps items[i], waits for tool i to arrive and drags it as given.</summary>
	static void Use (int i, string tool, float seconds, params float [] xy)
	{
		// The 0.6 s wait lets the previous step finish before the tap. The tool then has 1.2 s to
		// arrive before the drag starts.
		Engine.Run (0.6f);
		Tap ("items_" + i, 1.2f);
		Drag (tool, seconds, xy);
	}

	static void Sweep (int i, string tool) => Use (i, tool, 0.3f, -4f, 3f, -2f, 3f, 0f, 3f, 2f, 3f);

	/// <summary>Runs frame by frame, 1.5 s at most, until the button is enabled.</summary>
	static void UntilEnabled (string button)
	{
		// Runs at most 1.5 / FrameTime frames, for example 30 frames if FrameTime is 0.05, and
		// reads the button again before each frame.
		for (int i = 0; i < 1.5 / Engine.FrameTime && !Get<tk2dButton> (button).enabled; i++)
			Engine.Step ();
	}

	static void Finish ()
	{
		Engine.Run (1.6f);
		Assert.Equal (4f, At ("next").x);
		NextToSelection (4);
	}

	[Fact]
	public void TractorWashPlaysThroughToSelection ()
	{
		Load ("Scene_2", TractorScene);
		Use (1, "t_tool_1", 6.5f, 0.5f, 0.5f);
		Assert.Equal ("tire1", Get<tk2dSprite> ("tyr1").spriteName);
		Use (2, "t_tool_2", 4f, 0.5f, 0.5f);
		Drag ("t_tool_21", 5.8f, 0.5f, 0.5f);
		// After t_tool_21, the splashes sprite, which started at alpha 0, is expected to be fully
		// shown.
		Assert.Equal (1f, Get<tk2dSprite> ("splashes").color.a, 0.01f);
		Sweep (3, "t_tool_3");
		UntilEnabled ("items_4");
		// Sweeping the four leaves is expected to count all four.
		Assert.Equal (4, GameManager.Instance.i_leaf_count);
		Use (4, "t_tool_4", 6f, 0.5f, 0.5f);
		Assert.False (Get<tk2dButton> ("items_4").enabled);
		Assert.True (Get<tk2dSprite> ("dust2").color.a <= 0f && Get<tk2dSprite> ("water_drops").color.a >= 1f);
		Use (5, "t_tool_5", 6f, 0.5f, 0.5f);
		Finish ();
	}

	[Fact]
	public void CattleWashPlaysThroughToSelection ()
	{
		Load ("Scene_3", CattleScene);
		Sweep (1, "c_tool_1");
		UntilEnabled ("items_2");
		Assert.Equal (4, GameManager.Instance.i_m_count);
		Use (2, "c_tool_2", 3.5f, 0.5f, 0.5f);
		Assert.False (Get<tk2dButton> ("items_2").enabled);
		Use (3, "c_tool_3", 5.8f, 0.5f, 0.5f);
		Color dust = Get<tk2dSprite> ("cow_Dust").color;
		// After c_tool_3, cow_Dust is expected to be tinted 0.2, 0.7, 0.4 and fully shown;
		// c_tool_4 is then expected to fade it back to 0.
		Assert.Equal ((0.2f, 0.7f, 0.4f), (dust.r, dust.g, dust.b));
		Assert.True (dust.a >= 1f);
		Use (4, "c_tool_4", 6f, 0.5f, 0.5f);
		Assert.True (Get<tk2dSprite> ("cow_Dust").color.a <= 0f);
		Use (5, "c_tool_5", 6f, 0.5f, 0.5f);
		Finish ();
	}

	[Fact]
	public void ToolReleasedOutsideItsZoneGoesBackAndNothingAdvances ()
	{
		Load ("Scene_2", TractorScene);
		// The drag ends at x 2, outside the 0 to 1 zone, so no leaf is counted. The tool is
		// checked at x 3.64, between that point and its start at 10.
		Use (1, "t_tool_1", 0.5f, -4f, 3f, 2f, 0.5f);
		Assert.Equal (0, GameManager.Instance.i_leaf_count);
		Assert.Equal (3.64f, At ("t_tool_1").x, 0.001f);
		// Even after 7 s, items_2 stays disabled and tyr1 has no sprite name, so the level has not
		// moved on.
		Engine.Run (7f);
		Assert.False (Get<tk2dButton> ("items_2").enabled);
		Assert.Null (Get<tk2dSprite> ("tyr1").spriteName);
	}
}
