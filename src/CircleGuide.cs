/*
 * Draws a circular guide around a target by writing a radius into the material's _Slider float.
 * The plain overload sizes the circle to fit the target. The scaled overload starts at a multiple
 * of that radius, and Update eases it back. TweenGuide animates the radius from 1200 down to a
 * given value with DOTween.
 */
using DG.Tweening;
using UnityEngine;

public class CircleGuide : GuideBase
{
    float r;
    float scaleR;

    public override void Guide(Canvas canvas, RectTransform target, TranslateType translateType = TranslateType.Direct, float moveTime = 1)
    {
        base.Guide(canvas, target, translateType, moveTime);
        float width = targetCorners[3].x - targetCorners[0].x;
        float height = targetCorners[1].y - targetCorners[0].y;
        // Half the diagonal of the target's rect, so the circle reaches its corners: a 200 by 100
        // target gives sqrt(100² + 50²) ≈ 111.8.
        r = Mathf.Sqrt((width / 2) * (width / 2) + (height / 2) * (height / 2));
        material.SetFloat("_Slider", r);
    }

    public override void Guide(Canvas canvas, RectTransform target, float scale, float time, TranslateType translateType = TranslateType.Direct,
        float moveTime = 1)
    {
        Guide(canvas, target, translateType, moveTime);
        scaleR = r * scale;
        material.SetFloat("_Slider", scaleR);
        scaleTime = time;
        isScaling = true;
        scaleTimer = 0;
    }


    protected override void Update()
    {
        base.Update();
        if (isScaling)
        {
            material.SetFloat("_Slider", Mathf.Lerp(scaleR, r, scaleTimer));
        }
    }

    public void TweenGuide(Canvas canvas,RectTransform target, float endRadius,float duration)
    {
        Guide(canvas,target,TranslateType.Direct,1);
        transform.DOKill();
        material.SetFloat("_Slider", 1200f);
        var value = 1200f;
        DOTween.To(() => value, v =>
        {
            value = v;
            material.SetFloat("_Slider", value);
        }, endRadius, duration).SetTarget(transform);
    }
}
