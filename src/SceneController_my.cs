/*
 * Shows the saved map preview among this object's children and loads the game scene for the chosen
 * map. Awake reads MapSelected from PlayerPrefs, hides every child, shows the one at that index
 * and saves StaticValue.nextMap; the button and toggle methods set index, then ConfirmSceneSlect
 * saves it and loads build index 3 asynchronously.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class SceneController_my : MonoBehaviour {

    GameObject[] mapList;
    int index;
    public GameObject LoadingImage;
    public GameObject SoundAdsControllerObj;
    AdsController adsControllerScr;

    private AsyncOperation async = null;


    void Awake()
    {
        index = PlayerPrefs.GetInt("MapSelected");

        mapList = new GameObject[this.transform.childCount];
        for (int i = 0; i < this.transform.childCount; i++)
        {
            mapList[i] = this.transform.GetChild(i).gameObject;
            mapList[i].SetActive(false);
        }

        foreach (GameObject map in mapList)
            map.SetActive(false);

        // index must be below the child count; a saved value past the last map throws
        // IndexOutOfRangeException.
        if (mapList[index])
            mapList[index].SetActive(true);


        PlayerPrefs.SetInt("nextmap", StaticValue.nextMap);

        adsControllerScr = SoundAdsControllerObj.GetComponent<AdsController>();
    }



    public void Map1Btn()
    {

        index = 0;
        ConfirmSceneSlect();
    }


    public void Map2Btn()
    {

        index = 1;
        ConfirmSceneSlect();
    }

    public void Map3Btn()
    {

    }




    public void ToggleRight()
    {
        mapList[index].SetActive(false);

        // Raises the unlocked limit only when stepping from the furthest map; e.g. index 4 with
        // nextMap 4 gives nextMap 5 and index 5, which also triggers the ad below.
        if (index == StaticValue.nextMap)//ป้องกันการเลือกเกิน
        {
            StaticValue.nextMap++;
            PlayerPrefs.SetInt("nextmap", StaticValue.nextMap);
        }
        index = index + 1;



        PlayerPrefs.SetInt("MapSelected", index);


        //5,10,15 โชว์ตนเมื่อเล่นแควนนี้เสร็ต

        if (StaticValue.nextMap == 5 || StaticValue.nextMap == 10 || StaticValue.nextMap == 15)
        {
            adsControllerScr.ShowAds();
        }


        ConfirmSceneSlect();

        UImanager.soundBtnBool = true;



    }




    public void ConfirmSceneSlect()//เลือกแล้วยืนยันอย่ากดขวาอีก
    {

        LoadingImage.SetActive(true);
        StartCoroutine(loadScene(3));


        PlayerPrefs.SetInt("MapSelected", index);

        // Restores normal speed in case the game was left paused at timeScale 0.
        Time.timeScale = 1;
       
    }
    IEnumerator loadScene(int level_)
    {

        async = Application.LoadLevelAsync(level_);
        while (async.isDone == false)
        {
            yield return null;
        }
    }

    public void DeletePref()
    {
        PlayerPrefs.DeleteAll();
    }
    void Update()
    {

    }
}
