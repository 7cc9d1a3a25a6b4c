// Unity stand-in: the texture types (Texture, Texture2D with PNG and JPEG header size).
using System;

namespace UnityEngine
{

    public partial class Texture : Object
    {
        internal int m_Width, m_Height;
        public virtual int width { get => m_Width; set => m_Width = value; }
        public virtual int height { get => m_Height; set => m_Height = value; }
    }

    public sealed partial class Texture2D : Texture
    {
        public Texture2D(int width, int height) { m_Width = width; m_Height = height; name = ""; }

        // Reads the size from a PNG (IHDR) or JPEG (SOF) header; the pixels are not decoded (nothing is drawn).
        public bool LoadImage(byte[] data) => LoadImage(data, false);
        /// <summary>
        /// markNonReadable is ignored; in Unity true drops the CPU copy so the pixels can't be read
        /// back.
        /// </summary>
        public bool LoadImage(byte[] data, bool markNonReadable)
        {
            if (data == null || data.Length < 24) return false;
            if (data[0] == 0x89 && data[1] == (byte)'P' && data[2] == (byte)'N' && data[3] == (byte)'G')
            {
                m_Width = BE32(data, 16);
                m_Height = BE32(data, 20);
                return true;
            }
            if (data[0] == 0xFF && data[1] == 0xD8)
            {
                int i = 2;
                while (i + 9 < data.Length && data[i] == 0xFF)
                {
                    byte marker = data[i + 1];
                    int len = (data[i + 2] << 8) | data[i + 3];
                    if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
                    {
                        m_Height = (data[i + 5] << 8) | data[i + 6];
                        m_Width = (data[i + 7] << 8) | data[i + 8];
                        return true;
                    }
                    i += 2 + len;
                }
            }
            return false;
        }
        static int BE32(byte[] d, int o) => (d[o] << 24) | (d[o + 1] << 16) | (d[o + 2] << 8) | d[o + 3];
        /// <summary>
        /// Does nothing here; Unity's Apply uploads pixel changes to the GPU.
        /// </summary>
        public void Apply() { }
    }
}
