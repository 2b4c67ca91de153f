/*
 * Plain data record of an asset's name, md5 string, integer size and path, marked for xLua access.
 */
using XLua;

[XLua.Hotfix]
[XLua.LuaCallCSharp]
public class VersionAssetData
{
    public string name;
    public string md5;
    public int size;
    public string path;
}
