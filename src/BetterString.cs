/*
 * Joins strings through a StringBuilder sized up front, and can intern the result so equal
 * contents share one instance; it also exposes plain interning and a forced garbage collection.
 */
using System.Text;

public class BetterString
{
    /// <summary>
    /// 字面量
    /// 在给你返回一个字符串
    /// </summary>
    public static string ConstString(string s1)
    {
        return string.Intern(s1);
    }
    /// <summary>
    /// Zero arguments give null, and a single argument is returned as is, even if null. Otherwise
    /// null entries are skipped, so ("a", null, "b") gives "ab".
    /// </summary>
    public static string Builder(params string[] values)
    {
        if(values.Length == 0) { return null; }
        if(values.Length == 1) { return values[0]; }

        // Starts at 1, so the capacity is the summed length plus one: "ab" and "cde" give 6.
        int length = 1;
        for(int i = 0; i < values.Length; i++)
        {
            if(values[i]!=null)
            {
                length += values[i].Length;
            }
        }
        StringBuilder sb = new StringBuilder(length);
        for (int i = 0; i < values.Length; i++)
        {
            if (values[i] != null)
            {
                sb.Append(values[i]);
            }
        }

        return sb.ToString();
    }
    public static string ConstBuilder(params string[] values)
    {
        if (values.Length == 0)
        {
            return null;
        }
        if (values.Length == 1)
        {
            return values[0];
        }

        int length = 1;
        for (int i = 0; i < values.Length; i++)
        {
            if (values[i] != null)
            {
                length += values[i].Length;
            }
        }
        StringBuilder sb = new StringBuilder(length);
        for (int i = 0; i < values.Length; i++)
        {
            if(values[i] != null)
            {
                sb.Append(values[i]);
            }
        }

        // Interning happens only on this joined path; the zero- and one-argument cases return
        // without it.
        return string.Intern(sb.ToString());
    }

    public static void GC()
    {
        System.GC.Collect();
    }

}
