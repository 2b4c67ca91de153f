/*
 * Plain data holders: an entry with an id, a level range and its sites, each site carrying scene,
 * layer, award text, name, image and its own level range. The constructor starts siteData as an
 * empty list.
 */
using System.Collections.Generic;
using UnityEngine;

// 一条数据
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class BaseDataItemData
{
    public int id;
    public int minLevel;
    public int maxLevel;
    public List<BaseAreaSite> siteData;

    public BaseDataItemData()
    {
        siteData = new List<BaseAreaSite>();
    }
}

// 据点
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class BaseAreaSite
{
    public int sceneId; // 场景ID
    public int layer;   // 副本层数
    public string award; // 奖励
    public string name; // 场景名称
    public string imageName; // 图片名
    public int minLevel; // 最低等级
    public int maxLevel; // 最高等级
}
