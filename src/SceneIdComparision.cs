/*
 * One sceneidcomparision row. MapData stores this instance under ID and under each GroupId entry,
 * and fills NpcList from SpecialPoint nodes.
 */
using System.Collections.Generic;
using XLua;

[LuaCallCSharp]
[Hotfix]
public class SceneIdComparision
{
    public string ID;

    public string SceneName;

    public string RegionId;

    public string ShowWorldBtn;

    public int ShowMapBtn;

    public int ShowNpcList;

    public int CanFindPath;

    public string[] GroupId;

    public List<SceneSimpleNpcData> NpcList;
}
