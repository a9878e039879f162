/*
 * Loads the scene at build index 1 with the legacy LoadLevel call.
 */
using UnityEngine;

public class S1ToSelecMapSceneOnAnimation : MonoBehaviour {

	public void backToSelectMap()
	{
		Application.LoadLevel(1);
	}
}
