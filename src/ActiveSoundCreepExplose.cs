using UnityEngine;

public class ActiveSoundCreepExplose : MonoBehaviour {
	private AudioSource audioS;
	private bool tempBool;
	// Use this for initialization
	void Start () {
		audioS = GetComponent<AudioSource> ();
		audioS.playOnAwake = false;
	}

	void OnEnable(){
		tempBool = true;
	}
	// Update is called once per frame
	void Update () {

		// Sound plays only while SoundCheckInt is 0, and tempBool limits it to one play per
		// enable.
		if (PlayerPrefs.GetInt("SoundCheckInt") == 0) {
			if (tempBool) {
				audioS.enabled = true;
				audioS.Play ();
				tempBool = false;
			}
		} else {
			audioS.enabled = false;
		}
	}
}
