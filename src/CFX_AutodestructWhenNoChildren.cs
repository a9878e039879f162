using UnityEngine;

/* 
 * (!) This script automatically destroys its GameObject when it has no more children.
 * This can be useful if you're implementing a system that destroys all its objects when completed or when cleaning up the scene.
 */
public class CFX_AutodestructWhenNoChildren : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        // Destroy if no children are present
        if(transform.childCount == 0)
            Destroy(gameObject);
    }
}
