/*
 * Publishes this object's children, in hierarchy order, as the static points array during Awake.
 */
using UnityEngine;

public class Waypoints : MonoBehaviour {
    public static Transform[] points;

    void Awake()
    {
        points = new Transform[transform.childCount];
        for (int i = 0; i < transform.childCount; i++) points[i] = transform.GetChild(i);

    }
}
