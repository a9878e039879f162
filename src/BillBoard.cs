using UnityEngine;

/// <summary>
/// Copying the camera rotation each frame keeps this parallel to the screen.
/// </summary>
public class BillBoard : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.rotation = Camera.main.transform.rotation;
	}
}
