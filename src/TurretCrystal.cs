/*
 * Periodically adds money to the player. On Start it finds ReadTurretCsv3 on the main-camera
 * object and calls the Pass method matching this object's name. It then copies that component's
 * fields into income, interval and prices, and hands the upgrade cost, sell cost and range to the
 * sibling TurretCost. Update runs a countdown that adds crystalPerSec to PlayerStart.Money
 * whenever the countdown reaches zero, then resets it to fireRate and plays a sound.
 */
using UnityEngine;

public class TurretCrystal : MonoBehaviour
{
    public int crystalPerSec;
    public float fireRate;
    private float fireCountdown;

    private ReadTurretCsv3 readTurretCsv;
    private TurretCost turretCostScr;

    public GameObject mainCamGobj;
    public int turretCost, upgrateCost, sellCost;
    private float range;
    private SoundController sc;
    void Awake()
    {
    }

    void Start()
    {
        mainCamGobj = GameObject.FindGameObjectWithTag("MainCamera");
        readTurretCsv = mainCamGobj.GetComponent<ReadTurretCsv3>();
        turretCostScr = GetComponent<TurretCost>();

        // Must run before the reads below, because they take the fields this selects.
        GetValueInCsvCrystal();
        crystalPerSec = System.Convert.ToInt16(readTurretCsv.bulletDamage_);
        fireRate = readTurretCsv.fireRate_;
        turretCost = System.Convert.ToInt16(readTurretCsv.cost_);
        upgrateCost = System.Convert.ToInt16(readTurretCsv.upgradeCost_);
        sellCost = System.Convert.ToInt16(readTurretCsv.sell_);

        turretCostScr.ReciveCost(upgrateCost, sellCost, range);
        sc = GameObject.FindGameObjectWithTag("SoundAdsController").GetComponent<SoundController>();
    }

    void GetValueInCsvCrystal()
    {
        // Only these four exact names select values; any other name calls nothing, so the fields
        // keep what they held before.
        if (name == "TowerCrystal1")
        {
            readTurretCsv.PassCrystal1();
        }

        if (name == "TowerCrystal2")
        {
            readTurretCsv.PassCrystal2();
        }

        if (name == "TowerCrystal3")
        {
            readTurretCsv.PassCrystal3();
        }

        if (name == "TowerCrystal4")
        {
            readTurretCsv.PassCrystal4();
        }
    }
    // Update is called once per frame
    void Update()
    {
        // This also fires on the first frame, since fireCountdown starts at 0; with fireRate 2,
        // income arrives at about 0, 2 and 4 seconds.
        if (fireCountdown <= 0f)
        {
            AddCrystall();
            fireCountdown = fireRate;
            PlaySound(5, transform);
        }
        fireCountdown -= Time.deltaTime;
    }

    void AddCrystall()
    {
        PlayerStart.Money += crystalPerSec;
    }

    public void PlaySound(int soundIndex, Transform pos)
    {
        if (sc == null)
        {
            return;
        }

        // An unset SoundCheckInt reads as 0, so sound plays by default.
        if (sc.soundSetting.audioS != null && PlayerPrefs.GetInt("SoundCheckInt") == 0 && sc.soundSetting.gunsShootSounds.Length > 0)
        {
            sc.InstantiateClip(pos.position, sc.soundSetting.gunsShootSounds[soundIndex], 2f, true, sc.soundSetting.pitchMin, sc.soundSetting.pitchMax);
        }

    }

    public void PlaySoundExplose(int soundIndex, Transform pos)
    {
        if (sc == null)
        {
            return;
        }

        // soundIndex must be a valid index into exploseSounds.
        if (sc.soundSetting.audioS != null && sc.soundSetting.exploseSounds[soundIndex] != null)
        {
            sc.InstantiateClip(pos.position, sc.soundSetting.exploseSounds[soundIndex], 2f, true, sc.soundSetting.pitchMin, sc.soundSetting.pitchMax);
        }
    }



}
