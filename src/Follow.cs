using UnityEngine;
using DG.Tweening;

/// <summary>
/// Example of how you should handle refreshing a tween during the game, using DOMove and followTween
/// </summary>
public class Follow : MonoBehaviour
{
    public Transform target; // Gameobject that we will follow
    private Vector3 targetLastPos;
    private Tweener tween;

    void Start()
    {
        // This way we can easily refresh it anytime we want
        tween = transform.DOMove(target.position, 2)
            .SetAutoKill(false);
        targetLastPos = target.position;
    }

    void Update()
    {
        // By doing this check we avoid to refresh a tween for nothing,
        // which would anyway not be a problem since DOTween refreshes it without creating GC,
        // but still it's best to avoid unnecessary refreshing
        if (targetLastPos == target.position) {
            // Unity's Vector3 equality is approximate, so tiny jitter of the target does not count
            // as movement.
            return;
        }
        // We set a new target and restart the tween from its current position
        tween.ChangeEndValue(target.position, true).Restart();
        targetLastPos = target.position;
    }
}
