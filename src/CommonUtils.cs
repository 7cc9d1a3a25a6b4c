/*
 * Holds string extensions for cutting text by indices or key strings, time formatting, color
 * rich-text tags, path splitting, recursive folder copy, list copying and Transform hierarchy
 * paths. The key-based string helpers log through Debug.LogError and hand back the input unchanged
 * when arguments are rejected. ReplaceLineFeed and the index-based CutAndDiscard return null for
 * null or empty input.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public static class CommonUtils
{
    /// <summary>
    /// Full-width space that ReplaceSpace puts in place of each ASCII space.
    /// </summary>
    public const string SpaceStr = "　";
    public static string ReplaceLineFeed(this string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            return null;
        }
        // Turns each two-character sequence of backslash and n into a real line feed.
        return str.Replace("\\n", "\n");
    }
    /// <summary>
    /// 截取并丢弃需要的字符串
    /// </summary>
    /// <param name="str"></param>
    /// <param name="start"></param>
    /// <param name="end"></param>
    /// <returns></returns>
    public static string CutAndDiscard(this string str, int start, int end)
    {
        if (string.IsNullOrEmpty(str))
        {
            return null;
        }
        else if (start >= end || start <= 0 || end <= 0 || end >= str.Length)
        {
            Debug.LogError("the string cut range is valid");
            return str;
        }
        // Removes indices start through end inclusive, which is accepted only when 0 < start < end
        // < length: "abcdef" with 1 and 3 gives "a" + "ef" = "aef".
        return str.Substring(0, start) + str.Substring(end + 1, str.Length - end - 1);
    }
    public static string CutAndDiscard(this string str, string startKeyStr, string endKeyStr)
    {
        if (string.IsNullOrEmpty(str) || string.IsNullOrEmpty(startKeyStr) || string.IsNullOrEmpty(endKeyStr))
        {
            Debug.LogError("param is valid");
            return str;
        }
        int start = str.IndexOf(startKeyStr);
        // Here end is the index of the last character of the last end key, so both keys and
        // everything between them are cut: "x[ab]y" with "[" and "]" gives start 1, end 4 and then
        // "xy".
        int end = str.LastIndexOf(endKeyStr) + endKeyStr.Length - 1;
        // A start key at index 0 is rejected here as well as a missing one.
        if (start <= 0 || end <= 0)
        {
            Debug.LogError("the key string cannot find");
            return str;
        }
        return str.CutAndDiscard(start, end);
    }
    public static string GetKeyStr(this string str, string startKeyStr, string endKeyStr)
    {
        if (string.IsNullOrEmpty(str) || string.IsNullOrEmpty(startKeyStr) || string.IsNullOrEmpty(endKeyStr))
        {
            Debug.LogError("param is valid");
            return str;
        }
        int start = str.IndexOf(startKeyStr);
        // Here end is exclusive, so both keys are kept: "x[ab]y" with "[" and "]" gives "[ab]".
        // An end key that is missing or lies before the start key counts as not found.
        int end = str.LastIndexOf(endKeyStr);
        if (start <= 0 || end < start)
        {
            Debug.LogError("the key string cannot find");
            return str;
        }
        end += endKeyStr.Length;
        return str.Substring(start, end - start);
    }
    /// <summary>
    /// 格式化时间
    /// </summary>
    /// <param name="sec"></param>
    /// <returns></returns>
    public static string FormateTimeHM(int sec)
    {
        // Hours are not wrapped at 24 and leftover seconds are dropped: 3725 gives 1 hour and 2
        // minutes, printed "01:02", and 90000 gives "25:00".
        int hour = sec / (3600);
        int min = (sec / 60) % 60;
        string firstHourPre = hour / 10 > 0 ? "" : "0";
        string firstMinPre = min / 10 > 0 ? "" : "0";
        return string.Format("{0}{1}:{2}{3}", firstHourPre, hour, firstMinPre, min);
    }
    public static string FormateTimeHMS(int sec)
    {
        int hour = sec / (3600);
        int min = (sec / 60) % 60;
        // 3725 gives 1, 2 and 5, printed "01:02:05"; each prefix adds a leading zero below 10.
        int s = sec % 60;
        string firstHourPre = hour / 10 > 0 ? "" : "0";
        string firstMinPre = min / 10 > 0 ? "" : "0";
        string firstSPre = s / 10 > 0 ? "" : "0";
        return string.Format("{0}{1}:{2}{3}:{4}{5}", firstHourPre, hour, firstMinPre, min, firstSPre, s);
    }

    public static string GetRichText(string src, Color color)
    {
        // White is treated as no color and leaves the text untagged.
        if (color == Color.white)
        {
            return src;
        }
        // ToHtmlStringRGB yields six hex digits without alpha, so red gives
        // "<color=#FF0000>text</color>".
        return GetRichText(src, ColorUtility.ToHtmlStringRGB(color));
    }
    public static string GetRichText(string src, string colorCode)
    {
        string start = string.Format("<color=#{0}>", colorCode);
        string end = "</color>";
        return start + src + end;
    }

    public static string RemoveRichText(string str)
    {
        // Each pass deletes the first tag from its '<' to the next '>', whatever tag it is, until
        // no closing color tag remains: "<color=#FF0000>a</color>" becomes "a</color>" and then
        // "a".
        while (str.Contains("</color>") || str.Contains("</Color>"))
        {
            int start = str.IndexOf("<");
            int end = str.IndexOf(">", start);
            str = str.Remove(start, end - start + 1);
        }
        return str;
    }

    /// <summary>
    /// 文本替换所有的空格
    /// 防止拼大氛围的时候缩进
    /// </summary>
    /// <param name="ori"></param>
    /// <returns></returns>
    public static string ReplaceSpace(string ori)
    {
        ori = ori.Replace(" ", SpaceStr);
        return ori;
    }

    public static string GetDirectoryPath(string path)
    {
        // The last forward slash is used when one exists, and backslashes are checked only
        // otherwise. A path with neither is returned unchanged; "a/b/c.txt" gives "a/b".
        int idx = path.LastIndexOf("/");
        if (idx >= 0)
        {
            path = path.Substring(0, idx);
        }
        else
        {
            idx = path.LastIndexOf("\\");
            if (idx >= 0)
            {
                path = path.Substring(0, idx);
            }
        }
        return path;
    }
    //拷贝文件夹 (非将文件夹拷贝到目标文件夹里)
    public static void CopyFolder(string sourceDirectory, string targetDirectory)
    {
        var sourceInfo = new DirectoryInfo(sourceDirectory);
        var targetDirectoryInfo = new DirectoryInfo(targetDirectory);
        CopyAll(sourceInfo, targetDirectoryInfo);
    }
    public static void CopyAll(DirectoryInfo source, DirectoryInfo target)
    {
        Directory.CreateDirectory(target.FullName);

        // 复制文件
        foreach (FileInfo fi in source.GetFiles())
        {
            // Files of the same name already in the target are overwritten.
            fi.CopyTo(Path.Combine(target.FullName, fi.Name), true);
        }

        // 复制子目录  
        foreach (DirectoryInfo diSourceSubDir in source.GetDirectories())
        {
            // Recurses depth-first, creating each matching subfolder before copying into it.
            DirectoryInfo nextTargetSubDir = target.CreateSubdirectory(diSourceSubDir.Name);
            CopyAll(diSourceSubDir, nextTargetSubDir);
        }
    }

    public static bool IsFileExist(string assetFile)
    {
        return File.Exists(assetFile);
    }
    public static string GetFileName(string path, bool withPostfix = false)
    {
        // Backslashes are normalized first, so only a bare name without any separator is rejected
        // with null.
        path = path.Replace("\\", "/");
        int idx = path.LastIndexOf('/');
        if (idx < 0)
        {
            Debug.LogError(path + " is not a file path");
            return null;
        }
        string name = null;
        name = path.Substring(idx + 1);
        if(!withPostfix)
        {
            // Only the last extension is stripped: "dir/a.b.png" gives "a.b", or "a.b.png" with
            // withPostfix.
            int startIdx = name.LastIndexOf('.');
            if(startIdx >= 0)
            {
                name = name.Substring(0, startIdx);
            }
        }
        return name;
    }
    public static void CreateDirByFilePath(string path)
    {
        path = CommonUtils.GetDirectoryPath(path);
        CreateDirectory(path);
    }
    public static void DeleteDirectory(string path)
    {
        if (Directory.Exists(path))
        {
            Directory.Delete(path, true);
        }
    }
    public static void CreateDirectory(string path)
    {
        if (!Directory.Exists(path))
        {
            Directory.CreateDirectory(path);
        }
    }
    public static string[] GetSubfolders(string dir)
    {
        // The last path segment is dropped before listing, so "a/b" lists the subfolders of "a",
        // not of "b".
        dir = CommonUtils.GetDirectoryPath(dir);
        return Directory.GetDirectories(dir);
    }
    public static List<T> Arr2List<T>(T[] arrObj, List<T> list = null)
    {
        if(list == null)
        {
            list = new List<T>();
        }
        // Appends to the given list without clearing it, so its existing items stay in front.
        for (int i = 0; i < arrObj.Length; ++i)
        {
            list.Add(arrObj[i]);
        }
        return list;
    }
    public static List<T> CloneList<T>(List<T> list)
    {
        if (list == null)
        {
            return null;
        }
        // Shallow copy: the new list holds the same elements as the source.
        List<T> cloneList = new List<T>();
        foreach (var item in list)
        {
            cloneList.Add(item);
        }
        return cloneList;
    }
    public static string GetTransformPath(Transform trans)
    {
        var name = trans.name;
        // Walks up to the scene root, giving names like "Canvas/Panel/Button" with the root name
        // first.
        while (trans.parent != null)
        {
            name = trans.parent.name + "/" + name;
            trans = trans.parent;
        }
        return name;
    }
    public static string GetTransformPathRelativeRoot(Transform trans, Transform root)
    {
        var name = trans.name;
        // Stops at the child of root, so the root's own name is left out: Button under Panel under
        // root gives "Panel/Button".
        while (trans.parent != root)
        {
            name = trans.parent.name + "/" + name;
            trans = trans.parent;
        }
        return name;
    }

}
