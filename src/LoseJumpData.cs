/// <summary>
/// Loads the losejump config table into a static dictionary keyed by id, then serves single lookups
/// and the set of rows unlocked at a given level. The instance callback writes the shared static
/// table, so a later Init on any instance reloads it for all callers.
/// </summary>
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class LoseJumpData : IConfigData
{
    public static System.Collections.Generic.Dictionary<int, LoseJumpItem> mConfigDic = new System.Collections.Generic.Dictionary<int, LoseJumpItem>();

    public override void Init()
    {
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(new object[] { ResourcesDefine.mConfigPath, "losejump" }), new LoadComplete(LoadConfigComplete), null, ".bytes", false);
    }

    private void LoadConfigComplete(UnityEngine.Object o, object obj)
    {
        UnityEngine.TextAsset textAsset = o as UnityEngine.TextAsset;
        // Without a text asset the method returns before Clear, which keeps the old rows.
        if (textAsset == null)
        {
            return;
        }
        mConfigDic.Clear();
        TinyBinaryXml.TbXmlNode docNode = TinyBinaryXml.TbXml.Load(textAsset.bytes).docNode;
        System.Collections.Generic.List<TinyBinaryXml.TbXmlNode> nodes = docNode.GetNodes("losejumps/losejump");
        foreach (TinyBinaryXml.TbXmlNode node in nodes)
        {
            int id = node.GetIntValue("id", 0);
            LoseJumpItem item = new LoseJumpItem();
            item.id = id;
            item.type = node.GetStringValue("type", string.Empty);
            item.des = node.GetStringValue("des", string.Empty);
            item.limitlv = node.GetIntValue("limitlv", 0);
            item.photo = node.GetStringValue("photo", string.Empty);
            // A repeated id overwrites the earlier row.
            mConfigDic[id] = item;
        }
    }

    /// <summary>
    /// Returns null when the id is absent.
    /// </summary>
    public static LoseJumpItem GetItem(int id)
    {
        if (mConfigDic.ContainsKey(id))
        {
            return mConfigDic[id];
        }
        return null;
    }

    /// <summary>
    /// Returns a new list of rows whose limitlv is at or below level. For level 10, limitlv 0 and
    /// 10 pass and 11 does not.
    /// </summary>
    public static System.Collections.Generic.List<LoseJumpItem> GetItemsByLevel(int level)
    {
        System.Collections.Generic.List<LoseJumpItem> items = new System.Collections.Generic.List<LoseJumpItem>();
        foreach (System.Collections.Generic.KeyValuePair<int, LoseJumpItem> pair in mConfigDic)
        {
            if (pair.Value.limitlv <= level)
            {
                items.Add(pair.Value);
            }
        }
        return items;
    }
}
