using UnityEngine;

public class HealthBarFacing : MonoBehaviour {
	//point
	public float yAddjust ;
	private Vector3 vector3Adjust;
	private RectTransform rectTrans;

	// Use this for initialization
	void Start () {
		vector3Adjust.x = 0 ;
		// A starting world height of 5 gives a lift of 0.5 above the parent.
		vector3Adjust.y = transform.position.y/10 ;
		vector3Adjust.z = 0 ;
	}
	
	// Update is called once per frame
	void Update () {
		transform.rotation = Camera.main.transform.rotation;
		// Needs a parent, and is re-pinned to it every frame.
		transform.position = transform.parent.position + vector3Adjust;
	}
}
