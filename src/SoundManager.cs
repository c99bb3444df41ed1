using UnityEngine;
public class SoundManager : MonoBehaviour {

	/// <summary>
	/// There is one persistent instance. Copies that arrive with later scenes destroy themselves.
	/// </summary>
	public static SoundManager instance = null;
	public AudioSource BgSound;
	public AudioClip ButtonClickedSound,levelCompleteSound,levelFailedSound;

	// Use this for initialization
	void Awake() {
		if (instance == null) {
			instance = this;
			DontDestroyOnLoad (gameObject);
		} else {
			Destroy(gameObject);
		}
	}


	void OnLevelWasLoaded(int level){
		// Build index 4 lowers the volume to 0.3. Other scenes restore full volume and restart
		// playback from the beginning when BgSound is active.
		if (level == 4) {
			GetComponent<AudioSource> ().volume = 0.3f;
		}
		else {
			GetComponent<AudioSource> ().volume = 1f;
			if (BgSound.isActiveAndEnabled) {
				GetComponent<AudioSource> ().Play ();
			}
		}
	}

	public void OnButtonPressedSound(){
		GetComponent<AudioSource> ().PlayOneShot (ButtonClickedSound);
	}

	public void LevelComplete(){
		GetComponent<AudioSource> ().PlayOneShot (levelCompleteSound);
	}

	public void LevelFailed(){
		GetComponent<AudioSource> ().PlayOneShot (levelFailedSound);
	}
}
