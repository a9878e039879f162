/*
 * Runs the HUD and popups for one map. It shows the score and wave counters, switches pause,
 * speed, sound and music, and handles the win, lose, restart and menu changes. Start caches the
 * WaySpawner and BuildManager on the same GameObject and loads the saved star ratings. Update then
 * polls WaySpawner.NumberOfCreepsInMap, and when it reaches zero it schedules ShowWinPopup once;
 * that method awards stars and gold, saves the best rating and unlocks the next map. Button
 * handlers set the static soundBtnBool, and the next Update plays the click sound and clears it.
 * Time.timeScale is the shared pause and speed state: 0 for pause, lose and help, and 1 or 2
 * otherwise.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class UImanager : MonoBehaviour
{
    [HeaderAttribute("Show Popups")]
    public GameObject PauseCanvas;
    public GameObject WinCanvas;
    public GameObject LoseCanvas;
    public GameObject ShowAdsObj;
    public GameObject LoadingImage;
    public Button SpeedupButton;
    public GameObject image2x;
    public Sprite SpeedUpSprite1x;
    public Sprite SpeedUpSprite2x;
    public GameObject poolSoundObj;
    public Button SoundOnOffButton;
    public Sprite soundOnSprite;
    public Sprite soundOffSprite;
    public Button musicOnOffButton;
    public Sprite musicOnSprite;
    public Sprite musicOffSprite;
    public GameObject RewardTextObj;
    public Text RewardTextGold;
    /// <summary>
    /// Handle of the scene load started by loadScene, polled until isDone is true.
    /// </summary>
    AsyncOperation async;

    [HeaderAttribute("Show Star")]
    public GameObject star1;
    public GameObject star2;
    public GameObject star3;
    public GameObject popupWinObj;
    public GameObject StartGameCanvas;

    private RectTransform winRect;
    private bool winpopupUp;
    public GameObject fxBunglua;
    public GameObject fxPhaohoa;
    public GameObject FireworkFx;
    public GameObject FireworkFx2;
    public GameObject FireWallWhenLose;

    private WaySpawner waySpawner;
    private BuildManager buildManager;
    private AdsController adsControlerScr;
    public bool isPaused;

    public Text countDownScoreText;
    public Text countDownWaveText;

    public float restartTime;
    private bool resetNow;
    private bool speedUpBool;
    private float resetTime;
    private bool winPopupBoolCheck;

    private int mapIndex;
    /// <summary>
    /// Static flag set true while a popup or pause covers the game, and set false when play resumes
    /// or a scene load begins.
    /// </summary>
    public static bool blockClickThroughCanvasBool;
    /// <summary>
    /// Star count per map index, set to 1, 2 or 3 on a win. Start replaces this 20-slot array with
    /// the one saved under "startInMap1", so its length follows the saved data.
    /// </summary>
    public static int[] startInMap = new int[20];

    /// <summary>
    /// Static request to play the button click. Any handler can set it, and the next Update
    /// consumes it.
    /// </summary>
    public static bool soundBtnBool = false;

    public GameObject helpCanvas;

    SoundController sc;

    void Awake()
    {
        // This is the same PlayerPrefs key that WaySpawner.Awake reads, so both scripts index the
        // same map.
        mapIndex = PlayerPrefs.GetInt("MapSelected");
    }

    void Start()
    {
        waySpawner = GetComponent<WaySpawner>();
        buildManager = GetComponent<BuildManager>();
        winRect = popupWinObj.GetComponent<RectTransform>();
        adsControlerScr = ShowAdsObj.GetComponent<AdsController>();

        isPaused = false;
        winPopupBoolCheck = true;
        star1.SetActive(false);
        star2.SetActive(false);
        star3.SetActive(false);

        startInMap = new int[20];
        // The saved array is the baseline that ShowWinPopup compares against and writes back into.
        startInMap = PlayerPrefsX.GetIntArray("startInMap1");

        FireworkFx.SetActive(false);
        FireworkFx2.SetActive(false);

        PauseCanvas.SetActive(false);
        LoseCanvas.SetActive(false);
        WinCanvas.SetActive(false);
        StartGameCanvas.SetActive(true);

        speedUpBool = false;

        blockClickThroughCanvasBool = false;

        // Needs a scene object tagged "SoundAdsController" that carries a SoundController.
        sc = GameObject.FindGameObjectWithTag("SoundAdsController").GetComponent<SoundController>();

        // timeScale is global and survives scene loads, so the speed left from a previous scene is
        // reset here.
        Time.timeScale = 1f;
    }

    private float timeDelay = 10f;

    void Update()
    {

        countDownScoreText.text = buildManager.ScoreIntPass.ToString();
        // The wave counter shows luotHienTai over tongLuot + 1, for example 2/4 when WaySpawner
        // counted tongLuot as 3.
        countDownWaveText.text = waySpawner.luotHienTai.ToString() + "/" + (waySpawner.tongLuot + 1).ToString();

        if (WaySpawner.NumberOfCreepsInMap <= 0)
        {
            // winPopupBoolCheck makes the win popup schedule only once; otherwise Invoke would
            // queue a new call every frame while the count stays at zero.
            if (winPopupBoolCheck)
            {
                blockClickThroughCanvasBool = true;
                // Invoke runs on scaled time, so the 3-second delay stretches under pause and
                // halves at 2x speed.
                Invoke("ShowWinPopup", 3f);
                winPopupBoolCheck = false;
            }
        }


        // IEnumFxBunglua drops the popup to y 50 when a star effect fires. This puts it back at
        // 59.57 on the next frame, which gives a small bounce per star.
        if (winpopupUp)
        {
            winRect.localPosition = new Vector3(0, 59.57f, 0);
            winpopupUp = false;
        }

        if (soundBtnBool)
        {
            // SoundCheckInt 0 means sound on, so the click plays only then; the request is cleared
            // either way.
            if (PlayerPrefs.GetInt("SoundCheckInt") == 0)
            {
                sc.PlaySound(sc.soundSetting.audioS, Vector3.zero, sc.soundSetting.buttonSounds[0], true, 1f, 1.2f);
            }
            soundBtnBool = false;
        }

        // Button sprites are re-synced from PlayerPrefs every frame, so they follow MusicOnOffBtn
        // and SoundOnOffBtn without extra calls.
        if (PlayerPrefs.GetInt("MusicCheckInt") == 0)
        {
            musicOnOffButton.image.sprite = musicOnSprite;
        }
        else
        {
            musicOnOffButton.image.sprite = musicOffSprite;
        }

        if (PlayerPrefs.GetInt("SoundCheckInt") == 0)
        {
            SoundOnOffButton.image.sprite = soundOnSprite;
        }
        else
        {
            SoundOnOffButton.image.sprite = soundOffSprite;
        }

        // Escape does the same as MenuButton: it loads scene 1 behind the loading image.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            LoadingImage.SetActive(true);
            StartCoroutine(loadScene(1));
            blockClickThroughCanvasBool = false;
            soundBtnBool = true;
        }

    }
    public void SwitchPause()
    {
        // Resumes at the speed chosen by SpeedUpMt: 2 when speed-up is on, 1 otherwise.
        if (speedUpBool)
        {
            Time.timeScale = 2f;
        }
        if (!speedUpBool)
        {
            Time.timeScale = 1f;
        }
       
        PauseCanvas.SetActive(false);
        blockClickThroughCanvasBool = false;
        soundBtnBool = true;
    }

    public void ShowPausePopup()
    {
        PauseCanvas.SetActive(true);
        // A zero timeScale freezes scaled timers such as WaitForSeconds and Invoke until
        // SwitchPause restores the speed.
        Time.timeScale = 0f;
        blockClickThroughCanvasBool = true;
    }

    /// <summary>
    /// Asks AdsController to show an ad, then freezes the game at timeScale 0 behind the lose
    /// canvas and the FireWallWhenLose object.
    /// </summary>
    public void ShowLosePopup()
    {
        adsControlerScr.ShowAds();
        LoseCanvas.SetActive(true);
        FireWallWhenLose.SetActive(true);
        Time.timeScale = 0;
        blockClickThroughCanvasBool = true;
    }

    /// <summary>
    /// Stars come from buildManager.ScoreIntPass: exactly 20 gives 3, 10 to 19 gives 2, and below
    /// 10 gives 1. A score above 20 matches no branch and leaves startInMap[mapIndex] at its loaded
    /// value.
    /// </summary>
    public void ShowWinPopup()
    {
        WinCanvas.SetActive(true);

        //vay sau 3s
        if (buildManager.ScoreIntPass == 20)
        {
            star1.SetActive(true);
            star2.SetActive(true);
            star3.SetActive(true);

            //park star1
            StartCoroutine(IEnumFxBunglua(fxBunglua, new Vector3(-2.02f, -0.07f, 55), 1.19f));
            //park star2
            StartCoroutine(IEnumFxBunglua(fxBunglua, new Vector3(0, 0.54f, 55), 1.89f));
            //park star3
            StartCoroutine(IEnumFxBunglua(fxBunglua, new Vector3(1.97f, -0.07f, 55), 2.49f));

            startInMap[mapIndex] = 3;
        }
        else if (buildManager.ScoreIntPass >= 10 && buildManager.ScoreIntPass <= 19)
        {
            star1.SetActive(true);
            star2.SetActive(true);

            //park star1
            StartCoroutine(IEnumFxBunglua(fxBunglua, new Vector3(-2.037f, -0.393f, 55), 1.19f));
            //park star2
            StartCoroutine(IEnumFxBunglua(fxBunglua, new Vector3(0, -0.238f, 55), 1.89f));

            startInMap[mapIndex] = 2;
        }
        else if (buildManager.ScoreIntPass < 10)
        {
            star1.SetActive(true);

            //park star1
            StartCoroutine(IEnumFxBunglua(fxBunglua, new Vector3(-2.037f, -0.393f, 55), 1.19f));


            startInMap[mapIndex] = 1;
        }


        // The stored value is read fresh from PlayerPrefsX. A worse result is therefore never
        // saved, and only a strictly better one pays gold.
        if (startInMap[mapIndex] >= PlayerPrefsX.GetIntArray("startInMap1")[mapIndex])
        {
            if (startInMap[mapIndex] > PlayerPrefsX.GetIntArray("startInMap1")[mapIndex])
            {
                // Gold is 5 per star gained over the saved best: saved 1 and now 3 gives 10, and
                // saved 0 and now 2 also gives 10.
                RewardTextObj.SetActive(true);
                if (startInMap[mapIndex] == 1)
                {
                    temp_goldAdd = 5;
                    var tempgold = PlayerPrefs.GetInt("Gold") + temp_goldAdd;
                    PlayerPrefs.SetInt("Gold", tempgold);
                }
                if (startInMap[mapIndex] == 2)
                {
                    if (PlayerPrefsX.GetIntArray("startInMap1")[mapIndex] == 1)
                    {
                        temp_goldAdd = 5;
                        var tempgold = PlayerPrefs.GetInt("Gold") + temp_goldAdd;
                        PlayerPrefs.SetInt("Gold", tempgold);
                    }
                    if (PlayerPrefsX.GetIntArray("startInMap1")[mapIndex] == 0)
                    {
                        temp_goldAdd = 10;
                        var tempgold = PlayerPrefs.GetInt("Gold") + temp_goldAdd;
                        PlayerPrefs.SetInt("Gold", tempgold);
                    }

                }

                if (startInMap[mapIndex] == 3)
                {
                    if (PlayerPrefsX.GetIntArray("startInMap1")[mapIndex] == 1)
                    {
                        temp_goldAdd = 10;
                        var tempgold = PlayerPrefs.GetInt("Gold") + temp_goldAdd;
                        PlayerPrefs.SetInt("Gold", tempgold);
                    }
                    if (PlayerPrefsX.GetIntArray("startInMap1")[mapIndex] == 0)
                    {
                        temp_goldAdd = 15;
                        var tempgold = PlayerPrefs.GetInt("Gold") + temp_goldAdd;
                        PlayerPrefs.SetInt("Gold", tempgold);
                    }
                    if (PlayerPrefsX.GetIntArray("startInMap1")[mapIndex] == 2)
                    {
                        temp_goldAdd = 5;
                        var tempgold = PlayerPrefs.GetInt("Gold") + temp_goldAdd;
                        PlayerPrefs.SetInt("Gold", tempgold);
                    }
                }
                // For saved values 0 to 2, every pair of new and saved counts that reaches here
                // sets temp_goldAdd in one of the branches above.
                RewardTextGold.text = temp_goldAdd.ToString();
            }
            // Writes the whole array back, including an equal result, which leaves the stored
            // value unchanged.
            PlayerPrefsX.SetIntArray("startInMap1", startInMap);
        }


        FireworkFx.SetActive(true);
        FireworkFx2.SetActive(true);
        UnlockMap();
        // Restores normal speed for the celebration even if speed-up was on.
        Time.timeScale = 1f;
    }
    /// <summary>
    /// Coroutine form of the win sequence with its own 3-second wait. Unlike ShowWinPopup, it saves
    /// the rating without comparing it to the stored best, and it grants no gold.
    /// </summary>
    IEnumerator Delayasecs()
    {
        yield return new WaitForSeconds(3f);
        WinCanvas.SetActive(true);
        if (buildManager.ScoreIntPass == 20)
        {
            star1.SetActive(true);
            star2.SetActive(true);
            star3.SetActive(true);

            //park star1
            StartCoroutine(IEnumFxBunglua(fxBunglua, new Vector3(-2.02f, -0.07f, 55), 1.19f));
            //park star2
            StartCoroutine(IEnumFxBunglua(fxBunglua, new Vector3(0, 0.54f, 55), 1.89f));
            //park star3
            StartCoroutine(IEnumFxBunglua(fxBunglua, new Vector3(1.97f, -0.07f, 55), 2.49f));

            startInMap[mapIndex] = 3;

        }
        else if (buildManager.ScoreIntPass >= 10 && buildManager.ScoreIntPass <= 19)
        {
            star1.SetActive(true);
            star2.SetActive(true);

            //park star1
            StartCoroutine(IEnumFxBunglua(fxBunglua, new Vector3(-2.037f, -0.393f, 55), 1.19f));
            //park star2
            StartCoroutine(IEnumFxBunglua(fxBunglua, new Vector3(0, -0.238f, 55), 1.89f));
            startInMap[mapIndex] = 2;

        }
        else if (buildManager.ScoreIntPass < 10)
        {
            star1.SetActive(true);

            //park star1
            StartCoroutine(IEnumFxBunglua(fxBunglua, new Vector3(-2.037f, -0.393f, 55), 1.19f));
            startInMap[mapIndex] = 1;
        }
        PlayerPrefsX.SetIntArray("startInMap1", startInMap);
        FireworkFx.SetActive(true);
        FireworkFx2.SetActive(true);
        UnlockMap();
        Time.timeScale = 1f;
    }

    /// <summary>
    /// Waits time_ seconds of scaled time and spawns the particle prefab at postion_. It advances
    /// the particle by one unscaled frame before playing it, then nudges the win popup, which
    /// Update restores.
    /// </summary>
    IEnumerator IEnumFxBunglua(GameObject particle_, Vector3 postion_, float time_)
    {
        yield return new WaitForSeconds(time_);
        GameObject effectIns = Instantiate(particle_, postion_, Quaternion.identity);
        ParticleSystem effectParticle = effectIns.GetComponent<ParticleSystem>();
        effectParticle.Simulate(Time.unscaledDeltaTime, true, false);
        effectParticle.Play();
        winRect.localPosition = new Vector3(0, 50f, 0);
        winpopupUp = true;
    }

    private void PlayFxPhaohoa()
    {
        // The integer Random.Range excludes its maximum, so x falls in -10..9 and y in -4..3, at
        // depth 55 like the star bursts.
        var randomX = Random.Range(-10, 10);
        var randomY = Random.Range(-4, 4);
        var randomPos = new Vector3(randomX, randomY, 55);
        GameObject effectIns = (GameObject)Instantiate(fxPhaohoa, randomPos, Quaternion.identity);
        ParticleSystem particle_ = effectIns.GetComponent<ParticleSystem>();
        particle_.Simulate(Time.unscaledDeltaTime, true, false);
        particle_.Play();
    }

    bool playFxPhaohoa = true;

    /// <summary>
    /// Advances StaticValue.nextMap only when the map just won is the newest unlocked one, so
    /// replaying an earlier map unlocks nothing. For example, winning map 3 while nextMap is 3
    /// stores 4 under "nextmap".
    /// </summary>
    public void UnlockMap()
    {
        if (mapIndex == StaticValue.nextMap)
        {
            StaticValue.nextMap = StaticValue.nextMap + 1;
            PlayerPrefs.SetInt("nextmap", StaticValue.nextMap);
        }
    }

    public void MenuButton()
    {
        LoadingImage.SetActive(true);
        StartCoroutine(loadScene(1));
        blockClickThroughCanvasBool = false;
        soundBtnBool = true;
    }
    /// <summary>
    /// Starts an async load of the given build index, yields once per frame until it finishes, then
    /// clears the click-block flag.
    /// </summary>
    IEnumerator loadScene(int level_)
    {


        async = Application.LoadLevelAsync(level_);
        while (!async.isDone)
        {
            yield return null;
        }
        blockClickThroughCanvasBool = false;


    }
    /// <summary>
    /// Reloads build index 3 behind the loading image and requests the click sound.
    /// </summary>
    public void RestartTheGameMt()
    {
        resetNow = true;
        LoadingImage.SetActive(true);
        StartCoroutine(loadScene(3));

        blockClickThroughCanvasBool = false;
        soundBtnBool = true;

    }

    /// <summary>
    /// Ignored until StartGame has set WaySpawner.StartGameBool. Each press flips between 1x and
    /// 2x, and image2x is shown only at 1x.
    /// </summary>
    public void SpeedUpMt()
    {
        if (!WaySpawner.StartGameBool)
        {
            return;
        }
        speedUpBool = !speedUpBool;
        if (speedUpBool)
        {
            SpeedupButton.image.sprite = SpeedUpSprite2x;
            Time.timeScale = 2f;

            image2x.SetActive(false);
        }
        else
        {
            SpeedupButton.image.sprite = SpeedUpSprite1x;
            Time.timeScale = 1f;

            image2x.SetActive(true);
        }
        soundBtnBool = true;
    }

    public void MusicOnOffBtn()
    {
        // Any nonzero value counts as off and is set back to 0 (on), so the value flips between 0
        // and 1.
        if (PlayerPrefs.GetInt("MusicCheckInt") == 0) //music on
        {
            PlayerPrefs.SetInt("MusicCheckInt", 1);
        }
        else //music off
        {
            PlayerPrefs.SetInt("MusicCheckInt", 0);
        }
    }

    public void SoundOnOffBtn()
    {
        if (PlayerPrefs.GetInt("SoundCheckInt") == 0) //sound on
        {
            PlayerPrefs.SetInt("SoundCheckInt", 1);
        }
        else //sound off
        {
            PlayerPrefs.SetInt("SoundCheckInt", 0);
        }
    }

    /// <summary>
    /// Sets StartGameBool, which WaySpawner.Update waits for before it starts spawning, and hides
    /// every object tagged "EnterOut".
    /// </summary>
    public void StartGame()
    {
        WaySpawner.StartGameBool = true;
        StartGameCanvas.SetActive(false);
        Time.timeScale = 1;
        soundBtnBool = true;

        GameObject[] EnterOutObjArr = GameObject.FindGameObjectsWithTag("EnterOut");

        for (var i = 0; i < EnterOutObjArr.Length; i++)
        {
            EnterOutObjArr[i].SetActive(false);
        }

    }

    private int temp_goldAdd;
    private float tempTime;
    public void QuitGame()
    {
        Application.Quit();
    }

    public void ActiveHelpCanvas()
    {
        helpCanvas.SetActive(true);
        soundBtnBool = true;
        // Freezes time at 0 in the same way as the pause popup.
        Time.timeScale = 0;
    }

}
