/*
 * Holds two click events set in the Inspector; Update does nothing with them.
 */
using UnityEngine;
using UnityEngine.UI;
public class MenuItem1 : MonoBehaviour {

	public Button.ButtonClickedEvent OnClick;
	public Button.ButtonClickedEvent OnOtherMenuClick;

	void Update () {
	
	}

}
