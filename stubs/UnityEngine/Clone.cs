// Unity stand-in: Object.Instantiate. Copies a GameObject hierarchy with its components field by field (MemberwiseClone-style);
// references to objects inside the copied hierarchy are remapped to their copies, arrays/lists/[Serializable] values are copied.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine
{
    static class Cloner
    {
        internal static Object Clone(Object original, Transform parent, bool worldPositionStays, (Vector3 pos, Quaternion rot)? placement)
        {
            if (Object.IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject srcGo = original as GameObject ?? (original as Component)?.gameObject;
            if (srcGo == null)
            {
                var copy = original.ShallowCopy();
                copy.name = original.name + "(Clone)";
                CopyFields(copy, null);
                return copy;
            }

            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            var newRoot = CopyObject(srcGo.transform, map);
            foreach (var pair in map)
                if (pair.Value is Component c && !(c is Transform)) CopyFields(c, map);
            newRoot.m_GameObject.name = srcGo.name + "(Clone)";

            if (parent != null)
            {
                newRoot.m_Parent = parent;
                parent.m_Children.Add(newRoot);
            }
            else Player.s_Roots.Add(newRoot);
            if (placement.HasValue) { newRoot.position = placement.Value.pos; newRoot.rotation = placement.Value.rot; }
            else if (worldPositionStays || parent == null)
            {
                newRoot.position = srcGo.transform.position;
                newRoot.rotation = srcGo.transform.rotation;
            }

            foreach (var pair in map)
            {
                if (pair.Value is GameObject g) Player.RegisterClone(g);
            }
            foreach (var pair in map)
                if (pair.Value is MonoBehaviour b) Player.ComponentCloned(b);
            Player.RefreshActive(newRoot);
            return map[original];
        }

        static Transform CopyObject(Transform src, Dictionary<Object, Object> map)
        {
            var sg = src.m_GameObject;
            var g = new GameObject(sg.name, src.GetType(), false);
            map[sg] = g;
            g.m_ActiveSelf = sg.m_ActiveSelf;
            g.tag = sg.tag;
            g.layer = sg.layer;
            var t = g.m_Transform;
            map[src] = t;
            t.m_LocalPosition = src.m_LocalPosition;
            t.m_LocalRotation = src.m_LocalRotation;
            t.m_LocalScale = src.m_LocalScale;
            if (src is RectTransform sr && t is RectTransform tr)
            {
                tr.m_AnchorMin = sr.m_AnchorMin; tr.m_AnchorMax = sr.m_AnchorMax; tr.m_AnchoredPosition = sr.m_AnchoredPosition;
                tr.m_SizeDelta = sr.m_SizeDelta; tr.m_Pivot = sr.m_Pivot;
            }
            foreach (var c in sg.m_Components)
            {
                if (c is Transform || c.m_Destroyed) continue;
                var nc = (Component)c.ShallowCopy();
                nc.m_GameObject = g;
                if (nc is MonoBehaviour mb) { mb.m_Awoken = mb.m_Started = mb.m_EnabledCalled = false; }
                g.m_Components.Add(nc);
                map[c] = nc;
            }
            foreach (var ch in src.m_Children)
            {
                if (ch.m_GameObject.m_Destroyed) continue;
                var nt = CopyObject(ch, map);
                nt.m_Parent = t;
                t.m_Children.Add(nt);
            }
            return t;
        }

        static readonly MethodInfo s_MemberwiseClone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

        static void CopyFields(object target, Dictionary<Object, Object> map)
        {
            for (var type = target.GetType(); type != null && type != typeof(Object) && type != typeof(object); type = type.BaseType)
            {
                if (type.Assembly == typeof(Object).Assembly && type.Namespace == "UnityEngine" && (type == typeof(Component) || type == typeof(Behaviour) || type == typeof(MonoBehaviour))) continue;
                // Every instance field is carried over, private and [NonSerialized] ones included,
                // while Unity's Instantiate copies only serialized fields.
                foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly && f.FieldType.IsValueType) continue;
                    var v = f.GetValue(target);
                    var nv = CopyValue(v, map, 0);
                    if (!ReferenceEquals(v, nv)) f.SetValue(target, nv);
                }
            }
        }

        static object CopyValue(object v, Dictionary<Object, Object> map, int depth)
        {
            if (v == null || depth > 8) return v;
            if (v is Object o) return map != null && map.TryGetValue(o, out var mapped) ? mapped : o;
            var t = v.GetType();
            if (t.IsPrimitive || t.IsEnum || v is string || v is Delegate) return v;
            // A UnityEvent comes back empty, so listeners set in the Inspector are lost; Unity
            // copies those persistent listeners.
            if (v is UnityEventBase) return Activator.CreateInstance(t);
            if (v is Array a)
            {
                var na = (Array)a.Clone();
                if (!t.GetElementType().IsPrimitive)
                    for (int i = 0; i < na.Length; i++) na.SetValue(CopyValue(a.GetValue(i), map, depth + 1), i);
                return na;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var nl = (IList)Activator.CreateInstance(t);
                foreach (var e in (IList)v) nl.Add(CopyValue(e, map, depth + 1));
                return nl;
            }
            if (t.IsClass && t.IsDefined(typeof(SerializableAttribute), false) && !(v is IEnumerable))
            {
                var copy = s_MemberwiseClone.Invoke(v, null);
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    var fv = f.GetValue(copy);
                    var nv = CopyValue(fv, map, depth + 1);
                    if (!ReferenceEquals(fv, nv)) f.SetValue(copy, nv);
                }
                return copy;
            }
            // Anything else, such as a Dictionary or an object whose class lacks [Serializable],
            // is shared by original and copy, while Unity does not carry such fields over.
            return v;
        }
    }
}
