using UnityEngine;

public class CreepsContainer : MonoBehaviour
{

    GameObject[] ListCreeps;
	// Use this for initialization
	void Start ()
    {
        // Collects every direct child first, then hides each one at scene start.
        ListCreeps = new GameObject[transform.childCount];
        for (int i = 0; i < transform.childCount; i++)
            ListCreeps[i] = transform.GetChild(i).gameObject;
        foreach (GameObject creep_ in ListCreeps)
            creep_.SetActive(false);
    }
	
	// Update is called once per frame
	void Update ()
    {
		
	}
}
