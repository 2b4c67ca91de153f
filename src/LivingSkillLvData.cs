/// <summary>
/// Loads the living_skill_lv config table into a static dictionary keyed by ID and answers lookups
/// by ID or by type and level. Init requests the asset and the completion callback parses it, so
/// lookups return null until that callback has run.
/// </summary>
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class LivingSkillLvData : IConfigData
{
    public static System.Collections.Generic.Dictionary<int, LiveSkillInfo> mLiveSkillDic = new System.Collections.Generic.Dictionary<int, LiveSkillInfo>();

    public override void Init()
    {
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(new object[] { ResourcesDefine.mConfigPath, "living_skill_lv" }), new LoadComplete(LoadLiveSkillDataComplete), null, ".bytes", false);
    }

    private void LoadLiveSkillDataComplete(UnityEngine.Object o, object obj)
    {
        UnityEngine.TextAsset textAsset = o as UnityEngine.TextAsset;
        // A load that yields no text asset returns before Clear, so any rows loaded earlier stay
        // in place.
        if (textAsset == null)
        {
            return;
        }
        mLiveSkillDic.Clear();
        TinyBinaryXml.TbXmlNode docNode = TinyBinaryXml.TbXml.Load(textAsset.bytes).docNode;
        System.Collections.Generic.List<TinyBinaryXml.TbXmlNode> nodes = docNode.GetNodes("living_skill_lvs/living_skill_lv");
        foreach (TinyBinaryXml.TbXmlNode node in nodes)
        {
            LiveSkillInfo info = new LiveSkillInfo();
            // Missing attributes read as 0, so a row without an ID is stored under key 0.
            info.ID = node.GetIntValue("ID", 0);
            info.SkillType = node.GetIntValue("SkillType", 0);
            info.SkillLv = node.GetIntValue("SkillLv", 0);
            info.Exp = node.GetIntValue("Exp", 0);
            // Add throws on a repeated ID, which ends the load with only the rows before it in the
            // table.
            mLiveSkillDic.Add(info.ID, info);
        }
    }

    public static LiveSkillInfo GetInfoByID(int ID)
    {
        LiveSkillInfo info = null;
        mLiveSkillDic.TryGetValue(ID, out info);
        return info;
    }

    public static LiveSkillInfo GetInfoByTypeAndLevel(int type, int level)
    {
        LiveSkillInfo result = null;
        // There is no break, so every entry is checked and the last match reached wins; the result
        // is null when nothing matches.
        foreach (System.Collections.Generic.KeyValuePair<int, LiveSkillInfo> pair in mLiveSkillDic)
        {
            if (pair.Value.SkillType == type && pair.Value.SkillLv == level)
            {
                result = pair.Value;
            }
        }
        return result;
    }
}
