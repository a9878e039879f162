/*
 * Runs the turret upgrade shop. It loads each upgrade's purchase level from PlayerPrefs, shows the
 * player's gold and each upgrade's level and next price, and spends gold when an upgrade button is
 * pressed. Start reads the saved levels and fills the price labels before the first-run check
 * seeds the starting gold, then caches the gold total in a static field. Each button handler picks
 * the price for the current level from Inspector-set values, has the ChangeTurretInfor component
 * on the same object apply the stat change, advances the level and stores the next price under a
 * per-upgrade key. Every handler ends in SaveBtn, which persists gold, all levels and the unlock
 * flags, and raises a flag that Update turns into a button sound. When gold is short, a popup
 * opens whose OK button leads to a gold purchase.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class UpgrateButtonController : MonoBehaviour {
    /// <summary>
    /// Found on the same GameObject in Start. Every successful purchase branch calls one of its
    /// methods, and SaveBtn calls its SaveData, so the object must carry this component before any
    /// button is pressed.
    /// </summary>
    ChangeTurretInfor upgrateTurret;
    /// <summary>
    /// Static, so there is one gold total for every instance of this class, and other scripts can
    /// read or change it without a reference. Start loads it from the Gold key and SaveBtn writes
    /// it back, so changes made elsewhere persist only once SaveBtn runs.
    /// </summary>
    public static int gold;

    /// <summary>
    /// Rewritten from gold on every frame in Update, so a change to gold made here or by another
    /// script appears within one frame.
    /// </summary>
    public Text goldText;
    /// <summary>
    /// outGoldPopup is hidden in Start and shown by ShowOutGoldPopup. LoadingImage is shown while
    /// the selection scene loads. BacGroundSprite must carry the InAppPurchaseScr component that
    /// Start fetches for OkBtn_Outgold.
    /// </summary>
    public GameObject outGoldPopup, LoadingImage,BacGroundSprite;

    /// <summary>
    /// Taken from BacGroundSprite in Start and used only when the player accepts the out-of-gold
    /// popup.
    /// </summary>
    InAppPurchaseScr inAppPurchaseScr;
    /// <summary>
    /// Holds the pending scene load so the loadScene coroutine can poll isDone once per frame.
    /// </summary>
    AsyncOperation async = null;



    /// <summary>
    /// Set by SaveBtn and cleared by Update after the sound plays. Several saves in the same frame
    /// therefore produce one click, played on the next Update.
    /// </summary>
    bool soundBtnBool = false;
    /// <summary>
    /// Used only by Update to play the click queued through soundBtnBool.
    /// </summary>
    SoundController sc;

    /// <summary>
    /// Serializable so the Inspector shows these level labels grouped under the textLevel field
    /// instead of as loose fields on the component.
    /// </summary>
    [System.Serializable]
    public class TextLeveOfUpgrate
    {
        /// <summary>
        /// Update pairs these labels with the purchase indices of matching names. It writes "Level:
        /// " plus index + 1 while the index is below 4, and "Level: max" from 4 up.
        /// </summary>
        public Text CrystalInscreseTextLevel, CrystalCountDownTextLevel, CanonDamageTextLevel, CanonRangeTextLevel, CanonCritTextLevel, CanonStunTextLevel,
        SlowDamageTextLevel, SlowRangeTextLevel, SlowTimeTextLevel, RocketDamageTextLevel, RocketRangeTextLevel, RocketExploseTextLevel, RocketCritTextLevel, FireDamageTextLevel,
        FireCritTextLevel, FireCostTextLevel, LaserDamageTextLevel, LaserRangeTextLevel, LaserCritTextLevel, TimeRangeTextLevel, TimeSlowTextLevel,
        TimeSlowDurationTextLevel, OilDamageTextLevel, OildFirerateTextLevel, OildDurationTextLevel, StunRangeTextLevel, StunFirerateTextLevel,
        StunDruationTextLevel;
    }

    /// <summary>
    /// Every label that Update writes must be assigned in the Inspector, because Update reaches
    /// them on each frame with no null checks.
    /// </summary>
    public TextLeveOfUpgrate textLevel;

    #region
    /// <summary>
    /// Price labels, one per upgrade button. Start fills them from the stored next-price keys, each
    /// purchase below the last level rewrites them with the following level's price, and the final
    /// purchase sets them to "max". The same Header text is repeated on each field, so the
    /// Inspector draws a heading above each one.
    /// </summary>
    [Header("Text Gold button")]
    public Text CrystalBtnText;
    [Header("Text Gold button")]
    public Text CrystalCoolText;
    [Header("Text Gold button")]
    public Text CanonDamaText;
    [Header("Text Gold button")]
    public Text CanonRangeText;
    [Header("Text Gold button")]
    public Text CanonCritTxt;
    [Header("Text Gold button")]
    public Text CanonStunTxt;

    [Header("Text Gold button")]
    public Text SlowDamaText;
    [Header("Text Gold button")]
    public Text SlowRangeText;
    [Header("Text Gold button")]
    public Text SlowDurationTex;

    [Header("Text Gold button")]
    public Text RocketDamaText;
    [Header("Text Gold button")]
    public Text RocketRangeText;
    [Header("Text Gold button")]
    public Text RocketExrangeText;
    [Header("Text Gold button")]
    public Text RocketDoubleTxt;

    [Header("Text Gold button")]
    public Text FireDamaText;
    [Header("Text Gold button")]
    public Text FireCritTxt;

    [Header("Text Gold button")]
    public Text LaserDamaaTxt;
    [Header("Text Gold button")]
    public Text LaserRangeTxt;
    [Header("Text Gold button")]
    public Text Laser1HitTxt;

    [Header("Text Gold button")]
    public Text TimeRangeTxt;
    [Header("Text Gold button")]
    public Text TimeSlowTxt;
    [Header("Text Gold button")]
    public Text TimeDurationTxt;

    [Header("Text Gold button")]
    public Text OilDmagaeTxt;
    [Header("Text Gold button")]
    public Text OilFireRateTxt;
    [Header("Text Gold button")]
    public Text OilDurationTxt;

    [Header("Text Gold button")]
    public Text StunRangeTxt;
    [Header("Text Gold button")]
    public Text StunFirerateTxt;
    [Header("Text Gold button")]
    public Text StunDruationTxt;

    int CrystalBtnGold;
    int CrystalCoolGold;
    int CanonDamaGold;
    int CanonRangeGold;
    int CanonCritGold;
    int CanonStunGold;

    int SlowDamaGold;
    int SlowRangeGold;
    int SlowDurationGold;

    int RocketDamaGold;
    int RocketRangeGold;
    int RocketExrangeGold;
    int RocketDoubleGold;

    int FireDamaGold;
    int FireCritGold;

    int LaserDamaaGold;
    int LaserRangeGold;
    int Laser1HitGold;

    int TimeRangeGold;
    int TimeSlowGold;
    int TimeDurationGold;

    int OilDmagaeGold;
    int OilFireRateGold;
    int OilDurationGold;

    int StunRangeGold;
    int StunFirerateGold;
    int StunDruationGold;
    #endregion
    #region public variable

    /// <summary>
    /// Inspector-set prices. The field ending in Lv1 (or in a bare 1) is charged when that
    /// upgrade's index is 0, and so on up to Lv4 at index 3. After buying level N, the price of
    /// level N+1 is written to PlayerPrefs so the button can show it after a restart. Example: with
    /// goldCanonDamageLv1 = 100 and goldCanonDamageLv2 = 250, the first press costs 100 and stores
    /// 250 under CanonDamaGold.
    /// </summary>
    [Header("value")]

    public int goldCrystalInscreaseLv1;
    public int goldCrystalInscreaseLv2;
    public int goldCrystalInscreaseLv3;
    public int goldCrystalInscreaseLv4;

    public int goldCrystalCountDownLv1;
    public int goldCrystalCountDownLv2;
    public int goldCrystalCountDownLv3;
    public int goldCrystalCountDownLv4;

    public int goldCanonDamageLv1;
    public int goldCanonDamageLv2;
    public int goldCanonDamageLv3;
    public int goldCanonDamageLv4;

    public int goldCanonRangeLv1;
    public int goldCanonRangeLv2;
    public int goldCanonRangeLv3;
    public int goldCanonRangeLv4;

    public int goldCanonCriteLv1;
    public int goldCanonCriteLv2;
    public int goldCanonCriteLv3;
    public int goldCanonCriteLv4;   

    public int goldCanonStunLv1;
    public int goldCanonStunLv2;
    public int goldCanonStunLv3;
    public int goldCanonStunLv4;

    public int goldSlowDamageLv1;
    public int goldSlowDamageLv2;
    public int goldSlowDamageLv3;
    public int goldSlowDamageLv4;

    public int goldSlowRangeLv1;
    public int goldSlowRangeLv2;
    public int goldSlowRangeLv3;
    public int goldSlowRangeLv4;

    public int goldSlowTimeLv1;
    public int goldSlowTimeLv2;
    public int goldSlowTimeLv3;
    public int goldSlowTimeLv4;

    public int goldRocketDamagelv1;
    public int goldRocketDamagelv2;
    public int goldRocketDamagelv3;
    public int goldRocketDamagelv4;

    public int goldRocketRangelv1;
    public int goldRocketRangelv2;
    public int goldRocketRangelv3;
    public int goldRocketRangelv4;

    public int goldRocketExploselv1;
    public int goldRocketExploselv2;
    public int goldRocketExploselv3;
    public int goldRocketExploselv4;

    public int goldRocketCritlv1;
    public int goldRocketCritlv2;
    public int goldRocketCritlv3;
    public int goldRocketCritlv4;

    public int goldFireDamage1;
    public int goldFireDamage2;
    public int goldFireDamage3;
    public int goldFireDamage4;

    public int goldFireCrit1;
    public int goldFireCrit2;
    public int goldFireCrit3;
    public int goldFireCrit4;

    public int goldFireCost1;
    public int goldFireCost2;
    public int goldFireCost3;
    public int goldFireCost4;

    public int goldLaserDamage1;
    public int goldLaserDamage2;
    public int goldLaserDamage3;
    public int goldLaserDamage4;

    public int goldLaserRange1;
    public int goldLaserRange2;
    public int goldLaserRange3;
    public int goldLaserRange4;

    public int goldLaserCrit1;
    public int goldLaserCrit2;
    public int goldLaserCrit3;
    public int goldLaserCrit4;

    public int goldTimeRange1;
    public int goldTimeRange2;
    public int goldTimeRange3;
    public int goldTimeRange4;

    public int goldTimeSlow1;
    public int goldTimeSlow2;
    public int goldTimeSlow3;
    public int goldTimeSlow4;

    public int goldTimeSlowDuration1;
    public int goldTimeSlowDuration2;
    public int goldTimeSlowDuration3;
    public int goldTimeSlowDuration4;

    public int goldOilDamage1;
    public int goldOilDamage2;
    public int goldOilDamage3;
    public int goldOilDamage4;

    public int goldOildFirerate1;
    public int goldOildFirerate2;
    public int goldOildFirerate3;
    public int goldOildFirerate4;

    public int goldOildDuration1;
    public int goldOildDuration2;
    public int goldOildDuration3;
    public int goldOildDuration4;

    public int goldStunRange1;
    public int goldStunRange2;
    public int goldStunRange3;
    public int goldStunRange4;

    /// <summary>
    /// Per-upgrade purchase counts from 0 to 4. 0 means nothing bought, each purchase adds one, and
    /// 4 is the cap the handlers clamp to. These fields are public and serialized, but Start
    /// overwrites them from PlayerPrefs, where a missing key reads as 0, so Inspector values do not
    /// survive into play.
    /// </summary>
    [Header("public variable")]
    public int CrystalInscreseIndex;
    public int CrystalCountDownIndex;
    public int CanonDamageIndex;
    public int CanonRangeIndex;
    public int CanonCritIndex;
    public int CanonStunIndex;
    public int SlowDamageIndex;
    public int SlowRangeIndex;
    public int SlowTimeIndex;
    public int RocketDamageIndex;
    public int RocketRangeIndex;
    public int RocketExploseIndex;
    public int RocketCritIndex;
    public int FireDamageIndex;
    public int FireCritIndex;
    public int FireCostIndex;
    public int LaserDamageIndex;
    public int LaserRangeIndex;
    public int LaserCritIndex;
    public int TimeRangeIndex;
    public int TimeSlowIndex;
    public int TimeSlowDurationIndex;
    public int OilDamageIndex;
    public int OildFirerateIndex;
    public int OildDurationIndex;
    public int StunRangeIndex;
    public int StunFirerateIndex;

    /// <summary>
    /// The stun fire-rate and stun duration prices sit here among the indices but follow the same
    /// price rule as the block above: the value ending in 1 is charged at index 0, up to the value
    /// ending in 4 at index 3.
    /// </summary>
    public int goldStunFirerate1;
    public int goldStunFirerate2;
    public int goldStunFirerate3;
    public int goldStunFirerate4;

    public int StunDurationIndex;

    public int goldStunDuration1;
    public int goldStunDuration2;
    public int goldStunDuration3;
    public int goldStunDuration4;
    #endregion


    private void Awake()
    {

    }

    void Start()
    {
        // Must be assigned before any button handler runs, because each purchase and each SaveBtn
        // call goes through this component.
        upgrateTurret = GetComponent<ChangeTurretInfor>();
        // Starts hidden; only a failed purchase opens it.
        outGoldPopup.SetActive(false);
        Debug.Log("PlayerPrefs.GetInt: " + PlayerPrefs.GetInt("OilDurationGold"));
        // Levels are read before the price labels are filled, because SetGoldValueForButton
        // chooses between a stored price and "max" from these indices.
        GetIntPlayerPref();
        // Only the prices of levels 2 to 4 are ever written to PlayerPrefs. Before a first
        // purchase the price keys are missing, so GetInt returns 0 and the labels read 0 until a
        // purchase stores a price.
        SetGoldValueForButton();
        // Fetched here so OkBtn_Outgold can start a gold purchase later; BacGroundSprite must be
        // assigned for this call to work.
        inAppPurchaseScr = BacGroundSprite.GetComponent<InAppPurchaseScr>();

        // A missing "index" key reads as 0, so this block runs on a fresh save. It marks the save
        // as started, grants 1000 gold and sets the three turret unlock flags to 0. It runs before
        // gold is read, so a first session starts with 1000 instead of the 0 that a missing Gold
        // key would give.
        if (PlayerPrefs.GetInt("index") == 0)
        {
            PlayerPrefs.SetInt("index", 1);
            PlayerPrefs.SetInt("Gold", 1000);
            PlayerPrefs.SetInt("TurretTimeUnlInt", 0);
            PlayerPrefs.SetInt("TurretOilUnlInt", 0);
            PlayerPrefs.SetInt("TurretStunUnlInt", 0);
        }
        // Read after the first-run seed. From here on, gold lives in the static field, and
        // PlayerPrefs is updated only when SaveBtn runs.
        gold = PlayerPrefs.GetInt("Gold");
        Debug.Log("gold: " + gold);

        // Requires an active object tagged SoundAdsController that carries a SoundController.
        // FindGameObjectWithTag returns null when no active object has the tag, and the chained
        // GetComponent call would then throw inside Start.
        sc = GameObject.FindGameObjectWithTag("SoundAdsController").
           GetComponent<SoundController>();
    }


    // Update is called once per frame
    void Update()
    {
        // The display is redrawn every frame rather than on change, so it stays current however
        // gold is modified.
        goldText.text = gold.ToString();

        // Each block maps a 0-based purchase count to a 1-based level label: index 0 shows "Level:
        // 1", index 3 shows "Level: 4", and 4 or more shows "Level: max". The handlers only raise
        // indices up to 4, so that is the largest value they produce.
        if (CrystalInscreseIndex < 4)
        {
            textLevel.CrystalInscreseTextLevel.text = "Level: " + (CrystalInscreseIndex + 1);
        }
        else
        {
            textLevel.CrystalInscreseTextLevel.text = "Level: max" ;
        }
        if (CrystalCountDownIndex < 4)
        {
            textLevel.CrystalCountDownTextLevel.text = "Level: " + (CrystalCountDownIndex + 1);
        }
        else
        {
            textLevel.CrystalCountDownTextLevel.text = "Level: max";
        }
        if (CanonDamageIndex < 4)
        {
            textLevel.CanonDamageTextLevel.text = "Level: " + (CanonDamageIndex + 1);
        }
        else
        {
            textLevel.CanonDamageTextLevel.text = "Level: max";
        }

        if (CanonRangeIndex < 4)
        {
            textLevel.CanonRangeTextLevel.text = "Level: " + (CanonRangeIndex + 1);
        }
        else
        {
            textLevel.CanonRangeTextLevel.text = "Level: max";
        }
        if (CanonCritIndex < 4)
        {
            textLevel.CanonCritTextLevel.text = "Level: " + (CanonCritIndex + 1);
        }
        else
        {
            textLevel.CanonCritTextLevel.text = "Level: max";
        }
        if (CanonStunIndex < 4)
        {
            textLevel.CanonStunTextLevel.text = "Level: " + (CanonStunIndex + 1);
        }
        else
        {
            textLevel.CanonStunTextLevel.text = "Level: max";
        }
        // 1 + SlowDamageIndex is the same sum as in the other blocks; the order of the operands
        // makes no difference.
        if (SlowDamageIndex < 4)
        {
            textLevel.SlowDamageTextLevel.text = "Level: " + (1 + SlowDamageIndex);
        }
        else
        {
            textLevel.SlowDamageTextLevel.text = "Level: max";
        }
        if (SlowRangeIndex < 4)
        {
            textLevel.SlowRangeTextLevel.text = "Level: " + (SlowRangeIndex + 1);
        }
        else
        {
            textLevel.SlowRangeTextLevel.text = "Level: max";
        }
        if (SlowTimeIndex < 4)
        {
            textLevel.SlowTimeTextLevel.text = "Level: " + (SlowTimeIndex + 1);
        }
        else
        {
            textLevel.SlowTimeTextLevel.text = "Level: max";
        }
        if (RocketDamageIndex < 4)
        {
            textLevel.RocketDamageTextLevel.text = "Level: " + (1 + RocketDamageIndex);
        }
        else
        {
            textLevel.RocketDamageTextLevel.text = "Level: max";
        }
        if (RocketRangeIndex < 4)
        {
            textLevel.RocketRangeTextLevel.text = "Level: " + (1 + RocketRangeIndex);
        }
        else
        {
            textLevel.RocketRangeTextLevel.text = "Level: max";
        }
        if (RocketExploseIndex < 4)
        {
            textLevel.RocketExploseTextLevel.text = "Level: " + (RocketExploseIndex + 1);
        }
        else
        {
            textLevel.RocketExploseTextLevel.text = "Level: max";
        }
        if (RocketCritIndex < 4)
        {
            textLevel.RocketCritTextLevel.text = "Level: " + (RocketCritIndex + 1);
        }
        else
        {
            textLevel.RocketCritTextLevel.text = "Level: max" ;
        }

        // The fire turret's damage and crit levels are shown here. FireCostIndex gets no label
        // block, so its level appears only in the log written by FireCost.
        if (FireDamageIndex < 4)
        {
            textLevel.FireDamageTextLevel.text = "Level: " + (FireDamageIndex + 1);
        }
        else
        {
            textLevel.FireDamageTextLevel.text = "Level: max";
        }
        if (FireCritIndex < 4)
        {
            textLevel.FireCritTextLevel.text = "Level: " + (FireCritIndex + 1);
        }
        else
        {
            textLevel.FireCritTextLevel.text = "Level: max" ;
        }

        if (LaserDamageIndex < 4)
        {
            textLevel.LaserDamageTextLevel.text = "Level: " + (LaserDamageIndex + 1);
        }
        else
        {
            textLevel.LaserDamageTextLevel.text = "Level: max" ;
        }
        if (LaserRangeIndex < 4)
        {
            textLevel.LaserRangeTextLevel.text = "Level: " + (LaserRangeIndex + 1);
        }
        else
        {
            textLevel.LaserRangeTextLevel.text = "Level: max" ;
        }
        if (LaserCritIndex < 4)
        {
            textLevel.LaserCritTextLevel.text = "Level: " + (LaserCritIndex + 1);
        }
        else
        {
            textLevel.LaserCritTextLevel.text = "Level: max";
        }

        if (TimeRangeIndex < 4)
        {
            textLevel.TimeRangeTextLevel.text = "Level: " + (TimeRangeIndex + 1);
        }
        else
        {
            textLevel.TimeRangeTextLevel.text = "Level: max";
        }
        if (TimeSlowIndex < 4)
        {
            textLevel.TimeSlowTextLevel.text = "Level: " + (TimeSlowIndex + 1);
        }
        else
        {
            textLevel.TimeSlowTextLevel.text = "Level: max" ;
        }
        if (TimeSlowDurationIndex < 4)
        {
            textLevel.TimeSlowDurationTextLevel.text = "Level: " + (TimeSlowDurationIndex + 1);
        }
        else
        {
            textLevel.TimeSlowDurationTextLevel.text = "Level: max";
        }
        if (OilDamageIndex < 4)
        {
            textLevel.OilDamageTextLevel.text = "Level: " + (OilDamageIndex + 1);
        }
        else
        {
            textLevel.OilDamageTextLevel.text = "Level: max";
        }
        if (OildFirerateIndex < 4)
        {
            textLevel.OildFirerateTextLevel.text = "Level: " + (OildFirerateIndex + 1);
        }
        else
        {
            textLevel.OildFirerateTextLevel.text = "Level: max";
        }
        if (OildDurationIndex < 4)
        {
            textLevel.OildDurationTextLevel.text = "Level: " + (OildDurationIndex + 1);
        }
        else
        {
            textLevel.OildDurationTextLevel.text = "Level: max";
        }

        // The stun blocks use StunDurationIndex for the label field named StunDruationTextLevel;
        // the spellings differ and must be kept as they stand.
        if (StunRangeIndex < 4)
        {
            textLevel.StunRangeTextLevel.text = "Level: " + (StunRangeIndex + 1);
        }
        else
        {
            textLevel.StunRangeTextLevel.text = "Level: max";
        }
        if (StunFirerateIndex < 4)
        {
            textLevel.StunFirerateTextLevel.text = "Level: " + (StunFirerateIndex + 1);
        }
        else
        {
            textLevel.StunFirerateTextLevel.text = "Level: max";
        }
        if (StunDurationIndex < 4)
        {
            textLevel.StunDruationTextLevel.text = "Level: " + (StunDurationIndex + 1);
        }
        else
        {
            textLevel.StunDruationTextLevel.text = "Level: max";
        }


        // SaveBtn set the flag during a button press. The sound plays once and the flag is
        // cleared, so it does not repeat on the next frame.
        if (soundBtnBool)
        {
            // Plays the first entry of buttonSounds. The remaining arguments are passed to
            // SoundController exactly as written here.
            sc.PlaySound(sc.soundSetting.audioS, Vector3.zero, sc.soundSetting.buttonSounds[0],
                 true, 1f, 1.2f);
            soundBtnBool = false;
        }

    }



    /// <summary>
    /// Loads all 28 purchase counts from keys spelled exactly like the fields. SaveBtn writes the
    /// same keys, so a key renamed on one side only would make that upgrade start again at level 1
    /// on the next launch.
    /// </summary>
    void GetIntPlayerPref()
    {
        CrystalInscreseIndex = PlayerPrefs.GetInt("CrystalInscreseIndex");
        CrystalCountDownIndex = PlayerPrefs.GetInt("CrystalCountDownIndex");
        CanonDamageIndex = PlayerPrefs.GetInt("CanonDamageIndex");
        CanonRangeIndex = PlayerPrefs.GetInt("CanonRangeIndex");
        CanonCritIndex = PlayerPrefs.GetInt("CanonCritIndex");
        CanonStunIndex = PlayerPrefs.GetInt("CanonStunIndex");
        SlowDamageIndex = PlayerPrefs.GetInt("SlowDamageIndex");
        SlowRangeIndex = PlayerPrefs.GetInt("SlowRangeIndex");
        SlowTimeIndex = PlayerPrefs.GetInt("SlowTimeIndex");
        RocketDamageIndex = PlayerPrefs.GetInt("RocketDamageIndex");
        RocketRangeIndex = PlayerPrefs.GetInt("RocketRangeIndex");
        RocketExploseIndex = PlayerPrefs.GetInt("RocketExploseIndex");
        RocketCritIndex = PlayerPrefs.GetInt("RocketCritIndex");
        FireDamageIndex = PlayerPrefs.GetInt("FireDamageIndex");
        FireCritIndex = PlayerPrefs.GetInt("FireCritIndex");
        FireCostIndex = PlayerPrefs.GetInt("FireCostIndex");
        LaserDamageIndex = PlayerPrefs.GetInt("LaserDamageIndex");
        LaserRangeIndex = PlayerPrefs.GetInt("LaserRangeIndex");
        LaserCritIndex = PlayerPrefs.GetInt("LaserCritIndex");
        TimeRangeIndex = PlayerPrefs.GetInt("TimeRangeIndex");
        TimeSlowIndex = PlayerPrefs.GetInt("TimeSlowIndex");
        TimeSlowDurationIndex = PlayerPrefs.GetInt("TimeSlowDurationIndex");
        OilDamageIndex = PlayerPrefs.GetInt("OilDamageIndex");
        OildFirerateIndex = PlayerPrefs.GetInt("OildFirerateIndex");
        OildDurationIndex = PlayerPrefs.GetInt("OildDurationIndex");
        StunRangeIndex = PlayerPrefs.GetInt("StunRangeIndex");
        StunFirerateIndex = PlayerPrefs.GetInt("StunFirerateIndex");
        StunDurationIndex = PlayerPrefs.GetInt("StunDurationIndex");
    }
    /// <summary>
    /// Fills each price label once, at startup. Below index 4 it shows the price the last purchase
    /// stored for the next level; at 4 it shows "max". The price keys are separate from the index
    /// keys, and they must match the keys the handlers write.
    /// </summary>
    void SetGoldValueForButton()
    {
        // Example: with CrystalInscreseIndex 2, the label shows the value stored when level 2 was
        // bought, which is goldCrystalInscreaseLv3. With index 4 it shows "max".
        if (CrystalInscreseIndex < 4)
        {
            CrystalBtnText.text = PlayerPrefs.GetInt("CrystalBtnGold").ToString();
        }
        else
        {
            CrystalBtnText.text = "max"; ;
        }
        if (CrystalCountDownIndex < 4)
        {
            CrystalCoolText.text = PlayerPrefs.GetInt("CrystalCoolGold").ToString();
        }
        else
        {
            CrystalCoolText.text = "max"; ;
        }
        if (CanonDamageIndex < 4)
        {
            CanonDamaText.text = PlayerPrefs.GetInt("CanonDamaGold").ToString();
        }
        else
        {
            CanonDamaText.text = "max"; ;
        }
        if (CanonRangeIndex < 4)
        {
            CanonRangeText.text = PlayerPrefs.GetInt("CanonRangeGold").ToString();
        }
        else
        {
            CanonRangeText.text = "max"; ;
        }
        if (CanonCritIndex < 4)
        {
            CanonCritTxt.text = PlayerPrefs.GetInt("CanonCritGold").ToString();
        }
        else
        {
            CanonCritTxt.text = "max"; ;
        }
        if (CanonStunIndex < 4)
        {
            CanonStunTxt.text = PlayerPrefs.GetInt("CanonStunGold").ToString();
        }
        else
        {
            CanonStunTxt.text = "max"; ;
        }

        if (SlowDamageIndex < 4)
        {
            SlowDamaText.text = PlayerPrefs.GetInt("SlowDamaGold").ToString();
        }
        else
        {
            SlowDamaText.text = "max"; ;
        }
        if (SlowRangeIndex < 4)
        {
            SlowRangeText.text = PlayerPrefs.GetInt("SlowRangeGold").ToString();
        }
        else
        {
            SlowRangeText.text = "max"; ;
        }
        // The index and the price key have different names here: SlowTimeIndex pairs with the
        // SlowDurationGold key and the SlowDurationTex label, the same pair SlowTime writes.
        if (SlowTimeIndex < 4)
        {
            SlowDurationTex.text = PlayerPrefs.GetInt("SlowDurationGold").ToString();
        }
        else
        {
            SlowDurationTex.text = "max"; ;
        }

        if (RocketDamageIndex < 4)
        {
            RocketDamaText.text = PlayerPrefs.GetInt("RocketDamaGold").ToString();
        }
        else
        {
            RocketDamaText.text = "max"; ;
        }
        if (RocketRangeIndex < 4)
        {
            RocketRangeText.text = PlayerPrefs.GetInt("RocketRangeGold").ToString();
        }
        else
        {
            RocketRangeText.text = "max"; ;
        }
        if (RocketExploseIndex < 4)
        {
            RocketExrangeText.text = PlayerPrefs.GetInt("RocketExrangeGold").ToString();
        }
        else
        {
            RocketExrangeText.text = "max"; ;
        }
        // RocketCritIndex pairs with the RocketDoubleGold key and the RocketDoubleTxt label,
        // matching what RocketCrit writes.
        if (RocketCritIndex < 4)
        {
            RocketDoubleTxt.text = PlayerPrefs.GetInt("RocketDoubleGold").ToString();
        }
        else
        {
            RocketDoubleTxt.text = "max"; ;
        }

        if (FireDamageIndex < 4)
        {
            FireDamaText.text = PlayerPrefs.GetInt("FireDamaGold").ToString();
        }
        else
        {
            FireDamaText.text = "max"; ;
        }
        if (FireCritIndex < 4)
        {
            FireCritTxt.text = PlayerPrefs.GetInt("FireCritGold").ToString();
        }
        else
        {
            FireCritTxt.text = "max"; ;
        }

        if (LaserDamageIndex < 4)
        {
            LaserDamaaTxt.text = PlayerPrefs.GetInt("LaserDamaaGold").ToString();
        }
        else
        {
            LaserDamaaTxt.text = "max"; ;
        }
        if (LaserRangeIndex < 4)
        {
            LaserRangeTxt.text = PlayerPrefs.GetInt("LaserRangeGold").ToString();
        }
        else
        {
            LaserRangeTxt.text = "max"; ;
        }
        // LaserCritIndex pairs with the Laser1HitGold key and the Laser1HitTxt label, matching
        // LaserCrit.
        if (LaserCritIndex < 4)
        {
            Laser1HitTxt.text = PlayerPrefs.GetInt("Laser1HitGold").ToString();
        }
        else
        {
            Laser1HitTxt.text = "max"; ;
        }

        if (TimeRangeIndex < 4)
        {
            TimeRangeTxt.text = PlayerPrefs.GetInt("TimeRangeGold").ToString();
        }
        else
        {
            TimeRangeTxt.text = "max";
        }
        if (TimeSlowIndex < 4)
        {
            TimeSlowTxt.text = PlayerPrefs.GetInt("TimeSlowGold").ToString();
        }
        else
        {
            TimeSlowTxt.text = "max"; ;
        }
        if (TimeSlowDurationIndex < 4)
        {
            TimeDurationTxt.text = PlayerPrefs.GetInt("TimeDurationGold").ToString();
        }
        else
        {
            TimeDurationTxt.text = "max"; ;
        }
        if (OilDamageIndex < 4)
        {
            OilDmagaeTxt.text = PlayerPrefs.GetInt("OilDmagaeGold").ToString();
        }
        else
        {
            OilDmagaeTxt.text = "max"; ;
        }
        if (OildFirerateIndex < 4)
        {
            OilFireRateTxt.text = PlayerPrefs.GetInt("OilFireRateGold").ToString();
        }
        else
        {
            OilFireRateTxt.text = "max"; ;
        }
        if (OildDurationIndex < 4)
        {
            OilDurationTxt.text = PlayerPrefs.GetInt("OilDurationGold").ToString();
        }
        else
        {
            OilDurationTxt.text = "max";
        }

        if (StunRangeIndex < 4)
        {
            StunRangeTxt.text = PlayerPrefs.GetInt("StunRangeGold").ToString();
        }
        else
        {
            StunRangeTxt.text = "max"; ;
        }
        if (StunFirerateIndex < 4)
        {
            StunFirerateTxt.text = PlayerPrefs.GetInt("StunFirerateGold").ToString();
        }
        else
        {
            StunFirerateTxt.text = "max"; ;
        }
        // StunDurationIndex pairs with the StunDruationGold key; both spellings must match what
        // StunDuration stores.
        if (StunDurationIndex < 4)
        {
            StunDruationTxt.text = PlayerPrefs.GetInt("StunDruationGold").ToString();
        }
        else
        {
            StunDruationTxt.text = "max"; ;
        }

    }

    /// <summary>
    /// Buys the next crystal-increase level. The current index selects the price, from Lv1 at index
    /// 0 to Lv4 at index 3. With enough gold, the turret component applies the change, the index
    /// rises, the price is deducted and the next price is stored and shown. Otherwise the
    /// out-of-gold popup opens and nothing else changes. Example: with gold 1000, Lv1 at 150 and
    /// Lv2 at 400, the first press leaves gold at 850, the index at 1 and the label at 400.
    /// </summary>
    public void CrystalInscrese_Btn()
    {
        // The gold test is >=, so exact change succeeds: gold 150 against a price of 150 buys the
        // level and leaves 0.
        if (CrystalInscreseIndex == 0)
        {
            if (gold >= goldCrystalInscreaseLv1)
            {
                // The turret is updated before the index and gold change; all four levels pass 1.
                upgrateTurret.CrystalInscrease(1);
                CrystalInscreseIndex++;
                gold = gold - goldCrystalInscreaseLv1;
                // Stores the price of the level after the one just bought, so both the label and a
                // later restart show what the next press will cost.
                PlayerPrefs.SetInt("CrystalBtnGold", goldCrystalInscreaseLv2);
                // Reads the value back from PlayerPrefs instead of using the field, so the label
                // shows exactly what was stored.
                CrystalBtnText.text = PlayerPrefs.GetInt("CrystalBtnGold").ToString();

            }
            else
            {
                ShowOutGoldPopup();
            }

        }
        else if (CrystalInscreseIndex == 1)
        {
            if (gold >= goldCrystalInscreaseLv2)
            {
                upgrateTurret.CrystalInscrease(1);
                CrystalInscreseIndex++;
                gold = gold - goldCrystalInscreaseLv2;
                PlayerPrefs.SetInt("CrystalBtnGold", goldCrystalInscreaseLv3);
                CrystalBtnText.text = PlayerPrefs.GetInt("CrystalBtnGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }


        }
        else if (CrystalInscreseIndex == 2)
        {
            if (gold >= goldCrystalInscreaseLv3)
            {
                upgrateTurret.CrystalInscrease(1);
                CrystalInscreseIndex++;
                gold = gold - goldCrystalInscreaseLv3;
                PlayerPrefs.SetInt("CrystalBtnGold", goldCrystalInscreaseLv4);
                CrystalBtnText.text = PlayerPrefs.GetInt("CrystalBtnGold").ToString();

            }
            else
            {
                ShowOutGoldPopup();
            }

        }
        else if (CrystalInscreseIndex == 3)
        {
            // Last level: no further price is stored and the label switches to "max". The index
            // becomes 4, which Update shows as "Level: max" and SetGoldValueForButton shows as
            // "max" on later launches.
            if (gold >= goldCrystalInscreaseLv4)
            {
                upgrateTurret.CrystalInscrease(1);
                CrystalInscreseIndex++;
                gold = gold - goldCrystalInscreaseLv4;
                CrystalBtnText.text = "max";
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (CrystalInscreseIndex >= 4)
        {
            Debug.Log("het level de nang cap");
            CrystalInscreseIndex = 4;
        }

        // Runs after every branch, so gold and the index are persisted together and the click is
        // queued even when nothing was bought.
        SaveBtn();
    }



    /// <summary>
    /// Buys crystal countdown levels, following the same flow as CrystalInscrese_Btn. The value
    /// passed is .95 for levels 1 and 2 and .94 for levels 3 and 4, and the next price is kept
    /// under CrystalCoolGold.
    /// </summary>
    public void CrystalCountDown_Btn()
    {
        if (CrystalCountDownIndex == 0)
        {
            if (gold >= goldCrystalCountDownLv1)
            {
                // The four factors are all below 1. Their product is about 0.797 (0.95 × 0.95 ×
                // 0.94 × 0.94).
                upgrateTurret.CrystalCountDown(.95f);
                CrystalCountDownIndex++;
                gold = gold - goldCrystalCountDownLv1;
                PlayerPrefs.SetInt("CrystalCoolGold", goldCrystalCountDownLv2);
                CrystalCoolText.text = PlayerPrefs.GetInt("CrystalCoolGold").ToString();

            }
            else
            {
                ShowOutGoldPopup();
            }

        }
        else if (CrystalCountDownIndex == 1)
        {
            if (gold >= goldCrystalCountDownLv2)
            {
                upgrateTurret.CrystalCountDown(.95f);
                CrystalCountDownIndex++;
                gold = gold - goldCrystalCountDownLv2;
                PlayerPrefs.SetInt("CrystalCoolGold", goldCrystalCountDownLv3);
                CrystalCoolText.text = PlayerPrefs.GetInt("CrystalCoolGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }


        }
        else if (CrystalCountDownIndex == 2)
        {
            if (gold >= goldCrystalCountDownLv3)
            {
                // From level 3 onward the value passed drops from .95 to .94.
                upgrateTurret.CrystalCountDown(.94f);
                CrystalCountDownIndex++;
                gold = gold - goldCrystalCountDownLv3;
                PlayerPrefs.SetInt("CrystalCoolGold", goldCrystalCountDownLv4);
                CrystalCoolText.text = PlayerPrefs.GetInt("CrystalCoolGold").ToString();

            }
            else
            {
                ShowOutGoldPopup();
            }

        }
        else if (CrystalCountDownIndex == 3)
        {
            if (gold >= goldCrystalCountDownLv4)
            {
                upgrateTurret.CrystalCountDown(.94f);
                CrystalCountDownIndex++;
                gold = gold - goldCrystalCountDownLv4;
                // After the fourth purchase, only the label changes to "max"; no price is stored,
                // since no further level can be bought.
                CrystalCoolText.text = "max";
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (CrystalCountDownIndex > 3)
        {
            Debug.Log("het level de nang cap");
            CrystalCountDownIndex = 4;
        }

        SaveBtn();
    }

    /// <summary>
    /// Buys cannon damage levels. Levels 1 to 3 pass 1.05 and level 4 passes 1.04, and the next
    /// price is stored under CanonDamaGold. Multiplied together, the four factors give about 1.204
    /// (1.05 × 1.05 × 1.05 × 1.04).
    /// </summary>
    public void CanonDamage()
    {
        if (CanonDamageIndex == 0)
        {
            // Example: with gold 500 and goldCanonDamageLv1 at 120, gold drops to 380 and
            // goldCanonDamageLv2 becomes the stored and displayed price.
            if (gold >= goldCanonDamageLv1)
            {
                upgrateTurret.CanonDamageInscrease(1.05f);
                CanonDamageIndex++;
                gold = gold - goldCanonDamageLv1;
                PlayerPrefs.SetInt("CanonDamaGold", goldCanonDamageLv2);
                CanonDamaText.text = PlayerPrefs.GetInt("CanonDamaGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (CanonDamageIndex == 1)
        {
            if (gold >= goldCanonDamageLv2)
            {
                upgrateTurret.CanonDamageInscrease(1.05f);
                CanonDamageIndex++;
                gold = gold - goldCanonDamageLv2;
                PlayerPrefs.SetInt("CanonDamaGold", goldCanonDamageLv3);
                CanonDamaText.text = PlayerPrefs.GetInt("CanonDamaGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (CanonDamageIndex == 2)
        {
            if (gold >= goldCanonDamageLv3)
            {
                upgrateTurret.CanonDamageInscrease(1.05f);
                CanonDamageIndex++;
                gold = gold - goldCanonDamageLv3;
                PlayerPrefs.SetInt("CanonDamaGold", goldCanonDamageLv4);
                CanonDamaText.text = PlayerPrefs.GetInt("CanonDamaGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (CanonDamageIndex == 3)
        {
            if (gold >= goldCanonDamageLv4)
            {
                // The last level passes a smaller factor than the first three.
                upgrateTurret.CanonDamageInscrease(1.04f);
                CanonDamageIndex++;
                gold = gold - goldCanonDamageLv4;
                CanonDamaText.text = "max";
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (CanonDamageIndex >= 4)
        {
            Debug.Log("het level de nang cap");
            CanonDamageIndex = 4;
        }

        SaveBtn();
    }

    /// <summary>
    /// Buys cannon range levels with the same factors as cannon damage: 1.05 for levels 1 to 3 and
    /// 1.04 for level 4. The next price is stored under CanonRangeGold and shown on CanonRangeText.
    /// </summary>
    public void CanonRange()
    {
        if (CanonRangeIndex == 0)
        {
            if (gold >= goldCanonRangeLv1)
            {
                // The first three levels each pass the same factor.
                upgrateTurret.CanonRangeInscrease(1.05f);
                CanonRangeIndex++;
                gold = gold - goldCanonRangeLv1;
                PlayerPrefs.SetInt("CanonRangeGold", goldCanonRangeLv2);
                CanonRangeText.text = PlayerPrefs.GetInt("CanonRangeGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (CanonRangeIndex == 1)
        {
            if (gold >= goldCanonRangeLv2)
            {
                upgrateTurret.CanonRangeInscrease(1.05f);
                CanonRangeIndex++;
                gold = gold - goldCanonRangeLv2;
                PlayerPrefs.SetInt("CanonRangeGold", goldCanonRangeLv3);
                CanonRangeText.text = PlayerPrefs.GetInt("CanonRangeGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (CanonRangeIndex == 2)
        {
            if (gold >= goldCanonRangeLv3)
            {
                upgrateTurret.CanonRangeInscrease(1.05f);
                CanonRangeIndex++;
                gold = gold - goldCanonRangeLv3;
                PlayerPrefs.SetInt("CanonRangeGold", goldCanonRangeLv4);
                CanonRangeText.text = PlayerPrefs.GetInt("CanonRangeGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (CanonRangeIndex == 3)
        {
            if (gold >= goldCanonRangeLv4)
            {
                // The final level passes 1.04, and the label is set to "max" instead of a stored
                // price.
                upgrateTurret.CanonRangeInscrease(1.04f);
                CanonRangeIndex++;
                gold = gold - goldCanonRangeLv4;
                CanonRangeText.text = "max";
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (CanonRangeIndex >= 4)
        {
            Debug.Log("het level de nang cap");
            CanonRangeIndex = 4;
        }

        SaveBtn();
    }

    /// <summary>
    /// Buys cannon crit levels. Each level passes its own pair of values to CanonCritDamage: (3,
    /// 1.2), (6, 1.2), (12, 1.25) and (15, 1.26). Both numbers are chosen per level rather than
    /// repeated, so each branch must keep its own pair when levels are changed or added. The next
    /// price goes under CanonCritGold.
    /// </summary>
    public void CanonCrite()
    {
        if (CanonCritIndex == 0)
        {
            if (gold >= goldCanonCriteLv1)
            {
                // The first argument grows 3, 6, 12, 15 across the levels, and the second stays at
                // 1.2 until level 3.
                upgrateTurret.CanonCritDamage(3, 1.2f);
                CanonCritIndex++;
                gold = gold - goldCanonCriteLv1;
                PlayerPrefs.SetInt("CanonCritGold", goldCanonCriteLv2);
                CanonCritTxt.text = PlayerPrefs.GetInt("CanonCritGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (CanonCritIndex == 1)
        {
            if (gold >= goldCanonCriteLv2)
            {
                upgrateTurret.CanonCritDamage(6, 1.2f);
                CanonCritIndex++;
                gold = gold - goldCanonCriteLv2;
                PlayerPrefs.SetInt("CanonCritGold", goldCanonCriteLv3);
                CanonCritTxt.text = PlayerPrefs.GetInt("CanonCritGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (CanonCritIndex == 2)
        {
            if (gold >= goldCanonCriteLv3)
            {
                upgrateTurret.CanonCritDamage(12, 1.25f);
                CanonCritIndex++;
                gold = gold - goldCanonCriteLv3;
                PlayerPrefs.SetInt("CanonCritGold", goldCanonCriteLv4);
                CanonCritTxt.text = PlayerPrefs.GetInt("CanonCritGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (CanonCritIndex == 3)
        {
            if (gold >= goldCanonCriteLv4)
            {
                // Level 4 passes the largest pair; after it the label reads "max".
                upgrateTurret.CanonCritDamage(15, 1.26f);
                CanonCritIndex++;
                gold = gold - goldCanonCriteLv4;
                CanonCritTxt.text = "max";
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (CanonCritIndex >= 4)
        {
            Debug.Log("het level de nang cap");
            CanonCritIndex = 4;
        }

        SaveBtn();
    }



    /// <summary>
    /// Buys cannon stun levels. CanonStunChance receives 3, 6, 12 and 15 for levels 1 to 4, one
    /// value per level rather than a fixed step. The next price goes under CanonStunGold.
    /// </summary>
    public void CanonStun()
    {
        if (CanonStunIndex == 0)
        {
            if (gold >= goldCanonStunLv1)
            {
                // Level 1 passes 3; each branch below passes its own value.
                upgrateTurret.CanonStunChance(3);
                CanonStunIndex++;
                gold = gold - goldCanonStunLv1;
                PlayerPrefs.SetInt("CanonStunGold", goldCanonStunLv2);
                CanonStunTxt.text = PlayerPrefs.GetInt("CanonStunGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (CanonStunIndex == 1)
        {
            if (gold >= goldCanonStunLv2)
            {
                upgrateTurret.CanonStunChance(6);
                CanonStunIndex++;
                gold = gold - goldCanonStunLv2;
                PlayerPrefs.SetInt("CanonStunGold", goldCanonStunLv3);
                CanonStunTxt.text = PlayerPrefs.GetInt("CanonStunGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (CanonStunIndex == 2)
        {
            if (gold >= goldCanonStunLv3)
            {
                upgrateTurret.CanonStunChance(12);
                CanonStunIndex++;
                gold = gold - goldCanonStunLv3;
                PlayerPrefs.SetInt("CanonStunGold", goldCanonStunLv4);
                CanonStunTxt.text = PlayerPrefs.GetInt("CanonStunGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (CanonStunIndex == 3)
        {
            if (gold >= goldCanonStunLv4)
            {
                // The final value is 15, and no price is stored after it.
                upgrateTurret.CanonStunChance(15);
                CanonStunIndex++;
                gold = gold - goldCanonStunLv4;
                CanonStunTxt.text = "max";
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (CanonStunIndex >= 4)
        {
            Debug.Log("het level de nang cap");
            CanonStunIndex = 4;
        }

        SaveBtn();
    }



    /// <summary>
    /// Buys slow-turret damage levels: 1.05 for levels 1 to 3 and 1.04 for level 4, with the next
    /// price stored under SlowDamaGold and shown on SlowDamaText.
    /// </summary>
    public void SlowDamage()
    {
        if (SlowDamageIndex == 0)
        {
            // Example: with gold 90 and goldSlowDamageLv1 at 100, the test fails, the popup opens,
            // and SaveBtn rewrites gold unchanged at 90.
            if (gold >= goldSlowDamageLv1)
            {
                upgrateTurret.SlowDamageInscrease(1.05f);
                SlowDamageIndex++;
                gold = gold - goldSlowDamageLv1;
                PlayerPrefs.SetInt("SlowDamaGold", goldSlowDamageLv2);
                SlowDamaText.text = PlayerPrefs.GetInt("SlowDamaGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (SlowDamageIndex == 1)
        {
            if (gold >= goldSlowDamageLv2)
            {
                upgrateTurret.SlowDamageInscrease(1.05f);
                SlowDamageIndex++;
                gold = gold - goldSlowDamageLv2;
                PlayerPrefs.SetInt("SlowDamaGold", goldSlowDamageLv3);
                SlowDamaText.text = PlayerPrefs.GetInt("SlowDamaGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (SlowDamageIndex == 2)
        {
            if (gold >= goldSlowDamageLv3)
            {
                upgrateTurret.SlowDamageInscrease(1.05f);
                SlowDamageIndex++;
                gold = gold - goldSlowDamageLv3;
                PlayerPrefs.SetInt("SlowDamaGold", goldSlowDamageLv4);
                SlowDamaText.text = PlayerPrefs.GetInt("SlowDamaGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (SlowDamageIndex == 3)
        {
            if (gold >= goldSlowDamageLv4)
            {
                // The last level passes 1.04 and replaces the price with "max".
                upgrateTurret.SlowDamageInscrease(1.04f);
                SlowDamageIndex++;
                gold = gold - goldSlowDamageLv4;
                SlowDamaText.text = "max";
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (SlowDamageIndex >= 4)
        {
            Debug.Log("het level de nang cap");
            SlowDamageIndex = 4;
        }

        SaveBtn();
    }

    /// <summary>
    /// Buys slow-turret range levels with factors 1.05, 1.05, 1.05 and 1.04. The next price is
    /// stored under SlowRangeGold.
    /// </summary>
    public void SlowRange()
    {
        if (SlowRangeIndex == 0)
        {
            if (gold >= goldSlowRangeLv1)
            {
                upgrateTurret.SlowRangeInscrease(1.05f);
                SlowRangeIndex++;
                gold = gold - goldSlowRangeLv1;
                PlayerPrefs.SetInt("SlowRangeGold", goldSlowRangeLv2);
                SlowRangeText.text = PlayerPrefs.GetInt("SlowRangeGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (SlowRangeIndex == 1)
        {
            if (gold >= goldSlowRangeLv2)
            {
                upgrateTurret.SlowRangeInscrease(1.05f);
                SlowRangeIndex++;
                gold = gold - goldSlowRangeLv2;
                PlayerPrefs.SetInt("SlowRangeGold", goldSlowRangeLv3);
                SlowRangeText.text = PlayerPrefs.GetInt("SlowRangeGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (SlowRangeIndex == 2)
        {
            if (gold >= goldSlowRangeLv3)
            {
                upgrateTurret.SlowRangeInscrease(1.05f);
                SlowRangeIndex++;
                gold = gold - goldSlowRangeLv3;
                PlayerPrefs.SetInt("SlowRangeGold", goldSlowRangeLv4);
                SlowRangeText.text = PlayerPrefs.GetInt("SlowRangeGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (SlowRangeIndex == 3)
        {
            if (gold >= goldSlowRangeLv4)
            {
                // Final level: the factor is 1.04 and the label reads "max".
                upgrateTurret.SlowRangeInscrease(1.04f);
                SlowRangeIndex++;
                gold = gold - goldSlowRangeLv4;
                SlowRangeText.text = "max";
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (SlowRangeIndex >= 4)
        {
            Debug.Log("het level de nang cap");
            SlowRangeIndex = 4;
        }

        SaveBtn();
    }

    /// <summary>
    /// Buys slow-turret duration levels with factors 1.05, 1.05, 1.05 and 1.04. The index is
    /// SlowTimeIndex, but the price key is SlowDurationGold and the label is SlowDurationTex, the
    /// same pair SetGoldValueForButton reads at startup.
    /// </summary>
    public void SlowTime()
    {
        if (SlowTimeIndex == 0)
        {
            if (gold >= goldSlowTimeLv1)
            {
                upgrateTurret.SlowTimeInscrease(1.05f);
                SlowTimeIndex++;
                gold = gold - goldSlowTimeLv1;
                // The key written here must stay SlowDurationGold for the restart label to find
                // it.
                PlayerPrefs.SetInt("SlowDurationGold", goldSlowTimeLv2);
                SlowDurationTex.text = PlayerPrefs.GetInt("SlowDurationGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (SlowTimeIndex == 1)
        {
            if (gold >= goldSlowTimeLv2)
            {
                upgrateTurret.SlowTimeInscrease(1.05f);
                SlowTimeIndex++;
                gold = gold - goldSlowTimeLv2;
                PlayerPrefs.SetInt("SlowDurationGold", goldSlowTimeLv3);
                SlowDurationTex.text = PlayerPrefs.GetInt("SlowDurationGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (SlowTimeIndex == 2)
        {
            if (gold >= goldSlowTimeLv3)
            {
                upgrateTurret.SlowTimeInscrease(1.05f);
                SlowTimeIndex++;
                gold = gold - goldSlowTimeLv3;
                PlayerPrefs.SetInt("SlowDurationGold", goldSlowTimeLv4);
                SlowDurationTex.text = PlayerPrefs.GetInt("SlowDurationGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (SlowTimeIndex == 3)
        {
            if (gold >= goldSlowTimeLv4)
            {
                // The last level passes 1.04 and no price is stored.
                upgrateTurret.SlowTimeInscrease(1.04f);
                SlowTimeIndex++;
                gold = gold - goldSlowTimeLv4;
                SlowDurationTex.text = "max";
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (SlowTimeIndex >= 4)
        {
            Debug.Log("het level de nang cap");
            SlowTimeIndex = 4;
        }

        SaveBtn();
    }


    /// <summary>
    /// Buys rocket damage levels with factors 1.05, 1.05, 1.05 and 1.04, storing the next price
    /// under RocketDamaGold.
    /// </summary>
    public void RocketDamage()
    {
        if (RocketDamageIndex == 0)
        {
            if (gold >= goldRocketDamagelv1)
            {
                upgrateTurret.RocketDamageInscrease(1.05f);
                RocketDamageIndex++;
                gold = gold - goldRocketDamagelv1;
                PlayerPrefs.SetInt("RocketDamaGold", goldRocketDamagelv2);
                RocketDamaText.text = PlayerPrefs.GetInt("RocketDamaGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (RocketDamageIndex == 1)
        {
            if (gold >= goldRocketDamagelv2)
            {
                upgrateTurret.RocketDamageInscrease(1.05f);
                RocketDamageIndex++;
                gold = gold - goldRocketDamagelv2;
                PlayerPrefs.SetInt("RocketDamaGold", goldRocketDamagelv3);
                RocketDamaText.text = PlayerPrefs.GetInt("RocketDamaGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (RocketDamageIndex == 2)
        {
            if (gold >= goldRocketDamagelv3)
            {
                upgrateTurret.RocketDamageInscrease(1.05f);
                RocketDamageIndex++;
                gold = gold - goldRocketDamagelv3;
                PlayerPrefs.SetInt("RocketDamaGold", goldRocketDamagelv4);
                RocketDamaText.text = PlayerPrefs.GetInt("RocketDamaGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (RocketDamageIndex == 3)
        {
            if (gold >= goldRocketDamagelv4)
            {
                // The final factor is 1.04; after it the label shows "max".
                upgrateTurret.RocketDamageInscrease(1.04f);
                RocketDamageIndex++;
                gold = gold - goldRocketDamagelv4;
                RocketDamaText.text = "max";
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (RocketDamageIndex >= 4)
        {
            Debug.Log("het level de nang cap");
            RocketDamageIndex = 4;
        }

        SaveBtn();
    }



    /// <summary>
    /// Buys rocket range levels with factors 1.05, 1.05, 1.05 and 1.04, storing the next price
    /// under RocketRangeGold.
    /// </summary>
    public void RocketRange()
    {
        if (RocketRangeIndex == 0)
        {
            if (gold >= goldRocketRangelv1)
            {
                upgrateTurret.RocketRangeInscrease(1.05f);
                RocketRangeIndex++;
                gold = gold - goldRocketRangelv1;
                PlayerPrefs.SetInt("RocketRangeGold", goldRocketRangelv2);
                RocketRangeText.text = PlayerPrefs.GetInt("RocketRangeGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (RocketRangeIndex == 1)
        {
            if (gold >= goldRocketRangelv2)
            {
                upgrateTurret.RocketRangeInscrease(1.05f);
                RocketRangeIndex++;
                gold = gold - goldRocketRangelv2;
                PlayerPrefs.SetInt("RocketRangeGold", goldRocketRangelv3);
                RocketRangeText.text = PlayerPrefs.GetInt("RocketRangeGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (RocketRangeIndex == 2)
        {
            if (gold >= goldRocketRangelv3)
            {
                upgrateTurret.RocketRangeInscrease(1.05f);
                RocketRangeIndex++;
                gold = gold - goldRocketRangelv3;
                PlayerPrefs.SetInt("RocketRangeGold", goldRocketRangelv4);
                RocketRangeText.text = PlayerPrefs.GetInt("RocketRangeGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (RocketRangeIndex == 3)
        {
            if (gold >= goldRocketRangelv4)
            {
                // The last level passes 1.04 and the label reads "max".
                upgrateTurret.RocketRangeInscrease(1.04f);
                RocketRangeIndex++;
                gold = gold - goldRocketRangelv4;
                RocketRangeText.text = "max";
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (RocketRangeIndex >= 4)
        {
            Debug.Log("het level de nang cap");
            RocketRangeIndex = 4;
        }

        SaveBtn();
    }




    /// <summary>
    /// Buys rocket explosion-range levels through RocketExploseRange, with factors 1.05, 1.05, 1.05
    /// and 1.04. The next price goes under RocketExrangeGold and onto RocketExrangeText, the pair
    /// SetGoldValueForButton reads for RocketExploseIndex.
    /// </summary>
    public void RocketExploseRange()
    {
        if (RocketExploseIndex == 0)
        {
            if (gold >= goldRocketExploselv1)
            {
                upgrateTurret.RocketExploseRange(1.05f);
                RocketExploseIndex++;
                gold = gold - goldRocketExploselv1;
                PlayerPrefs.SetInt("RocketExrangeGold", goldRocketExploselv2);
                RocketExrangeText.text = PlayerPrefs.GetInt("RocketExrangeGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (RocketExploseIndex == 1)
        {
            if (gold >= goldRocketExploselv2)
            {
                upgrateTurret.RocketExploseRange(1.05f);
                RocketExploseIndex++;
                gold = gold - goldRocketExploselv2;
                PlayerPrefs.SetInt("RocketExrangeGold", goldRocketExploselv3);
                RocketExrangeText.text = PlayerPrefs.GetInt("RocketExrangeGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (RocketExploseIndex == 2)
        {
            if (gold >= goldRocketExploselv3)
            {
                upgrateTurret.RocketExploseRange(1.05f);
                RocketExploseIndex++;
                gold = gold - goldRocketExploselv3;
                PlayerPrefs.SetInt("RocketExrangeGold", goldRocketExploselv4);
                RocketExrangeText.text = PlayerPrefs.GetInt("RocketExrangeGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (RocketExploseIndex == 3)
        {
            if (gold >= goldRocketExploselv4)
            {
                // Final level: factor 1.04, and no price is stored.
                upgrateTurret.RocketExploseRange(1.04f);
                RocketExploseIndex++;
                gold = gold - goldRocketExploselv4;
                RocketExrangeText.text = "max";
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (RocketExploseIndex >= 4)
        {
            Debug.Log("het level de nang cap");
            RocketExploseIndex = 4;
        }

        SaveBtn();
    }
    /// <summary>
    /// Buys rocket crit levels. Each level passes its own pair to RocketCritDamage: (3, 1.2), (6,
    /// 1.2), (12, 1.2) and (15, 1.6). The next price is stored under RocketDoubleGold and shown on
    /// RocketDoubleTxt.
    /// </summary>
    public void RocketCrit()
    {
        if (RocketCritIndex == 0)
        {
            if (gold >= goldRocketCritlv1)
            {
                // The second argument stays at 1.2 for the first three levels and jumps to 1.6
                // only at level 4.
                upgrateTurret.RocketCritDamage(3, 1.2f);
                RocketCritIndex++;
                gold = gold - goldRocketCritlv1;
                PlayerPrefs.SetInt("RocketDoubleGold", goldRocketCritlv2);
                RocketDoubleTxt.text = PlayerPrefs.GetInt("RocketDoubleGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (RocketCritIndex == 1)
        {
            if (gold >= goldRocketCritlv2)
            {
                upgrateTurret.RocketCritDamage(6, 1.2f);
                RocketCritIndex++;
                gold = gold - goldRocketCritlv2;
                PlayerPrefs.SetInt("RocketDoubleGold", goldRocketCritlv3);
                RocketDoubleTxt.text = PlayerPrefs.GetInt("RocketDoubleGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (RocketCritIndex == 2)
        {
            if (gold >= goldRocketCritlv3)
            {
                upgrateTurret.RocketCritDamage(12, 1.2f);
                RocketCritIndex++;
                gold = gold - goldRocketCritlv3;
                PlayerPrefs.SetInt("RocketDoubleGold", goldRocketCritlv4);
                RocketDoubleTxt.text = PlayerPrefs.GetInt("RocketDoubleGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (RocketCritIndex == 3)
        {
            if (gold >= goldRocketCritlv4)
            {
                // Level 4 passes the largest pair, (15, 1.6), and the label then reads "max".
                upgrateTurret.RocketCritDamage(15, 1.6f);
                RocketCritIndex++;
                gold = gold - goldRocketCritlv4;
                RocketDoubleTxt.text = "max";
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (RocketCritIndex >= 4)
        {
            Debug.Log("het level de nang cap");
            RocketCritIndex = 4;
        }

        SaveBtn();
    }

    /// <summary>
    /// Buys fire-turret damage levels with factors 1.05, 1.05, 1.05 and 1.04, storing the next
    /// price under FireDamaGold.
    /// </summary>
    public void FireDamage()
    {
        if (FireDamageIndex == 0)
        {
            if (gold >= goldFireDamage1)
            {
                upgrateTurret.FireDamageInscrease(1.05f);
                FireDamageIndex++;
                gold = gold - goldFireDamage1;
                PlayerPrefs.SetInt("FireDamaGold", goldFireDamage2);
                FireDamaText.text = PlayerPrefs.GetInt("FireDamaGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (FireDamageIndex == 1)
        {
            if (gold >= goldFireDamage2)
            {
                upgrateTurret.FireDamageInscrease(1.05f);
                FireDamageIndex++;
                gold = gold - goldFireDamage2;
                PlayerPrefs.SetInt("FireDamaGold", goldFireDamage3);
                FireDamaText.text = PlayerPrefs.GetInt("FireDamaGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (FireDamageIndex == 2)
        {
            if (gold >= goldFireDamage3)
            {
                upgrateTurret.FireDamageInscrease(1.05f);
                FireDamageIndex++;
                gold = gold - goldFireDamage3;
                PlayerPrefs.SetInt("FireDamaGold", goldFireDamage4);
                FireDamaText.text = PlayerPrefs.GetInt("FireDamaGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (FireDamageIndex == 3)
        {
            if (gold >= goldFireDamage4)
            {
                // Final factor 1.04; the label is set to "max".
                upgrateTurret.FireDamageInscrease(1.04f);
                FireDamageIndex++;
                gold = gold - goldFireDamage4;
                FireDamaText.text = "max";
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (FireDamageIndex >= 4)
        {
            Debug.Log("het level de nang cap");
            FireDamageIndex = 4;
        }

        SaveBtn();
    }

    /// <summary>
    /// Buys fire-turret crit levels. Each level passes its own pair to FireCrit: (5, 1.185), (10,
    /// 1.2), (15, 1.194) and (20, 1.196). The first number rises by 5 per level, and the second
    /// differs at each level. The next price goes under FireCritGold.
    /// </summary>
    public void FireCrit()
    {
        if (FireCritIndex == 0)
        {
            if (gold >= goldFireCrit1)
            {
                // Level 1 passes the smallest first value; each branch below keeps its own pair.
                upgrateTurret.FireCrit(5, 1.185f);
                FireCritIndex++;
                gold = gold - goldFireCrit1;
                PlayerPrefs.SetInt("FireCritGold", goldFireCrit2);
                FireCritTxt.text = PlayerPrefs.GetInt("FireCritGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (FireCritIndex == 1)
        {
            if (gold >= goldFireCrit2)
            {
                upgrateTurret.FireCrit(10, 1.2f);
                FireCritIndex++;
                gold = gold - goldFireCrit2;
                PlayerPrefs.SetInt("FireCritGold", goldFireCrit3);
                FireCritTxt.text = PlayerPrefs.GetInt("FireCritGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (FireCritIndex == 2)
        {
            if (gold >= goldFireCrit3)
            {
                upgrateTurret.FireCrit(15, 1.194f);
                FireCritIndex++;
                gold = gold - goldFireCrit3;
                PlayerPrefs.SetInt("FireCritGold", goldFireCrit4);
                FireCritTxt.text = PlayerPrefs.GetInt("FireCritGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (FireCritIndex == 3)
        {
            if (gold >= goldFireCrit4)
            {
                // Level 4 passes (20, 1.196), after which the label reads "max".
                upgrateTurret.FireCrit(20, 1.196f);
                FireCritIndex++;
                gold = gold - goldFireCrit4;
                FireCritTxt.text = "max";
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (FireCritIndex >= 4)
        {
            Debug.Log("het level de nang cap");
            FireCritIndex = 4;
        }

        SaveBtn();
    }

    /// <summary>
    /// Buys fire-cost levels, passing .8 to FireCostReduce at each of the four levels. The four
    /// factors multiply to 0.4096 (0.8⁴). This handler changes only the turret, gold and
    /// FireCostIndex; it writes no price key and no button label, and SaveBtn persists the index.
    /// </summary>
    public void FireCost()
    {
        if (FireCostIndex == 0)
        {
            // The price test and deduction follow the same >= rule as the other handlers.
            if (gold >= goldFireCost1)
            {
                upgrateTurret.FireCostReduce(.8f);
                FireCostIndex++;
                gold = gold - goldFireCost1;
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (FireCostIndex == 1)
        {
            if (gold >= goldFireCost2)
            {
                upgrateTurret.FireCostReduce(.8f);
                FireCostIndex++;
                gold = gold - goldFireCost2;
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (FireCostIndex == 2)
        {
            if (gold >= goldFireCost3)
            {
                upgrateTurret.FireCostReduce(.8f);
                FireCostIndex++;
                gold = gold - goldFireCost3;
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (FireCostIndex == 3)
        {
            if (gold >= goldFireCost4)
            {
                upgrateTurret.FireCostReduce(.8f);
                FireCostIndex++;
                gold = gold - goldFireCost4;
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (FireCostIndex >= 4)
        {
            Debug.Log("het level de nang cap");
            FireCostIndex = 4;
        }
        // Logs the resulting level on every press, whether or not a purchase happened.
        Debug.Log("levelNangcap: " + FireCostIndex);
        SaveBtn();
    }


    /// <summary>
    /// Buys laser damage levels with factors 1.05, 1.05, 1.05 and 1.04. The next price is stored
    /// under LaserDamaaGold and shown on LaserDamaaTxt, spelled as SetGoldValueForButton reads
    /// them.
    /// </summary>
    public void LaserDamage()
    {
        if (LaserDamageIndex == 0)
        {
            if (gold >= goldLaserDamage1)
            {
                upgrateTurret.LaserDamageInscrease(1.05f);
                LaserDamageIndex++;
                gold = gold - goldLaserDamage1;
                PlayerPrefs.SetInt("LaserDamaaGold", goldLaserDamage2);
                LaserDamaaTxt.text = PlayerPrefs.GetInt("LaserDamaaGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (LaserDamageIndex == 1)
        {
            if (gold >= goldLaserDamage2)
            {
                upgrateTurret.LaserDamageInscrease(1.05f);
                LaserDamageIndex++;
                gold = gold - goldLaserDamage2;
                PlayerPrefs.SetInt("LaserDamaaGold", goldLaserDamage3);
                LaserDamaaTxt.text = PlayerPrefs.GetInt("LaserDamaaGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (LaserDamageIndex == 2)
        {
            if (gold >= goldLaserDamage3)
            {
                upgrateTurret.LaserDamageInscrease(1.05f);
                LaserDamageIndex++;
                gold = gold - goldLaserDamage3;
                PlayerPrefs.SetInt("LaserDamaaGold", goldLaserDamage4);
                LaserDamaaTxt.text = PlayerPrefs.GetInt("LaserDamaaGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (LaserDamageIndex == 3)
        {
            if (gold >= goldLaserDamage4)
            {
                // The last level passes 1.04 and switches the label to "max".
                upgrateTurret.LaserDamageInscrease(1.04f);
                LaserDamageIndex++;
                gold = gold - goldLaserDamage4;
                LaserDamaaTxt.text = "max";
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (LaserDamageIndex >= 4)
        {
            Debug.Log("het level de nang cap");
            LaserDamageIndex = 4;
        }

        SaveBtn();
    }

    /// <summary>
    /// Buys laser range levels with factors 1.05, 1.05, 1.05 and 1.04, storing the next price under
    /// LaserRangeGold.
    /// </summary>
    public void LaserRange()
    {
        if (LaserRangeIndex == 0)
        {
            if (gold >= goldLaserRange1)
            {
                upgrateTurret.LaserRangeInscrease(1.05f);
                LaserRangeIndex++;
                gold = gold - goldLaserRange1;
                PlayerPrefs.SetInt("LaserRangeGold", goldLaserRange2);
                LaserRangeTxt.text = PlayerPrefs.GetInt("LaserRangeGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (LaserRangeIndex == 1)
        {
            if (gold >= goldLaserRange2)
            {
                upgrateTurret.LaserRangeInscrease(1.05f);
                LaserRangeIndex++;
                gold = gold - goldLaserRange2;
                PlayerPrefs.SetInt("LaserRangeGold", goldLaserRange3);
                LaserRangeTxt.text = PlayerPrefs.GetInt("LaserRangeGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (LaserRangeIndex == 2)
        {
            if (gold >= goldLaserRange3)
            {
                upgrateTurret.LaserRangeInscrease(1.05f);
                LaserRangeIndex++;
                gold = gold - goldLaserRange3;
                PlayerPrefs.SetInt("LaserRangeGold", goldLaserRange4);
                LaserRangeTxt.text = PlayerPrefs.GetInt("LaserRangeGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (LaserRangeIndex == 3)
        {
            if (gold >= goldLaserRange4)
            {
                // The final factor is 1.04, and no further price is stored.
                upgrateTurret.LaserRangeInscrease(1.04f);
                LaserRangeIndex++;
                gold = gold - goldLaserRange4;
                LaserRangeTxt.text = "max";
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (LaserRangeIndex >= 4)
        {
            Debug.Log("het level de nang cap");
            LaserRangeIndex = 4;
        }

        SaveBtn();
    }
    /// <summary>
    /// Buys laser crit levels. Each level passes its own pair to Laser1Hit: (10, 20), (12, 22),
    /// (15, 25) and (16, 26). LaserCritIndex pairs with the Laser1HitGold key and the Laser1HitTxt
    /// label.
    /// </summary>
    public void LaserCrit()
    {
        if (LaserCritIndex == 0)
        {
            if (gold >= goldLaserCrit1)
            {
                // Both arguments are integers chosen per level; in every pair the second is 10
                // more than the first.
                upgrateTurret.Laser1Hit(10, 20);
                LaserCritIndex++;
                gold = gold - goldLaserCrit1;
                PlayerPrefs.SetInt("Laser1HitGold", goldLaserCrit2);
                Laser1HitTxt.text = PlayerPrefs.GetInt("Laser1HitGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (LaserCritIndex == 1)
        {
            if (gold >= goldLaserCrit2)
            {
                upgrateTurret.Laser1Hit(12, 22);
                LaserCritIndex++;
                gold = gold - goldLaserCrit2;
                PlayerPrefs.SetInt("Laser1HitGold", goldLaserCrit3);
                Laser1HitTxt.text = PlayerPrefs.GetInt("Laser1HitGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (LaserCritIndex == 2)
        {
            if (gold >= goldLaserCrit3)
            {
                upgrateTurret.Laser1Hit(15, 25);
                LaserCritIndex++;
                gold = gold - goldLaserCrit3;
                PlayerPrefs.SetInt("Laser1HitGold", goldLaserCrit4);
                Laser1HitTxt.text = PlayerPrefs.GetInt("Laser1HitGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (LaserCritIndex == 3)
        {
            if (gold >= goldLaserCrit4)
            {
                // Level 4 passes (16, 26) and the label then reads "max".
                upgrateTurret.Laser1Hit(16, 26);
                LaserCritIndex++;
                gold = gold - goldLaserCrit4;
                Laser1HitTxt.text = "max";
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (LaserCritIndex >= 4)
        {
            Debug.Log("het level de nang cap");
            LaserCritIndex = 4;
        }

        SaveBtn();
    }

    /// <summary>
    /// Buys time-turret range levels with factors 1.05, 1.05, 1.05 and 1.04, storing the next price
    /// under TimeRangeGold.
    /// </summary>
    public void TimeRange()
    {
        if (TimeRangeIndex == 0)
        {
            if (gold >= goldTimeRange1)
            {
                upgrateTurret.TimeRangeInscrease(1.05f);
                TimeRangeIndex++;
                gold = gold - goldTimeRange1;
                PlayerPrefs.SetInt("TimeRangeGold", goldTimeRange2);
                TimeRangeTxt.text = PlayerPrefs.GetInt("TimeRangeGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (TimeRangeIndex == 1)
        {
            if (gold >= goldTimeRange2)
            {
                upgrateTurret.TimeRangeInscrease(1.05f);
                TimeRangeIndex++;
                gold = gold - goldTimeRange2;
                PlayerPrefs.SetInt("TimeRangeGold", goldTimeRange3);
                TimeRangeTxt.text = PlayerPrefs.GetInt("TimeRangeGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (TimeRangeIndex == 2)
        {
            if (gold >= goldTimeRange3)
            {
                upgrateTurret.TimeRangeInscrease(1.05f);
                TimeRangeIndex++;
                gold = gold - goldTimeRange3;
                PlayerPrefs.SetInt("TimeRangeGold", goldTimeRange4);
                TimeRangeTxt.text = PlayerPrefs.GetInt("TimeRangeGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (TimeRangeIndex == 3)
        {
            if (gold >= goldTimeRange4)
            {
                // Final level: factor 1.04, with "max" in place of a price.
                upgrateTurret.TimeRangeInscrease(1.04f);
                TimeRangeIndex++;
                gold = gold - goldTimeRange4;
                TimeRangeTxt.text = "max";
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (TimeRangeIndex >= 4)
        {
            Debug.Log("het level de nang cap");
            TimeRangeIndex = 4;
        }

        SaveBtn();
    }

    /// <summary>
    /// Buys time-turret slow levels: 1.05 for levels 1 to 3 and 1.045 for level 4. The next price
    /// is stored under TimeSlowGold. The four factors multiply to about 1.210.
    /// </summary>
    public void TimeSlow()
    {
        if (TimeSlowIndex == 0)
        {
            if (gold >= goldTimeSlow1)
            {
                upgrateTurret.TimeSlowInscrease(1.05f);
                TimeSlowIndex++;
                gold = gold - goldTimeSlow1;
                PlayerPrefs.SetInt("TimeSlowGold", goldTimeSlow2);
                TimeSlowTxt.text = PlayerPrefs.GetInt("TimeSlowGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (TimeSlowIndex == 1)
        {
            if (gold >= goldTimeSlow2)
            {
                upgrateTurret.TimeSlowInscrease(1.05f);
                TimeSlowIndex++;
                gold = gold - goldTimeSlow2;
                PlayerPrefs.SetInt("TimeSlowGold", goldTimeSlow3);
                TimeSlowTxt.text = PlayerPrefs.GetInt("TimeSlowGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (TimeSlowIndex == 2)
        {
            if (gold >= goldTimeSlow3)
            {
                upgrateTurret.TimeSlowInscrease(1.05f);
                TimeSlowIndex++;
                gold = gold - goldTimeSlow3;
                PlayerPrefs.SetInt("TimeSlowGold", goldTimeSlow4);
                TimeSlowTxt.text = PlayerPrefs.GetInt("TimeSlowGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (TimeSlowIndex == 3)
        {
            if (gold >= goldTimeSlow4)
            {
                // This group's last factor is 1.045, not the 1.04 used by the cannon, slow and
                // rocket upgrades.
                upgrateTurret.TimeSlowInscrease(1.045f);
                TimeSlowIndex++;
                gold = gold - goldTimeSlow4;
                TimeSlowTxt.text = "max";
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (TimeSlowIndex >= 4)
        {
            Debug.Log("het level de nang cap");
            TimeSlowIndex = 4;
        }

        SaveBtn();
    }




    /// <summary>
    /// Buys time-turret slow-duration levels: 1.05 for levels 1 to 3 and 1.045 for level 4. The
    /// index is TimeSlowDurationIndex, and the price key is TimeDurationGold, which
    /// SetGoldValueForButton also reads.
    /// </summary>
    public void TimeSlowDuration()
    {
        if (TimeSlowDurationIndex == 0)
        {
            if (gold >= goldTimeSlowDuration1)
            {
                upgrateTurret.TimeSlowDurationInscrease(1.05f);
                TimeSlowDurationIndex++;
                gold = gold - goldTimeSlowDuration1;
                PlayerPrefs.SetInt("TimeDurationGold", goldTimeSlowDuration2);
                TimeDurationTxt.text = PlayerPrefs.GetInt("TimeDurationGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (TimeSlowDurationIndex == 1)
        {
            if (gold >= goldTimeSlowDuration2)
            {
                upgrateTurret.TimeSlowDurationInscrease(1.05f);
                TimeSlowDurationIndex++;
                gold = gold - goldTimeSlowDuration2;
                PlayerPrefs.SetInt("TimeDurationGold", goldTimeSlowDuration3);
                TimeDurationTxt.text = PlayerPrefs.GetInt("TimeDurationGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (TimeSlowDurationIndex == 2)
        {
            if (gold >= goldTimeSlowDuration3)
            {
                upgrateTurret.TimeSlowDurationInscrease(1.05f);
                TimeSlowDurationIndex++;
                gold = gold - goldTimeSlowDuration3;
                PlayerPrefs.SetInt("TimeDurationGold", goldTimeSlowDuration4);
                TimeDurationTxt.text = PlayerPrefs.GetInt("TimeDurationGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (TimeSlowDurationIndex == 3)
        {
            if (gold >= goldTimeSlowDuration4)
            {
                // The last level passes 1.045 and the label becomes "max".
                upgrateTurret.TimeSlowDurationInscrease(1.045f);
                TimeSlowDurationIndex++;
                gold = gold - goldTimeSlowDuration4;
                TimeDurationTxt.text = "max";
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (TimeSlowDurationIndex >= 4)
        {
            Debug.Log("het level de nang cap");
            TimeSlowDurationIndex = 4;
        }

        SaveBtn();
    }

    /// <summary>
    /// Buys oil-turret damage levels. The index is OilDamageIndex and the price key OilDmagaeGold,
    /// both spelled as GetIntPlayerPref and SetGoldValueForButton read them. Factors are 1.05 for
    /// levels 1 to 3 and 1.045 for level 4, about 1.210 in all (1.157625 × 1.045).
    /// </summary>
    public void OildDamage()
    {
        if (OilDamageIndex == 0)
        {
            if (gold >= goldOilDamage1)
            {
                upgrateTurret.OilDamageInscrease(1.05f);
                OilDamageIndex++;
                gold = gold - goldOilDamage1;
                PlayerPrefs.SetInt("OilDmagaeGold", goldOilDamage2);
                OilDmagaeTxt.text = PlayerPrefs.GetInt("OilDmagaeGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (OilDamageIndex == 1)
        {
            if (gold >= goldOilDamage2)
            {
                upgrateTurret.OilDamageInscrease(1.05f);
                OilDamageIndex++;
                gold = gold - goldOilDamage2;
                PlayerPrefs.SetInt("OilDmagaeGold", goldOilDamage3);
                OilDmagaeTxt.text = PlayerPrefs.GetInt("OilDmagaeGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (OilDamageIndex == 2)
        {
            if (gold >= goldOilDamage3)
            {
                upgrateTurret.OilDamageInscrease(1.05f);
                OilDamageIndex++;
                gold = gold - goldOilDamage3;
                PlayerPrefs.SetInt("OilDmagaeGold", goldOilDamage4);
                OilDmagaeTxt.text = PlayerPrefs.GetInt("OilDmagaeGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (OilDamageIndex == 3)
        {
            if (gold >= goldOilDamage4)
            {
                // The final factor is 1.045.
                upgrateTurret.OilDamageInscrease(1.045f);
                OilDamageIndex++;
                gold = gold - goldOilDamage4;
                OilDmagaeTxt.text = "max";
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (OilDamageIndex >= 4)
        {
            Debug.Log("het level de nang cap");
            OilDamageIndex = 4;
        }

        SaveBtn();
    }

    /// <summary>
    /// Buys oil-turret fire-rate levels through OilFireRateInscrease. Factors are 1.05 for levels 1
    /// to 3 and 1.035 for level 4, about 1.198 in all (1.157625 × 1.035). The next price is stored
    /// under OilFireRateGold.
    /// </summary>
    public void OildFirerate()
    {
        if (OildFirerateIndex == 0)
        {
            if (gold >= goldOildFirerate1)
            {
                upgrateTurret.OilFireRateInscrease(1.05f);
                OildFirerateIndex++;
                gold = gold - goldOildFirerate1;
                PlayerPrefs.SetInt("OilFireRateGold", goldOildFirerate2);
                OilFireRateTxt.text = PlayerPrefs.GetInt("OilFireRateGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (OildFirerateIndex == 1)
        {
            if (gold >= goldOildFirerate2)
            {
                upgrateTurret.OilFireRateInscrease(1.05f);
                OildFirerateIndex++;
                gold = gold - goldOildFirerate2;
                PlayerPrefs.SetInt("OilFireRateGold", goldOildFirerate3);
                OilFireRateTxt.text = PlayerPrefs.GetInt("OilFireRateGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (OildFirerateIndex == 2)
        {
            if (gold >= goldOildFirerate3)
            {
                upgrateTurret.OilFireRateInscrease(1.05f);
                OildFirerateIndex++;
                gold = gold - goldOildFirerate3;
                PlayerPrefs.SetInt("OilFireRateGold", goldOildFirerate4);
                OilFireRateTxt.text = PlayerPrefs.GetInt("OilFireRateGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (OildFirerateIndex == 3)
        {
            if (gold >= goldOildFirerate4)
            {
                // Level 4 passes 1.035, the smallest last step among the upgrades.
                upgrateTurret.OilFireRateInscrease(1.035f);
                OildFirerateIndex++;
                gold = gold - goldOildFirerate4;
                OilFireRateTxt.text = "max";
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (OildFirerateIndex >= 4)
        {
            Debug.Log("het level de nang cap");
            OildFirerateIndex = 4;
        }

        SaveBtn();
    }


    /// <summary>
    /// Buys oil-turret duration levels through OilTimeInscrease: 1.05 for levels 1 to 3 and 1.045
    /// for level 4. The index is OildDurationIndex, and the next price goes under OilDurationGold,
    /// the key Start also logs.
    /// </summary>
    public void OildDuration()
    {
        if (OildDurationIndex == 0)
        {
            if (gold >= goldOildDuration1)
            {
                upgrateTurret.OilTimeInscrease(1.05f);
                OildDurationIndex++;
                gold = gold - goldOildDuration1;
                PlayerPrefs.SetInt("OilDurationGold", goldOildDuration2);
                OilDurationTxt.text = PlayerPrefs.GetInt("OilDurationGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (OildDurationIndex == 1)
        {
            if (gold >= goldOildDuration2)
            {
                upgrateTurret.OilTimeInscrease(1.05f);
                OildDurationIndex++;
                gold = gold - goldOildDuration2;
                PlayerPrefs.SetInt("OilDurationGold", goldOildDuration3);
                OilDurationTxt.text = PlayerPrefs.GetInt("OilDurationGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (OildDurationIndex == 2)
        {
            if (gold >= goldOildDuration3)
            {
                upgrateTurret.OilTimeInscrease(1.05f);
                OildDurationIndex++;
                gold = gold - goldOildDuration3;
                PlayerPrefs.SetInt("OilDurationGold", goldOildDuration4);
                OilDurationTxt.text = PlayerPrefs.GetInt("OilDurationGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (OildDurationIndex == 3)
        {
            if (gold >= goldOildDuration4)
            {
                // Final factor 1.045; the label is set to "max".
                upgrateTurret.OilTimeInscrease(1.045f);
                OildDurationIndex++;
                gold = gold - goldOildDuration4;
                OilDurationTxt.text = "max";
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (OildDurationIndex >= 4)
        {
            Debug.Log("het level de nang cap");
            OildDurationIndex = 4;
        }

        SaveBtn();
    }

    /// <summary>
    /// Buys stun-turret range levels: 1.05 for levels 1 to 3 and 1.045 for level 4, with the next
    /// price stored under StunRangeGold.
    /// </summary>
    public void StunRange()
    {
        if (StunRangeIndex == 0)
        {
            if (gold >= goldStunRange1)
            {
                upgrateTurret.StunRangeInscrease(1.05f);
                StunRangeIndex++;
                gold = gold - goldStunRange1;
                PlayerPrefs.SetInt("StunRangeGold", goldStunRange2);
                StunRangeTxt.text = PlayerPrefs.GetInt("StunRangeGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (StunRangeIndex == 1)
        {
            if (gold >= goldStunRange2)
            {
                upgrateTurret.StunRangeInscrease(1.05f);
                StunRangeIndex++;
                gold = gold - goldStunRange2;
                PlayerPrefs.SetInt("StunRangeGold", goldStunRange3);
                StunRangeTxt.text = PlayerPrefs.GetInt("StunRangeGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (StunRangeIndex == 2)
        {
            if (gold >= goldStunRange3)
            {
                upgrateTurret.StunRangeInscrease(1.05f);
                StunRangeIndex++;
                gold = gold - goldStunRange3;
                PlayerPrefs.SetInt("StunRangeGold", goldStunRange4);
                StunRangeTxt.text = PlayerPrefs.GetInt("StunRangeGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (StunRangeIndex == 3)
        {
            if (gold >= goldStunRange4)
            {
                // The last level passes 1.045 and stores no further price.
                upgrateTurret.StunRangeInscrease(1.045f);
                StunRangeIndex++;
                gold = gold - goldStunRange4;
                StunRangeTxt.text = "max";
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (StunRangeIndex >= 4)
        {
            Debug.Log("het level de nang cap");
            StunRangeIndex = 4;
        }

        SaveBtn();
    }

    /// <summary>
    /// Buys stun-turret fire-rate levels through StunFireRateInscrease: 1.05 for levels 1 to 3 and
    /// 1.045 for level 4. Prices come from the goldStunFirerate fields declared among the indices,
    /// and the next one is stored under StunFirerateGold.
    /// </summary>
    public void StunFirerate()
    {
        if (StunFirerateIndex == 0)
        {
            if (gold >= goldStunFirerate1)
            {
                upgrateTurret.StunFireRateInscrease(1.05f);
                StunFirerateIndex++;
                gold = gold - goldStunFirerate1;
                PlayerPrefs.SetInt("StunFirerateGold", goldStunFirerate2);
                StunFirerateTxt.text = PlayerPrefs.GetInt("StunFirerateGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (StunFirerateIndex == 1)
        {
            if (gold >= goldStunFirerate2)
            {
                upgrateTurret.StunFireRateInscrease(1.05f);
                StunFirerateIndex++;
                gold = gold - goldStunFirerate2;
                PlayerPrefs.SetInt("StunFirerateGold", goldStunFirerate3);
                StunFirerateTxt.text = PlayerPrefs.GetInt("StunFirerateGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (StunFirerateIndex == 2)
        {
            if (gold >= goldStunFirerate3)
            {
                upgrateTurret.StunFireRateInscrease(1.05f);
                StunFirerateIndex++;
                gold = gold - goldStunFirerate3;
                PlayerPrefs.SetInt("StunFirerateGold", goldStunFirerate4);
                StunFirerateTxt.text = PlayerPrefs.GetInt("StunFirerateGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (StunFirerateIndex == 3)
        {
            if (gold >= goldStunFirerate4)
            {
                // Final factor 1.045; the label reads "max" afterwards.
                upgrateTurret.StunFireRateInscrease(1.045f);
                StunFirerateIndex++;
                gold = gold - goldStunFirerate4;
                StunFirerateTxt.text = "max";
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (StunFirerateIndex >= 4)
        {
            Debug.Log("het level de nang cap");
            StunFirerateIndex = 4;
        }

        SaveBtn();
    }



    /// <summary>
    /// Buys stun-turret duration levels through StunSlowDurationInscrease: 1.05 for levels 1 to 3
    /// and 1.045 for level 4. The index is StunDurationIndex, while the price key and label are
    /// spelled StunDruationGold and StunDruationTxt. SetGoldValueForButton reads the same spelling.
    /// </summary>
    public void StunDuration()
    {
        if (StunDurationIndex == 0)
        {
            if (gold >= goldStunDuration1)
            {
                upgrateTurret.StunSlowDurationInscrease(1.05f);
                StunDurationIndex++;
                gold = gold - goldStunDuration1;
                PlayerPrefs.SetInt("StunDruationGold", goldStunDuration2);
                StunDruationTxt.text = PlayerPrefs.GetInt("StunDruationGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (StunDurationIndex == 1)
        {
            if (gold >= goldStunDuration2)
            {
                upgrateTurret.StunSlowDurationInscrease(1.05f);
                StunDurationIndex++;
                gold = gold - goldStunDuration2;
                PlayerPrefs.SetInt("StunDruationGold", goldStunDuration3);
                StunDruationTxt.text = PlayerPrefs.GetInt("StunDruationGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (StunDurationIndex == 2)
        {
            if (gold >= goldStunDuration3)
            {
                upgrateTurret.StunSlowDurationInscrease(1.05f);
                StunDurationIndex++;
                gold = gold - goldStunDuration3;
                PlayerPrefs.SetInt("StunDruationGold", goldStunDuration4);
                StunDruationTxt.text = PlayerPrefs.GetInt("StunDruationGold").ToString();
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (StunDurationIndex == 3)
        {
            if (gold >= goldStunDuration4)
            {
                // Level 4 passes 1.045 and switches the label to "max".
                upgrateTurret.StunSlowDurationInscrease(1.045f);
                StunDurationIndex++;
                gold = gold - goldStunDuration4;
                StunDruationTxt.text = "max";
            }
            else
            {
                ShowOutGoldPopup();
            }
        }
        else if (StunDurationIndex >= 4)
        {
            Debug.Log("het level de nang cap");
            StunDurationIndex = 4;
        }

        SaveBtn();
    }

    /// <summary>
    /// Persists everything the shop changes. It queues the click sound, has the turret component
    /// save its own data, then writes gold, all 28 purchase counts under the keys GetIntPlayerPref
    /// reads, and the three unlock flags held as statics on UpgratePanelContainer. It is public and
    /// runs after every handler and in BackToSelect; calling it again only rewrites the same keys
    /// with current values.
    /// </summary>
    public void SaveBtn()
    {
        // Set first, so even a press that bought nothing produces a click on the next Update.
        soundBtnBool = true;
        // The turret component saves its own state here, alongside the shop's levels, so the two
        // are written by the same call.
        upgrateTurret.SaveData();
        PlayerPrefs.SetInt("CrystalInscreseIndex", CrystalInscreseIndex);
        PlayerPrefs.SetInt("CrystalCountDownIndex", CrystalCountDownIndex);
        // Gold is written between the index keys. Order does not matter to PlayerPrefs, but every
        // key must be written for a restart to restore the same state.
        PlayerPrefs.SetInt("Gold", gold);
        PlayerPrefs.SetInt("CanonDamageIndex", CanonDamageIndex);
        PlayerPrefs.SetInt("CanonRangeIndex", CanonRangeIndex);
        PlayerPrefs.SetInt("CanonCritIndex", CanonCritIndex);
        PlayerPrefs.SetInt("CanonStunIndex", CanonStunIndex);
        PlayerPrefs.SetInt("SlowDamageIndex", SlowDamageIndex);
        PlayerPrefs.SetInt("SlowRangeIndex", SlowRangeIndex);
        PlayerPrefs.SetInt("SlowTimeIndex", SlowTimeIndex);
        PlayerPrefs.SetInt("RocketDamageIndex", RocketDamageIndex);
        PlayerPrefs.SetInt("RocketRangeIndex", RocketRangeIndex);
        PlayerPrefs.SetInt("RocketExploseIndex", RocketExploseIndex);
        PlayerPrefs.SetInt("RocketCritIndex", RocketCritIndex);
        PlayerPrefs.SetInt("FireDamageIndex", FireDamageIndex);
        PlayerPrefs.SetInt("FireCritIndex", FireCritIndex);
        PlayerPrefs.SetInt("FireCostIndex", FireCostIndex);
        PlayerPrefs.SetInt("LaserDamageIndex", LaserDamageIndex);
        PlayerPrefs.SetInt("LaserRangeIndex", LaserRangeIndex);
        PlayerPrefs.SetInt("LaserCritIndex", LaserCritIndex);
        PlayerPrefs.SetInt("TimeRangeIndex", TimeRangeIndex);
        PlayerPrefs.SetInt("TimeSlowIndex", TimeSlowIndex);
        PlayerPrefs.SetInt("TimeSlowDurationIndex", TimeSlowDurationIndex);
        PlayerPrefs.SetInt("OilDamageIndex", OilDamageIndex);
        PlayerPrefs.SetInt("OildFirerateIndex", OildFirerateIndex);
        PlayerPrefs.SetInt("OildDurationIndex", OildDurationIndex);
        PlayerPrefs.SetInt("StunRangeIndex", StunRangeIndex);
        PlayerPrefs.SetInt("StunFirerateIndex", StunFirerateIndex);
        PlayerPrefs.SetInt("StunDurationIndex", StunDurationIndex);

        // The unlock flags are read from UpgratePanelContainer's static fields. Start's first-run
        // block seeds these same keys with 0.
        PlayerPrefs.SetInt("TurretTimeUnlInt", UpgratePanelContainer.TurretTimeUnlCheckInt);
        PlayerPrefs.SetInt("TurretOilUnlInt", UpgratePanelContainer.TurretOilUnlCheckInt);
        PlayerPrefs.SetInt("TurretStunUnlInt", UpgratePanelContainer.TurretStunUnlCheckInt);
    }

    /// <summary>
    /// Called from each handler's else branch when gold is below the price. It opens the popup and
    /// leaves gold and levels untouched.
    /// </summary>
    public void ShowOutGoldPopup()
    {
        Debug.Log("het gold");

        outGoldPopup.SetActive(true);

    }
    /// <summary>
    /// Closes the popup without buying anything; the player's gold and levels stay as they were.
    /// </summary>
    public void CancelBtn_outGold()
    {
        outGoldPopup.SetActive(false);
    }
    /// <summary>
    /// Closes the out-of-gold popup, starts the gold purchase through the InAppPurchaseScr found in
    /// Start, then hides any active object tagged PopupUnlock.
    /// </summary>
    public void OkBtn_Outgold()
    {
        outGoldPopup.SetActive(false);
        inAppPurchaseScr.BuyGoldBtn();

        // FindGameObjectWithTag returns null when no active object carries the tag, so the null
        // check covers scenes where that popup is closed or absent.
        GameObject temp = GameObject.FindGameObjectWithTag("PopupUnlock");

        if (temp != null)
        {
            if (temp.activeInHierarchy)
            {
                temp.SetActive(false);
            }
        }

    }
    /// <summary>
    /// Saves before leaving, so gold and levels are already in PlayerPrefs when the load starts. It
    /// then loads the scene at build index 1.
    /// </summary>
    public void BackToSelect()
    {
        SaveBtn();
        StartCoroutine(loadScene(1));


    }

    /// <summary>
    /// Shows the loading image, waits half a second of scaled game time, then loads the scene at
    /// build index level_ asynchronously and yields each frame until it finishes. WaitForSeconds
    /// follows Time.timeScale, so with a timeScale of 0 the wait would not end and the load would
    /// not start.
    /// </summary>
    IEnumerator loadScene(int level_)
    {
        LoadingImage.SetActive(true);
        yield return new WaitForSeconds(.5f);

        // Kept in the async field; the loop below checks isDone once per frame until the new scene
        // has loaded.
        async = Application.LoadLevelAsync(level_);
        while (!async.isDone)
        {
            yield return null;
        }

    }
}
