using UnityEngine;
using System.Collections;

public class MainSceneControll : MonoBehaviour {

	//load screen
	public GameObject loadingImage ;
	AsyncOperation async ;
	//Sound
	SoundController sc ;
	bool soundBtnBool ;
	
	// Use this for initialization
	void Start () {
		sc = GameObject.FindGameObjectWithTag ("SoundAdsController").GetComponent<SoundController> ();
	}
	
	// Update is called once per frame
	void Update () {
		if (soundBtnBool) {
			sc.PlaySound (sc.soundSetting.audioS, Vector3.zero, sc.soundSetting.buttonSounds [0], true, 1, 1.2f);
			soundBtnBool = false;
		}
	}

	public void MainSceneStarBtn(){		//button ở MainScene
		loadingImage.SetActive (true);

		StartCoroutine(loadScene());
		// The click sound plays in the next Update through this flag.
		soundBtnBool = true;
	}

	IEnumerator loadScene() {
		// Waits one second after the loading image appears before loading begins.
		yield return new WaitForSeconds (1);
		// Build index 1, so the scene order in build settings decides what loads.
		async = Application.LoadLevelAsync (1);
		while (!async.isDone) 
			yield return null;
	}
	
	//Music setting at main menu
	public void MusicBtn(){		//Nút Music setting ở Mainscene
		// A missing key reads as 0, so the first press stores 1.
		if (PlayerPrefs.GetInt ("MusicCheckInt")==0) {
			PlayerPrefs.SetInt ("MusicCheckInt", 1);
		} else {
			PlayerPrefs.SetInt ("MusicCheckInt", 0);
		}
	}

	public void ExitBtn(){	//thoát ở MainScene
		Application.Quit ();
	}

}
