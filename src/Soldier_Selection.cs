/*
 * Builds a team by copying soldier type templates under Team_1, up to seven copies. Any call made
 * with seven copies already present instead copies the list into Team_1_Soldiers and closes the
 * weapon panel.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class Soldier_Selection : MonoBehaviour {

	public GameObject[] Available_Soldiers_Types;
	public Transform Team_1,Team_2;
	public GameObject[] Team_1_Soldiers;
	public List<GameObject> temp_list;
	public GameObject Weapon_Panel;
	public Text Soldier_Nums;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// i selects a template and is then reused as the loop counter in the else branch.
	/// </summary>
	public void _Soldier_Selection(int i){
		if (temp_list.Count < 7) {
			


			GameObject tempObj = Instantiate (Available_Soldiers_Types [i], Available_Soldiers_Types [i].transform.position,Quaternion.identity);
			// The copy keeps the template's name, without Unity's "(Clone)" suffix.
			tempObj.name = Available_Soldiers_Types [i].name; 
			tempObj.transform.parent = Team_1;
			Debug.Log (Team_1_Soldiers.Length+"");
			temp_list.Add (tempObj);

			Soldier_Nums.text = temp_list.Count.ToString ();



		} else {
			// Copies as many entries as Team_1_Soldiers holds, so that array must not be longer
			// than temp_list.
			for (i = 0; i < Team_1_Soldiers.Length; i++) {
				Team_1_Soldiers [i] = temp_list [i];
			}
			Weapon_Panel.SetActive (false);
		}
	}

}
