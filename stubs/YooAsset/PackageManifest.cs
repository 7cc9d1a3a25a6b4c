// Stand-in of YooAsset (own code): the plain package formats (see README.md) and the build that writes them from Assets/.
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text.Json;
using UnityEngine;

namespace YooAsset
{
    public class PackageFile
    {
        /// <summary>The location callers load by, e.g. Assets/Res/Config/OtherInfo.json.</summary>
        public string Address;
        /// <summary>The file's path relative to the package folder (simulate mode: to the project folder).</summary>
        public string FileName;
        public long Size;
        public string MD5;
    }

    public class PackageManifest
    {
        public string PackageName;
        public string PackageVersion;
        public List<PackageFile> Files = new List<PackageFile>();

        private Dictionary<string, PackageFile> _byAddress;

        private static readonly JsonSerializerOptions Options = new JsonSerializerOptions { IncludeFields = true, WriteIndented = true };

        public static string VersionFileName(string packageName)
        {
            return $"PackageManifest_{packageName}.version";
        }

        public static string ManifestFileName(string packageName, string version)
        {
            return $"PackageManifest_{packageName}_{version}.json";
        }

        public static PackageManifest Parse(string json)
        {
            return JsonSerializer.Deserialize<PackageManifest>(json, Options);
        }

        public string ToJson()
        {
            return JsonSerializer.Serialize(this, Options);
        }

        /// <summary>
        /// An exact address first, then the address without its extension.
        /// </summary>
        public PackageFile Find(string location)
        {
            if (_byAddress == null)
            {
                _byAddress = new Dictionary<string, PackageFile>();
                foreach (var file in Files)
                {
                    _byAddress[file.Address] = file;
                    _byAddress.TryAdd(Path.ChangeExtension(file.Address, null), file);
                }
            }
            _byAddress.TryGetValue(location, out var found);
            return found;
        }

        public static string ComputeMD5(byte[] data)
        {
            return System.Convert.ToHexString(System.Security.Cryptography.MD5.HashData(data)).ToLowerInvariant();
        }

        /// <summary>
        /// Lists every file under assetsDir except Resources, StreamingAssets and .meta files; addresses start with "Assets/".
        /// </summary>
        internal static PackageManifest Collect(string assetsDir, string packageName, string version)
        {
            var manifest = new PackageManifest { PackageName = packageName, PackageVersion = version };
            assetsDir = Path.GetFullPath(assetsDir);
            var paths = new List<string>(Directory.GetFiles(assetsDir, "*", SearchOption.AllDirectories));
            paths.Sort(System.StringComparer.Ordinal);
            foreach (var path in paths)
            {
                string relative = Path.GetRelativePath(assetsDir, path).Replace('\\', '/');
                if (relative.StartsWith("Resources/") || relative.StartsWith("StreamingAssets/") || relative.EndsWith(".meta"))
                    continue;
                byte[] data = File.ReadAllBytes(path);
                manifest.Files.Add(new PackageFile
                {
                    Address = "Assets/" + relative,
                    FileName = "Assets/" + relative,
                    Size = data.Length,
                    MD5 = ComputeMD5(data),
                });
            }
            return manifest;
        }
    }

    /// <summary>
    /// The stand-in of the asset build: a package folder with the version file, the manifest and the files named by their MD5.
    /// </summary>
    public static class PackageBuilder
    {
        public static void Build(string assetsDir, string outDir, string packageName, string version)
        {
            var manifest = PackageManifest.Collect(assetsDir, packageName, version);
            Directory.CreateDirectory(outDir);
            string projectDir = Path.GetDirectoryName(Path.GetFullPath(assetsDir).TrimEnd('/', '\\'));
            foreach (var file in manifest.Files)
            {
                string source = Path.Combine(projectDir, file.FileName);
                file.FileName = file.MD5 + Path.GetExtension(file.Address);
                File.Copy(source, Path.Combine(outDir, file.FileName), true);
            }
            File.WriteAllText(Path.Combine(outDir, PackageManifest.ManifestFileName(packageName, version)), manifest.ToJson());
            File.WriteAllText(Path.Combine(outDir, PackageManifest.VersionFileName(packageName)), version);
        }
    }

    public static class EditorSimulateModeHelper
    {
        /// <summary>
        /// Writes a manifest of the files straight from Application.dataPath and returns its path.
        /// </summary>
        public static string SimulateBuild(string packageName)
        {
            var manifest = PackageManifest.Collect(Application.dataPath, packageName, "Simulate");
            string dir = Path.Combine(Application.persistentDataPath, "Simulate");
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, PackageManifest.ManifestFileName(packageName, manifest.PackageVersion));
            File.WriteAllText(path, manifest.ToJson());
            return path;
        }
    }
}
