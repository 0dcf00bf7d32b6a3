using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : EngineTest
{
	[Fact]
	public void SplashFillsItsLoadingBarThenLoadsTheMainPage ()
	{
		Engine.Scenes ["splash"] = Scene.Splash;
		Application.LoadLevel ("splash");
		Engine.Run (2f);
		Assert.InRange (Get<Image> ("bar_l").fillAmount, 0.55f, 0.65f);
		Assert.Equal (1, PlayerPrefs.GetInt ("unlock"));
		Scene.RunUntil ("main_page", 2f);
		Assert.Equal ("main_page", Application.loadedLevelName);
		Assert.Contains ("Loaded level: main_page", output.ToString ());
	}
}
