using UnityEngine;
using System.Collections;
using DG.Tweening;

/// <summary>
/// Example with sequences
/// </summary>
public class Sequences : MonoBehaviour
{
    public Transform cube;
    public float duration = 4;

    IEnumerator Start()
    {
        // Start as a coroutine delays the sequence by one second.
        yield return new WaitForSeconds(1);

        // Create a sequence
        // NOTE: you can also declare a Sequence sequence; and then use sequence = DOTween.Sequence() to assign it. 
        Sequence s = DOTween.Sequence();
        s.Append(cube.DOMoveX(6, duration)
            .SetRelative()
            .SetEase(Ease.InOutQuad)
        );
        // Inserted at time 0 and lasting duration/2 with 2 yoyo loops, it rotates there and back
        // over the full duration. With the default 4, that is 2 + 2 seconds.
        s.Insert(0, cube.DORotate(new Vector3(0, 45, 0), duration / 2)
            .SetEase(Ease.InQuad)
            .SetLoops(2, LoopType.Yoyo)
        );
        // Starts halfway, so the colour change ends together with the move. The Renderer is
        // required on the cube.
        s.Insert(duration / 2, cube.GetComponent<Renderer>().material.DOColor(Color.yellow, duration / 2));
        // The whole sequence plays forward and back forever. Loops inside it are finite, as nested
        // tweens require.
        s.SetLoops(-1, LoopType.Yoyo);
    }
}
