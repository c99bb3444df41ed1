using UnityEngine;
using UnityEngine.Advertisements;

public class AdsManager : MonoBehaviour {

	/// <summary>
	/// There is one persistent instance. Copies that arrive with later scenes destroy themselves.
	/// </summary>
	public static AdsManager instance = null;
	public string rateUsURL, moreGamesURL;
	const int rewardCoins = 100;

	void Awake() {
		if (instance == null) {
			instance = this;
			DontDestroyOnLoad (gameObject);
		} else {
			Destroy(gameObject);
		}
	}

	// Slot 1 is the main menu, 3 the pause panel, 4 the way into a battle.
	public void ShowThisSceneAds(int slot){
		Advertisement.Show ("interstitial_" + slot);
	}

	public void ShowRewardedVideo(){
		ShowOptions options = new ShowOptions ();
		options.resultCallback = HandleRewardedResult;
		Advertisement.Show ("rewardedVideo", options);
	}

	void HandleRewardedResult(ShowResult result){
		// Only a video watched to the end earns the reward.
		if (result == ShowResult.Finished) {
			PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") + rewardCoins);
		}
	}

	public void RateUs(){
		Application.OpenURL (rateUsURL);
	}

	public void MoreGames(){
		Application.OpenURL (moreGamesURL);
	}
}
