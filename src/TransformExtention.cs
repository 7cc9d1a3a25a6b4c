/*
 * Extension methods on Unity Transform, GameObject, Component and RectTransform, marked
 * LuaCallCSharp so XLua can call them from Lua. A private breadth-first walker drives
 * FindChildBFS, and FindChildComponent uses FindChildBFS. The other helpers add a component only
 * when it is absent, switch active state and layer across hierarchies, resize or stretch rect
 * transforms, destroy children, and look up component types from name strings for callers that
 * cannot pass a System.Type. The class keeps no state; each method works only on the objects
 * passed in.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using XLua;

[LuaCallCSharp]
public static class TransformExtention
{
    #region BFS相关API
    /// <summary>
    /// 广度优先遍历-访问view
    /// </summary>
    /// <typeparam name="TP">自定义参数类型</typeparam>
    /// <typeparam name="TR">自定义返回类型</typeparam>
    /// <param name="root"></param>
    /// <param name="visitFunc">自定义操作函数</param>
    /// <param name="para">自定义参数</param>
    /// <returns></returns>
    private static TR BFSVisit<TP, TR>(this Transform root, Func<Transform, TP, TR> visitFunc, TP para) where TR : class
    {
        // The root is tried first; for FindChildBFS that means a plain path lookup from the root.
        // TR is constrained to class so that null can mean "no match".
        if (root == null) return default;
        //自定义操作若符合要求，返回结果
        var res = visitFunc(root, para);
        if (res != null)
            return res;
        //自定义操作若不符合要求，root节点加入queue开始BFS
        var queue = new Queue<Transform>();
        queue.Enqueue(root);
        while (queue.Count > 0)
        {
            // The children of each dequeued node are visited in sibling order and then queued, so
            // a match at a shallower depth wins over a deeper one.
            foreach (Transform child in queue.Dequeue())
            {
                //调用自定义操作visitFunc
                res = visitFunc(child, para);
                //检查结果
                if (res != null)
                {
                    return res;
                }
                queue.Enqueue(child);//检查队列中的元素，不断循环子节点
            }
        }
        return default;
    }

    // 深度优先遍历
    private static TR DFSVisit<TP, TR>(this Transform root, Func<Transform, TP, TR> visitFunc, TP para, TR failReturnValue = default)
    {
        // Depth-first with an explicit stack instead of recursion. A result counts as a hit only
        // when it is non-null and differs from failReturnValue, and failReturnValue is also what
        // comes back when nothing matches. For example, with TR as bool and the default false, the
        // search stops at the first node whose visit returns true.
        Stack<Transform> stack = new Stack<Transform>();
        stack.Push(root);

        while (stack.Count > 0)
        {
            Transform transform = stack.Pop();
            var result = visitFunc.Invoke(transform, para);
            if (result != null && !result.Equals(failReturnValue))
            {
                return result;
            }

            //注意：若想要遍历的先后顺序与子物体在Heirarchy里一致
            //需要反向压入
            for (int index = transform.childCount - 1; index >= 0; index--)
            {
                stack.Push(transform.GetChild(index));
            }
        }
        return failReturnValue;
    }

    /// <summary>
    /// The lambda ignores its string argument and uses the captured childName. Transform.Find takes
    /// a slash-separated path relative to each visited node. Example: for root→X→Y where Y has a
    /// child "Btn", root.Find and X.Find miss, then Y.Find returns Btn.
    /// </summary>
    public static Transform FindChildBFS(this Transform trans, string childName)
    {
        return trans.BFSVisit((t, str) => { return t.Find(childName); }, childName);
    }

    #endregion


    #region 组件相关API
    /// <summary>
    /// Each AddMissingComponent overload returns the component of the requested type already on the
    /// GameObject if there is one, and otherwise adds one, so a second call returns the same
    /// instance.
    /// </summary>
    public static Component AddMissingComponent(this Component transform, Type type)
    {
        var comp = transform.GetComponent(type);

        if (comp != null)
        {
            return comp;
        }
        else
        {
            return transform.gameObject.AddComponent(type);
        }
    }

    public static Component AddMissingComponent(this GameObject go, Type type)
    {
        var comp = go.GetComponent(type);

        if (comp != null)
        {
            return comp;
        }
        else
        {
            return go.AddComponent(type);
        }
    }

    public static T AddMissingComponent<T>(this Component component) where T : Component
    {
        var comp = component.GetComponent<T>();

        if (comp != null)
        {
            return comp;
        }
        else
        {
            return component.gameObject.AddComponent<T>();
        }
    }

    public static T AddMissingComponent<T>(this GameObject go) where T : Component
    {
        var comp = go.GetComponent<T>();

        if (comp != null)
        {
            return comp;
        }
        else
        {
            return go.AddComponent<T>();
        }
    }

    public static T AddMissingComponent<T>(this Transform transform) where T : Component
    {
        var comp = transform.GetComponent<T>();

        if (comp != null)
        {
            return comp;
        }
        else
        {
            return transform.gameObject.AddComponent<T>();
        }
    }

    #endregion

    #region 物体Active相关
    /// <summary>
    /// Only the children change, not transform itself. With isRecursive, every descendant gets the
    /// same state.
    /// </summary>
    public static void SetChildrenActive(this Transform transform, bool active, bool isRecursive = false)
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).gameObject.SetActive(active);
            if (isRecursive)
            {
                SetChildrenActive(transform.GetChild(i), active, true);
            }
        }
    }

    /// <summary>
    /// The node itself is always switched on, whatever active is. Each ancestor from its parent up
    /// to, but not including, endParent is set to active. endParent is expected to be an ancestor
    /// of transform, or null to reach every ancestor up to the scene root.
    /// </summary>
    public static void SetParentActive(this Transform transform, Transform endParent, bool active)
    {
        transform.gameObject.SetActive(true);
        var curParent = transform.parent;
        while (curParent != endParent)
        {
            curParent.gameObject.SetActive(active);
            curParent = curParent.parent;
        }
    }

    #endregion

    #region 查找子物体组件

    public static Component FindChildComponent(this Transform transform, string pathName, Type type)
    {
        // The matching node can be found at any depth below transform. Its own components are
        // checked before its descendants', and inactive objects are included.
        Transform go = transform.FindChildBFS(pathName);
        if (go == null)
        {
            return null;
        }

        return go.GetComponentInChildren(type, true);
    }

    public static T FindChildComponent<T>(this Transform transform, string pathName) where T : Component
    {
        var go = transform.FindChildBFS(pathName);
        if (go == null)
        {
            return null;
        }

        return go.GetComponentInChildren<T>(true);
    }

    public static T[] FindChildComponents<T>(this Transform transform, string pathName) where T : Component
    {
        // Unlike FindChildComponent, pathName here is resolved only as a direct path from
        // transform, with no breadth-first search. A miss returns null, not an empty array.
        Transform go = transform.Find(pathName);
        if (go == null)
        {
            return null;
        }

        return go.GetComponentsInChildren<T>(true);
    }

    #endregion

    #region Layer相关操作

    /// <summary>
    /// 设置某节点层级
    /// </summary>
    /// <param name="gameObject"></param>
    /// <param name="layer"></param>
    /// <param name="isRecursive">是否循坏子节点</param>
    public static void SetLayer(this GameObject gameObject, int layer, bool isRecursive = true)
    {
        // Recursion also reaches inactive descendants, because childCount includes them.
        gameObject.layer = layer;        
        if (isRecursive)
        {
            Transform transform = gameObject.transform;
            for (int i = 0; i < transform.childCount; i++)
            {
                SetLayer(transform.GetChild(i).gameObject, layer, isRecursive);
            }
        }
    }

    #endregion

    #region RectTransform 
    /// <summary>
    /// 设置RectTransform宽度
    /// </summary>
    /// <param name="width"></param>
    public static void SetRectTransformWidth(this RectTransform transform, float width)
    {
        // SetSizeWithCurrentAnchors sets the size along the axis for the current anchors, so the
        // same width results whether the anchors are stretched or not.
        transform.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, width);
    }
    /// <summary>
    /// The Transform overloads cast to RectTransform and forward, so they are meant for transforms
    /// that are RectTransforms.
    /// </summary>
    public static void SetRectTransformWidth(this Transform transform, float width)
    {
        (transform as RectTransform).SetRectTransformWidth(width);
    }
    /// <summary>
    /// 设置RectTransform高度
    /// </summary>
    /// <param name="height"></param>
    public static void SetRectTransformHeight(this RectTransform transform, float height)
    {
        transform.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, height);
    }

    public static void SetRectTransformHeight(this Transform transform, float height)
    {
        (transform as RectTransform).SetRectTransformHeight(height);
    }

    /// <summary>
    /// 充满父物体
    /// </summary>
    /// <param name="rectTrans"></param>
    public static void StretchFitParent(this RectTransform rectTrans)
    {
        // Anchors at the parent's corners, with zero position and zero sizeDelta, make the rect
        // match the parent's exactly. For example, a 1080x1920 parent gives a 1080x1920 child,
        // whatever the pivot.
        rectTrans.anchorMax = new Vector2(1, 1);
        rectTrans.anchorMin = new Vector2(0, 0);
        rectTrans.anchoredPosition3D = Vector3.zero;
        rectTrans.sizeDelta = Vector2.zero;
    }
    #endregion

    /// <summary>
    /// 获取当前激活的子物体个数
    /// </summary>
    /// <returns></returns>
    public static int GetActiveChildCount(this Transform trans)
    {
        // activeSelf counts a child whose own flag is on even if an ancestor is inactive.
        // Grandchildren are not counted.
        var total = 0;
        for (int i = 0; i < trans.childCount; i++)
        {
            if (trans.GetChild(i).gameObject.activeSelf)
                total++;
        }
        return total;
    }

    #region go相关

    public static void SetGoActive(this Transform go,bool active)
    {
        go.gameObject.SetActive(active);
    }

    /// <summary>
    /// 删除所有子物体
    /// </summary>
    /// <param name="go"></param>
    /// <param name="immediate">是否在play mode下是否立即销毁</param>
    public static void DestroyChildren(this Transform go, bool immediate = false)
    {
        // Iterates from the last child down. DestroyImmediate detaches each child at once and
        // shrinks childCount, and going in reverse keeps the remaining indices valid. Destroy
        // takes effect later in the frame, so the children stay listed until then.
        for (int i = go.childCount - 1; i >= 0; i--)
        {
            if (immediate)
            {
                GameObject.DestroyImmediate(go.GetChild(i).gameObject);
            }
            else
            {
                GameObject.Destroy(go.GetChild(i).gameObject);
            }
        }
    }

    public static float GetRectTransformHeight(this Transform trans)
    {
        // The rect size is in local units, after anchors and sizeDelta are applied.
        return (trans as RectTransform).rect.height;
    }

    public static float GetRectTransformWidth(this Transform trans)
    {
        return (trans as RectTransform).rect.width;
    }
    #endregion

    #region 便于Lua使用接口

    /// <summary>
    /// These overloads resolve typeName with Type.GetType on every call. A namespace-qualified name
    /// is found only in the calling assembly or mscorlib, so types from other assemblies, such as
    /// Unity's built-in components, need an assembly-qualified name.
    /// </summary>
    public static Component GetComponentInParent(this GameObject go, string typeName)
    {
        Type type = Type.GetType(typeName);
        return go.GetComponentInParent(type);
    }

    public static Component GetComponentInParent(this Component comp,string typeName)
    {
        Type type = Type.GetType(typeName);
        return comp.GetComponentInParent(type);
    }

    public static Component[] GetComponentsInParent(this GameObject go, string typeName, bool includeInactive = false)
    {
        Type type = Type.GetType(typeName);
        return go.GetComponentsInParent(type, includeInactive);
    }

    public static Component[] GetComponentsInParent(this Component comp, string typeName, bool includeInactive = false)
    {
        Type type = Type.GetType(typeName);
        return comp.GetComponentsInParent(type, includeInactive);
    }

    public static Component[] GetComponents(this GameObject go, string typeName)
    {
        Type type = Type.GetType(typeName);
        return go.GetComponents(type);
    }

    public static Component[] GetComponents(this Component go, string typeName)
    {
        Type type = Type.GetType(typeName);
        return go.GetComponents(type);
    }


    public static Component GetComponentInChildren(this GameObject go, string typeName, bool includeInactive = false)
    {
        Type type = Type.GetType(typeName);
        return go.GetComponentInChildren(type, includeInactive);
    }

    public static Component GetComponentInChildren(this Component go, string typeName, bool includeInactive = false)
    {
        Type type = Type.GetType(typeName);
        return go.GetComponentInChildren(type, includeInactive);
    }


    public static Component[] GetComponentsInChildren(this GameObject go, string typeName, bool includeInactive = false)
    {
        Type type = Type.GetType(typeName);
        return go.GetComponentsInChildren(type, includeInactive);
    }

    public static Component[] GetComponentsInChildren(this Component go, string typeName, bool includeInactive = false)
    {
        Type type = Type.GetType(typeName);
        return go.GetComponentsInChildren(type, includeInactive);
    }
    #endregion
}
