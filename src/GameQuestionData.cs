/*
 * Loads the question table from XML into a static dictionary and looks questions up in it. Init
 * starts the load, and the callback clears and refills the table. GetItemByID returns null before
 * the callback has run or for an unknown key.
 */
using System.Collections.Generic;
using TinyBinaryXml;
using UnityEngine;
using System;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class GameQuestionData : IConfigData
{
    public static Dictionary<int, GameQuestionItem> mConfigDic =
        new Dictionary<int, GameQuestionItem>();

    public override void Init()
    {
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "game_const_question"), LoadConfigComplete);
    }

    static void LoadConfigComplete(UnityEngine.Object o, object obj)
    {
        TextAsset textAsset = o as TextAsset;

        if (textAsset == null)
        {
            return;
        }

        // Clearing after the null check keeps the earlier table when the asset is missing.
        mConfigDic.Clear();

        TbXmlNode node = TbXml.Load(textAsset.bytes);
        var docNode = node.docNode;

        var ListNodes = docNode.GetNodes("game_const_questions/game_const_question");

        foreach (TbXmlNode subNode in ListNodes)
        {
            int Id = subNode.GetIntValue("ID");

            GameQuestionItem item = new GameQuestionItem();
            item.ID = Id;
            item.QuestionNO = subNode.GetIntValue("QuestionNO");
            item.question = subNode.GetStringValue("question");
            item.AnswerType = subNode.GetIntValue("AnswerType");
            item.Time1 = subNode.GetIntValue("T1");
            item.Time2 = subNode.GetIntValue("T2");
            item.A = subNode.GetStringValue("A");
            item.B = subNode.GetStringValue("B");
            item.C = subNode.GetStringValue("C");
            item.D = subNode.GetStringValue("D");
            item.AnswerGroup = subNode.GetStringValue("AnswerGroup");

            // The key is QuestionNO, not ID, and a repeated QuestionNO replaces the earlier row.
            // GetItemByID must therefore be given a question number: a row with ID 5 and
            // QuestionNO 2 is found by GetItemByID(2).
            mConfigDic[item.QuestionNO] = item;
        }
    }

    /// <summary>
    /// Looks up by the QuestionNO key.
    /// </summary>
    public static GameQuestionItem GetItemByID(int id)
    {
        if (mConfigDic.ContainsKey(id))
        {
            return mConfigDic[id];
        }
        return null;
    }

}

[Hotfix]
[LuaCallCSharp]
public class GameQuestionItem
{
    public int ID;
    public string question;
    public int AnswerType;
    public int Time1;
    public int Time2;
    public string A;
    public string B;
    public string C;
    public string D;
    public int QuestionNO;
    public string AnswerGroup;
}
