/*
 * Helpers for Unity UI layout: they find points inside bounds or rects from a normalized pivot,
 * convert child-local points into parent space, measure the combined box of active RectTransforms
 * relative to an ancestor, and resize a RectTransform so it wraps its children.
 * MakeRectFitChildren drives the rest. For each direct child it calls
 * CalculateRelativeRectTransformBounds, which refills the static _childTransList through
 * CustomGetRectTransformInChildren and reads corners into the static _Corners array. Because both
 * buffers are shared, calls to the bounds methods must not overlap. FixTextHeight and FixTextWidth
 * size a Text to its preferred size.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// 一些UGUI的通用工具函数
/// </summary>
public static class CustomUITools
{
    //--------------------------------------------------------------------------------------------

    static void SetLayerRecursive(Transform trans, GameObject go, int layer)
    {
        // 其本身对应的层
        go.layer = layer;
        int childCount = trans.childCount;
        if (childCount <= 0)
        {
            return;
        }

        // 遍历子物体
        for (int i = 0; i < childCount; ++i)
        {
            Transform childTrans = trans.GetChild(i);
            // Each child is passed with its own GameObject, so trans and go are expected to be the
            // same object; only go's layer is written, and trans only supplies the children.
            SetLayerRecursive(childTrans, childTrans.gameObject, layer);
        }
    }

    /// <summary>
    /// Maps a 0..1 pivot onto the bounds' x and y and ignores z. For example, pivot (0.5, 0.5) on
    /// min (-10, 0) and max (30, 20) gives (10, 10).
    /// </summary>
    public static Vector2 GetPivotXYOfBounds(Vector2 pivot, Bounds b)
    {
        var pivotX = b.min.x + (b.max.x - b.min.x) * pivot.x;
        var pivotY = b.min.y + (b.max.y - b.min.y) * pivot.y;

        return new Vector2(pivotX, pivotY);
    }

    /// <summary>
    /// Does the same for a Rect. For a RectTransform's own rect, which Unity lays out around the
    /// pivot, this gives the pivot's local point, about (0, 0).
    /// </summary>
    public static Vector2 GetPivotXYOfRect(Vector2 pivot, Rect rect)
    {
        var pivotX = rect.min.x + (rect.max.x - rect.min.x) * pivot.x;
        var pivotY = rect.min.y + (rect.max.y - rect.min.y) * pivot.y;

        return new Vector2(pivotX, pivotY);
    }

    //--------------------------------------------------------------------

    /// <summary>
    /// 将某个子元素的坐标转换到其父元素的坐标系
    /// </summary>
    /// <param name="trans"></param>
    /// <param name="pos"></param>
    /// <returns></returns>
    public static Vector3 ChildLocalToParentLocal(Transform trans, Vector3 pos)
    {
        // The point goes from trans's local space to world space, which applies its own position,
        // rotation and scale, and then into the parent's local space. trans.parent must not be
        // null.
        Vector3 localToWorld = trans.TransformPoint(pos);
        return trans.parent.InverseTransformPoint(localToWorld);
    }

    /// <summary>
    /// 获取某个RT的相对坐标，相对于某个祖先节点的坐标系
    /// </summary>
    /// <param name="root"></param>
    /// <param name="child"></param>
    /// <returns></returns>
    public static Bounds CalculateRelativeRectTransformBounds(Transform root, Transform child)
    {
        // The shared list still holds the previous call's results, so it is cleared before
        // collecting.
        _childTransList.Clear();
        CustomGetRectTransformInChildren(child, _childTransList);

        if (_childTransList.Count <= 0)
        {
            // Returns a zero box at the origin when child is inactive or has no RectTransform in
            // its subtree.
            return new Bounds(Vector3.zero, Vector3.zero);
        }

        // src: https://forum.unity3d.com/threads/how-to-calculate-ui-world-bounds.254669/#post-1956140
        var vMin = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue);
        var vMax = new Vector3(float.MinValue, float.MinValue, float.MinValue);
        // Corners come back in world space, and this matrix converts them into root's local space,
        // so the result is relative to root.
        Matrix4x4 toLocal = root.worldToLocalMatrix;
        int childCount = _childTransList.Count;
        int needCalCount = 0;
        for (int rectTransIndex = 0; rectTransIndex < childCount; rectTransIndex++)
        {
            if (_childTransList[rectTransIndex].gameObject.activeSelf)
            {
                needCalCount++;
                // GetWorldCorners overwrites the shared four-slot _Corners array for each
                // transform.
                _childTransList[rectTransIndex].GetWorldCorners(_Corners);
                for (int i = 0; i < 4; i++)
                {
                    // 计算顶点尺度
                    Vector3 v = toLocal.MultiplyPoint3x4(_Corners[i]);
                    // Keeps the per-axis extremes over every corner. For example, corners at x =
                    // -50 and 50 give vMin.x = -50 and vMax.x = 50.
                    vMin = Vector3.Min(v, vMin);
                    vMax = Vector3.Max(v, vMax);
                }
            }
        }

        if (needCalCount > 0)
        {
            // A zero-size box at vMin, grown to include vMax, spans exactly vMin..vMax, with its
            // center at their midpoint.
            Bounds bounds = new Bounds(vMin, Vector3.zero);
            bounds.Encapsulate(vMax);
            return bounds;
        }
        
        return new Bounds(Vector3.zero, Vector3.zero);
    }

    /// <summary>
    /// 自实现的递归查找函数，以便可以排除GameObject置为隐藏的RT
    /// </summary>
    /// <param name="trans"></param>
    static void CustomGetRectTransformInChildren(Transform trans, List<RectTransform> rectTransList)
    {
        // 这里自己实现的递归查找函数，因为如果GameObject置为隐藏无法被unity自带的GetComponent查找到，
        // 但是还是可以被GetComponenet查找到(用于动态激活隐藏的GameObject)
        // 所以才需要自己实现递归函数, 如果GameObject被隐藏了则整个都不遍历，以提升性能
        if (!trans.gameObject.activeSelf)
        {
            // Returning here skips the whole subtree of an inactive object. Only the object's own
            // flag is checked, so inactive ancestors of the starting transform do not stop the
            // walk.
            return;
        }

        RectTransform rectTrans = trans.GetComponent<RectTransform>();
        if (rectTrans)
        {
            // Objects without a RectTransform are left out, but their children are still visited.
            rectTransList.Add(rectTrans);
        }

        // 遍历子物体
        int childCount = trans.childCount;
        for (int i = 0; i < childCount; ++i)
        {
            CustomGetRectTransformInChildren(trans.GetChild(i), rectTransList);
        }
    }

    //--------------------------------------------------------------------
    

    /// <summary>
    /// 自动设置矩形宽高边框，让其刚好合适大小能框住所有UI元素
    /// </summary>
    /// <param name="trans"></param>
    /// <returns></returns>
    public static Vector2 MakeRectFitChildren(this RectTransform trans)
    {
        int childCount = trans.childCount;
        if (childCount <= 0)
        {
            // With no children the rect is collapsed to 0×0 and its position is left unchanged.
            trans.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, 0);
            trans.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 0);
            return Vector2.zero;
        }

        // 第一步，把自己相对坐标系中的矩形计算出来
        Bounds bounds = new Bounds();
        // Each child's pivot position in this rect's local space is recorded before the rect is
        // moved and resized. Step four uses these to restore the children, indexed the same as
        // GetChild(i).
        List<Vector2> childrenPivotPos = new List<Vector2>();
        for (int i = 0; i < childCount; i++)
        {
            // Every direct child is expected to be a RectTransform.
            RectTransform childTrans = trans.GetChild(i) as RectTransform;
            Bounds relativeBounds = CalculateRelativeRectTransformBounds(trans, childTrans);
            var pivotPos = GetPivotXYOfRect(childTrans.pivot, childTrans.rect);
            var pivotPosInParent = ChildLocalToParentLocal(childTrans, new Vector3(pivotPos.x, pivotPos.y, 0f));
            // A position is recorded for every child, active or not, so the indices stay aligned
            // with step four.
            childrenPivotPos.Add(new Vector2(pivotPosInParent.x, pivotPosInParent.y));
            if (childTrans.gameObject.activeSelf)
            {
                // A zero size marks the box as not yet set. The first child's bounds replace the
                // default box instead of being merged with it, so the origin is not pulled in.
                if (bounds.size == Vector3.zero)
                {
                    bounds = relativeBounds;
                }
                else
                {
                    bounds.Encapsulate(relativeBounds);
                }
            }
        }

        //-----------------------------------------------------------------------

        // 第二步，把自己的像素坐标挪到中心，和子节点边框的中心点重合
        var pivotRectCenter = GetPivotXYOfBounds(trans.pivot, bounds);
        // The offset is computed in local units and added straight to anchoredPosition, which
        // matches only when this rect has unit scale and no rotation. For example, with pivot x
        // 0.5 and bounds x -20..60, the pivot point moves 20 to the right.
        var transPivotPos = GetPivotXYOfRect(trans.pivot, trans.rect);
        var needMove = (pivotRectCenter - transPivotPos);
        trans.anchoredPosition = trans.anchoredPosition + needMove;

        //-----------------------------------------------------------------------

        // 第三步，把自己的矩形改为刚好合适大小能框住所有UI元素
        trans.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, bounds.size.x);
        trans.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, bounds.size.y);

        //-----------------------------------------------------------------------

        // 第四步，再把所有直系子节点往中心移动，说白了就是将所有子节点原本位置设置为原本的矩形的坐标和新的矩形的坐标的差
        for (int i = 0; i < childCount; i++)
        {
            RectTransform childTrans = trans.GetChild(i) as RectTransform;
            Rect pivotRect = new Rect();
            // The child's anchors are placed inside the new box, and the child's pivot within that
            // anchor area gives Unity's reference point for anchoredPosition. The recorded
            // position minus that point restores the child. For example, with anchors 0.5, bounds
            // x -20..60 and a recorded pivot x of 0, anchoredPosition.x becomes -20.
            pivotRect.min = GetPivotXYOfBounds(childTrans.anchorMin, bounds);
            pivotRect.max = GetPivotXYOfBounds(childTrans.anchorMax, bounds);
            var childPivotPos = GetPivotXYOfRect(childTrans.pivot, pivotRect);
            var recordedPivotPos = childrenPivotPos[i];
            var setPosInBounds = recordedPivotPos - childPivotPos;
            childTrans.anchoredPosition = setPosInBounds;
        }

        // Returns the new width and height; z is dropped.
        return new Vector2(bounds.size.x, bounds.size.y);
    }

    //--------------------------------------------------------------------

    /// <summary>
    /// 将文字内容的高度调整为文字实际渲染高度
    /// </summary>
    /// <param name="text"></param>
    public static float FixTextHeight(Text text)
    {
        // Text wraps to its current width, so set the width before reading preferredHeight.
        var pHeight = text.preferredHeight;
        text.rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, pHeight);
        return pHeight;
    }

    /// <summary>
    /// 将文字内容的宽度调整为文字实际渲染宽度
    /// </summary>
    public static float FixTextWidth(Text text)
    {
        var pWidth = text.preferredWidth;
        text.rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, pWidth);
        return pWidth;
    }
    
    /// <summary>
    /// Scratch buffers reused by the bounds calculation to avoid allocating on each call; their
    /// contents are only meaningful during a call.
    /// </summary>
    private static Vector3[] _Corners = new Vector3[4];
    private static List<RectTransform> _childTransList = new List<RectTransform>();
}
