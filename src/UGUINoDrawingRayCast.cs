/*
 * Invisible raycast target: a Graphic that can take part in UI raycasts but emits no vertices and
 * ignores dirty marks.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using XLua;

[Hotfix, LuaCallCSharp]
public class UGUINoDrawingRayCast : Graphic
{
    public override void SetMaterialDirty()
    {
    }

    public override void SetVerticesDirty()
    {
    }

    [Obsolete("This function is obsolete")]
    protected override void OnFillVBO(List<UIVertex> vbo)
    {
        vbo.Clear();
    }
}
