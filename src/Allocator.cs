/*
 * Wraps the plain constructors for lists, dictionaries, default-constructed objects, vectors and
 * colors, so all of them are created through one static class.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The one place the game's long-lived containers and values are created.
/// </summary>
public static class Allocator
{
    /// <summary>
    /// A capacity of 0 gives an empty list that grows on its first add, and a negative capacity
    /// makes the List constructor throw.
    /// </summary>
    public static List<T> CreateList<T>(int capacity = 0)
    {
        return new List<T>(capacity);
    }

    public static Dictionary<TKey, TValue> CreateDictionary<TKey, TValue>(int capacity = 0)
    {
        return new Dictionary<TKey, TValue>(capacity);
    }

    public static T CreateVar<T>() where T : new()
    {
        return new T();
    }

    public static Vector3 CreateVector3(float x, float y, float z)
    {
        return new Vector3(x, y, z);
    }

    public static Color CreateColor(float r, float g, float b, float a)
    {
        return new Color(r, g, b, a);
    }
}
