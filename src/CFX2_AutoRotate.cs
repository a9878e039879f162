/*
 * Spins the object every frame by speed degrees per second on each axis.
 */
using UnityEngine;

public class CFX2_AutoRotate : MonoBehaviour {
	
	public Vector3 speed = new Vector3(0f, 40f, 0f);	// Angles per second
	
	void Update () {
		transform.Rotate(speed * Time.deltaTime);
	}
}
