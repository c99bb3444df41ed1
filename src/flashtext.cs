/*
 * Shows a text object for five seconds when an object named "Heli" enters this trigger.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class flashtext : MonoBehaviour {
	public GameObject text;

	void OnTriggerEnter(Collider other){
		
		if (other.gameObject.name == "Heli") {
			StartCoroutine (showtext ());
		}
	}
	
	/// <summary>
	/// Scaled time is used, so a paused game delays the hide.
	/// </summary>
	IEnumerator showtext(){
			text.SetActive (true);
			yield return new WaitForSeconds (5f);
			text.SetActive (false);
	}


}
