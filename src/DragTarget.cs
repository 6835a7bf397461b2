using UnityEngine;

/// <summary>
/// Attached to a game object with a collider and allows dragging.
/// </summary>
public class DragTarget : MonoBehaviour
{
    /// <summary>Cached transform</summary>
    private Transform t;
    /// <summary>Cached main camera, used in conversions between coordinate spaces</summary>
    private Camera mainCam;
    /// <summary>Stores the offset between the transform position and the position of the mouse when dragging begins</summary>
    private Vector3 offset;

    /// <summary>
    /// Camera.main needs a camera tagged MainCamera when this runs, or later conversions throw.
    /// </summary>
    void Start()
    {
        // Store a reference of our transform component.
        t = transform;
        // Store a reference of the main camera in our scene.
        mainCam = Camera.main;
    }

    /// <summary>
    /// Mouse callbacks only fire if this object has a collider.
    /// </summary>
    void OnMouseDown()
    {
        // Store the position of the mouse.
        Vector2 mousePos = Input.mousePosition;
        // Get the Z position of our game object in relevant to our camera.
        float objZPos = mainCam.WorldToScreenPoint(t.position).z;
        // Convert our mouse position into a position in the game and apply the Z position of our object.
        Vector3 targetMousePos = mainCam.ScreenToWorldPoint(new Vector3(mousePos.x, mousePos.y, objZPos));
        // Calculate an offset to then offset the move of the object based of where the user did begin the click to where the user moved to during the drag.
        offset = t.position - targetMousePos;
    }

    void OnMouseDrag()
    {
        // Store the position of the mouse.
        Vector2 mousePos = Input.mousePosition;
        // Get the Z position of our game object in relevant to our camera.
        float objZPos = mainCam.WorldToScreenPoint(t.position).z;
        // Convert our mouse position into a position in the game and apply the Z position of our object.
        // Add the offset so the object doesn't move to the mouse, but to the mouse plus the offset.
        t.position = mainCam.ScreenToWorldPoint(new Vector3(mousePos.x, mousePos.y, objZPos)) + offset;
    }
}
