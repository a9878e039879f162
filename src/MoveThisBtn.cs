/*
 * Toggles a popup from a button. Each MoveThisIconDown call flips between lowering this button to
 * local y -90 with popupCanvas shown, and restoring y 0 with it hidden. MouseClickEvenMt closes it
 * on a click that hits no 2D collider.
 */
using UnityEngine;
using UnityEngine.EventSystems;


public class MoveThisBtn : MonoBehaviour {

	public GameObject popupCanvas ;
	public GameObject Center ;
	/// <summary>
	/// True means closed, with the button at y 0; each toggle flips it.
	/// </summary>
	bool checkMouseDown = true;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}

	public	void MoveThisIconDown(){
		if (checkMouseDown) {
			
			checkMouseDown = false;
			gameObject.GetComponent<RectTransform> ().localPosition = new Vector3 (gameObject.GetComponent<RectTransform> ().localPosition.x, -90, gameObject.GetComponent<RectTransform> ().localPosition.z);
			popupCanvas.SetActive (true);
			Debug.Log ("ten cua button" + transform.name );
		} else {
			checkMouseDown = true;
			gameObject.GetComponent<RectTransform> ().localPosition = new Vector3 (gameObject.GetComponent<RectTransform> ().localPosition.x, 0, gameObject.GetComponent<RectTransform> ().localPosition.z);
			popupCanvas.SetActive (false);
			Debug.Log ("ten cua button" + transform.name );
		}

	}

	void MouseClickEvenMt() {

		if (Input.GetMouseButtonDown (0)) {


			// A zero direction returns only colliders at the pointer's world point; any hit leaves
			// the popup as it is.
			RaycastHit2D[] hitList = Physics2D.RaycastAll (Camera.main.ScreenToWorldPoint (Input.mousePosition), Vector2.zero);
			if (hitList != null && hitList.Length > 0) {
				return;
			}
			checkMouseDown = true;
			gameObject.GetComponent<RectTransform> ().localPosition = new Vector3 (gameObject.GetComponent<RectTransform> ().localPosition.x, 0, gameObject.GetComponent<RectTransform> ().localPosition.z);
			popupCanvas.SetActive (false);
			Debug.Log ("ten cua button" + transform.name );


		}
	}

}
