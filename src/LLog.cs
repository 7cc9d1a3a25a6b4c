/*
 * Colored console logging that XLua exposes to Lua. Message parts are joined by GetStr, wrapped in
 * rich-text color by CommonUtils.GetRichText, and then written with Debug.Log.
 */
using UnityEngine;
using XLua;


[LuaCallCSharpAttribute]
public static class LLog
{
    public static void LogColor(object msg, Color color)
    {
        Debug.Log(CommonUtils.GetRichText(msg?.ToString(), color));
    }

    public static void LogRed(params object[] msg)
    {
        LogColor(GetStr(msg), Color.red);
    }

    public static void LogGreen(params object[] msg)
    {
        LogColor(GetStr(msg), Color.green);
    }

    public static void LogNet(params object[] msg)
    {
        // Dividing the color halves every channel, alpha included, which gives a darker,
        // half-transparent yellow.
        LogColor(GetStr(msg), Color.yellow/2f);
    }

    private static string GetStr(params object[] msg)
    {
        // A null array gives "null", and null elements also become "null". Parts are joined with
        // no separator, so ("hp", null, 3) gives "hpnull3".
        if (msg == null)
        {
            return "null";
        }
        string outStr = "";
        foreach (var obj in msg)
        {
            if (obj == null)
            {
                outStr += "null";
            }
            else
            {
                outStr += obj.ToString();
            }
        }
        return outStr;
    }

}
