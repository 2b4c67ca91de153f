/// <summary>
/// Loads the quest_group config table into a static dictionary of LoopQuestItem keyed by its long
/// ID, and returns single entries on request. Init starts the load, and the static callback clears
/// and refills the table, so earlier contents are dropped only once a text asset arrives.
/// </summary>
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class LoopQuestData : IConfigData
{
    public static System.Collections.Generic.Dictionary<long, LoopQuestItem> mLoopQuestDic = new System.Collections.Generic.Dictionary<long, LoopQuestItem>();

    public override void Init()
    {
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(new object[] { ResourcesDefine.mConfigPath, "quest_group" }), new LoadComplete(LoadLoopQuestDataComplete), null, ".bytes", false);
    }

    private static void LoadLoopQuestDataComplete(UnityEngine.Object o, object obj)
    {
        UnityEngine.TextAsset textAsset = o as UnityEngine.TextAsset;
        if (textAsset == null)
        {
            return;
        }
        mLoopQuestDic.Clear();
        TinyBinaryXml.TbXmlNode docNode = TinyBinaryXml.TbXml.Load(textAsset.bytes).docNode;
        System.Collections.Generic.List<TinyBinaryXml.TbXmlNode> nodes = docNode.GetNodes("quest_groups/quest_group");
        foreach (TinyBinaryXml.TbXmlNode node in nodes)
        {
            long id = node.GetLongValue("ID", 0L);
            LoopQuestItem item = new LoopQuestItem();
            item.ID = id;
            item.Name = node.GetStringValue("name", string.Empty);
            item.NinjaId = node.GetIntValue("NinjaId", 0);
            item.AcceptNpcId = node.GetLongValue("AcceptNpcId", 0L);
            item.AcceptNpcPos = StringParseUntil.ParseStr2Vec3(node.GetStringValue("AcceptNpcPos", string.Empty));
            item.AcceptNpcScene = node.GetIntValue("AcceptNpcScene", 0);
            // The talk ID comes from the AcceptNpcDlgID attribute, not from an attribute named
            // after the field.
            item.AcceptTalkID = node.GetStringValue("AcceptNpcDlgID", string.Empty);
            item.QuestPanelTitle = node.GetStringValue("QuestPanelTitle", string.Empty);
            item.QuestPanelContent = node.GetStringValue("QuestPanelContent", string.Empty);
            item.QuestPanelDesc = node.GetStringValue("QuestPanelDesc", string.Empty);
            item.ShowFlagNpcId = node.GetLongValue("ShowFlagNpcId", 0L);
            // Speak is a comma-separated list. An empty or missing value splits into one empty
            // string, so SpeakList then holds a single empty entry.
            string speak = node.GetStringValue("Speak", string.Empty);
            string[] speakParts = speak.Split(new char[] { ',' });
            for (int i = 0; i < speakParts.Length; i++)
            {
                // Appends to the list of the item created above, so each row gets its own
                // SpeakList.
                item.SpeakList.Add(speakParts[i]);
            }
            // Indexer assignment means a repeated ID replaces the earlier row instead of throwing.
            mLoopQuestDic[id] = item;
        }
    }

    /// <summary>
    /// Returns null for an unknown ID or before the table has loaded.
    /// </summary>
    public static LoopQuestItem GetLoopQuestItem(long questLoopID)
    {
        LoopQuestItem item = null;
        if (mLoopQuestDic.TryGetValue(questLoopID, out item))
        {
            return item;
        }
        return null;
    }
}
