/*
 * Loads the quest_step config into a static map from StoryStep to the NPC ids hidden at that step.
 * Init only requests the asset and the callback fills mQuestStepDic later, so GetQuestStepInfo
 * returns null for every step until it runs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using TinyBinaryXml;
using XLua;

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class QuestStepItem
{
    public int StoryStep;
    public List<long> HideNpcList = new List<long>();
}

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class QuestStepData : IConfigData
{
    public static Dictionary<int, QuestStepItem> mQuestStepDic = new Dictionary<int, QuestStepItem>();

    public override void Init()
    {
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "quest_step"), LoadquestStepDataComplete, null, ".bytes");
    }

    void LoadquestStepDataComplete(UnityEngine.Object o, object obj)
    {
        TextAsset ta = o as TextAsset;
        if (ta == null)
        {
            return;
        }
        // Cleared only once an asset arrives, so a failed load leaves earlier entries in place.
        mQuestStepDic.Clear();

        TbXmlNode root = TbXml.Load(ta.bytes).docNode;

        List<TbXmlNode> quest_steps = root.GetNodes("quest_steps/quest_step");
        foreach (TbXmlNode quest_step in quest_steps)
        {
            QuestStepItem questStepItem = new QuestStepItem();

            questStepItem.StoryStep = quest_step.GetIntValue("StoryStep");

            var hideNpcStr = quest_step.GetStringValue("HideNpcList");
            // HideNpcList is split on commas, and each piece goes through GameTools.LongParse in
            // order.
            var arrNum = hideNpcStr.Split(',');
            for (int i = 0; i < arrNum.Length; i++)
            {
                questStepItem.HideNpcList.Add(GameTools.LongParse(arrNum[i]));
            }

            // On a repeated StoryStep the first entry stays, and later ones are logged and
            // dropped.
            if (mQuestStepDic.ContainsKey(questStepItem.StoryStep))
            {
                LogManager.Instance.LogError("StoryStep ID Repeat in quest_step.xml");
                continue;
            }

            mQuestStepDic.Add(questStepItem.StoryStep, questStepItem);
        }
    }

	public static QuestStepItem GetQuestStepInfo(int storyStep)
	{
		if (mQuestStepDic.ContainsKey(storyStep))
		{
			return mQuestStepDic[storyStep];
		}
		
		return null;
	}
}
