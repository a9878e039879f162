using UnityEngine;

public class InfinityScrollUndermap : MonoBehaviour {
	public float speedScroll = 0.5f ;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		Vector2 offset = new Vector2 (Time.deltaTime*speedScroll, 0f);
		GetComponent<Renderer>().material.mainTextureOffset += offset;
	}
}
