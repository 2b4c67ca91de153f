/*
 * Base for config tables; subclasses override Init to start loading.
 */
using UnityEngine;
using TinyBinaryXml;
using XLua;

[Hotfix]
[LuaCallCSharp(GenFlag.No)]
public class IConfigData
{
    public bool mLoaded = false;

    public virtual void Init() { }
}
