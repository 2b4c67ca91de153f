/*
 * Holds prefab references, assigned in the Inspector, for other code to read.
 */
using UnityEngine;

[XLua.Hotfix(XLua.HotfixFlag.Stateless), XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class PrefabsCollector : MonoBehaviour
{
    public GameObject[] prefabs;
}
