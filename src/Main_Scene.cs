/*
 * Handles the main menu's buttons by playing the click sound and then loading a scene or calling
 * AdsManager, and requests scene ads on start.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Main_Scene : MonoBehaviour {

	public GameObject Loading_Bar,playButton,moreButton,rateUsButton;

	void Start () {
		// Scene id 1 is passed to AdsManager; the other scenes use 3 and 4.
		AdsManager.instance.ShowThisSceneAds (1);
	}
	

	// Update is called once per frame
	void Update () {
	

	}
		
	public void Play_Button(){
		// The loading bar is shown before the synchronous scene load.
		Loading_Bar.SetActive (true);
		SoundManager.instance.OnButtonPressedSound ();
		SceneManager.LoadScene ("Army_Selection");
	}

	public void Rate_Us(){
		SoundManager.instance.OnButtonPressedSound ();
		AdsManager.instance.RateUs ();
	}

	public void More(){
		SoundManager.instance.OnButtonPressedSound ();
		AdsManager.instance.MoreGames ();
	}

	public void Video_Button(){
		SoundManager.instance.OnButtonPressedSound ();
		AdsManager.instance.ShowRewardedVideo ();
	}




	public void Back_Button(){
		SoundManager.instance.OnButtonPressedSound ();
		SceneManager.LoadScene ("Main_Scene");
	}

}
