/*
 * Handles the placement select screen: it saves a random enemy placement, enables the placements
 * the player has reached, and records the chosen one. Next stays disabled until a placement is
 * chosen.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PlacementSelectionManager : MonoBehaviour {

	public Button[] Placements;
	public Button Next_Button;
	public GameObject Laoding_Bar;
	// Use this for initialization
	void Start () {
		// The integer overload excludes the upper bound, so the value is 0 to 3 and GameManager
		// uses it to index Placements.
		int temp = Random.Range (0, 4);
		Debug.Log (temp + "place");
		PlayerPrefs.SetInt ("enemyPlacement", temp);

		// A stored 0 means no progress yet, so it is raised to 1 and the first placement is always
		// enabled.
		if (PlayerPrefs.GetInt ("levelInfo") == 0) {
			PlayerPrefs.SetInt ("levelInfo", 1);
		}
		// Enables the first "levelInfo" buttons, e.g. 2 enables Placements[0] and [1].
		for (int i = 0; i < PlayerPrefs.GetInt ("levelInfo"); i++) {
			Placements [i].interactable = true;
		}
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void Placement_Button(int i){
		Next_Button.interactable = true;
		PlayerPrefs.SetInt ("playerPlacement", i);
	}

	public void Next_Button_Click(){
		SoundManager.instance.OnButtonPressedSound ();
		Laoding_Bar.SetActive (true);
		AdsManager.instance.ShowThisSceneAds (4);
		SceneManager.LoadScene ("GamePlay");
	}

	public void Back_Button(){
		SoundManager.instance.OnButtonPressedSound ();
		SceneManager.LoadScene ("Army_Selection");
	}
}
