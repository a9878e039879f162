/*
 * Spawns one out-of-crystal animation under its container whenever PlayerStart.Money is below the
 * given value; otherwise it does nothing. Each call adds a new instance, and object_ keeps only
 * the latest.
 */
using UnityEngine;

public class PlayOutCrystalAnimScritp : MonoBehaviour {
    public GameObject outCrystalAnim;
    public GameObject outCrystalContainer;
    private GameObject object_;

	// Use this for initialization
	void Start () {
	
	}
	
	public void ShowOutCrystalAnim(float valueCrystal_)
    {
        if(PlayerStart.Money < valueCrystal_)
        {
            object_ = GameObject.Instantiate(outCrystalAnim) as GameObject;
            object_.transform.SetParent(outCrystalContainer.transform);
            // Centres the instance on the container after parenting.
            object_.transform.localPosition = Vector3.zero;
            Debug.Log("a");
        }

    }
}
