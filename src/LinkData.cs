/*
 * Loads the link config and the CG barrage config into two static tables keyed by ID. Each load
 * callback clears its table and hands every node to an Add helper, which builds one item per row.
 * The getters return null for unknown IDs or before loading finishes.
 */
using System.Collections.Generic;
using TinyBinaryXml;
using UnityEngine;
using XLua;
#region 类型
#endregion

[LuaCallCSharp(XLua.GenFlag.No)]
[Hotfix(HotfixFlag.Stateless)]
public class LinkData : IConfigData
{
    #region 变量
    public static Dictionary<int, LinkItem> mLinkDataDic = new Dictionary<int, LinkItem>();
    public static Dictionary<int, BarrageItem> mBarrgeDataDic = new Dictionary<int, BarrageItem>();
    #endregion

    #region 方法

    public override void Init()
    {
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "link"), LoadLinkDataComplete, null);
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "cg_barrage_config"), LoadBarrageDataComplete, null);

    }

    static void LoadBarrageDataComplete(Object o, object obj)
    {
        TextAsset text = o as TextAsset;
        if (text == null)
        {
            return;
        }
        // Cleared before refilling, so a reload drops rows no longer present.
        mBarrgeDataDic.Clear();

        TbXmlNode root = TbXml.Load(text.bytes).docNode;

        List<TbXmlNode> nodes = root.GetNodes("cg_barrage_configs/cg_barrage_config");
        foreach (TbXmlNode node in nodes)
        {
            AddBarrageDataData(node);
        }
    }

    static void AddBarrageDataData(TbXmlNode node)
    {
        BarrageItem item = new BarrageItem();
        item.ID = node.GetIntValue("ID");
        item.CgBarrageInterval = node.GetIntValue("CgBarrageInterval");
        item.CgBarrageMaxNum = node.GetIntValue("CgBarrageMaxNum");
        // The indexer means a repeated ID keeps the last row instead of throwing.
        mBarrgeDataDic[item.ID] = item;
    }

    static void LoadLinkDataComplete(Object o, object obj)
    {
        TextAsset text = o as TextAsset;
        if (text == null)
        {
            return;
        }
        mLinkDataDic.Clear();

        TbXmlNode root = TbXml.Load(text.bytes).docNode;

        List<TbXmlNode> nodes = root.GetNodes("links/link");
        foreach (TbXmlNode node in nodes)
        {
            AddLinkDataData(node);
        }
    }

    static void AddLinkDataData(TbXmlNode node)
    {
        LinkItem item = new LinkItem();
        item.ID = node.GetIntValue("ID",0);
        item.UIPanel = node.GetStringValue("UIPanel", string.Empty);
        item.Organize = node.GetIntValue("Organize", 0);
        string args = node.GetStringValue("Params", string.Empty);
        
        // Params is always a list, even when empty. For example, "10,20" becomes [10, 20], and a
        // missing or empty attribute gives an empty list.
        List<long> longarray = new List<long>();
        if (!string.IsNullOrEmpty(args))
        {
            // Only commas separate values, so each piece is passed to GameTools.LongParse as it
            // stands.
            string[] arr = args.Split(',');
            for (int i = 0; i < arr.Length; i++)
            {
                long l = GameTools.LongParse(arr[i]);
                longarray.Add(l);
            }
        }
        item.Params = longarray;
        item.Des1 = node.GetStringValue("Des1", string.Empty);
        item.Des2 = node.GetStringValue("Des2", string.Empty);
        item.StrongDes = node.GetStringValue("StrongDes", string.Empty);
        item.OpenLevel = node.GetIntValue("OpenLevel", 0);
        item.Pic = node.GetStringValue("Pic", string.Empty);
        item.GoType = node.GetIntValue("GoType", 0);
        item.NpcId = node.GetIntValue("NpcId", 0);
        item.SceneId = node.GetIntValue("SceneId", 0);
        item.CustomType = node.GetStringValue("CustomType", string.Empty);
        // Pos comes from StringParseUntil.ParseStr2Vec3 applied to the raw Pos string.
        item.Pos = StringParseUntil.ParseStr2Vec3(node.GetStringValue("Pos", string.Empty));
        item.NinjaDelegaId = node.GetIntValue("NinjaDelegaId", 0);
        item.NoActivetyDec = node.GetStringValue("NoActivetyDec",string.Empty);
        // A later row with the same ID overwrites the earlier one.
        mLinkDataDic[item.ID] = item;
    }

    //给外部调用的接口
    public static LinkItem GetItem(int ID)
    {
        // Returns null for an ID that was never loaded, including before the link config finishes
        // loading.
        LinkItem item = null;
        if (mLinkDataDic.TryGetValue(ID, out item))
        {
            return item;
        }
        return null;
    }

    public static BarrageItem GetBarrageItem(int ID)
    {
        BarrageItem item = null;
        if (mBarrgeDataDic.TryGetValue(ID, out item))
        {
            return item;
        }
        return null;
    }
    #endregion
}

[LuaCallCSharp(XLua.GenFlag.No)]
[Hotfix(HotfixFlag.Stateless)]
public class LinkItem
{
    public int ID;
    public string UIPanel;
    public int Organize;
    public List<long> Params;
    public string Des1;
    public string Des2;
    public string StrongDes;
    public int OpenLevel;
    public string Pic;
    public int GoType;
    public int NpcId;
    public int SceneId;
    public Vector3 Pos;
    public string CustomType;
    public int NinjaDelegaId;
    public string NoActivetyDec;
}

[LuaCallCSharp(XLua.GenFlag.No)]
[Hotfix(HotfixFlag.Stateless)]
public class BarrageItem
{
    public int ID;
    public int CgBarrageInterval;
    public int CgBarrageMaxNum;
}
