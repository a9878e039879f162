/*
 * Map-selection screen: its children are the map panels, ToggleLeft and ToggleRight cycle the
 * visible one with wraparound, and each MapN button stores a zero-based index under the
 * PlayerPrefs key "MapSelected" before loading scene 3 asynchronously behind LoadingImage. Other
 * buttons load scene 2 or 0 the same way. Button clicks only raise soundBtnBool, and Update plays
 * the sound on the next frame.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using System.Collections.Generic;

public class SceneController_my2 : MonoBehaviour {

	private GameObject[] mapList;
	private int index;
	private int creepsPosInArr;
	public GameObject LoadingImage;
	private AsyncOperation async;
	private bool soundBtnBool=false;
	private SoundController sc; 
	void Start () {
		Time.timeScale = 1;
		// The toggles treat index 19 as the panel on show, so this assumes at least 20 children.
		index = 19;
		mapList = new GameObject[transform.childCount];
		for (int i = 0; i < transform.childCount; i++) mapList[i] = transform.GetChild(i).gameObject;
		sc = GameObject.FindGameObjectWithTag("SoundAdsController").GetComponent<SoundController>();
	}
	
	// Update is called once per frame
	void Update () {
		if (soundBtnBool == true) 
		{
			sc.PlaySound (sc.soundSetting.audioS, Vector3.zero, sc.soundSetting.buttonSounds[0], true, 1f, 1.2f);
			soundBtnBool=false;
		}
	}



	/// <summary>
	/// Each MapN handler stores N minus 1, e.g. Map1Btn stores 0 and Map20Btn 19.
	/// </summary>
	public void Map1Btn()
	{
		index = 0;
		ConfirmSceneSlect();
		soundBtnBool=true;}
	public void Map2Btn()
	{
		index = 1;
		ConfirmSceneSlect();
		soundBtnBool=true;}

	public void Map3Btn()
	{
		index = 2;
		ConfirmSceneSlect();
		soundBtnBool=true;}
	
	public void Map4Btn()
	{
		index = 3;
		ConfirmSceneSlect();
		soundBtnBool=true;}

	public void Map5Btn()
	{
		index = 4;
		ConfirmSceneSlect();
		soundBtnBool=true;}

	public void Map6Btn()
	{
		index = 5;
		ConfirmSceneSlect();
		soundBtnBool=true;}

	public void Map7Btn()
	{
		index = 6;
		ConfirmSceneSlect();
		soundBtnBool=true;}

	public void Map8Btn()
	{
		index = 7;
		ConfirmSceneSlect();
		soundBtnBool=true;}

	public void Map9Btn()
	{
		index = 8;
		ConfirmSceneSlect();
		soundBtnBool=true;}

	public void Map10Btn()
	{
		index = 9;
		ConfirmSceneSlect();
		soundBtnBool=true;}
	
	public void Map11Btn()
	{
		index = 10;
		ConfirmSceneSlect();
		soundBtnBool=true;}
	
	public void Map12Btn()
	{
		index = 11;
		ConfirmSceneSlect();
		soundBtnBool=true;}

	public void Map13Btn()
	{
		index = 12;
		ConfirmSceneSlect();
		soundBtnBool=true;}

	public void Map14Btn()
	{
		index = 13;
		ConfirmSceneSlect();
		soundBtnBool=true;}

	public void Map15Btn()
	{
		index = 14;
		ConfirmSceneSlect();
		soundBtnBool=true;}

	public void Map16Btn()
	{
		index = 15;
		ConfirmSceneSlect();
		soundBtnBool=true;}

	public void Map17Btn()
	{
		index = 16;
		ConfirmSceneSlect();
		soundBtnBool=true;}

	public void Map18Btn()
	{
		index = 17;
		ConfirmSceneSlect();
		soundBtnBool=true;}

	public void Map19Btn()
	{
		index = 18;
		ConfirmSceneSlect();
		soundBtnBool=true;}

	public void Map20Btn()
	{
		index = 19;
		ConfirmSceneSlect();
		soundBtnBool=true;}
	
	public void ToggleLeft()
	{
		mapList [index].SetActive (false);
		index--;
		// Wraps to the last panel, e.g. with 20 panels index 0 goes to 19.
		if (index < 0)
		{ index = mapList.Length-1;}
		mapList [index].SetActive (true);
	}

	public void ToggleRight()
	{
		mapList [index].SetActive (false);
		index++;
		// Wraps back to the first panel after the last.
		if (index == mapList.Length)
		{ index=0;}
		mapList [index].SetActive (true);
	}

	public void ConfirmSceneSlect()
	{
		// The coroutine runs to its first yield here, so the load begins before the index is
		// saved; the save still happens in this same call.
		StartCoroutine(loadScene(3));
		PlayerPrefs.SetInt ("MapSelected", index);
		Time.timeScale = 1;
	}

	IEnumerator loadScene(int level_)
	{
		LoadingImage.SetActive(true);
		async = Application.LoadLevelAsync(level_);
		// Yields once per frame until the load finishes, keeping LoadingImage on screen meanwhile.
		while (!async.isDone)
		{
			yield return null;
		}
	}
	public void OpenUpgrateScene()
	{
		StartCoroutine(loadScene(2));
		soundBtnBool = true;
	}


	public void BackToMainScene()
	{
		StartCoroutine(loadScene(0));
		soundBtnBool = true;
	}

	public void DeletePref()
	{
		// Clears every saved key, including MapSelected.
		PlayerPrefs.DeleteAll();
	}
}
