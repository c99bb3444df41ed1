using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
public class Splash_Screen : MonoBehaviour {

	// Use this for initialization
	IEnumerator Start () {
		// This wait is in scaled time, and timeScale has not been changed yet at startup.
		yield return new WaitForSeconds (5f);
		SceneManager.LoadScene ("Main_Scene");
	}

	// Update is called once per frame
	void Update () {
	
	}
}
