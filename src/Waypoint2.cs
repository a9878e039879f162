/*
 * Copies this object's children, in hierarchy order, into the static point2s array during Awake
 * for other scripts to read.
 */
using UnityEngine;

public class Waypoint2 : MonoBehaviour
{
    public static Transform[] point2s;

    void Awake()
    {
        point2s = new Transform[transform.childCount];
        for (int i = 0; i < point2s.Length; i++)
        {
            point2s[i] = transform.GetChild(i);
        }
    }
}
