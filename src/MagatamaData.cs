/// <summary>
/// Loads four magatama config tables into shared static collections and answers queries that join
/// them. Init issues the four asset loads one after another, and each completion callback clears
/// and refills only its own table, so queries see whatever has arrived. GetMagatamaDataByType needs
/// both the pos-types table and the magatama table, while the subtype queries walk NextID links
/// inside the magatama table. The magatama load also rebuilds the list of distinct SubTypes.
/// </summary>
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class MagatamaData : IConfigData
{
    /// <summary>
    /// Null until the magatama table first loads, so GetMagatamaTypes returns null before then.
    /// </summary>
    private static System.Collections.Generic.List<int> _magatamaTypes;

    public static System.Collections.Generic.Dictionary<long, MagatamaItem> mDataDic = new System.Collections.Generic.Dictionary<long, MagatamaItem>();

    public static System.Collections.Generic.Dictionary<long, MagatamaPosTypeData> mMagatamaPosTypeDataList = new System.Collections.Generic.Dictionary<long, MagatamaPosTypeData>();

    public static System.Collections.Generic.Dictionary<int, MagatamaPosItem> mPosDataDic = new System.Collections.Generic.Dictionary<int, MagatamaPosItem>();

    /// <summary>
    /// Keyed by Level from the compose table, not by the row's ID.
    /// </summary>
    public static System.Collections.Generic.Dictionary<int, MagatamaCostItem> mCostDataDic = new System.Collections.Generic.Dictionary<int, MagatamaCostItem>();

    public override void Init()
    {
        // Each request has its own callback, and no query waits for a callback to run.
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(new object[] { ResourcesDefine.mConfigPath, "magatama" }), new LoadComplete(LoadDataComplete), null, ".bytes", false);
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(new object[] { ResourcesDefine.mConfigPath, "magatama_equip_pos" }), new LoadComplete(LoadPosDataComplete), null, ".bytes", false);
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(new object[] { ResourcesDefine.mConfigPath, "magatama_compose" }), new LoadComplete(LoadComposeCostDataComplete), null, ".bytes", false);
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(new object[] { ResourcesDefine.mConfigPath, "magatama_pos_types" }), new LoadComplete(LoadMagatamaPosTypesDataComplete), null, ".bytes", false);
    }

    private static void LoadDataComplete(UnityEngine.Object o, object obj)
    {
        UnityEngine.TextAsset textAsset = o as UnityEngine.TextAsset;
        if (textAsset == null)
        {
            return;
        }
        // Reached only with a text asset; a failed load leaves the previous rows and type list
        // untouched.
        mDataDic.Clear();
        TinyBinaryXml.TbXmlNode docNode = TinyBinaryXml.TbXml.Load(textAsset.bytes).docNode;
        System.Collections.Generic.List<TinyBinaryXml.TbXmlNode> nodes = docNode.GetNodes("magatamas/magatama");
        // A new list is created on each load and filled with each distinct SubType in row order.
        _magatamaTypes = new System.Collections.Generic.List<int>();
        foreach (TinyBinaryXml.TbXmlNode node in nodes)
        {
            MagatamaItem item = new MagatamaItem();
            // int.Parse throws on an empty or non-numeric value, so Id, SubType, NextMagatamaId,
            // MagatamaLevel and EquipLimitLevel are required in every row. If one is bad, the rows
            // before it stay loaded.
            item.ID = int.Parse(node.GetStringValue("Id", string.Empty));
            item.SubType = int.Parse(node.GetStringValue("SubType", string.Empty));
            item.NextID = int.Parse(node.GetStringValue("NextMagatamaId", string.Empty));
            item.IconPath = node.GetStringValue("IconPath", string.Empty);
            item.PropId = node.GetStringValue("BasicProp", string.Empty);
            item.Level = int.Parse(node.GetStringValue("MagatamaLevel", string.Empty));
            item.EquipLimitLevel = int.Parse(node.GetStringValue("EquipLimitLevel", string.Empty));
            item.Desc = node.GetStringValue("Desc", string.Empty);
            item.NameId = node.GetStringValue("Name", string.Empty);
            // A repeated Id replaces the earlier row, but its SubType stays in the type list.
            mDataDic[item.ID] = item;
            // Contains keeps the list in first-seen order: SubTypes 3, 1, 3, 2 yield [3, 1, 2].
            if (!_magatamaTypes.Contains(item.SubType))
            {
                _magatamaTypes.Add(item.SubType);
            }
        }
    }

    /// <summary>
    /// Returns null for an unknown id.
    /// </summary>
    public static MagatamaItem GetMagatamaData(long id)
    {
        MagatamaItem item = null;
        if (mDataDic.TryGetValue(id, out item))
        {
            return item;
        }
        return null;
    }

    /// <summary>
    /// Returns items with Level 0 whose SubType is listed in the Select of the pos-type row for
    /// type. That row must exist, since its SelectList is read without a null check. For example,
    /// Select "1,2" yields every Level 0 item of SubType 1 or 2.
    /// </summary>
    public static System.Collections.Generic.List<MagatamaItem> GetMagatamaDataByType(int type)
    {
        System.Collections.Generic.List<MagatamaItem> items = new System.Collections.Generic.List<MagatamaItem>();
        MagatamaPosTypeData posTypeData = GetPosTypeData(type);
        foreach (MagatamaItem item in mDataDic.Values)
        {
            if (posTypeData.SelectList.Contains(item.SubType) && item.Level == 0)
            {
                items.Add(item);
            }
        }
        return items;
    }

    /// <summary>
    /// Returns the first Level 1 item of the subtype met while enumerating the dictionary, or null
    /// if there is none.
    /// </summary>
    public static MagatamaItem GetMagatamaDataFirstSubType(int subtype)
    {
        MagatamaItem result = null;
        foreach (MagatamaItem item in mDataDic.Values)
        {
            if (item.SubType == subtype && item.Level == 1)
            {
                result = item;
                break;
            }
        }
        return result;
    }

    /// <summary>
    /// Builds the chain that starts at the subtype's Level 1 item and follows NextID. For example,
    /// head NextID 1002, 1002 NextID 1003 and 1003 NextID -1 give [head, 1002, 1003].
    /// </summary>
    public static System.Collections.Generic.List<MagatamaItem> GetMagatamaDataBySubType(int subtype)
    {
        System.Collections.Generic.List<MagatamaItem> items = new System.Collections.Generic.List<MagatamaItem>();
        MagatamaItem first = null;
        foreach (MagatamaItem item in mDataDic.Values)
        {
            if (item.SubType == subtype && item.Level == 1)
            {
                first = item;
                break;
            }
        }
        // The subtype must have a Level 1 item; otherwise first stays null and reading its NextID
        // throws.
        items.Add(first);
        long nextId = first.NextID;
        // Stops at -1 or after 20 links, so at most 21 items are returned and a looping chain
        // cannot run forever.
        for (int count = 0; nextId != -1L && count < 20; count++)
        {
            // Every NextID other than -1 must name a loaded row. A missing one returns null, which
            // is added to the list before next.NextID throws.
            MagatamaItem next = GetMagatamaData(nextId);
            items.Add(next);
            nextId = next.NextID;
        }
        return items;
    }

    /// <summary>
    /// Returns the live list itself, so callers share it. A later load swaps in a new list and
    /// leaves old references with the old contents.
    /// </summary>
    public static System.Collections.Generic.List<int> GetMagatamaTypes()
    {
        return _magatamaTypes;
    }

    private static void LoadPosDataComplete(UnityEngine.Object o, object obj)
    {
        UnityEngine.TextAsset textAsset = o as UnityEngine.TextAsset;
        if (textAsset == null)
        {
            return;
        }
        mPosDataDic.Clear();
        TinyBinaryXml.TbXmlNode docNode = TinyBinaryXml.TbXml.Load(textAsset.bytes).docNode;
        System.Collections.Generic.List<TinyBinaryXml.TbXmlNode> nodes = docNode.GetNodes("magatama_equip_poss/magatama_equip_pos");
        foreach (TinyBinaryXml.TbXmlNode node in nodes)
        {
            MagatamaPosItem item = new MagatamaPosItem();
            item.ID = int.Parse(node.GetStringValue("ID", string.Empty));
            // Each PosData value is a type and a limit joined by '_', so "3_40" gives type "3" and
            // limit 40. A value with no '_' makes the [1] index below throw.
            string[] pos1 = node.GetStringValue("PosData1", string.Empty).Split(new char[] { '_' });
            string[] pos2 = node.GetStringValue("PosData2", string.Empty).Split(new char[] { '_' });
            string[] pos3 = node.GetStringValue("PosData3", string.Empty).Split(new char[] { '_' });
            string[] pos4 = node.GetStringValue("PosData4", string.Empty).Split(new char[] { '_' });
            item.Types = new System.Collections.Generic.List<string>();
            item.Limits = new System.Collections.Generic.List<int>();
            // Types and Limits are parallel: index k in both comes from PosData(k+1).
            item.Types.Add(pos1[0]);
            item.Types.Add(pos2[0]);
            item.Types.Add(pos3[0]);
            item.Types.Add(pos4[0]);
            item.Limits.Add(int.Parse(pos1[1]));
            item.Limits.Add(int.Parse(pos2[1]));
            item.Limits.Add(int.Parse(pos3[1]));
            item.Limits.Add(int.Parse(pos4[1]));
            mPosDataDic[item.ID] = item;
        }
    }

    /// <summary>
    /// Returns null when the position ID is absent.
    /// </summary>
    public static MagatamaPosItem GetPosData(int posId)
    {
        MagatamaPosItem item = null;
        if (mPosDataDic.TryGetValue(posId, out item))
        {
            return item;
        }
        return null;
    }

    private static void LoadComposeCostDataComplete(UnityEngine.Object o, object obj)
    {
        UnityEngine.TextAsset textAsset = o as UnityEngine.TextAsset;
        if (textAsset == null)
        {
            return;
        }
        mCostDataDic.Clear();
        TinyBinaryXml.TbXmlNode docNode = TinyBinaryXml.TbXml.Load(textAsset.bytes).docNode;
        System.Collections.Generic.List<TinyBinaryXml.TbXmlNode> nodes = docNode.GetNodes("magatama_composes/magatama_compose");
        foreach (TinyBinaryXml.TbXmlNode node in nodes)
        {
            MagatamaCostItem item = new MagatamaCostItem();
            item.ID = node.GetStringValue("ID", string.Empty);
            item.Level = int.Parse(node.GetStringValue("Level", string.Empty));
            item.CostType = int.Parse(node.GetStringValue("CostType", string.Empty));
            item.CostCoin = int.Parse(node.GetStringValue("CostCoin", string.Empty));
            item.CostMaNum = int.Parse(node.GetStringValue("CostMaNum", string.Empty));
            item.RoleLevel = int.Parse(node.GetStringValue("RoleLevel", string.Empty));
            // Rows are keyed by Level, so two rows with the same Level leave only the later one.
            mCostDataDic[item.Level] = item;
        }
    }

    /// <summary>
    /// Unlike the other callbacks this one is public, so it can also be called directly with an
    /// asset.
    /// </summary>
    public static void LoadMagatamaPosTypesDataComplete(UnityEngine.Object o, object obj)
    {
        UnityEngine.TextAsset textAsset = o as UnityEngine.TextAsset;
        if (textAsset == null)
        {
            return;
        }
        mMagatamaPosTypeDataList.Clear();
        TinyBinaryXml.TbXmlNode docNode = TinyBinaryXml.TbXml.Load(textAsset.bytes).docNode;
        System.Collections.Generic.List<TinyBinaryXml.TbXmlNode> nodes = docNode.GetNodes("magatama_pos_typess/magatama_pos_types");
        foreach (TinyBinaryXml.TbXmlNode node in nodes)
        {
            MagatamaPosTypeData data = new MagatamaPosTypeData();
            data.ID = node.GetLongValue("ID", 0L);
            data.Select = node.GetStringValue("Select", string.Empty);
            // Empty pieces are skipped, so "1,2,,5" gives [1, 2, 5] and an empty Select gives an
            // empty list.
            string[] selectParts = data.Select.Split(new char[] { ',' });
            data.SelectList = new System.Collections.Generic.List<int>();
            foreach (string part in selectParts)
            {
                if (part != string.Empty)
                {
                    data.SelectList.Add(GameTools.IntParse(part));
                }
            }
            mMagatamaPosTypeDataList[data.ID] = data;
        }
    }

    /// <summary>
    /// The int type widens to the long key; the method returns null when no row matches.
    /// </summary>
    public static MagatamaPosTypeData GetPosTypeData(int type)
    {
        MagatamaPosTypeData data = null;
        if (mMagatamaPosTypeDataList.TryGetValue(type, out data))
        {
            return data;
        }
        return null;
    }

    /// <summary>
    /// Looks up by compose Level, which is the key of mCostDataDic, and returns null when it is
    /// absent.
    /// </summary>
    public static MagatamaCostItem GetCostLevelData(int posId)
    {
        MagatamaCostItem item = null;
        if (mCostDataDic.TryGetValue(posId, out item))
        {
            return item;
        }
        return null;
    }

    /// <summary>
    /// Copies the values into a new list in the dictionary's enumeration order, so callers may
    /// change the list without touching the table.
    /// </summary>
    public static System.Collections.Generic.List<MagatamaCostItem> GetCostLevelList()
    {
        System.Collections.Generic.List<MagatamaCostItem> items = new System.Collections.Generic.List<MagatamaCostItem>();
        foreach (MagatamaCostItem item in mCostDataDic.Values)
        {
            items.Add(item);
        }
        return items;
    }
}
