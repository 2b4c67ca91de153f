/*
 * Loads the quiz question table and the answer pool timing table from binary XML assets into two
 * static dictionaries keyed by ID. Init requests both assets, and each callback clears and refills
 * only its own dictionary. A non-text asset makes a callback return early, leaving the earlier
 * data in place. GetAnswerItemByID reads the question dictionary and returns null for IDs it does
 * not hold.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using TinyBinaryXml;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class QuestAnswerData : IConfigData
	{
		public static Dictionary<long, QuestAnswerItem> mQuestAnswerDic = new Dictionary<long, QuestAnswerItem>();
		public static Dictionary<long, QuestAnswerPoolItem> mQuestAnswerPoolDic = new Dictionary<long, QuestAnswerPoolItem>();

		public override void Init()
		{
			IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "quest_answer"),new LoadComplete(LoadQuestAnswerComplete),null,".bytes",false);
			IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "quest_answer_pool"),LoadQuestAnswerPoolComplete,null,".bytes",false);
		}

        private void LoadQuestAnswerComplete(UnityEngine.Object o, object obj)
		{
            var textAsset = o as UnityEngine.TextAsset;
            if (textAsset == null)
            {
                return;
            }

			QuestAnswerData.mQuestAnswerDic.Clear();

            TbXmlNode node = TbXml.Load(textAsset.bytes).docNode;

            List<TbXmlNode> _QuestAnswerNodeList = node.GetNodes("quest_answers/quest_answer");
            for (int i = 0; i < _QuestAnswerNodeList.Count; i++)
            {
                // AnswerID is read with GetIntValue and widened to long, so IDs must fit in an
                // int.
                long answerid = _QuestAnswerNodeList[i].GetIntValue("AnswerID");
                QuestAnswerItem answerItem = new QuestAnswerItem();
                answerItem.AnswerID = answerid;
                answerItem.Question = _QuestAnswerNodeList[i].GetStringValue("Question");
                answerItem.Choose = new List<string>();
				string chooseString = _QuestAnswerNodeList[i].GetStringValue("Choose");
                answerItem.ResultType = _QuestAnswerNodeList[i].GetIntValue("ResultType");
				// Unlike adventure answers, Choose is split without a length check and every piece
				// is kept. For example, "A,B,C" gives three choices, and "A,,C" keeps an empty
				// middle one.
				string[] strs = chooseString.Split(',');
				for(int j = 0; j < strs.Length; j++)
				{
					answerItem.Choose.Add(strs[j]);
				}

                answerItem.UpSetChooseType = _QuestAnswerNodeList[i].GetIntValue("UpSetChooseType");
				// When an AnswerID repeats, the first row read is kept and later rows are dropped.
				if(!mQuestAnswerDic.ContainsKey(answerid))
				{
					mQuestAnswerDic.Add(answerid, answerItem);
				}
            }
		}

		private static void LoadQuestAnswerPoolComplete(UnityEngine.Object o, object obj)
		{
			var textAsset = o as UnityEngine.TextAsset;
			if(textAsset == null)
			{
				return;
			}

			QuestAnswerData.mQuestAnswerPoolDic.Clear();

			TbXmlNode node = TbXml.Load(textAsset.bytes).docNode;

			List<TbXmlNode> _QuestAnswerPoolNodeList = node.GetNodes("quest_answer_pools/quest_answer_pool");
			foreach(var _QuestAnswerPoolNodeItem in _QuestAnswerPoolNodeList)
			{
				// AnswerPoolID is also read as an int and widened to long, and a repeated ID keeps
				// only its first row.
				long id = _QuestAnswerPoolNodeItem.GetIntValue("AnswerPoolID");
				QuestAnswerPoolItem poolItem = new QuestAnswerPoolItem();
				poolItem.AnswerPoolID = id;
				poolItem.AnswerTime = _QuestAnswerPoolNodeItem.GetIntValue("AnswerTime");
                poolItem.ResultTime = _QuestAnswerPoolNodeItem.GetIntValue("ResultTime");

				if(!mQuestAnswerPoolDic.ContainsKey(id))
				{
					mQuestAnswerPoolDic.Add(id, poolItem);
				}
			}
		}

		public static QuestAnswerItem GetAnswerItemByID(long answerID)
		{
			if(!QuestAnswerData.mQuestAnswerDic.ContainsKey(answerID))
			{
				return null;
			}

			return QuestAnswerData.mQuestAnswerDic[answerID];
		}
    }
