/*
 * Plain data holder with a title and content string, callable from Lua.
 */
using LitJson;
using UnityEngine;
using XLua;
using UnityEngine.UI;
using DG.Tweening;
[LuaCallCSharp]
[Hotfix]
public class NoticePanelItem
{
    public string title;
    public string content;
    public NoticePanelItem()
    {
    }
}
