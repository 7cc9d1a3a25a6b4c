// Unity stand-in: the members only the DOTween stand-in's shortcuts tween (camera, light, line/trail renderer and material
// values). Nothing is drawn; they hold the values set.
namespace UnityEngine
{
    public partial class Camera
    {
        /// <summary>
        /// aspect and pixelRect are plain stored values here; in Unity they follow the screen size
        /// and the camera's viewport rect.
        /// </summary>
        public float aspect { get; set; } = 16f / 9f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);
        public Rect pixelRect { get; set; }
    }

    public partial class Light
    {
        public float shadowStrength { get; set; } = 1f;
    }

    public partial class LineRenderer
    {
        public Color startColor { get; set; } = Color.white;
        public Color endColor { get; set; } = Color.white;
    }

    public partial class TrailRenderer
    {
        public float time { get; set; } = 5f;
        public float startWidth { get; set; } = 1f;
        public float endWidth { get; set; } = 1f;
    }

    public partial class Material
    {
        // A property set by id alone is kept under "#id"; one known by name is found through Shader.PropertyToID.
        string PropertyName(int id)
        {
            foreach (var k in m_Props.Keys) if (Shader.PropertyToID(k) == id) return k;
            return "#" + id;
        }

        public Color GetColor(int id) => GetColor(PropertyName(id));
        public void SetColor(int id, Color v) => SetColor(PropertyName(id), v);
        public float GetFloat(int id) => GetFloat(PropertyName(id));
        public void SetFloat(int id, float v) => SetFloat(PropertyName(id), v);
        public Vector4 GetVector(int id) => GetVector(PropertyName(id));
        public void SetVector(int id, Vector4 v) => SetVector(PropertyName(id), v);

        public Vector2 mainTextureOffset { get => GetTextureOffset("_MainTex"); set => SetTextureOffset("_MainTex", value); }
        public Vector2 mainTextureScale { get => GetTextureScale("_MainTex"); set => SetTextureScale("_MainTex", value); }
        public Vector2 GetTextureOffset(string n) => m_Props.TryGetValue(n + "_ST.offset", out var v) ? (Vector2)v : Vector2.zero;
        public void SetTextureOffset(string n, Vector2 v) => m_Props[n + "_ST.offset"] = v;
        public Vector2 GetTextureScale(string n) => m_Props.TryGetValue(n + "_ST.scale", out var v) ? (Vector2)v : Vector2.one;
        public void SetTextureScale(string n, Vector2 v) => m_Props[n + "_ST.scale"] = v;
    }
}
