/*
 * Moves the object along one of two shared waypoint arrays, chosen by Way1or0, and loops back
 * after the last point. Start snaps it to point 0 and holds its speed at 0 for delayTime seconds.
 * Update then steers toward the current target and advances once within 0.2 units.
 */
using UnityEngine;
using System.Collections;

public class ArrowMove : MonoBehaviour {
	private Transform target;
	private Transform[] targetPoint;
	private int waypointsIndex;
	public int Way1or0;
	private float curSpeed;


	public float delayTime;

	private Vector3 angleVector3;

	// Use this for initialization
	void Start () {
		if (Way1or0 == 0) {
			targetPoint = Waypoints.points;
		} else {
			targetPoint = Waypoint2.point2s;
		}

		target = targetPoint [0];
		transform.position = target.position;

		StartCoroutine (delayAsecs (delayTime));
	}

	IEnumerator delayAsecs (float delayTime){
		curSpeed = 0;
		yield return new WaitForSeconds(delayTime);
		curSpeed = 2;
	}

	// Update is called once per frame
	void Update () {
		Vector3 dir = (target.position) - transform.position;
		transform.Translate(dir.normalized * curSpeed *  Time.deltaTime ,Space.World);
		Quaternion targetRotation = Quaternion.LookRotation (-dir, transform.forward);
		// Zeroing x and y keeps only the z part, so it turns in the 2D plane.
		targetRotation.x = 0;
		targetRotation.y = 0;
		transform.rotation = Quaternion.Lerp (transform.rotation,targetRotation,2.5f *2 * Time.deltaTime);


		if ((Vector3.Distance (transform.position,target.position))<=0.2f) {
			GetNexWaypoint ();
		}

	}

	void GetNexWaypoint(){ // code Waypoit
		// Example with 4 points: at index 3 it jumps to point 0, the index resets and then becomes
		// 1, so the next target is point 1.
		if (waypointsIndex >= targetPoint.Length -1) {
			transform.position = targetPoint [0].position;
			waypointsIndex = 0;
		}
		waypointsIndex ++;
		target = targetPoint [waypointsIndex];
	}
}
