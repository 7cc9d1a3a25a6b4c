// Stand-in of YooAsset (own code): turns a package file into the asset type a load asks for (art and sound are blank placeholders).
using System;
using System.IO;
using System.Text;
using UnityEngine;
using Object = UnityEngine.Object;

namespace YooAsset
{
    internal static class AssetFactory
    {
        [Serializable]
        private class MaterialFile
        {
            public string shader;
        }

        /// <summary>
        /// The asset by file extension, or null when it is not of the asked type.
        /// </summary>
        public static Object Create(Type type, string address, byte[] data)
        {
            Object asset;
            switch (Path.GetExtension(address).ToLowerInvariant())
            {
                case ".png":
                case ".jpg":
                case ".jpeg":
                    var texture = new Texture2D(2, 2);
                    texture.name = Path.GetFileNameWithoutExtension(address);
                    texture.LoadImage(data);
                    asset = type == typeof(Sprite)
                        ? Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f))
                        : texture;
                    break;
                case ".mp3":
                case ".wav":
                case ".ogg":
                    asset = new AudioClip();
                    break;
                case ".mat":
                    asset = new Material(Shader.Find(JsonUtility.FromJson<MaterialFile>(Encoding.UTF8.GetString(data)).shader));
                    break;
                default:
                    asset = new TextAsset(Encoding.UTF8.GetString(data));
                    break;
            }
            asset.name = Path.GetFileNameWithoutExtension(address);
            return type.IsInstanceOfType(asset) ? asset : null;
        }
    }
}
