/*
 * Loads the seven-day login award table into a static dictionary keyed by row ID and offers lookup
 * and count helpers. Init requests the asset, and the callback clears the dictionary, splits each
 * row's Awards string and stores one SevendayAwardData per ID. Until that callback has run,
 * lookups return null and the count is zero.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using TinyBinaryXml;
using System.Text;
using XLua;

[LuaCallCSharp]
[Hotfix]
public class ActivityData : IConfigData
{
    public static Dictionary<int, SevendayAwardData> mSevendayLoginDic = new Dictionary<int, SevendayAwardData>();
    public override void Init()
    {
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "sevenday_login_award"), LoadSevenDayComplete, null, ".bytes");
    }
    private static void LoadSevenDayComplete(UnityEngine.Object o, object obj)
    {
        TextAsset asset = o as TextAsset;
        // A null or non-text asset leaves the previous contents untouched.
        if (asset == null)
            return;

        mSevendayLoginDic.Clear();
        TbXmlNode docNode = TbXml.Load(asset.bytes).docNode;
        List<TbXmlNode> nodes = docNode.GetNodes("sevenday_login_awards/sevenday_login_award");
        foreach (TbXmlNode node in nodes)
        {
            SevendayAwardData item = new SevendayAwardData();
            item.id = node.GetIntValue("ID");
            // Split on semicolons: "a;b" gives two entries, and an empty string gives one empty
            // entry.
            item.awardItem = node.GetStringValue("Awards").Split(';');
            // Both branches store the item, so a later row with a repeated ID replaces the earlier
            // one.
            if (mSevendayLoginDic.ContainsKey(item.id))
            {
                mSevendayLoginDic[item.id] = item;
            }
            else
            {
                mSevendayLoginDic.Add(item.id, item);
            }
        }
    }
    public static SevendayAwardData GetSevendayItemById(int id)
    {
        SevendayAwardData data = null;
        if (mSevendayLoginDic.TryGetValue(id, out data))
            return data;
        return null;
    }
    /// <summary>
    /// Counts distinct IDs, not rows, since duplicate rows collapse into one entry.
    /// </summary>
    public static int GetSevendayLoginDataCount()
    {
        return mSevendayLoginDic.Count;
    }
}

[LuaCallCSharp]
[Hotfix]
public class SevendayAwardData
{
    public int id;
    public string[] awardItem;

}
