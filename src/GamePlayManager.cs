/*
 * Runs the gameplay scene's UI: the objective, pause, win and lose panels, camera movement and
 * zoom, and scene changes for home, restart and next level. Start fills the selected-army icons,
 * then nearly freezes time until the objective panel is confirmed. The intro camera move and
 * GameManager's player spawning both wait on scaled time, so they begin only after Objective_Ok.
 * Zoom buttons only set flags; Update applies them each frame.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class GamePlayManager : MonoBehaviour {

	public GameObject GameManagerObject;
	public GameObject[] CameraPositons;
	public GameObject MainCamera;
	public bool isZoomIn, isZoomOut;
	public Text coins_text;
	public GameObject Loading_Bar;
	public GameObject[] Selected_Army_UI,Enemy_Army_UI;


	public bool CameraFlag;
	public GameObject Win_Panel,Lose_Panel,Pause_Panel,Objective_Panel;
		
	// Use this for initialization

	void Start () {
		Objective_Panel.SetActive (true);

		Constants.Enemy_Health_Finish_Count = 0;
		Constants.Player_Health_Finish_Count = 0;
		Fight ();

		// Time is slowed to almost zero rather than stopped, and Objective_Ok restores it to 1.
		Time.timeScale = 0.0000001f;
		StartCoroutine (moveCamera ());
	}

	IEnumerator moveCamera(){

		yield return new WaitForSeconds (1f);

		// Moves and turns the main camera to a fixed view over 1.5 seconds once the delay above
		// has passed.
		iTween.MoveTo (MainCamera, iTween.Hash ("x", -25.8f, "y", 18.1f, "z", -82.76f, "easeType", iTween.EaseType.linear, "time", 1.5f));
		iTween.RotateTo (MainCamera,iTween.Hash ("x", 32f, "y", 90f, "z", 0f, "easeType", iTween.EaseType.linear, "time", 1.5f));
	}

	// Update is called once per frame

	void Update () {
		// Field of view changes by 1 degree per frame while a button is held and stays between 10
		// and 60, e.g. zooming in from 60 takes 50 frames to reach 10.
		if (isZoomIn && MainCamera.GetComponent<Camera>().fieldOfView > 10) {
			MainCamera.GetComponent<Camera>().fieldOfView -= 1;
		}
		if (isZoomOut && MainCamera.GetComponent<Camera>().fieldOfView < 60) {
			MainCamera.GetComponent<Camera>().fieldOfView += 1;
		}
	}

	public void Objective_Ok(){
		SoundManager.instance.OnButtonPressedSound ();
		Objective_Panel.SetActive (false);
		Time.timeScale = 1f;
	}
		
	/// <summary>
	/// The clicked button is read from EventSystem.current, so this must be called from a Button's
	/// click event.
	/// </summary>
	public void Placement_Button(int i){
		PlayerPrefs.SetInt ("playerPlacement", i);
		EventSystem.current.currentSelectedGameObject.GetComponent<Button> ().interactable = false;
	}

	public void Fight(){
		for (int i = 0; i < Constants.Army_index_list.Count; i++) {
			// Army indices are 0-based and sprite names are 1-based, e.g. index 0 loads
			// "soldiers_ui/1".
			Selected_Army_UI [i].GetComponent<UnityEngine.UI.Image> ().sprite = Resources.Load<Sprite> ("soldiers_ui/"+ (Constants.Army_index_list[i]+1));

		}
		Debug.Log (PlayerPrefs.GetInt ("playerPlacement"));
	}

	public void Camera_Button(){

		// Each call flips CameraFlag.
		if (!CameraFlag) {
			CameraFlag = true;
		} else {
			CameraFlag = false;
		}
	}

	public void Right_Side_Camera(){
		// The four direction buttons tween CameraPositons[0] toward a fixed x or z; _Mouse_Up
		// stops the tween, so releasing early leaves the camera partway.
		iTween.MoveTo (CameraPositons[0], iTween.Hash ("z", -120.5f, "time", 1f, "easeType", iTween.EaseType.linear));
	}

	public void Left_Side_Camera(){
		Debug.Log ("lefiting...");
		iTween.MoveTo (CameraPositons[0], iTween.Hash ("z", -40f, "time", 1f, "easeType", iTween.EaseType.linear));
	}

	public void Down_Side_Camera(){
		iTween.MoveTo (CameraPositons [0], iTween.Hash ("x", -25.8f, "time", 1f, "easeType", iTween.EaseType.linear));
	}

	public void Up_Side_Camera(){
		iTween.MoveTo (CameraPositons [0], iTween.Hash ("x", 25.8f, "time", 1f, "easeType", iTween.EaseType.linear));
	}

	public void _Mouse_Up(){
		iTween.Stop (CameraPositons [0]);
	}

	public void Home_Click(){
		SoundManager.instance.OnButtonPressedSound ();
		Time.timeScale = 1f;
		SceneManager.LoadScene ("Main_Scene");
	}

	public void Restart_Click(){
		SoundManager.instance.OnButtonPressedSound ();
		Loading_Bar.SetActive (true);
		Time.timeScale = 1f;
		// Reloads the current scene by build index; timeScale is reset first because paused or
		// slowed time would carry over into the reloaded scene.
		SceneManager.LoadScene (Application.loadedLevel);
	}

	public void Camera_Zoom_In_Down(){
		SoundManager.instance.OnButtonPressedSound ();
		Debug.Log ("zoom in down");
		isZoomIn = true;
	}

	public void Camera_Zoom_In_Up(){
		SoundManager.instance.OnButtonPressedSound ();
		Debug.Log ("zoom in up");
		isZoomIn = false;
	}

	public void Camera_Zoom_Out_Down(){
		SoundManager.instance.OnButtonPressedSound ();
		Debug.Log ("zoom out down");
		isZoomOut = true;
	}

	public void Camera_Zoom_Out_Up(){
		SoundManager.instance.OnButtonPressedSound ();
		Debug.Log ("zoom in up");
		isZoomOut = false;
	}

	public void PauseButton(){
		SoundManager.instance.OnButtonPressedSound ();
		Pause_Panel.SetActive (true);
		// A timeScale of 0 stops scaled time until ResumeButton sets it back to 1.
		Time.timeScale = 0f;
		AdsManager.instance.ShowThisSceneAds (3);
	}

	public void ResumeButton(){
		SoundManager.instance.OnButtonPressedSound ();
		Pause_Panel.SetActive (false);
		Time.timeScale = 1f;
	}

	public void next_level(){
		SoundManager.instance.OnButtonPressedSound ();
		Loading_Bar.SetActive (true);
		// The level counter stops at 5. The scene loads either way.
		if (PlayerPrefs.GetInt("levelInfo") < 5) {
			// "levelInfo" is the count of placement buttons that PlacementSelectionManager
			// enables, e.g. 3 becomes 4.
			PlayerPrefs.SetInt("levelInfo", PlayerPrefs.GetInt("levelInfo")+1);
		} else {

		}
		SceneManager.LoadScene("GamePlay");
	}
}
