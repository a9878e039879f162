/*
 * Drives a flame turret. Start takes its stats from ReadTurretCsv3 on the MainCamera-tagged
 * object, choosing the stats row by this GameObject's name. It then hands the damage figures to
 * FireDamage and the costs and range to TurretCost. UpdateTarget runs every 0.95 seconds and
 * stores the nearest enemy-tagged object within range plus one. Each frame Update turns
 * partToRotate toward that target; only when the target is closer than range does it show the
 * flame, fire the animation trigger and start the sound once, otherwise all are switched off.
 */
using UnityEngine;


public class TurretFireScr : MonoBehaviour
{


    private Transform target;


    [Header("TurretInfo")]

    public int turretCost;

    public int upgrateCost;

    public int sellCost;

    public int stunChance;
    private int critChance;
    private float critDamage;

    AudioSource audioS;

    [Header("Attributes")]

    public float range = 5f;

    [Header("Unity Setup Fields")]

    public string enemyTag = "Enemy";

    public float fixTurnAngle;

    public GameObject animPart;

    public Transform partToRotate;

    public float damagePerSec;

    public GameObject FireDamageGobj;

    private FireDamage fireDamageScrp;

    public GameObject fireThrowFx;
    bool fireActiveBool;

    bool playSoundBool = true;

    Animator anim;
    ReadTurretCsv3 readTurretCsv;

    TurretCost turretCostScr;
    // Start is called before the first frame update
    void Start()
    {
        readTurretCsv = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<ReadTurretCsv3>();

        turretCostScr = GetComponent<TurretCost>();
        fireDamageScrp = FireDamageGobj.GetComponent<FireDamage>();

        // Must run before ReciveFireDamage below, since it fills damagePerSec, stunChance,
        // critChance and critDamage.
        GetCsvValueNPassToTurretCost();


        fireDamageScrp.ReciveFireDamage(damagePerSec, stunChance, critChance, critDamage);


        // Invoked by name, with the first call immediate; between calls the target can be up to
        // 0.95 seconds stale.
        InvokeRepeating("UpdateTarget", 0f, 0.95f);

        if (animPart)
        {
            anim = animPart.GetComponent<Animator>();
        }

        fireThrowFx.SetActive(false);

        audioS = GetComponent<AudioSource>();
    }

    void GetCsvValueNPassToTurretCost()
    {
        // Only these four names pick a row; any other name calls no Pass method and the fields
        // below are read as they stand.
        if (name == "TowerOrange1") { readTurretCsv.PassFire1(); }
        if (name == "TowerOrange2") { readTurretCsv.PassFire2(); }
        if (name == "TowerOrange3") { readTurretCsv.PassFire3(); }
        if (name == "TowerOrange4") { readTurretCsv.PassFire4(); }


        // Casting the floars to int 

        turretCost = System.Convert.ToInt16(readTurretCsv.cost_);
        // Convert.ToInt16 throws OverflowException for values beyond -32768 to 32767.
        upgrateCost = System.Convert.ToInt16(readTurretCsv.upgradeCost_);
        sellCost = System.Convert.ToInt16(readTurretCsv.sell_);

        damagePerSec = readTurretCsv.bulletDamage_;
        stunChance = readTurretCsv.stunChance_;
        critChance = readTurretCsv.critChance_;
        critDamage = readTurretCsv.critDamage_;

        turretCostScr.ReciveCost(upgrateCost, sellCost, range);
    }



    void UpdateTarget()
    {
        GameObject[] enemies = GameObject.FindGameObjectsWithTag(enemyTag);
        float shortestDistance = Mathf.Infinity;
        GameObject nearestEnemy = null;

        foreach (GameObject enemy in enemies)
        {
            float distanceToEnemy = Vector3.Distance(transform.position, enemy.transform.position);
            // Strict less-than keeps the first enemy found when distances tie.
            if (distanceToEnemy < shortestDistance)
            {
                shortestDistance = distanceToEnemy;
                nearestEnemy = enemy;
            }
        }

        // The extra unit lets a target be held just outside firing reach: with range 5 an enemy at
        // 5.5 is aimed at, but Update's distance < range check keeps the flame off.
        if (nearestEnemy != null && shortestDistance <= range + 1)
        {
            target = nearestEnemy.transform;
        }
        else
        {
            target = null;
        }
    }
    // Update is called once per frame
    void Update()
    {
        // A destroyed enemy also compares equal to null here, so the flame and its sound stop.
        if (target == null)
        {
            fireThrowFx.SetActive(false);
            playSoundBool = true;
            audioS.Stop();
            return;
        }

        // Target lock on
        Vector3 dir = target.position - transform.position;
        // Atan2 gives the heading in degrees about z, e.g. dir (0, 1) gives 90; fixTurnAngle adds
        // a fixed offset to it.
        float angle = Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg;
        partToRotate.rotation = Quaternion.AngleAxis(angle + fixTurnAngle, Vector3.forward);

        //this script will set the anim part elements active on the condition of target is near by
        float distance = Vector3.Distance(transform.position, target.transform.position);
        if (distance < range)
        {
            fireThrowFx.SetActive(true);

            if (anim)
            {
                anim.SetTrigger("animation");
            }
   
            // GetInt returns 0 when SoundCheckInt is unset, so sound plays by default;
            // playSoundBool makes Play run once per engagement instead of every frame, and is
            // reset whenever the target is lost or out of range.
            if (playSoundBool && PlayerPrefs.GetInt("SoundCheckInt")==0)
            {
                audioS.Play();
                playSoundBool = false;
            }
        }
        else
        {
            fireThrowFx.SetActive(false);
            playSoundBool = true;
            audioS.Stop();
        }

    }


    void OnDrawGizmosSelected()
    {
        Gizmos.color = Color.red;
        // Draws range, not the range + 1 used for targeting.
        Gizmos.DrawWireSphere(transform.position, range);
    }


}
