using UnityEngine;
using System.Collections;

/// <summary>
/// Deactivates rather than destroys, so pooled effects can be reused; the timer starts on every
/// activation.
/// </summary>
public class DeactivePoolObjByTime : MonoBehaviour {
	public float lifeTime;
	private float timer;

	void OnEnable () 
	{
		StartCoroutine(deactiveBytime(lifeTime));
	}
	IEnumerator deactiveBytime(float lifeTime_)
	{
		yield return new WaitForSeconds(lifeTime_);
		gameObject.SetActive(false);
	}
}
