/*
 * Exposes one static list of RmbItem entries, shared by all callers and created empty.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;

[Hotfix(HotfixFlag.Stateless), LuaCallCSharp(GenFlag.No)]
public class ShopDefine : MonoBehaviour
{
    public static List<RmbItem> mRmbList = new List<RmbItem>();
}
