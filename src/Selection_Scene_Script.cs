/*
 * Runs the army selection scene: the player browses soldier types, buys locked ones with coins and
 * builds an army of exactly ten into Constants.Army_index_list. "soldierInfo" stores how many
 * types are owned, and a type is owned when its index is below that count. Buying starts a
 * coroutine that counts the coin display down in steps of 10 while spawning coin animations. Next
 * is enabled only when the list holds ten entries.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Selection_Scene_Script : MonoBehaviour {

	public GameObject[] Soldiers_Available;
	public int Active_Cell;
	public List<GameObject> Army_List;
	public Transform[] selected_army_positions;
	public GameObject Selected_Army_Object;
	public Button Next_Button,Select_Button;
	public Text coinText;
	public GameObject Buy_Object;
	public Text priceText;
	public int[] pricingArray;
	public GameObject coinAnimationObject;
	public Transform coinAnimationPosition;
	public GameObject Canvas;
	public GameObject[] Army_UI;
	public float tempVal;
	public GameObject Loading_Bar;
	public Button Buy_Button;



	// Use this for initialization
	void Start () {
		// priceText must hold an integer when the scene starts, or int.Parse throws.
		tempVal = int.Parse(priceText.text);
		// A new list on every visit, so a previous army is discarded.
		Constants.Army_index_list = new List<int> ();
		coinText.text = PlayerPrefs.GetInt ("coins").ToString();
		// With no saved value the first three types are owned; child 2 of each soldier is the lock
		// sprite and is hidden for owned types.
		if (PlayerPrefs.GetInt ("soldierInfo") == 0) {
			PlayerPrefs.SetInt ("soldierInfo", 3);
		}
		Debug.Log (PlayerPrefs.GetInt ("soldierInfo")+"soldier Info");
		for (int i = 0; i < PlayerPrefs.GetInt ("soldierInfo"); i++) {
			Soldiers_Available [i].transform.GetChild (2).GetComponent<SpriteRenderer> ().enabled = false;
		}
	}

	// Update is called once per frame
	void Update () {
				
	}

	private int GetPrice(int index){
		return pricingArray [index];
	}
	public void Right_Click(){
		SoundManager.instance.OnButtonPressedSound ();
		Debug.Log ("tughjkfh");
		// Browsing stops at cell 5, so six cells from 0 to 5 are used.
		if (Active_Cell < 5) {
			Soldiers_Available [Active_Cell].SetActive (false);
			Soldiers_Available [Active_Cell + 1].SetActive (true);
			Active_Cell += 1;

			// e.g. with soldierInfo 3, cell 3 shows the buy panel with pricingArray[3].
			if (Active_Cell < PlayerPrefs.GetInt ("soldierInfo")) {
				Buy_Object.SetActive (false);
				Select_Button.interactable = true;
			} else {
				Buy_Object.SetActive (true);
				Select_Button.interactable = false;
				priceText.text = GetPrice(Active_Cell).ToString();
			}
		}
	}

	public void Left_Click(){
		SoundManager.instance.OnButtonPressedSound ();
		Debug.Log ("left");
		if (Active_Cell > 0) {
			Soldiers_Available [Active_Cell].SetActive (false);
			Soldiers_Available [Active_Cell - 1].SetActive (true);
			Active_Cell -= 1;
			if (Active_Cell < PlayerPrefs.GetInt ("soldierInfo")) {
				Buy_Object.SetActive (false);
				Select_Button.interactable = true;
			} else {
				Select_Button.interactable = false;
				Buy_Object.SetActive (true);
				priceText.text = GetPrice(Active_Cell).ToString();
			}
		}
	}
	public void Select_Click(){
		SoundManager.instance.OnButtonPressedSound ();
		Debug.Log (Constants.Army_index_list.Count);
		// Up to ten picks are stored, and each pick fills the UI slot at its list position.
		if (Constants.Army_index_list.Count <= 9) {
			Constants.Army_index_list.Add (Active_Cell);
			int tempNum = Constants.Army_index_list.Count - 1;
			Selected_Army_Object.transform.GetChild (tempNum).GetComponent<UnityEngine.UI.Image> ().sprite = Army_UI[Active_Cell].GetComponent<UnityEngine.UI.Image> ().sprite;
			Selected_Army_Object.transform.GetChild (tempNum).GetComponent<UnityEngine.UI.Image> ().enabled = true;
			if (Constants.Army_index_list.Count == 10) {
				Next_Button.interactable = true;
			}
		}

	}

	public void Remove_Click(){
		SoundManager.instance.OnButtonPressedSound ();
		Next_Button.interactable = false;
		// When the list is empty tempNum is -1, but the guard below skips it.
		int tempNum = Constants.Army_index_list.Count - 1;	
		Debug.Log (tempNum+"count");
		if (Constants.Army_index_list.Count > 0) {
			Selected_Army_Object.transform.GetChild (tempNum).GetComponent<UnityEngine.UI.Image> ().enabled = false;
			Constants.Army_index_list.RemoveAt (tempNum);
		}

	}

	public void Next_Button_Click(){
		SoundManager.instance.OnButtonPressedSound ();
		Loading_Bar.SetActive (true);
		SceneManager.LoadScene ("Level_Selection");
	}

	public void Buy_Click(){
		SoundManager.instance.OnButtonPressedSound ();
		Debug.Log ("but button");
		int loop_end;
		// e.g. 500 coins and price 200 give loop_end 300. The coroutine starts before coins are
		// saved, so its own check still sees 500.
		if (GetPrice(Active_Cell) <= PlayerPrefs.GetInt ("coins")) {
			loop_end = PlayerPrefs.GetInt ("coins") - GetPrice(Active_Cell);
			tempVal = GetPrice(Active_Cell);
			StartCoroutine (buySoldier (loop_end));
			PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - GetPrice(Active_Cell));
		}
		else {
			
		}
	}

	/// <summary>
	/// Runs up to its first yield during StartCoroutine, so the purchase is saved before Buy_Click
	/// lowers the coins.
	/// </summary>
	IEnumerator buySoldier(int loop_end){
		if (GetPrice(Active_Cell) <= PlayerPrefs.GetInt ("coins")) {
			Buy_Button.enabled = false;
			// Ownership is a count, so buying cell 4 sets 5 and marks cells 0 to 4 as owned.
			PlayerPrefs.SetInt ("soldierInfo", (Active_Cell + 1));
			Soldiers_Available [Active_Cell].transform.GetChild (2).GetComponent<SpriteRenderer> ().enabled = false;
			// Counts from the old total down to loop_end in steps of 10, e.g. 500 to 300 takes 21
			// steps at 0.1 seconds each.
			for (int i = PlayerPrefs.GetInt ("coins"); i >= loop_end; i -= 10) {				
				coinText.text = i.ToString();
				StartCoroutine (coinAnimation ());
				yield return new WaitForSeconds (0.1f);
			}
			Select_Button.interactable = true;
			Buy_Object.SetActive (false);
			Buy_Button.enabled = true;
		} else {
		}

	}

	IEnumerator coinAnimation(){
		GameObject ob = Instantiate (coinAnimationObject, coinAnimationObject.transform.position, Quaternion.identity);
		ob.transform.parent = Canvas.transform;
		ob.GetComponent<UnityEngine.UI.Image> ().enabled = true;
		ob.transform.localScale = new Vector3 (1F, 1F, 1F);
		iTween.MoveTo (ob , iTween.Hash ("x", 58.00024f, "y", -479.0002f, "islocal", true, "time", 1F));
		yield return new WaitForSeconds (0.5f);
		// Each coin lowers the shown price by 10, starting from the price stored in Buy_Click.
		tempVal = tempVal - 10;
		priceText.text = tempVal.ToString ();
		Destroy (ob);
	}
}
