using UnityEngine;

//this is to save all the spawnpoint into array and it is refered to spawner
//the enemy must follow thouse points
public class SpawnPointArray : MonoBehaviour
{ 
    /// <summary>
    /// This is static, so it stays null until this Start runs, and each new instance overwrites it.
    /// </summary>
    public static Transform[] StartPointArr;
    // Start is called before the first frame update
    void Start()
    {

        StartPointArr = new Transform[transform.childCount];// make a same size of the chiled point which is set 

        // Hierarchy child order sets the point order.
        for (int i = 0; i < transform.childCount; i++)// loop for saving the points
        {
            StartPointArr[i] = transform.GetChild(i);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
