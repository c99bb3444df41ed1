/*
 * Checks the splash and the main menu through Player: the splash timing, the Play and Back
 * buttons, and the video, rate and more buttons. It also checks that the SoundManager stays a
 * single object across scene loads.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Player {

	[Fact]
	public void SplashShowsForFiveSecondsThenTheMenuLoads () {
		Play ("wait 4");
		Assert.NotNull (Find<Splash_Screen> ());
		// Four seconds plus 1.1 passes the five-second mark, so the menu has replaced the splash.
		Play ("wait 1.1");
		Assert.Null (Find<Splash_Screen> ());
		Assert.NotNull (Find<Main_Scene> ());
	}

	[Fact]
	public void PlayShowsTheLoadingBarAndOpensTheArmySelectionAndBackReloadsTheMenu () {
		Play ("wait 6");
		Main_Scene menu = Find<Main_Scene> ();
		Play ("Back_Button");
		// Back reloads scene 1, so a new Main_Scene replaces the one found before.
		Assert.NotSame (menu, Find<Main_Scene> ());
		Assert.Equal (1, Application.loadedLevel);
		menu = Find<Main_Scene> ();
		Play ("Play_Button");
		Assert.True (menu.Loading_Bar.activeSelf);
		Assert.Equal (2, Application.loadedLevel);
	}

	[Fact]
	public void VideoRewardsCoinsAndRateUsAndMoreOpenTheirPages () {
		string printed = Printed ("wait 6", "Video_Button", "Video_Button", "Rate_Us", "More");
		// Two video rewards give 200 coins from zero, because the Player constructor deletes all
		// PlayerPrefs.
		Assert.Equal (200, PlayerPrefs.GetInt ("coins"));
		Assert.Contains ("Opening " + AdsManager.instance.rateUsURL, printed);
		Assert.Contains ("Opening " + AdsManager.instance.moreGamesURL, printed);
	}

	[Fact]
	public void SoundManagerStaysASingleObjectAcrossSceneLoads () {
		SoundManager sound = SoundManager.instance;
		Play ("wait 6", "Back_Button", "Play_Button");
		UnityEngine.SceneManagement.SceneManager.LoadScene (0);
		string printed = Printed ("wait 0.1", "look");
		Assert.Same (sound, SoundManager.instance);
		Assert.Contains ("Scene Splash_Screen", printed);
		// Two parts from the split mean the tag appears exactly once in the printed listing.
		Assert.Equal (2, printed.Split ("[SoundManager]").Length);
	}
}
