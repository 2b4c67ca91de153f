using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's shared helpers: string building, the lenient parsers, layers and renderers, the
/// 2D/3D shape tests the skills and unit queries use, and a few number and time formats.
/// The parsers are also extension methods on string, so "12".IntParse() and
/// GameTools.IntParse("12") are the same call.
/// </summary>
public static partial class GameTools
{
    [ThreadStatic]
    static StringBuilder sBuilder;

    /// <summary>
    /// Concatenates the parts; a null part adds nothing.
    /// </summary>
    public static string StringBuilder(params object[] args)
    {
        if (args == null)
            return string.Empty;
        if (sBuilder == null)
            sBuilder = new StringBuilder(256);
        sBuilder.Length = 0;
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] != null)
                sBuilder.Append(args[i]);
        }
        return sBuilder.ToString();
    }

    #region parse
    // The table data is hand-written, so an empty or malformed value must not stop a load:
    // these return 0 and log instead of throwing, unlike int.Parse.

    public static int IntParse(this string value)
    {
        int ret;
        if (string.IsNullOrEmpty(value))
            return 0;
        if (!int.TryParse(value.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out ret))
        {
            Debug.LogError("IntParse error:" + value);
            return 0;
        }
        return ret;
    }

    public static long LongParse(this string value)
    {
        long ret;
        if (string.IsNullOrEmpty(value))
            return 0;
        if (!long.TryParse(value.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out ret))
        {
            Debug.LogError("LongParse error:" + value);
            return 0;
        }
        return ret;
    }

    public static float FloatParse(this string value)
    {
        float ret;
        if (string.IsNullOrEmpty(value))
            return 0f;
        if (!float.TryParse(value.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out ret))
        {
            Debug.LogError("FloatParse error:" + value);
            return 0f;
        }
        return ret;
    }

    public static double DoubleParse(this string value)
    {
        double ret;
        if (string.IsNullOrEmpty(value))
            return 0d;
        if (!double.TryParse(value.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out ret))
        {
            Debug.LogError("DoubleParse error:" + value);
            return 0d;
        }
        return ret;
    }
    #endregion

    #region numbers and time

    public static string Int2String(int value)
    {
        return value.ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// digits above 0 keeps only the lowest that many decimal digits, so two large server
    /// timestamps converted the same way still subtract exactly in a float.
    /// </summary>
    public static float Long2Float(long value, int digits = 0)
    {
        if (digits > 0 && digits < 19)
        {
            long mod = 1;
            for (int i = 0; i < digits; i++)
                mod *= 10;
            value %= mod;
        }
        return (float)value;
    }

    /// <summary>
    /// The integer as digits only, the form the image numbers draw one sprite per character from.
    /// </summary>
    public static string IntMoney2String(long value)
    {
        return value.ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// shortUnit abbreviates 10,000 and more with K and 1,000,000 and more with M; otherwise the
    /// plain digits.
    /// </summary>
    public static string FormatMoney(long value, bool shortUnit)
    {
        if (shortUnit)
        {
            long abs = Math.Abs(value);
            if (abs >= 1000000)
                return (value / 1000000f).ToString("0.#", CultureInfo.InvariantCulture) + "M";
            if (abs >= 10000)
                return (value / 1000f).ToString("0.#", CultureInfo.InvariantCulture) + "K";
        }
        return value.ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Seconds as H:MM:SS, or MM:SS under an hour.
    /// </summary>
    public static string GetTimeFormatHMS(int seconds)
    {
        if (seconds < 0)
            seconds = 0;
        int h = seconds / 3600;
        int m = seconds % 3600 / 60;
        int s = seconds % 60;
        if (h > 0)
            return string.Format("{0}:{1:D2}:{2:D2}", h, m, s);
        return string.Format("{0:D2}:{1:D2}", m, s);
    }

    /// <summary>
    /// Unix seconds rounded down to a bucket of the given seconds: the same value for every
    /// request inside one bucket, so a cache between client and server is bypassed at most once
    /// per bucket.
    /// </summary>
    public static long GetTimestamp(int bucketSeconds = 1)
    {
        long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        if (bucketSeconds <= 1)
            return now;
        return now - now % bucketSeconds;
    }

    /// <summary>
    /// The game speed; 0 pauses, 1 is normal.
    /// </summary>
    public static float TimeScale
    {
        get { return Time.timeScale; }
        set { Time.timeScale = value; }
    }
    #endregion

    #region objects and renderers

    public static void SetLayer(Transform trans, int layer)
    {
        if (trans == null)
            return;
        trans.gameObject.layer = layer;
        for (int i = 0; i < trans.childCount; i++)
            SetLayer(trans.GetChild(i), layer);
    }

    /// <summary>
    /// The transform as the RectTransform it is on a UI object (null on a plain transform).
    /// </summary>
    public static RectTransform rectTransform(this Transform trans)
    {
        return trans as RectTransform;
    }

    public static void ResetTransform(Transform trans)
    {
        if (trans == null)
            return;
        trans.localPosition = Vector3.zero;
        trans.localRotation = Quaternion.identity;
        trans.localScale = Vector3.one;
    }

    public static void SafeActive(GameObject go, bool active)
    {
        if (go != null && go.activeSelf != active)
            go.SetActive(active);
    }

    public static bool SelfSafeActive(GameObject go)
    {
        return go != null && go.activeSelf;
    }

    /// <summary>
    /// Restarts every particle system under the effect, so a pooled effect plays from its start.
    /// </summary>
    public static void ResumeEffect(Transform trans)
    {
        if (trans == null)
            return;
        ParticleSystem[] systems = trans.GetComponentsInChildren<ParticleSystem>(true);
        for (int i = 0; i < systems.Length; i++)
        {
            systems[i].Clear(true);
            systems[i].Play(true);
        }
        ResumeTrailRenderer(trans);
    }

    /// <summary>
    /// Clears the trails so a reused effect does not draw a streak from its last position.
    /// </summary>
    public static void ResumeTrailRenderer(Transform trans)
    {
        if (trans == null)
            return;
        TrailRenderer[] trails = trans.GetComponentsInChildren<TrailRenderer>(true);
        for (int i = 0; i < trails.Length; i++)
            trails[i].Clear();
    }

    /// <summary>
    /// Stops the effect's particle systems; clear also drops the live particles.
    /// </summary>
    public static void ResetNcEffect(GameObject go, bool clear)
    {
        if (go == null)
            return;
        ParticleSystem[] systems = go.GetComponentsInChildren<ParticleSystem>(true);
        for (int i = 0; i < systems.Length; i++)
        {
            systems[i].Stop(true);
            if (clear)
                systems[i].Clear(true);
        }
    }

    public static void SetRendererOrder(GameObject go, int order)
    {
        if (go == null)
            return;
        Renderer[] renderers = go.GetComponentsInChildren<Renderer>(true);
        for (int i = 0; i < renderers.Length; i++)
            renderers[i].sortingOrder = order;
    }

    /// <summary>
    /// Uses the sorting layer of the nearest parent canvas, then sets the order.
    /// </summary>
    public static void SetRendererOrderByParent(GameObject go, int order)
    {
        if (go == null)
            return;
        Canvas canvas = go.GetComponentInParent<Canvas>();
        Renderer[] renderers = go.GetComponentsInChildren<Renderer>(true);
        for (int i = 0; i < renderers.Length; i++)
        {
            if (canvas != null)
                renderers[i].sortingLayerID = canvas.sortingLayerID;
            renderers[i].sortingOrder = order;
        }
    }

    /// <summary>
    /// Shows or hides every particle effect under a UI panel.
    /// </summary>
    public static void HideAllUIEffect(Transform trans, bool show)
    {
        if (trans == null)
            return;
        Renderer[] renderers = trans.GetComponentsInChildren<Renderer>(true);
        for (int i = 0; i < renderers.Length; i++)
            renderers[i].enabled = show;
    }

    /// <summary>
    /// Greys an image out (offline members) or restores its colour.
    /// </summary>
    public static void SetButtonGray(Image image, bool gray)
    {
        if (image == null)
            return;
        image.color = gray ? new Color(0.5f, 0.5f, 0.5f, image.color.a) : new Color(1f, 1f, 1f, image.color.a);
    }

    /// <summary>
    /// Turns the scene's rain effect on or off.
    /// </summary>
    public static void OpenOrCloseRain(bool open)
    {
        GameObject rain = GameObject.Find("Rain_weather");
        if (rain != null)
            rain.SetActive(open);
    }
    #endregion

    #region geometry

    public static float Deg2Rad(float degree)
    {
        return degree * Mathf.Deg2Rad;
    }

    /// <summary>
    /// The rotation about the Y axis only.
    /// </summary>
    public static Quaternion GetRotationY(Quaternion rotation)
    {
        return Quaternion.Euler(0f, rotation.eulerAngles.y, 0f);
    }

    /// <summary>
    /// Distance on the ground plane; height is ignored.
    /// </summary>
    public static float Distance2D(Vector3 a, Vector3 b)
    {
        float dx = a.x - b.x;
        float dz = a.z - b.z;
        return Mathf.Sqrt(dx * dx + dz * dz);
    }

    public static Vector3 RotateRound(Vector3 dir, Vector3 axis, float angle)
    {
        return Quaternion.AngleAxis(angle, axis) * dir;
    }

    /// <summary>
    /// True when dir points to the left of the right vector, looking down from above.
    /// </summary>
    public static bool PointOnVectorLeft(Vector3 right, Vector3 dir)
    {
        return Vector3.Dot(right, dir) < 0f;
    }

    public static bool InCircle(Vector2 center, float radius, Vector2 point)
    {
        return (point - center).sqrMagnitude <= radius * radius;
    }

    public static bool InRing(Vector2 center, float innerRadius, float outerRadius, Vector2 point)
    {
        float sqr = (point - center).sqrMagnitude;
        return sqr >= innerRadius * innerRadius && sqr <= outerRadius * outerRadius;
    }

    public static bool InBall(Vector3 center, float radius, Vector3 point)
    {
        return (point - center).sqrMagnitude <= radius * radius;
    }

    /// <summary>
    /// The quadrilateral p1-p2-p3-p4, given in order around its edge, contains p.
    /// </summary>
    public static bool InRect(Vector2 p, Vector2 p1, Vector2 p2, Vector2 p3, Vector2 p4)
    {
        float c1 = Cross(p2 - p1, p - p1);
        float c2 = Cross(p3 - p2, p - p2);
        float c3 = Cross(p4 - p3, p - p3);
        float c4 = Cross(p1 - p4, p - p4);
        return (c1 >= 0 && c2 >= 0 && c3 >= 0 && c4 >= 0) || (c1 <= 0 && c2 <= 0 && c3 <= 0 && c4 <= 0);
    }

    static float Cross(Vector2 a, Vector2 b)
    {
        return a.x * b.y - a.y * b.x;
    }

    /// <summary>
    /// The target lies within radius of pos and within degree (the whole opening angle) around
    /// forward, in 3D.
    /// </summary>
    public static bool InSector(Vector3 pos, Vector3 forward, float radius, float degree, Transform target)
    {
        if (target == null)
            return false;
        Vector3 dir = target.position - pos;
        if (dir.sqrMagnitude > radius * radius)
            return false;
        if (dir.sqrMagnitude < 0.0001f)
            return true;
        return Vector3.Angle(forward, dir) <= degree * 0.5f;
    }

    /// <summary>
    /// As InSector, on the ground plane.
    /// </summary>
    public static bool InSector2D(Vector3 pos, Vector3 forward, float radius, float degree, Transform target)
    {
        if (target == null)
            return false;
        Vector2 dir = new Vector2(target.position.x - pos.x, target.position.z - pos.z);
        if (dir.sqrMagnitude > radius * radius)
            return false;
        if (dir.sqrMagnitude < 0.0001f)
            return true;
        return Vector2.Angle(new Vector2(forward.x, forward.z), dir) <= degree * 0.5f;
    }

    /// <summary>
    /// start, then count points spread evenly towards end and moved sideways by up to maxOffset
    /// at random, then end; every point keeps the height of the straight line.
    /// </summary>
    public static List<Vector3> GetRandomLockYPathBetween2Points(Vector3 start, Vector3 end, int count, float maxOffset)
    {
        List<Vector3> path = new List<Vector3>(count + 2);
        path.Add(start);
        Vector3 dir = end - start;
        Vector3 side = Vector3.Cross(Vector3.up, new Vector3(dir.x, 0f, dir.z)).normalized;
        for (int i = 1; i <= count; i++)
        {
            Vector3 p = Vector3.Lerp(start, end, i / (float)(count + 1));
            p += side * UnityEngine.Random.Range(-maxOffset, maxOffset);
            path.Add(p);
        }
        path.Add(end);
        return path;
    }
    #endregion
}
