using UnityEngine;

/// <summary>
/// Map panning on the level camera: while isPanning, a mouse drag moves Camera.main by the drag.
/// </summary>
public class TouchMap : MonoBehaviour
{
    public static bool isPanning = true;
    private Vector3 lastMousePos;

    void Start()
    {
        isPanning = true;
    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            lastMousePos = Input.mousePosition;
        }
        else if (Input.GetMouseButton(0) && isPanning)
        {
            Camera.main.transform.position -= Input.mousePosition - lastMousePos;
            lastMousePos = Input.mousePosition;
        }
    }
}
