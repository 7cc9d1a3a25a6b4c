// Unity stand-in: the members only the iTween stand-in needs (camera fade texture object, gizmo lines, texture pixels).
// The renderer is not rebuilt: gizmo lines and the fade overlay are kept as plain values and drawn nowhere.
namespace UnityEngine
{
    public sealed partial class GUITexture : Behaviour
    {
        public Texture texture { get; set; }
        public Color color { get; set; } = new Color(0.5f, 0.5f, 0.5f, 0.5f);
    }

    public static partial class Gizmos
    {
        public static Color color { get; set; } = Color.white;
        public static void DrawLine(Vector3 from, Vector3 to) { }
    }

    public sealed partial class Texture2D
    {
        Color[] m_Pixels;
        public void SetPixel(int x, int y, Color color)
        {
            if (m_Pixels == null) m_Pixels = new Color[m_Width * m_Height];
            m_Pixels[y * m_Width + x] = color;
        }
    }
}
