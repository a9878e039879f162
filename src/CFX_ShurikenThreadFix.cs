using System.Collections;

using UnityEngine;

/* ====================================================================
 * Fixes a long standing Shuriken bug. Read more at the "Known issues" section.
 * ==================================================================== */
public class CFX_ShurikenThreadFix : MonoBehaviour
{
	private ParticleSystem[] systems;

	// Use this for initialization
	void OnEnable()
	{
		// Children are gathered again on each enable, so systems added since the last enable are
		// included.
		systems = GetComponentsInChildren<ParticleSystem>();

		// Stop emitting
		foreach (ParticleSystem ps in systems)
		{
			ps.enableEmission = false;
		}

		StartCoroutine("WaitFrame");
	}

	IEnumerator WaitFrame()
	{
		// Emission stays off for one frame. Then every system is switched back on and restarted
		// together with its children.
		yield return null;
		
		// Start emitting
		foreach (ParticleSystem ps in systems)
		{
			ps.enableEmission = true;
			ps.Play(true);
		}
	}
}
