/*
 * Plain data holder for Id, imapath, key and a beginTime/endTime pair, callable from Lua.
 */
using LitJson;
using UnityEngine;
using XLua;
using UnityEngine.UI;
using DG.Tweening;
[LuaCallCSharp]
[Hotfix]
public class ActivtyPanelItem
{
    public int Id;
    public string imapath;
    public string key;
    public long beginTime;
    public long endTime;
    public ActivtyPanelItem()
    {
       
    }
}
