/*
 * Places the enemy team for the chosen level and spawns the player's army on the gameplay scene.
 * The saved "playerPlacement" value chooses which enemy array is shown and which sprite folder
 * fills the enemy UI slots. Enemies go to the spawn points of the randomly saved "enemyPlacement",
 * and player units go to the spawn points of "playerPlacement". The player army is built from
 * Constants.Army_index_list, which is filled on the army selection scene.
 */
using UnityEngine;
using System.Collections;

public class GameManager : MonoBehaviour {

	public GamePlacements[] Placements;
	/// <summary>
	/// temp_list holds one template per soldier type, and an index stored in
	/// Constants.Army_index_list selects from it; soldiersSelected receives the chosen templates in
	/// selection order.
	/// </summary>
	public GameObject[] soldiersSelected,enemeyTeam1,enemeyTeam2,enemeyTeam3,enemeyTeam4,Camera_Position,temp_list;
	public GameObject Player_Team;

	/// <summary>
	/// Runs as a coroutine so that enemy placement happens at once, while player spawning waits for
	/// the delay further down.
	/// </summary>
	IEnumerator Start () {					//Positioning Enemy Units

		// Placements 5, 6 and 7, 8 and 9 each select a different enemy array; any other value
		// activates no enemies.
		if (PlayerPrefs.GetInt ("playerPlacement") == 5) {
			for (int i = 0; i < enemeyTeam1.Length; i++) {
				enemeyTeam1 [i].transform.position = Placements [PlayerPrefs.GetInt ("enemyPlacement")].Positions [i].position;
				enemeyTeam1 [i].SetActive (true);
				// The sprite path uses the player placement and a 1-based slot, e.g. placement 8
				// and i = 0 load "Enemy_UI/8/1".
				FindObjectOfType<GamePlayManager> ().Enemy_Army_UI [i].GetComponent<UnityEngine.UI.Image> ().sprite = Resources.Load<Sprite> ("Enemy_UI/"+PlayerPrefs.GetInt("playerPlacement")+"/"+(i+1));
			}
		} else if (PlayerPrefs.GetInt ("playerPlacement") == 6 || PlayerPrefs.GetInt ("playerPlacement") == 7) {
			for (int i = 0; i < enemeyTeam2.Length; i++) {
				enemeyTeam2 [i].transform.position = Placements [PlayerPrefs.GetInt ("enemyPlacement")].Positions [i].position;
				enemeyTeam2 [i].SetActive (true);
				FindObjectOfType<GamePlayManager> ().Enemy_Army_UI [i].GetComponent<UnityEngine.UI.Image> ().sprite = Resources.Load<Sprite> ("Enemy_UI/"+PlayerPrefs.GetInt("playerPlacement")+"/"+(i+1));
			}
		} else if (PlayerPrefs.GetInt ("playerPlacement") == 8) {
			for (int i = 0; i < enemeyTeam3.Length; i++) {
				enemeyTeam3 [i].transform.position = Placements [PlayerPrefs.GetInt ("enemyPlacement")].Positions [i].position;
				enemeyTeam3 [i].SetActive (true);
				FindObjectOfType<GamePlayManager> ().Enemy_Army_UI [i].GetComponent<UnityEngine.UI.Image> ().sprite = Resources.Load<Sprite> ("Enemy_UI/"+PlayerPrefs.GetInt("playerPlacement")+"/"+(i+1));

			}
		} else if (PlayerPrefs.GetInt ("playerPlacement") == 9) {
			for (int i = 0; i < enemeyTeam4.Length; i++) {
				enemeyTeam4 [i].transform.position = Placements [PlayerPrefs.GetInt ("enemyPlacement")].Positions [i].position;
				enemeyTeam4 [i].SetActive (true);
				FindObjectOfType<GamePlayManager> ().Enemy_Army_UI [i].GetComponent<UnityEngine.UI.Image> ().sprite = Resources.Load<Sprite> ("Enemy_UI/"+PlayerPrefs.GetInt("playerPlacement")+"/"+(i+1));
			}
		}




		// WaitForSeconds runs on scaled time, so while GamePlayManager holds Time.timeScale near
		// zero this wait lasts until Objective_Ok sets it back to 1.
		yield return new WaitForSeconds (1f);
		Debug.Log (Constants.Army_index_list.Count+"counting...");
		for (int i = 0; i < Constants.Army_index_list.Count; i++) {
			Debug.Log (Constants.Army_index_list [i]);
			// An index picks the template, and its text becomes the tag, e.g. index 3 gives tag
			// "3".
			soldiersSelected [i] = temp_list [Constants.Army_index_list [i]];
			soldiersSelected [i].tag = Constants.Army_index_list [i].ToString ();

		}
		for (int i = 0; i < soldiersSelected.Length; i++) {		//Instantiating Player Units
			Debug.Log(PlayerPrefs.GetInt("playerPlacement")+"playerpreffff");
			// Each spawned unit is a copy placed at the matching spawn point and parented under
			// Player_Team.
			GameObject temp = Instantiate (soldiersSelected [i], Placements [PlayerPrefs.GetInt ("playerPlacement")].Positions [i].position, Quaternion.identity);
			temp.transform.parent = Player_Team.transform;
			temp.SetActive (true);


		}

	}

}
