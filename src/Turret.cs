/*
 * Bullet turret. Start takes the CSV reader from the MainCamera object, loads the row picked by
 * this object's name, and reports the costs and range to TurretCost. It then schedules
 * UpdateTarget every 0.95 s. UpdateTarget writes target, and Update reads it each frame to aim,
 * counting down fireCountdown. When the countdown runs out with the target in range, Shoot takes a
 * bullet from the pool and hands it this turret's stats.
 */
using UnityEngine;

/// <summary>
/// Bullet turret (Canon, Venom, Rocket, Time, Oil and Stun): it finds the nearest tagged enemy about
/// once a second, turns toward it and fires pooled bullets at it while it is within range.
/// </summary>
public class Turret : MonoBehaviour
{
    /// <summary>
    /// Set only by UpdateTarget, so between refreshes it can point at an enemy that has moved out
    /// of range.
    /// </summary>
    private Transform target;

    [Header("TurretInfo")]
    public int turretCost;
    public int upgrateCost;
    public int sellCost;

    [Header("Attributes")]
    public float range = 3f;
    // Shots per second.
    public float fireRate = 1f;
    /// <summary>
    /// Seconds until the next shot may fire; it keeps falling while there is no target.
    /// </summary>
    private float fireCountdown = 0f;

    [Header("Bullet")]
    public float bulletDamage;
    public float bulletSpeed;
    // Percent, as the turret panel shows it; the bullet gets it as a fraction.
    public float bulletSlow;
    public float bulletExploseRange;
    public float slowTime;
    public int stunChance;
    public int critChance;
    public float critDamage;

    [Header("Unity Setup Fields")]
    public string enemyTag = "Enemy";
    /// <summary>
    /// Added to the aim angle in degrees, to match the sprite's resting direction.
    /// </summary>
    public float fixTurnAngle;
    public GameObject animPart;
    public Transform partToRotate;
    public Transform firePoint;

    private ObjectPoolBullet poolBullet;
    private Animator anim;
    private AudioSource audioS;
    private ReadTurretCsv3 readTurretCsv;
    private TurretCost turretCostScr;

    void Start()
    {
        // Requires an object tagged MainCamera that carries ReadTurretCsv3, as the level scene
        // sets up.
        readTurretCsv = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<ReadTurretCsv3>();
        turretCostScr = GetComponent<TurretCost>();
        // GetComponentInChildren also checks this object itself, where the level scene puts the
        // pool.
        poolBullet = GetComponentInChildren<ObjectPoolBullet>();

        // The CSV values must be loaded first, so TurretCost gets the row's costs and range rather
        // than the inspector defaults.
        GetCsvValue();
        turretCostScr.ReciveCost(upgrateCost, sellCost, range);

        // First search right away, then every 0.95 seconds.
        InvokeRepeating("UpdateTarget", 0f, 0.95f);

        if (animPart)
        {
            anim = animPart.GetComponent<Animator>();
        }
        audioS = GetComponent<AudioSource>();
    }

    /// <summary>
    /// The exact GameObject name picks which row is loaded, as for the other turrets.
    /// </summary>
    void GetCsvValue()
    {
        // A name matching none of these loads no row, and the copies below then take whatever
        // values the reader last held.
        if (name == "TowerCanon1") { readTurretCsv.PassCanon1(); }
        if (name == "TowerCanon2") { readTurretCsv.PassCanon2(); }
        if (name == "TowerCanon3") { readTurretCsv.PassCanon3(); }
        if (name == "TowerCanon4") { readTurretCsv.PassCanon4(); }
        if (name == "TowerViolet1") { readTurretCsv.PassSlow1(); }
        if (name == "TowerViolet2") { readTurretCsv.PassSlow2(); }
        if (name == "TowerViolet3") { readTurretCsv.PassSlow3(); }
        if (name == "TowerViolet4") { readTurretCsv.PassSlow4(); }
        if (name == "TowerRocket1") { readTurretCsv.PassRocket1(); }
        if (name == "TowerRocket2") { readTurretCsv.PassRocket2(); }
        if (name == "TowerRocket3") { readTurretCsv.PassRocket3(); }
        if (name == "TowerRocket4") { readTurretCsv.PassRocket4(); }
        if (name == "TowerTime1") { readTurretCsv.PassTime1(); }
        if (name == "TowerTime2") { readTurretCsv.PassTime2(); }
        if (name == "TowerTime3") { readTurretCsv.PassTime3(); }
        if (name == "TowerTime4") { readTurretCsv.PassTime4(); }
        if (name == "TowerOil1") { readTurretCsv.PassOil1(); }
        if (name == "TowerOil2") { readTurretCsv.PassOil2(); }
        if (name == "TowerOil3") { readTurretCsv.PassOil3(); }
        if (name == "TowerOil4") { readTurretCsv.PassOil4(); }
        if (name == "TowerStun1") { readTurretCsv.PassStun1(); }
        if (name == "TowerStun2") { readTurretCsv.PassStun2(); }
        if (name == "TowerStun3") { readTurretCsv.PassStun3(); }
        if (name == "TowerStun4") { readTurretCsv.PassStun4(); }

        // Convert.ToInt16 throws OverflowException for a value outside -32768 to 32767.
        turretCost = System.Convert.ToInt16(readTurretCsv.cost_);
        upgrateCost = System.Convert.ToInt16(readTurretCsv.upgradeCost_);
        sellCost = System.Convert.ToInt16(readTurretCsv.sell_);

        range = readTurretCsv.range_;
        fireRate = readTurretCsv.fireRate_;
        bulletDamage = readTurretCsv.bulletDamage_;
        bulletSpeed = readTurretCsv.bulletSpeed_;
        bulletSlow = readTurretCsv.bulletSlow_;
        bulletExploseRange = readTurretCsv.bulletExPloseRange_;
        slowTime = readTurretCsv.slowTime_;
        stunChance = readTurretCsv.stunChance_;
        critChance = readTurretCsv.critChance_;
        critDamage = readTurretCsv.critDamage_;
    }

    void UpdateTarget()
    {
        // Scans every object with the tag on each call.
        GameObject[] enemies = GameObject.FindGameObjectsWithTag(enemyTag);
        float shortestDistance = Mathf.Infinity;
        GameObject nearestEnemy = null;

        foreach (GameObject enemy in enemies)
        {
            float distanceToEnemy = Vector3.Distance(transform.position, enemy.transform.position);
            // A strict less-than keeps the first enemy found when two are equally near.
            if (distanceToEnemy < shortestDistance)
            {
                shortestDistance = distanceToEnemy;
                nearestEnemy = enemy;
            }
        }

        // An enemy exactly at range distance still counts.
        if (nearestEnemy != null && shortestDistance <= range)
        {
            target = nearestEnemy.transform;
        }
        else
        {
            target = null;
        }
    }

    void Update()
    {
        // Because the countdown runs even without a target, an idle turret fires at once when it
        // gets a target.
        fireCountdown -= Time.deltaTime;
        if (target == null)
        {
            return;
        }

        Vector3 dir = target.position - transform.position;
        float angle = Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg;
        // The turn is about the Z axis, in the XY plane.
        partToRotate.rotation = Quaternion.AngleAxis(angle + fixTurnAngle, Vector3.forward);

        // Distance is checked again here because the target moves between 0.95 s refreshes.
        if (fireCountdown <= 0f && Vector3.Distance(transform.position, target.position) <= range)
        {
            Shoot();
            // With fireRate 2 the next shot waits 0.5 s; with fireRate 0 the wait is infinite and
            // the turret never fires again.
            fireCountdown = 1f / fireRate;
        }
    }

    void Shoot()
    {
        // A used-up pool hands out nothing, and then no shot is fired.
        GameObject bulletGO = poolBullet.PooledBulletMt(firePoint.position);
        if (bulletGO == null)
        {
            return;
        }
        // The pooled bullet is put at the fire point's position and rotation before its stats are
        // set.
        bulletGO.transform.position = firePoint.position;
        bulletGO.transform.rotation = firePoint.rotation;

        Bullet bullet = bulletGO.GetComponent<Bullet>();
        // The slow goes as a fraction: 30 becomes 0.3.
        bullet.PassDamageNRange(bulletDamage, bulletSpeed, bulletSlow / 100f, bulletExploseRange, stunChance, critChance, critDamage, slowTime);
        bullet.Seek(target);

        if (anim)
        {
            anim.SetTrigger("animation");
        }
        // PlayerPrefs.GetInt returns 0 for a missing key, so the sound plays until SoundCheckInt
        // is set to something else.
        if (audioS != null && PlayerPrefs.GetInt("SoundCheckInt") == 0)
        {
            audioS.Play();
        }
    }
}
