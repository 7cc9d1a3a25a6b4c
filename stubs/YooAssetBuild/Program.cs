// Stand-in of the asset build (own code): dotnet run --project stubs/YooAssetBuild -- <out folder> <version> [Assets folder] [package name]
using System;
using System.IO;
using YooAsset;

public static class Program
{
    public static int Main(string[] args)
    {
        if (args.Length < 2)
        {
            Console.Error.WriteLine("usage: YooAssetBuild <out folder> <version> [Assets folder] [package name]");
            return 1;
        }
        string assets = args.Length > 2 ? args[2] : FindAssets();
        string package = args.Length > 3 ? args[3] : "Default";
        PackageBuilder.Build(assets, args[0], package, args[1]);
        Console.WriteLine($"{package} {args[1]} : {Path.GetFullPath(assets)} -> {Path.GetFullPath(args[0])}");
        return 0;
    }

    private static string FindAssets()
    {
        for (var dir = new DirectoryInfo(Directory.GetCurrentDirectory()); dir != null; dir = dir.Parent)
        {
            string path = Path.Combine(dir.FullName, "Assets");
            if (Directory.Exists(path))
                return path;
        }
        throw new DirectoryNotFoundException("Assets");
    }
}
