using UnityEngine;

//this script is used for giving shadow of air balloons 
//doing so it refers to the root of this gameObject and gets its opsition
public class ShadowScript : MonoBehaviour
{
    public Vector3 vector3Adjust = new Vector3(0.1f, 0.15f, 0);
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // The shadow follows the root, keeping a fixed world offset however deep in the hierarchy
        // it sits.
        transform.position = transform.root.position + vector3Adjust;
    }
}
