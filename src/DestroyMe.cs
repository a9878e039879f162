/*
 * Destroys its GameObject aliveTime seconds after Start, two by default.
 */
using UnityEngine;

public class DestroyMe : MonoBehaviour {

	public float aliveTime=2f;
	void Start () 
	{
		Destroy(gameObject,aliveTime);
	}
}
