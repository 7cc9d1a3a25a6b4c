using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// How the guide's hole reaches its target: at once, or moving there over moveTime.
/// </summary>
public enum TranslateType
{
    Direct,
    Slow,
}

/// <summary>
/// Base of the guide masks: an Image whose material cuts a hole at "_Center". Guide reads the target's corners in the
/// canvas's local space and puts the centre there; subclasses size the hole and may animate it with the scale fields,
/// which Update advances (scaleTimer runs from 0 to 1 over scaleTime and stays true for the frame it reaches 1).
/// </summary>
[RequireComponent(typeof(Image))]
public abstract class GuideBase : MonoBehaviour
{
    protected Material material;
    protected Vector3[] targetCorners = new Vector3[4];
    protected float scaleTime;
    protected bool isScaling;
    protected float scaleTimer;

    private Vector4 center;
    private Vector4 moveFrom;
    private float moveTime;
    private float moveTimer;
    private bool isMoving;

    public virtual void Guide(Canvas canvas, RectTransform target, TranslateType translateType = TranslateType.Direct, float moveTime = 1)
    {
        material = GetComponent<Image>().material;
        target.GetWorldCorners(targetCorners);
        for (int i = 0; i < targetCorners.Length; i++)
        {
            targetCorners[i] = canvas.transform.InverseTransformPoint(targetCorners[i]);
        }

        center = new Vector4((targetCorners[0].x + targetCorners[2].x) / 2, (targetCorners[0].y + targetCorners[2].y) / 2, 0, 0);
        if (translateType == TranslateType.Direct)
        {
            isMoving = false;
            material.SetVector("_Center", center);
        }
        else
        {
            moveFrom = material.GetVector("_Center");
            this.moveTime = moveTime;
            moveTimer = 0;
            isMoving = true;
        }
    }

    public abstract void Guide(Canvas canvas, RectTransform target, float scale, float time, TranslateType translateType = TranslateType.Direct,
        float moveTime = 1);

    protected virtual void Update()
    {
        if (isMoving)
        {
            moveTimer += Time.deltaTime;
            float t = moveTime > 0 ? Mathf.Clamp01(moveTimer / moveTime) : 1;
            material.SetVector("_Center", Vector4.Lerp(moveFrom, center, t));
            isMoving = t < 1;
        }

        if (isScaling)
        {
            if (scaleTimer >= 1)
            {
                isScaling = false;
            }
            else
            {
                scaleTimer = scaleTime > 0 ? Mathf.Min(1, scaleTimer + Time.deltaTime / scaleTime) : 1;
            }
        }
    }
}
