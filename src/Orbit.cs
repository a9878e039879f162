/*
 * Rotates this object around the world origin on the vertical axis each frame.
 */
using UnityEngine;

public class Orbit : MonoBehaviour {
	public float degreesPerSecond = 10f;
	
	void Update () {
		this.transform.RotateAround (Vector3.zero, Vector3.up , degreesPerSecond * Time.deltaTime);
	}
}
