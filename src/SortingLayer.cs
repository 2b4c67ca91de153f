/*
 * Copies the serialized order_in_layer onto this object's Renderer sorting order at Awake, on
 * every frame while updateAllTheTime is set, and whenever ModifySortIndex is called.
 */
using UnityEngine;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class SortingLayer : MonoBehaviour
{
    public bool updateAllTheTime = false;
    private Renderer mRenderer;
    public int order_in_layer = 0;

    void Awake()
    {
        // 获取render
        mRenderer = base.GetComponent<Renderer>();
        if (null != mRenderer)
        {
            mRenderer.sortingOrder = order_in_layer;
        }
    }

    void Update()
    {
        if (updateAllTheTime && null != mRenderer)
        {
            mRenderer.sortingOrder = order_in_layer;
        }
    }

    /// <summary>
    /// Saves the index as well, so a per-frame refresh keeps it instead of reverting to the old
    /// value.
    /// </summary>
    public void ModifySortIndex(int index)
    {
        order_in_layer = index;
        if (null != mRenderer)
        {
            mRenderer.sortingOrder = index;
        }
    }
}
