/*
 * Loads the living_make_plan config into a static table of LiveMakeInfo keyed by ID, parsing
 * packed output and cost strings into typed fields. The query helpers scan that whole table.
 * GetDataStructs builds on GetAllTypes and GetByType to group plans by SkillType. All of them
 * return empty or null results until the load callback has run.
 */
using System.Collections.Generic;
using TinyBinaryXml;
using UnityEngine;
using XLua;

#region 类型
#endregion

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(XLua.GenFlag.No)]
public class LivingMakePlanData : IConfigData
{
    #region 变量
    public static Dictionary<int, LiveMakeInfo> mLiveMakeDic = new Dictionary<int, LiveMakeInfo>();
    #endregion

    #region 方法

    public override void Init()
    {
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "living_make_plan"), new LoadComplete(LoadLiveMakeDataComplete), null);
    }

    void LoadLiveMakeDataComplete(UnityEngine.Object o, object obj)
    {
        TextAsset text = o as TextAsset;
        if (text == null)
        {
            return;
        }
        mLiveMakeDic.Clear();

        TbXmlNode root = TbXml.Load(text.bytes).docNode;
        List<TbXmlNode> nodes = root.GetNodes("living_make_plans/living_make_plan");
        foreach (TbXmlNode node in nodes)
        {
            LiveMakeInfo info = new LiveMakeInfo();

            info.ID = node.GetIntValue("ID");
            info.CoolTime = node.GetIntValue("CoolTime");
            info.Proficiency = node.GetIntValue("Proficiency");
            info.SkillType = node.GetIntValue("SkillType");
            info.ProficiencyLevel = node.GetIntValue("ProficiencyLevel");
            info.MadeTime = node.GetIntValue("MadeTime");
            // OutPutItem must hold at least "id,num". A string without a comma leaves pro with one
            // element, and reading pro[1] throws.
            string[] pro = node.GetStringValue("OutPutItem").Split(',');
            info.OutPutItemID= GameTools.IntParse(pro[0]);
            info.OutPutNum= GameTools.IntParse(pro[1]);
            info.CostVitality = node.GetIntValue("ConstVitality");
            info.Probability = node.GetIntValue("Probability");
            // Any nonzero value counts as needing to be learned.
            info.NeedLearn = node.GetIntValue("NeedLearn") == 0 ? false : true;

        
            // CostItem holds semicolon-separated "id,num" pairs. For "101,2;102,5;", this yields
            // costs (101, 2) and (102, 5), and the empty trailing segment is skipped because it
            // does not split into exactly two parts.
            string[] cost = node.GetStringValue("CostItem").Split(';');
            List<MakeItemCost> costitem = new List<MakeItemCost>();
            for(int i=0;i<cost.Length;i++)
            {
                string[] costinfo = cost[i].Split(',');
                if(costinfo.Length==2)
                {
                    MakeItemCost item = new MakeItemCost();
                    item.ID = GameTools.IntParse(costinfo[0]);
                    item.Num= GameTools.IntParse(costinfo[1]);
                    costitem.Add(item);
                }
            }
            info.CostItem = costitem;
            info.SpecialEvent = node.GetStringValue("SpecialEvent");
            info.SpecialProbability = node.GetIntValue("SpecialProbability");
            // Add throws on a duplicate ID and stops parsing the remaining rows.
            mLiveMakeDic.Add(info.ID,info);
        }
    }
    //给外部调用的接口
    public static LiveMakeInfo GetInfoByID(int ID)
    {
        LiveMakeInfo info = null;
        // TryGetValue sets info to null when the ID is absent, so callers get null.
        mLiveMakeDic.TryGetValue(ID,out info);
        return info;
    }


    public static LiveMakeInfo GetInfoByOutputID(int OutputID)
    {
        // Returns the first match in dictionary enumeration order. If several plans share an
        // output item, which one is returned is not fixed by the key order.
        foreach (KeyValuePair<int, LiveMakeInfo> kv in mLiveMakeDic)
        {
            if (kv.Value.OutPutItemID == OutputID)
            {
                return kv.Value;
            }
        }

        return null;
    }

    public static List<LiveMakeInfo> GetByType(int SkillType)
    {
        // A new list on each call, empty when no plan has this SkillType.
        List<LiveMakeInfo> list=new List<LiveMakeInfo>();
        foreach (KeyValuePair<int, LiveMakeInfo> kv in mLiveMakeDic)
        {
            if (kv.Value.SkillType == SkillType)
            {
                list.Add(kv.Value);
            }
        }
        return list;
    }

    public static List<int> GetAllTypes()
    {
        List<int> list = new List<int>();
        foreach (KeyValuePair<int, LiveMakeInfo> kv in mLiveMakeDic)
        {
            // Contains keeps each SkillType once, in first-seen order.
            if(!list.Contains(kv.Value.SkillType))
            list.Add(kv.Value.SkillType);
        }
        return list;
    }


    public static List<DataStruct> GetDataStructs()
    {
        List<DataStruct> structs = new List<DataStruct>();
        // Produces one DataStruct per distinct SkillType, whose sublist holds every plan of that
        // type. For example, plans of types 1, 2 and 1 give two entries: type 1 with two plans and
        // type 2 with one.
        for (int i = 0; i < GetAllTypes().Count; i++)
        {
            DataStruct data = new DataStruct();
            data.SkillType = GetAllTypes()[i];
            data.sublist = GetByType(GetAllTypes()[i]);
            structs.Add(data);
        }
        return structs;
    }


    

    #endregion
}

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(XLua.GenFlag.No)]
public class LiveMakeInfo
{
    public int ID;
    public int CoolTime;
    public int Proficiency;
    public int SkillType;
    public int ProficiencyLevel;
    public int MadeTime;
    public int OutPutItemID;
    public int OutPutNum;
    public int CostVitality;
    public int Probability;
    public bool NeedLearn;
    public List<MakeItemCost> CostItem;
    public string SpecialEvent;
    public int SpecialProbability;
}

[LuaCallCSharp(XLua.GenFlag.No)]
[Hotfix(HotfixFlag.Stateless)]
public class MakeItemCost
{
    public int ID;
    public int Num;
}

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(XLua.GenFlag.No)]
public class DataStruct
{
    public int SkillType;
    public List<LiveMakeInfo> sublist;
}
