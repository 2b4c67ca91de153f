/*
 * Loads the dynamic question table from XML into a static dictionary and serves lookups. The
 * callback rebuilds the table, and GetItemByID returns null for an unknown key or before loading
 * finishes.
 */
using System.Collections.Generic;
using TinyBinaryXml;
using UnityEngine;

using System;
using XLua;

[LuaCallCSharp]
[Hotfix]
public class GameQuestionDynamic : IConfigData
{
    public static Dictionary<int, GameQuestionDynamicItem> mConfigDic =
        new Dictionary<int, GameQuestionDynamicItem>();

    public override void Init()
    {
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "game_question_dynamic"), LoadConfigComplete);
    }

    void LoadConfigComplete(UnityEngine.Object o, object obj)
    {
        TextAsset textAsset = o as TextAsset;

        if (textAsset == null)
        {
            return;
        }

        // Reached only when the asset is text, so a missing asset keeps the previous entries.
        mConfigDic.Clear();

        TbXmlNode node = TbXml.Load(textAsset.bytes);
        var docNode = node.docNode;

        var ListNodes = docNode.GetNodes("game_question_dynamics/game_question_dynamic");

        foreach (TbXmlNode subNode in ListNodes)
        {
            int Id = subNode.GetIntValue("ID");

            GameQuestionDynamicItem item = new GameQuestionDynamicItem();
            item.ID = Id;
            item.QuestionNO = subNode.GetIntValue("QuestionNO");
            item.AnswerType = subNode.GetIntValue("AnswerType");
            item.Des = subNode.GetStringValue("Des");
            item.Time1 = subNode.GetIntValue("T1");
            item.Time2 = subNode.GetIntValue("T2");

            // Keyed by QuestionNO rather than ID, with later duplicates replacing earlier ones, so
            // GetItemByID expects a question number.
            mConfigDic[item.QuestionNO] = item;
        }
    }

    /// <summary>
    /// The two lookups, ContainsKey and then the indexer, give the same result as a single
    /// TryGetValue.
    /// </summary>
    static public GameQuestionDynamicItem GetItemByID(int id)
    {
        if (mConfigDic.ContainsKey(id))
        {
            return mConfigDic[id];
        }
        return null;
    }

}

[LuaCallCSharp]
[Hotfix]
public class GameQuestionDynamicItem
{
    public int ID;
    public int QuestionNO;
    public int AnswerType;
    public string Des;
    public int Time1;
    public int Time2;
}
