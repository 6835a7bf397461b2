using UnityEngine;
using DG.Tweening;

/// <summary>
/// Shameless example of following a path
/// </summary>
public class Paths : MonoBehaviour
{
    public Transform target; // Object to move 
    public PathType pathType = PathType.CatmullRom;
    // Path waypoints
    public Vector3[] waypoints = new Vector3[] {
		new Vector3(4, 2, 6),
		new Vector3(8, 6, 14),
		new Vector3(4, 6, 14),
		new Vector3(0, 6, 6),
		new Vector3(-3, 0, 0)
	};

    // Use this for initialization
    void Start()
    {
        // Closing the path adds a segment from the last waypoint back to the first, so the loop
        // goes round without a jump.
        Tween t = target.DOPath(waypoints, 4f, pathType)
            .SetOptions(true, AxisConstraint.None, AxisConstraint.None) // Close the path, no axis locked
            .SetLookAt(0.001f);// Look towards the next waypoint (anticipating it using 0.001, which is always better than 0)
        // Loops -1 repeats forever. Linear ease keeps the pace even across each 4 second lap.
        t.SetEase(Ease.Linear).SetLoops(-1);
    }
}
