/*
 * A TreeViewCellRenderer whose Initialize is empty and skips the base setup.
 */
using UnityEngine;
using UnityEngine.UI;
using XLua;

[LuaCallCSharp]
[Hotfix]
public class QuestCellRenderer : TreeViewCellRenderer
{
    [Hotfix]
    protected override void Initialize()
    {
    }

    [Hotfix]
    protected override void Release()
    {
        base.Release();
    }
}
