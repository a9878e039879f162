/*
 * Runs one laser turret that loads its stats from the ReadTurretCsv3 component on the MainCamera
 * object, picking the loader by exact object name. It hands upgrade cost, sell cost and range to
 * the TurretCost on the same object. Every 0.95 s it picks the nearest object tagged enemyTag.
 * While that target is inside range, Update aims partToRotate at it, draws the LineRenderer beam
 * and deals damage scaled by frame time. With no target, or one out of range, the beam is hidden
 * and the sound stopped.
 */
using System;
using UnityEngine;

public class LaserBeam : MonoBehaviour {
	private Transform target;


	[Header("Attributes")]
	//bulletStat
	public float range;
	public float damagePerSec; 

			
	public int stunChance;
	public int critChance;
	public float critDamage;
	public float fixTurnAngle;
	public GameObject animPart;
	public Transform partToRotate;
	public Transform firePoint;

	//cost
	public int turretCost;
	public int upgrateCost;
	public int sellCost;

	private Animator anim;

	public float stunTime;
	public float bulletSlow;

	private AudioSource audioS;
	private SoundController sc;

	[Header("Unity Setup Fields")]
	//using tags
	public string enemyTag = "Enemy";

	private LineRenderer lineLaser;
	 
	private ReadTurretCsv3 readTurretCsv;
	private bool playSoundBool=true;
	private TurretCost turretCostScr;

	// Use this for initialization
	void Start () {
	

		GameObject cameraObj = GameObject.FindGameObjectWithTag ("MainCamera");
		readTurretCsv = cameraObj.GetComponent<ReadTurretCsv3> ();
		turretCostScr = GetComponent<TurretCost> ();



		// GetCsvValue has to run first so ReciveCost gets the CSV values rather than the Inspector
		// ones.
		GetCsvValue ();
		turretCostScr.ReciveCost (upgrateCost, sellCost , range);

		// The first scan runs at once; between scans, target can stay set to an enemy that has
		// moved away, which Update's range check covers.
		InvokeRepeating ("UpdateSingleTarget", 0f, 0.95f);
		lineLaser = GetComponent<LineRenderer> ();
		lineLaser.SetWidth (0.3f, 0.3f);
		//get animator
		if (animPart) {
			anim = animPart.GetComponent<Animator> ();
		}
		//get audio
		audioS = GetComponent<AudioSource> ();
	}

	void GetCsvValue(){

		//get private value from turretCSV;
		if (name == "TowerLazer1") {
			readTurretCsv.PassLaser1 ();
		}
		if (name == "TowerLazer2") {
			readTurretCsv.PassLaser2 ();
		}
		if (name == "TowerLazer3") {
			readTurretCsv.PassLaser3 ();
		}
		if (name == "TowerLazer4") {
			readTurretCsv.PassLaser4 ();
		}



		//stunLaser
		if (name == "TowerLazerStun1") {
			readTurretCsv.PassStun1 ();
		}
		if (name == "TowerLazerStun2") {
			readTurretCsv.PassStun2 ();
		}
		if (name == "TowerLazerStun3") {
			readTurretCsv.PassStun3 ();
		}
		if (name == "TowerLazerStun4") {
			readTurretCsv.PassStun4 ();
		}

		//pass value
		turretCost = Convert.ToInt16(readTurretCsv.cost_);
		upgrateCost = Convert.ToInt16(readTurretCsv.upgradeCost_);
		sellCost =  Convert.ToInt16(readTurretCsv.sell_);

		range = readTurretCsv.range_;
		damagePerSec = readTurretCsv.bulletDamage_;
 
		stunChance = readTurretCsv.stunChance_;
		critChance = readTurretCsv.critChance_;
		critDamage = readTurretCsv.critDamage_;
		stunTime= readTurretCsv.slowTime_;
		bulletSlow = readTurretCsv.bulletSlow_;

	}
	 
	void UpdateSingleTarget() {
		GameObject[] enemies = GameObject.FindGameObjectsWithTag (enemyTag);
		float shortestDistance = Mathf.Infinity;

		GameObject nearestEnemy = null;
		foreach (GameObject enemy in enemies) {
			float distanceToEnemy = Vector3.Distance (transform.position, enemy.transform.position);
			if (distanceToEnemy < shortestDistance ) {
				shortestDistance = distanceToEnemy;
				nearestEnemy = enemy;

			}
		}
		// Targets are kept up to range + 1, but Update fires only inside range, so an enemy in
		// that one-unit band is aimed at without being hit.
		if (nearestEnemy != null && shortestDistance <= range + 1f)
		{
			target = nearestEnemy.transform;
		}else
		{
			target = null;
		}
	}

	
	// Update is called once per frame
	void Update () {
		if (target == null) {
			DisForcuzOnTarget ();
			return;
		}
			//target lock on//
			Vector3 dir = target.position - transform.position;
			// Atan2 of y and x gives the heading in the XY plane; fixTurnAngle is added as a fixed
			// offset.
			float angle = Mathf.Atan2 (dir.y, dir.x) * Mathf.Rad2Deg;

			partToRotate.rotation = Quaternion.AngleAxis(angle + fixTurnAngle, Vector3.forward);
			

			float distanceToTarget = Vector3.Distance (transform.position, target.transform.position);
			if (distanceToTarget < range) {
				//line render//
				lineLaser.enabled = true;
				lineLaser.SetPosition (0, firePoint.position);
				lineLaser.SetPosition (1, target.position);

				//damage over time//
				EnemyHealth targetHealth = target.gameObject.GetComponent<EnemyHealth> ();
				// Damage is per second times frame time: 30 damagePerSec at 0.02 s per frame deals
				// 0.6 per frame.
				targetHealth.AddDamage(Time.deltaTime * damagePerSec);

				//animation//
				if (anim) {
					anim.SetTrigger ("animation");
				}

				//play sound//

				if (playSoundBool && PlayerPrefs.GetInt ("SoundCheckInt") == 0) {
					// Starts the clip once per engagement; SoundCheckInt must read 0, which is
					// also what GetInt returns when the key was never saved.
					audioS.Play ();  
					playSoundBool = false;
				}

			} else {
				DisForcuzOnTarget ();
			}

		}

	void ForcuzOnTarget(){
		lineLaser.enabled = true;
		lineLaser.SetPosition (0, firePoint.position);
		lineLaser.SetPosition (1, target.position);

	}

	//disable laserbeam and sound effect//

	void DisForcuzOnTarget(){
		// Also rearms playSoundBool so the next engagement plays the sound again.
		lineLaser.enabled = false;
		audioS.Stop ();
		playSoundBool = true;

	}

	void OnDrawGizmosSelected() {
		Gizmos.color = Color.red;
		// Draws range only, not the range + 1 radius used when picking targets.
		Gizmos.DrawWireSphere(transform.position, range);
	}

}
