/*
 * Loads the quest adventure and adventure teacher config tables from binary XML assets into static
 * collections shared across the program. Init requests both assets, and each completion callback
 * clears its own collection and refills it from the parsed nodes, so a repeated load replaces the
 * data instead of adding to it. Adventure entries are kept in a dictionary keyed by ID. Teachers
 * are kept in a list that is searched linearly by ID or picked from at random. The lookups return
 * null for unknown IDs, including before the data has been loaded.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using TinyBinaryXml;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class QuestAdventureData : global::IConfigData
	{
		/// <summary>
		/// Filled by LoadQuestAdventureComplete and read through GetAdventureItemByID.
		/// </summary>
		public static Dictionary<long, QuestAdventureItem> mQuestAdventureDic = new Dictionary<long, QuestAdventureItem>();
		/// <summary>
		/// Teacher rows are kept in file order, and duplicate IDs are all kept.
		/// </summary>
		public static List<QuestAdventureTeacher> mQuestAdventureTeacherList = new List<QuestAdventureTeacher>();

		public override void Init()
		{
			// Each table has its own callback, so a failed load of one table leaves the other
			// table's data untouched.
			IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "quest_adventure"), LoadQuestAdventureComplete,null,".bytes",false);
			IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "quest_adventure_teacher"), LoadQuestAdventureTeacherComplete,null,".bytes",false);
		}

		private static void LoadQuestAdventureComplete(UnityEngine.Object o, object obj)
		{
            var textAsset = o as UnityEngine.TextAsset;
            // When the asset is missing or is not a TextAsset, the callback returns before the
            // Clear below, so any entries loaded earlier stay in place.
            if (textAsset == null)
            {
                return;
            }

            QuestAdventureData.mQuestAdventureDic.Clear();
            
			TbXmlNode node = TbXml.Load(textAsset.bytes).docNode;

            List<TbXmlNode> _QuestAdventureNodeList = node.GetNodes("quest_adventures/quest_adventure");
            for (int i = 0; i < _QuestAdventureNodeList.Count; i++)
            {
                long id = _QuestAdventureNodeList[i].GetLongValue("ID");
                QuestAdventureItem item = new QuestAdventureItem();
				item.ID = id;
                item.Type = _QuestAdventureNodeList[i].GetIntValue("Type");
                item.Talk = _QuestAdventureNodeList[i].GetStringValue("Talk");
                item.Time = _QuestAdventureNodeList[i].GetFloatValue("Time");

                // Answer holds options separated by ';', each written as Type,ButtonText,TalkId.
                // For example, "1,Yes,2001;2,No,2002" yields two answers with TalkIds 2001 and
                // 2002.
                string answerString = _QuestAdventureNodeList[i].GetStringValue("Answer");
                // When the Answer field is empty, AnswerList stays null rather than becoming an
                // empty list.
                if (!string.IsNullOrEmpty(answerString))
                {
                    string[] answerStrings = answerString.Split(';');
					item.AnswerList = new List<QuestAdventureAnswer>();
                    for (int j = 0; j < answerStrings.Length; j++)
                    {
                        string answerString2 = answerStrings[j];
                        string[] _items = answerString2.Split(',');
                        // An option that does not split into exactly three parts is skipped, so a
                        // button text containing a comma drops that option. A trailing ';' leaves
                        // an empty piece, which is skipped the same way.
                        if (_items.Length != 3) continue;

                        QuestAdventureAnswer answer = new QuestAdventureAnswer();
						answer.Type = GameTools.IntParse(_items[0]);
						answer.BtnTxt = _items[1];
						answer.TalkId = GameTools.LongParse(_items[2]);

                        item.AnswerList.Add(answer);
                    }
                }

                // When an ID repeats, the first row read is kept and later rows are dropped.
                if (!QuestAdventureData.mQuestAdventureDic.ContainsKey(id))
                {
                    QuestAdventureData.mQuestAdventureDic.Add(id, item);
                }
            }
		}

	public static	QuestAdventureItem GetAdventureItemByID(long id)
		{
            if (QuestAdventureData.mQuestAdventureDic.ContainsKey(id))
            {
                return QuestAdventureData.mQuestAdventureDic[id];
            }

            return null;
		}


		private static void LoadQuestAdventureTeacherComplete(UnityEngine.Object o,object obj)
		{
			var textAsset = o as UnityEngine.TextAsset;
			if(textAsset == null)
			{
				return;
			}

			QuestAdventureData.mQuestAdventureTeacherList.Clear();

			TbXmlNode node = TbXml.Load(textAsset.bytes).docNode;
	
			List<TbXmlNode> _QuestAdventureTeacherNodeList = node.GetNodes("quest_adventure_teachers/quest_adventure_teacher");
			foreach(var _QuestAdventureTeacherNode in _QuestAdventureTeacherNodeList)
			{
				var item = new QuestAdventureTeacher();
				
				long id = _QuestAdventureTeacherNode.GetLongValue("ID");
				item.ID = id;
				item.BodyIcon = _QuestAdventureTeacherNode.GetStringValue("BodyIcon");

				// All four talk lists are created even when their field is empty, so callers get
				// an empty list rather than null, unlike AnswerList on adventure entries.
				item.StartTalk = new List<long>();
				item.AskTalk = new List<long>();
				item.PardonTalk = new List<long>();
				item.QuitTalk = new List<long>();

				// Each talk field is a comma-separated list of talk IDs. For example, "101,102"
				// gives [101, 102], with each piece passed through GameTools.LongParse.
				string _StartTalkString = _QuestAdventureTeacherNode.GetStringValue("StartTalk");
				if(!string.IsNullOrEmpty(_StartTalkString))
				{
					string[] _strings = _StartTalkString.Split(',');
					for(int i =0; i < _strings.Length; i++)
					{
						item.StartTalk.Add(GameTools.LongParse(_strings[i]));
					}
				}

				string _AskTalkString = _QuestAdventureTeacherNode.GetStringValue("AskTalk");
				if(!string.IsNullOrEmpty(_AskTalkString))
				{
					string[] _strings = _AskTalkString.Split(',');
					for(int i =0; i < _strings.Length; i++)
					{
						item.AskTalk.Add(GameTools.LongParse(_strings[i]));
					}
				}

				string _PardonTalkString = _QuestAdventureTeacherNode.GetStringValue("PardonTalk");
				if(!string.IsNullOrEmpty(_PardonTalkString))
				{
					string[] _strings = _PardonTalkString.Split(',');
					for(int i =0; i < _strings.Length; i++)
					{
						item.PardonTalk.Add(GameTools.LongParse(_strings[i]));
					}
				}

				string _QuitTalkString = _QuestAdventureTeacherNode.GetStringValue("QuitTalk");
				if(!string.IsNullOrEmpty(_QuitTalkString))
				{
					string[] _strings = _QuitTalkString.Split(',');
					for(int i =0; i < _strings.Length; i++)
					{
						item.QuitTalk.Add(GameTools.LongParse(_strings[i]));
					}
				}

				// Teachers are appended without a duplicate check.
				QuestAdventureData.mQuestAdventureTeacherList.Add(item);
			}
		}

		/// <summary>
		/// Searches the list in order, so the first teacher with a matching ID wins and the cost
		/// grows with the table size.
		/// </summary>
		public static QuestAdventureTeacher GetTeacherByID(long ID)
		{
			foreach(var teacher in QuestAdventureData.mQuestAdventureTeacherList)
			{
				if(teacher.ID == ID)
				{
					return teacher;
				}
			}

			return null;
		}

		public static long RandomATeacher()
		{
			// The int overload of Range excludes its upper bound, so ran is a valid index whenever
			// the list holds at least one teacher. For example, with 3 teachers it is 0, 1 or 2.
			int ran = UnityEngine.Random.Range(0, QuestAdventureData.mQuestAdventureTeacherList.Count);
			return QuestAdventureData.mQuestAdventureTeacherList[ran].ID;
		}
	}
