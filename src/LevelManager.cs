/*
 * Shows the level select screen and enables a button for each level saved as unlocked. A one-time
 * reset runs when "isLevelLocks" is 1. Choosing a level saves it as "playerPlacement" and loads
 * GamePlay.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LevelManager : MonoBehaviour {

	public GameObject[] Levels_Array;
	public GameObject Loading_Image;

	// Use this for initialization
	void Start () {
		Time.timeScale = 1f;
		// Set_Level_Locks changes the flag to 2, so the reset runs only once for each time the
		// flag is set to 1.
		if (PlayerPrefs.GetInt ("isLevelLocks") == 1) {
			Set_Level_Locks();
		}
		Locking_System ();
	}


	// Update is called once per frame
	void Update () {

	}

	public void OpenLevelGamePlay(int level){
		Loading_Image.SetActive (true);
		PlayerPrefs.SetInt ("playerPlacement", level);
		SceneManager.LoadScene ("GamePlay");
	}

	private void Locking_System(){

		// Keys are 1-based, e.g. "level3" equal to 1 enables Levels_Array[2]. Buttons are only
		// ever enabled here.
		for (int i = 1; i <= Levels_Array.Length; i++) {
			if (PlayerPrefs.GetInt ("level"+i) == 1) {
				Levels_Array [i - 1].GetComponent<Button> ().interactable = true;
			} else {
			}
		}
	}

	private void Set_Level_Locks(){
		Debug.Log ("abc");
		PlayerPrefs.SetInt ("isLevelLocks", 2);
		PlayerPrefs.SetInt ("level1", 0);
		PlayerPrefs.SetInt ("level2", 0);
		PlayerPrefs.SetInt ("level3", 0);
		PlayerPrefs.SetInt ("level4", 0);
	}

	public void Back(){
		SceneManager.LoadScene ("Army_Selection");
	}
}
