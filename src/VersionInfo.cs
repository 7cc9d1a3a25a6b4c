/*
 * Holds and compares version strings of the form program.major.minor, where the program part is
 * fixed by programVersion.
 */
using System;
using UnityEngine;
using XLua;

[LuaCallCSharp]
[Serializable]
public class VersionInfo
{
    public const int programVersion = 1;
    
    [Header("大版本，相当于所有热更资源都要更新")]
    public int majorVersion;

    [Header("小版本，只更新不同的资源")]
    public int minorVersion = 1;

    public string FullVersion
    {
        get { return $"{programVersion}.{majorVersion}.{minorVersion}"; }
    }

    public static string CurrentFullVersion;

    /// <summary>
    /// Compares program, then major, then minor, stopping at the first difference. Equal versions
    /// count as local being bigger. For local "1.2.0" and server "1.1.9" it returns true at the
    /// major step.
    /// </summary>
    public static bool IsLocalBigger(string local, string server)
    {
        //1.先检查船新版本
        int p1 = GetProgram(local);
        int p2 = GetProgram(server);

        if (p1 != p2)
        {
            return p1 > p2;
        }

        //2.检查大版本
        int m1 = GetMajor(local);
        int m2 = GetMajor(server);

        if (m1 != m2)
        {
            return m1 > m2;
        }

        int i1 = GetMinor(local);
        int i2 = GetMinor(server);

        return i1 >= i2;
    }

    public static int GetMajor(string version)
    {
        // A part that fails to parse reads as 0. A string with too few dots throws when the
        // missing part is indexed.
        string[] x = version.Split('.');

        int.TryParse(x[1], out var ret);
        return ret;
    }

    public static int GetMinor(string version)
    {
        string[] x = version.Split('.');
        int.TryParse(x[2], out var ret);
        return ret;
    }
    
    public static int GetProgram(string version)
    {
        string[] x = version.Split('.');
        int.TryParse(x[0], out var ret);
        return ret;
    }

}
