using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Parses the delimited strings the config tables hold: vectors "x,y,z", lists "1,2,3",
/// dictionaries "key:value" pairs separated by ',' or ';', colours "r,g,b[,a]" in 0..255.
/// An empty string gives an empty list or dictionary, or the zero vector; the numbers go through
/// the lenient GameTools parsers.
/// </summary>
public static class StringParseUntil
{
    static readonly char[] PairSeparators = { ',', ';' };

    /// <summary>
    /// Missing components stay 0.
    /// </summary>
    public static Vector3 ParseStr2Vec3(string str)
    {
        Vector3 v = Vector3.zero;
        if (string.IsNullOrEmpty(str))
            return v;
        string[] parts = str.Split(',');
        if (parts.Length > 0) v.x = GameTools.FloatParse(parts[0]);
        if (parts.Length > 1) v.y = GameTools.FloatParse(parts[1]);
        if (parts.Length > 2) v.z = GameTools.FloatParse(parts[2]);
        return v;
    }

    public static void ParseStr2Vec3(out Vector3 vec, string str)
    {
        vec = ParseStr2Vec3(str);
    }

    public static Vector2 ParseStr2Vec2(string str)
    {
        Vector2 v = Vector2.zero;
        if (string.IsNullOrEmpty(str))
            return v;
        string[] parts = str.Split(',');
        if (parts.Length > 0) v.x = GameTools.FloatParse(parts[0]);
        if (parts.Length > 1) v.y = GameTools.FloatParse(parts[1]);
        return v;
    }

    /// <summary>
    /// Alpha defaults to 255 (opaque).
    /// </summary>
    public static Color ParseStr2Color(string str)
    {
        if (string.IsNullOrEmpty(str))
            return Color.white;
        string[] parts = str.Split(',');
        float r = parts.Length > 0 ? GameTools.FloatParse(parts[0]) : 255f;
        float g = parts.Length > 1 ? GameTools.FloatParse(parts[1]) : 255f;
        float b = parts.Length > 2 ? GameTools.FloatParse(parts[2]) : 255f;
        float a = parts.Length > 3 ? GameTools.FloatParse(parts[3]) : 255f;
        return new Color(r / 255f, g / 255f, b / 255f, a / 255f);
    }

    /// <summary>
    /// Empty parts are skipped.
    /// </summary>
    public static List<string> ParseStr2List(string str, char separator = ',')
    {
        List<string> list = new List<string>();
        if (string.IsNullOrEmpty(str))
            return list;
        string[] parts = str.Split(separator);
        for (int i = 0; i < parts.Length; i++)
        {
            if (parts[i].Length > 0)
                list.Add(parts[i]);
        }
        return list;
    }

    public static List<int> ParseStr2IntList(string str, char separator = ',')
    {
        List<string> parts = ParseStr2List(str, separator);
        List<int> list = new List<int>(parts.Count);
        for (int i = 0; i < parts.Count; i++)
            list.Add(GameTools.IntParse(parts[i]));
        return list;
    }

    public static List<long> ParseStr2LongList(string str, char separator = ',')
    {
        List<string> parts = ParseStr2List(str, separator);
        List<long> list = new List<long>(parts.Count);
        for (int i = 0; i < parts.Count; i++)
            list.Add(GameTools.LongParse(parts[i]));
        return list;
    }

    /// <summary>
    /// Scene mode to a float value, e.g. "1:20,6:35.5". A repeated key keeps the last value.
    /// </summary>
    public static Dictionary<int, float> ParseStr2IntDic(string str)
    {
        Dictionary<int, float> dic = new Dictionary<int, float>();
        foreach (KeyValuePair<string, string> pair in Pairs(str))
            dic[GameTools.IntParse(pair.Key)] = GameTools.FloatParse(pair.Value);
        return dic;
    }

    /// <summary>
    /// Item id to count, e.g. "1001:2;1002:5". A repeated key keeps the last value.
    /// </summary>
    public static Dictionary<long, int> ParseStr2LongDic(string str)
    {
        Dictionary<long, int> dic = new Dictionary<long, int>();
        foreach (KeyValuePair<string, string> pair in Pairs(str))
            dic[GameTools.LongParse(pair.Key)] = GameTools.IntParse(pair.Value);
        return dic;
    }

    /// <summary>
    /// The "key:value" pairs; a part without ':' is skipped.
    /// </summary>
    static List<KeyValuePair<string, string>> Pairs(string str)
    {
        List<KeyValuePair<string, string>> pairs = new List<KeyValuePair<string, string>>();
        if (string.IsNullOrEmpty(str))
            return pairs;
        string[] parts = str.Split(PairSeparators);
        for (int i = 0; i < parts.Length; i++)
        {
            int colon = parts[i].IndexOf(':');
            if (colon <= 0)
                continue;
            pairs.Add(new KeyValuePair<string, string>(parts[i].Substring(0, colon), parts[i].Substring(colon + 1)));
        }
        return pairs;
    }
}
