/*
 * Tests the splash, main menu and selection screens. The splash and main page come from Scene's
 * builders, while Selection builds four disabled level buttons that pass 1 to 4 with select_level.
 * The tests check PlayerPrefs, the name of the level asked for, console lines and which objects
 * exist after each step.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : EngineTest
{
	[Fact]
	public void SplashFillsItsLoadingBarThenLoadsTheMainPage ()
	{
		Open ("splash", Scene.Splash, 2f);
		// After 2 s the loading bar is expected to be about 60 % full, with unlock already stored
		// as 1.
		Assert.InRange (Get<Image> ("bar_l").fillAmount, 0.55f, 0.65f);
		Assert.Equal (1, PlayerPrefs.GetInt ("unlock"));
		Scene.RunUntil ("main_page", 2f);
		Assert.Equal ("main_page", Application.loadedLevelName);
		Assert.Contains ("Loaded level: main_page", output.ToString ());
	}

	[Fact]
	public void MainMenuPlaysMusicOpensPagesAndPlayShowsTheBarThenLoadsSelection ()
	{
		Open ("main_page", Scene.MainPage, 2f);
		Assert.True (Get<AudioSource> ("bg_sound").isPlaying);
		Tap ("Rate");
		Tap ("More");
		Assert.Contains ("OpenURL: https://play.google.com/store/apps/details?id=com.example.game", output.ToString ());
		Assert.Contains ("OpenURL: https://play.google.com/store/apps/developer?id=Example+Studio", output.ToString ());
		// Right after Play and 0.9 s there is no bar_l yet; 0.2 s later it exists and is nearly
		// empty.
		Tap ("Play", 0.9f);
		Assert.Null (GameObject.Find ("bar_l"));
		Engine.Run (0.2f);
		Assert.InRange (Get<Image> ("bar_l").fillAmount, 0f, 0.05f);
		Scene.RunUntil ("Selection", 4f);
		Assert.Equal ("Selection", Application.loadedLevelName);
		Assert.Null (GameObject.Find ("Play"));
		Assert.NotNull (GameObject.Find ("bg_sound"));
	}

	[Fact]
	public void EscapeOpensTheExitDialogOverDisabledButtonsAndItsButtonsAnswer ()
	{
		Open ("main_page", Scene.MainPage, 2f);
		// Escape is held for exactly one frame: it is added, one Step runs, then it is cleared,
		// because GetKey reads Engine.Keys on every call.
		Engine.Keys.Add (KeyCode.Escape);
		Engine.Step ();
		Engine.Keys.Clear ();
		Assert.Equal (0f, At ("exit").x);
		Assert.False (Get<tk2dButton> ("Rate").enabled || Get<tk2dButton> ("More").enabled);
		// While the exit dialog is up, tapping Play is expected to start no loading bar within 1.5
		// s.
		Tap ("Play", 1.5f);
		Assert.Null (GameObject.Find ("bar_l"));
		Tap ("exit_btn_1");
		Tap ("exit_btn_2");
		Tap ("exit_btn_4");
		// The log order checks each button: exit_btn_1 prints rate and then the details URL,
		// exit_btn_2 prints no and then Quit, and exit_btn_4 prints more and then the developer
		// URL.
		Assert.Matches ("rate\nOpenURL: .*details.*\nno\nQuit\nmore\nOpenURL: .*developer", output.ToString ().Replace ("\r", ""));
		Tap ("exit_btn_3");
		// exit_btn_3 is expected to move the dialog off to x 20, after which Play works again.
		Assert.Equal (20f, At ("exit").x);
		Tap ("Play", 1.1f);
		Assert.NotNull (GameObject.Find ("bar_l"));
	}

	static void Selection ()
	{
		GameObject root = Scene.Make ("selection");
		selection_scrpt script = root.AddComponent<selection_scrpt> ();
		script.click = root.AddComponent<AudioSource> ();
		// The buttons all start disabled, so any button that is enabled was enabled by
		// selection_scrpt.
		for (int i = 1; i <= 4; i++)
			Scene.Button ("level_" + i, root, "select_level", i, x: 2f * i).GetComponent<tk2dButton> ().enabled = false;
	}

	[Fact]
	public void SelectionEnablesUnlockedLevelsLoadsTheOneTappedAndEscapeGoesBackWithoutTheMusic ()
	{
		// With unlock 3, level_3 is enabled and level_4 is not. Tapping level_4 stores nothing, so
		// level reads 0, the value GetInt gives for a key never set.
		PlayerPrefs.SetInt ("unlock", 3);
		Scene.Make ("bg_sound").AddComponent<BgSoundScript> ();
		Open ("Selection", Selection, 0.1f);
		Assert.True (Get<tk2dButton> ("level_3").enabled);
		Assert.False (Get<tk2dButton> ("level_4").enabled);
		Tap ("level_4");
		Assert.Equal (0, PlayerPrefs.GetInt ("level"));
		Tap ("level_2", 0.4f);
		Assert.Equal (2, PlayerPrefs.GetInt ("level"));
		Assert.Equal ("Selection", Application.loadedLevelName);
		// LoadLevel records its name at once, so Selection still showing after 0.4 s means the
		// script had not yet asked for Scene_2; it is expected 0.2 s later.
		Engine.Run (0.2f);
		Assert.Equal ("Scene_2", Application.loadedLevelName);
		// Called directly, the load takes place at the end of this Step. bg_sound, made before
		// Open, is expected to survive it.
		Application.LoadLevel ("Selection");
		Engine.Step ();
		Assert.NotNull (GameObject.Find ("bg_sound"));
		// Escape on Selection is expected to load main_page and to remove bg_sound.
		Engine.Keys.Add (KeyCode.Escape);
		Engine.Step ();
		Assert.Equal ("main_page", Application.loadedLevelName);
		Assert.Null (GameObject.Find ("bg_sound"));
	}
}
