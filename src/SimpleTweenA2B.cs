/*
 * While enabled, moves the object back and forth between local positions from and to, starting
 * again at from on each enable. The -1 loop count never ends, so OnDisable kills the tween.
 */
using DG.Tweening;
using DG.Tweening.Core;
using UnityEngine;

public class SimpleTweenA2B : MonoBehaviour
{
    public Vector2 from;
    public Vector2 to;

    public float duration = 0.5f;
    
    
    private TweenerCore<Vector3, Vector3, DG.Tweening.Plugins.Options.VectorOptions> tween;
    
    void OnEnable()
    {
        transform.localPosition = from;

        tween = transform.DOLocalMove(to, this.duration).SetLoops(-1, LoopType.Yoyo);
    }

    void OnDisable()
    {
        if (tween != null)
        {
            tween.Kill();
        }
    }
}
