using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DelayThisByTime : MonoBehaviour {
    public float delayT;
	// Use this for initialization
	void Start () {
        StartCoroutine(delayAfter(delayT));
	}

    IEnumerator delayAfter(float delayT_)
    {
        // WaitForSeconds uses scaled time, so a timeScale of 0 holds the delay.
        yield return new WaitForSeconds(delayT_);
        gameObject.SetActive(true);
    }

	// Update is called once per frame
	void Update () {
		
	}
}
