/*
 * Drives one creep along a waypoint path and lets other code slow or stun it. Start finds the
 * ReadCreepCsv component on the object tagged MainCamera. It calls the loader whose key appears in
 * this object's name, then copies creepMaxhealth_ and creepSpeed_ from that reader. It also picks
 * a waypoint array by name. Update moves toward the current waypoint at curSpeed and advances when
 * within 0.2 units. ReduceSpeed and StunCreep lower curSpeed for a while and then reset it to
 * originSpeed.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;

public class Enemy : MonoBehaviour {
	public float originSpeed;
	/// <summary>
	/// Speed Update actually uses, in world units per second; the slow and stun code changes this
	/// and leaves originSpeed alone.
	/// </summary>
	public float curSpeed; 
	private Transform target;
	private Transform[] targetPoint;
	private int waypointsIndex = 0;
	private EnemyHealth eneHealth;

	private ReadCreepCsv readCreepCsv;
	public float creepSpeed; 
	public float maxHealth ;
	public float slowDuration ; 
	private Vector3 angleVector3;

	private Quaternion newRotate;


	// Use this for initialization
	void Start () {
		// FindGameObjectWithTag returns null when nothing has the tag, so the scene needs a
		// MainCamera-tagged object carrying ReadCreepCsv or the lines that follow throw.
		GameObject cameraObj = GameObject.FindGameObjectWithTag ("MainCamera");
		// Each check below is tested on its own with Contains, so if a name held several keys, the
		// last matching loader is the one whose values get copied after the chain.
		readCreepCsv = cameraObj.GetComponent<ReadCreepCsv> ();

		//creep of level 1 
		//weak creep
		if (gameObject.name.Contains ("CreepLv1w")) {
			readCreepCsv.PassCreep1CsvInfo ();
		}
		if (gameObject.name.Contains ("CreepLv2w")) {
			readCreepCsv.PassCreep2CsvInfo ();
		}
		if (gameObject.name.Contains ("CreepLv3w")) {
			readCreepCsv.PassCreep3CsvInfo ();
		}
		if (gameObject.name.Contains ("CreepLv4w")) {
			readCreepCsv.PassCreep4CsvInfo ();
		}
		if (gameObject.name.Contains ("CreepLv5")) {
			readCreepCsv.PassCreep5CsvInfo ();
		}
		if (gameObject.name.Contains ("CreepLv6")) {
			readCreepCsv.PassCreep6CsvInfo ();
		}
		if (gameObject.name.Contains ("CreepLv7")) {
			readCreepCsv.PassCreep7CsvInfo ();
		}
		if (gameObject.name.Contains ("CreepLv8")) {
			readCreepCsv.PassCreep8CsvInfo ();
		}
		if (gameObject.name.Contains ("CreepLv9")) {
			readCreepCsv.PassCreep9CsvInfo ();
		}

		//creep of level 2
		//weak creep lv2
		if (gameObject.name.Contains ("CreepLv10w")) {
			readCreepCsv.PassCreep10CsvInfo ();
		}
		if (gameObject.name.Contains ("CreepLv11w")) {
			readCreepCsv.PassCreep11CsvInfo ();
		}
		if (gameObject.name.Contains ("CreepLv12w")) {
			readCreepCsv.PassCreep12CsvInfo ();
		}
		if (gameObject.name.Contains ("CreepLv13")) {
			readCreepCsv.PassCreep13CsvInfo ();
		}
		if (gameObject.name.Contains ("CreepLv14")) {
			readCreepCsv.PassCreep14CsvInfo ();
		}
		if (gameObject.name.Contains ("CreepLv15")) {
			readCreepCsv.PassCreep15CsvInfo ();
		}
		if (gameObject.name.Contains ("CreepLv16")) {
			readCreepCsv.PassCreep16CsvInfo ();
		}
		if (gameObject.name.Contains ("CreepLv17")) {
			readCreepCsv.PassCreep17CsvInfo ();
		}
		if (gameObject.name.Contains ("CreepLv18")) {
			readCreepCsv.PassCreep18CsvInfo ();
		}
		if (gameObject.name.Contains ("CreepLv19")) {
			readCreepCsv.PassCreep19CsvInfo ();
		}

		//creep of level3
		if (gameObject.name.Contains ("CreepLv20")) {
			readCreepCsv.PassCreep20CsvInfo ();
		}
		if (gameObject.name.Contains ("CreepLv21")) {
			readCreepCsv.PassCreep21CsvInfo ();
		}
		if (gameObject.name.Contains ("CreepLv22")) {
			readCreepCsv.PassCreep22CsvInfo ();
		}
		if (gameObject.name.Contains ("CreepLv23")) {
			readCreepCsv.PassCreep23CsvInfo ();
		}
		if (gameObject.name.Contains ("CreepLv24")) {
			readCreepCsv.PassCreep24CsvInfo ();
		}
		if (gameObject.name.Contains ("CreepLv25")) {
			readCreepCsv.PassCreep25CsvInfo ();
		}
		if (gameObject.name.Contains ("CreepLv26")) {
			readCreepCsv.PassCreep26CsvInfo ();
		}
		if (gameObject.name.Contains ("CreepLv27")) {
			readCreepCsv.PassCreep27CsvInfo ();
		}
		if (gameObject.name.Contains ("CreepLv28")) {
			readCreepCsv.PassCreep28CsvInfo ();
		}
		if (gameObject.name.Contains ("CreepLv29")) {
			readCreepCsv.PassCreep29CsvInfo ();
		}
		if (gameObject.name.Contains ("CreepLv30")) {
			readCreepCsv.PassCreep30CsvInfo ();
		}
		if (gameObject.name.Contains ("CreepLv31")) {
			readCreepCsv.PassCreep31CsvInfo ();
		}
		if (gameObject.name.Contains ("CreepLv32")) {
			readCreepCsv.PassCreep32CsvInfo ();
		}
		if (gameObject.name.Contains ("CreepLv33")) {
			readCreepCsv.PassCreep33CsvInfo ();
		}
		if (gameObject.name.Contains ("CreepLv34")) {
			readCreepCsv.PassCreep34CsvInfo ();
		}
		if (gameObject.name.Contains ("CreepLv35")) {
			readCreepCsv.PassCreep35CsvInfo ();
		}
		if (gameObject.name.Contains ("CreepLv36")) {
			readCreepCsv.PassCreep36CsvInfo ();
		}
		if (gameObject.name.Contains ("CreepLv37")) {
			readCreepCsv.PassCreep37CsvInfo ();
		}
		if (gameObject.name.Contains ("CreepLv38")) {
			readCreepCsv.PassCreep38CsvInfo ();
		}
		if (gameObject.name.Contains ("CreepLv39")) {
			readCreepCsv.PassCreep39CsvInfo ();
		}
		if (gameObject.name.Contains ("CreepLv40")) {
			readCreepCsv.PassCreep40CsvInfo ();
		}
		if (gameObject.name.Contains ("CreepLv41")) {
			readCreepCsv.PassCreep41CsvInfo ();
		}
		if (gameObject.name.Contains ("CreepLv42")) {
			readCreepCsv.PassCreep42CsvInfo ();
		}
		// These are the reader's fields at this moment; if no key matched the name, they are
		// whatever the reader already held.
		maxHealth = readCreepCsv.creepMaxhealth_;
		originSpeed = readCreepCsv.creepSpeed_;

		curSpeed = originSpeed; 

		if (gameObject.name.Contains ("way1")) {
			targetPoint = Waypoint2.point2s;
		} else {
			targetPoint = Waypoints.points;
		}

		// Start aims at element 1 while waypointsIndex is still 0, so the first arrival re-targets
		// element 1 and the next frame moves on to element 2; the array needs at least two points.
		target = targetPoint [1 ];



	}

	// Update is called once per frame
	void Update () {
				Vector3 dir = target.position - transform.position;
				// The direction is normalized, so each step is curSpeed times frame time whatever
				// the distance: curSpeed 3 at 0.02 s per frame moves 0.06 units.
				transform.Translate (dir.normalized * curSpeed * Time.deltaTime, Space.World);


				newRotate = Quaternion.LookRotation (-dir, transform.forward);
				// Zeroing x and y leaves only the z and w parts, so only a turn about the z axis
				// survives; Lerp at 5 times frame time eases toward it.
				newRotate.x = 0;
				newRotate.y = 0;
				transform.rotation = Quaternion.Lerp (transform.rotation, newRotate, 5 * Time.deltaTime);
				if (Vector3.Distance (transform.position, target.position) <= 0.2f) {
					GetNexWaypoint ();
				}
	}
	void GetNexWaypoint() {
		if (waypointsIndex >= targetPoint.Length -1) {
			return;
		}
		waypointsIndex++;
		target = targetPoint [waypointsIndex];

	}

	public void ReduceSpeed(float reduceSpeed,float fxDuration){
			// Slows multiply but are floored at originSpeed*(1-reduceSpeed), so they don't stack:
			// originSpeed 4 and reduceSpeed 0.5 gives 2, and a second call gives 1, raised back to
			// 2.
			curSpeed = curSpeed * (1 - reduceSpeed);
			if (curSpeed <= originSpeed * (1- reduceSpeed)) {
				curSpeed = originSpeed * (1- reduceSpeed);
			}
			// Each call schedules its own restore and earlier ones stay queued, so the first to
			// fire returns full speed.
			Invoke ("SlowDurationMt" , fxDuration);
	
	}

	public void SlowDurationMt(){
		curSpeed = originSpeed;
	}

	public void StunCreep() {
		StartCoroutine (Stun());

	}

	IEnumerator Stun(){
		// Halts the creep for 0.1 s, then resets to originSpeed, which also clears any slow in
		// effect.
		curSpeed = 0f;
		yield return new WaitForSeconds(0.1f);
		curSpeed = originSpeed;
	}



}
