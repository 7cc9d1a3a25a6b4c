// Unity stand-in: renderer-side types (Material, Shader, Sprite, Camera, Light, renderers, Canvas). Nothing is drawn; they hold the
// values the code sets, and the player's `dump` is the stand-in renderer.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed partial class Shader : Object
    {
        /// <summary>
        /// Any name gives a new Shader here, even one that matches no shader. Unity's Shader.Find
        /// returns null when no shader has that name.
        /// </summary>
        public static Shader Find(string name) => new Shader { name = name };
        /// <summary>
        /// The ID is the string's hash code, so two different names can share an ID. Unity gives
        /// each property name its own ID.
        /// </summary>
        public static int PropertyToID(string name) => name.GetHashCode();
    }

    public partial class Material : Object
    {
        readonly Dictionary<string, object> m_Props = new Dictionary<string, object>();
        public Material(Shader shader) { this.shader = shader; name = ""; }
        public Shader shader { get; set; }
        public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }

        T Get<T>(string n, T d) => m_Props.TryGetValue(n, out var v) && v is T t ? t : d;
        public Color GetColor(string n) => Get(n, Color.white);
        public void SetColor(string n, Color v) => m_Props[n] = v;
        public float GetFloat(string n) => Get(n, 0f);
        public void SetFloat(string n, float v) => m_Props[n] = v;
        public Vector4 GetVector(string n) => Get(n, Vector4.zero);
        public void SetVector(string n, Vector4 v) => m_Props[n] = v;
        public Texture GetTexture(string n) => Get<Texture>(n, null);
        public void SetTexture(string n, Texture v) => m_Props[n] = v;
    }


    public sealed partial class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Vector2 pivot { get; private set; }
        public float pixelsPerUnit { get; private set; } = 100f;

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => Create(texture, rect, pivot, 100f);
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit) =>
            new Sprite { texture = texture, rect = rect, pivot = pivot, pixelsPerUnit = pixelsPerUnit, name = texture != null ? texture.name : "" };
    }


    public partial class Camera : Behaviour
    {
        public float orthographicSize { get; set; } = 5f;
        public float fieldOfView { get; set; } = 60f;
        public Color backgroundColor { get; set; }
    }

    public partial class Light : Behaviour
    {
        public Color color { get; set; } = Color.white;
        public float intensity { get; set; } = 1f;
    }

    public partial class Renderer : Component
    {
    }

    public partial class LineRenderer : Renderer { }
    public partial class TrailRenderer : Renderer { }


    [RequireComponent(typeof(RectTransform))]
    public sealed partial class Canvas : Behaviour
    {
    }

    public sealed partial class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1f;
        public bool interactable { get; set; } = true;
        public bool ignoreParentGroups { get; set; }
    }

    // The CanvasGroups from this object up to the root (stopping at ignoreParentGroups) decide whether the UI takes input.
    static class CanvasGroups
    {
        internal static bool Interactable(Component c)
        {
            for (var t = c.transform; t != null; t = t.parent)
                foreach (var g in t.GetComponents<CanvasGroup>())
                {
                    if (!g.enabled) continue;
                    if (!g.interactable) return false;
                    if (g.ignoreParentGroups) return true;
                }
            return true;
        }
    }
}
