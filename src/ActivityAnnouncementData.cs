/*
 * Loads five binary XML config tables into static lookup dictionaries, and separately parses
 * questionnaire XML text into survey objects. Init requests each table through IResManager
 * together with a completion callback. Each callback casts the loaded object to a TextAsset,
 * clears its own dictionary, reads every row node with TbXml and inserts one item per row. Four of
 * the callbacks keep the first row seen for a key. The static Get methods read those dictionaries
 * and return null for an absent key or before the matching callback has run.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using XLua;
using TinyBinaryXml;
using System.Text;
using System.Xml;

[Hotfix]
[LuaCallCSharp]
//活动公告表
public class ActivityAnnouncementData : IConfigData
{
    /// <summary>
    /// Keyed by each row's FunID rather than its ID, so GetActivityAnnouncementItem must be given a
    /// FunID.
    /// </summary>
    public static Dictionary<int, ActivityAnnouncementItem> mActivityAnnouncementItemDic = new Dictionary<int, ActivityAnnouncementItem>();
    /// <summary>
    /// Keyed by FunID, like the announcement table.
    /// </summary>
    public static Dictionary<int, ActivityBtnItem> mActivityBtnItemItemDic = new Dictionary<int, ActivityBtnItem>();
    /// <summary>
    /// Keyed by the row ID.
    /// </summary>
    public static Dictionary<int, ActivityOnlineRewardItem> mActivityOnlineRewardItemDic = new Dictionary<int, ActivityOnlineRewardItem>();
    /// <summary>
    /// Entries are stored under each row's SignData value.
    /// </summary>
    public static Dictionary<int, SignItem> mSignItemItemDic = new Dictionary<int, SignItem>();//签到
    /// <summary>
    /// Keyed by BossID, a long, not by the row ID.
    /// </summary>
    public static Dictionary<long, KillStarBossItem> mKillStarBossItemDic = new Dictionary<long, KillStarBossItem>();//登录大乱斗boss头像
    /// <summary>
    /// Each request names a table under ResourcesDefine.mConfigPath with a .bytes extension and
    /// pairs it with the callback that fills one dictionary. Because each callback touches only its
    /// own dictionary, the tables do not depend on the order in which their callbacks run.
    /// </summary>
    public override void Init()
    {
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "active_open_ui"), LoadDataComplete, null, ".bytes");
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "activity_reward_btn"), Loadactivity_reward_btnComplete, null, ".bytes");
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "activity_online_reward"), Loadactivity_online_rewardComplete, null, ".bytes");//在线领奖
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "sign_config"), Loadsign_configDataComplete, null, ".bytes");//签到
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "kill_star_boss"), LoadKill_star_bossComplete, null, ".bytes");//大乱斗boss
    }

    void LoadKill_star_bossComplete(UnityEngine.Object o, object obj)
    {
        // A failed or wrong-typed load gives null here. Returning before Clear keeps whatever the
        // dictionary held from an earlier load.
        TextAsset asset = o as TextAsset;
        if (asset == null)
            return;

        // Clearing first means a repeated Init replaces the table instead of mixing old and new
        // rows.
        mKillStarBossItemDic.Clear();
        TbXmlNode docNode = TbXml.Load(asset.bytes).docNode;
        List<TbXmlNode> nodes = docNode.GetNodes("kill_star_bosss/kill_star_boss");
        foreach (TbXmlNode node in nodes)
        {
            KillStarBossItem item = new KillStarBossItem();
            item.ID = node.GetIntValue("ID");
            item.BossID = node.GetLongValue("BossID");
            item.Effect1 = node.GetStringValue("Effect1");
            item.Effect2 = node.GetStringValue("Effect2");
            item.Icon = node.GetStringValue("Icon");
            // With duplicate BossID rows the first one wins. For example, rows ID 1 and ID 2 that
            // both have BossID 5001 leave only ID 1 in the map.
            if (!mKillStarBossItemDic.ContainsKey(item.BossID))
            {
                mKillStarBossItemDic[item.BossID] = item;
            }
        }
    }

    void Loadsign_configDataComplete(UnityEngine.Object o, object obj)
    {
        TextAsset asset = o as TextAsset;
        if (asset == null)
            return;

        mSignItemItemDic.Clear();
        TbXmlNode docNode = TbXml.Load(asset.bytes).docNode;
        // Rows are the sign_config children of the sign_configs root, read in document order.
        List<TbXmlNode> nodes = docNode.GetNodes("sign_configs/sign_config");
        foreach (TbXmlNode node in nodes)
        {
            SignItem item = new SignItem();
            item.ID = node.GetIntValue("ID");
            item.SignData = node.GetIntValue("SignData");
            item.RewardId = node.GetStringValue("RewardId");
            item.MonthCardtWice = node.GetIntValue("MonthCardtWice");
            item.RetroactiveMoney = node.GetStringValue("RetroactiveMoney");
            if (!mSignItemItemDic.ContainsKey(item.ID))
            {
                mSignItemItemDic[item.SignData] = item;
            }
        }
    }

    void Loadactivity_online_rewardComplete(UnityEngine.Object o, object obj)
    {
        TextAsset asset = o as TextAsset;
        if (asset == null)
            return;

        mActivityOnlineRewardItemDic.Clear();
        TbXmlNode docNode = TbXml.Load(asset.bytes).docNode;
        List<TbXmlNode> nodes = docNode.GetNodes("activity_online_rewards/activity_online_reward");
        foreach (TbXmlNode node in nodes)
        {
            ActivityOnlineRewardItem item = new ActivityOnlineRewardItem();
            item.ID = node.GetIntValue("ID");
            item.rewardId = node.GetStringValue("rewardId");
            item.CDTime = node.GetStringValue("CDTime");
            item.bigReward = node.GetIntValue("bigReward");
            // A repeated ID keeps the first row and silently drops later ones.
            if (!mActivityOnlineRewardItemDic.ContainsKey(item.ID))
            {
                mActivityOnlineRewardItemDic[item.ID] = item;
            }
        }
    }

    void Loadactivity_reward_btnComplete(UnityEngine.Object o, object obj)
    {
        TextAsset asset = o as TextAsset;
        if (asset == null)
            return;

        mActivityBtnItemItemDic.Clear();
        TbXmlNode docNode = TbXml.Load(asset.bytes).docNode;
        List<TbXmlNode> nodes = docNode.GetNodes("activity_reward_btns/activity_reward_btn");
        foreach (TbXmlNode node in nodes)
        {
            ActivityBtnItem item = new ActivityBtnItem();
            item.ID = node.GetIntValue("ID");
            item.FunID = node.GetIntValue("FunID");
            item.SwitchId = node.GetIntValue("SwitchId");
            item.Value = node.GetStringValue("Value");
            item.OpenPanel = node.GetStringValue("OpenPanel");
            item.UnsetFun = node.GetIntValue("UnsetFun");
            // A repeated FunID keeps the first row, so a later row with the same function ID has
            // no effect.
            if (!mActivityBtnItemItemDic.ContainsKey(item.FunID))
            {
                mActivityBtnItemItemDic[item.FunID] = item;
            }
        }
    }

    private void LoadDataComplete(UnityEngine.Object o, object obj)
    {
        TextAsset asset = o as TextAsset;
        if (asset == null)
            return;

        // Clearing before parsing lets AddDataData assume the dictionary holds only rows from this
        // asset.
        mActivityAnnouncementItemDic.Clear();
        TbXmlNode docNode = TbXml.Load(asset.bytes).docNode;
        List<TbXmlNode> nodes = docNode.GetNodes("active_open_uis/active_open_ui");
        foreach (TbXmlNode node in nodes)
        {
            AddDataData(node);
        }
    }


    /// <summary>
    /// Builds one announcement item from a row node. It is static because it writes only the static
    /// dictionary, and the first row for a FunID wins.
    /// </summary>
    static void AddDataData(TbXmlNode node)
    {
        ActivityAnnouncementItem item = new ActivityAnnouncementItem();
        item.ID = node.GetIntValue("ID");
        item.FunID = node.GetIntValue("FunID");
        item.Value = node.GetStringValue("Value");
        item.Key = node.GetIntValue("Key");
        if (!mActivityAnnouncementItemDic.ContainsKey(item.FunID))
        {
            mActivityAnnouncementItemDic[item.FunID] = item;
        }
    }

    /// <summary>
    /// The argument is matched against the FunID key. The result is null when the key is missing or
    /// the table has not been loaded yet.
    /// </summary>
    public static ActivityAnnouncementItem GetActivityAnnouncementItem(int ID)
    {
        ActivityAnnouncementItem item = null;
        if (mActivityAnnouncementItemDic.TryGetValue(ID, out item))
            return item;
        return null;
    }

    /// <summary>
    /// The argument is a FunID, and the result is null if it is absent.
    /// </summary>
    public static ActivityBtnItem GetActivityBtnItem(int ID)
    {
        ActivityBtnItem item = null;
        if (mActivityBtnItemItemDic.TryGetValue(ID, out item))
            return item;
        return null;
    }

    public static ActivityOnlineRewardItem GetActivityOnlineRewardItem(int ID)
    {
        ActivityOnlineRewardItem item = null;
        if (mActivityOnlineRewardItemDic.TryGetValue(ID, out item))
            return item;
        return null;
    }

    public static SignItem GetSignItem(int ID)
    {
        SignItem item = null;
        if (mSignItemItemDic.TryGetValue(ID, out item))
            return item;
        return null;
    }

    /// <summary>
    /// The argument is a BossID, and the result is null if it is absent.
    /// </summary>
    public static KillStarBossItem GetKillStarBossItem(long ID)
    {
        KillStarBossItem item = null;
        if (mKillStarBossItemDic.TryGetValue(ID, out item))
            return item;
        return null;
    }
    //解析问卷调查
    public static QuestionnaireSurveyItem ParsingWenJuanData(string str)
    {
        // Builds a fresh document for each call, so no parsed state is shared between calls.
        XmlDocument xmlDoc = new XmlDocument();
        // With a null XmlResolver, LoadXml does not fetch external DTDs or entities referenced
        // from the string.
        xmlDoc.XmlResolver = null;
        xmlDoc.LoadXml(str);
        // Expects a root element named Object. If it is absent, rootNode is null and the attribute
        // reads below throw NullReferenceException.
        var rootNode = xmlDoc.SelectSingleNode("Object");
        var mQuestionnaireSurvey = new QuestionnaireSurveyItem();
        // Each attribute read assumes the attribute exists. A missing one makes the indexer return
        // null, and reading .Value then throws.
        mQuestionnaireSurvey.version = rootNode.Attributes["version"].Value;
        mQuestionnaireSurvey.reward = rootNode.Attributes["reward"].Value;
        XmlNodeList nodeList = xmlDoc.SelectNodes("Object/question");
        mQuestionnaireSurvey.mSurveyQuestItemList = new List<SurveyQuestItem>();
        foreach (XmlNode innerNode in nodeList)
        {
            SurveyQuestItem mSurveyQuestItem = new SurveyQuestItem();
            mSurveyQuestItem.ID = innerNode.Attributes["ID"].Value;
            mSurveyQuestItem.type = innerNode.Attributes["type"].Value;
            mSurveyQuestItem.mins = innerNode.Attributes["mins"].Value;
            mSurveyQuestItem.maxs = innerNode.Attributes["maxs"].Value;
            mSurveyQuestItem.notmust = innerNode.Attributes["notmust"].Value;
            mSurveyQuestItem.value = innerNode.Attributes["value"].Value;
            // int.Parse throws FormatException when StatisticalType is not an integer, which
            // aborts the whole parse.
            mSurveyQuestItem.StatisticalType = int.Parse(innerNode.Attributes["StatisticalType"].Value);
            mSurveyQuestItem.mAnswerItemDic = new Dictionary<string, AnswerItem>();
            // Only direct answer children of this question are selected.
            XmlNodeList answerNodeList = innerNode.SelectNodes("answer");
            foreach (XmlNode answerNode in answerNodeList)
            {
                AnswerItem mAnswer = new AnswerItem();
                mAnswer.ID = answerNode.Attributes.GetNamedItem("ID").Value;
                mAnswer.HaveInputBox = answerNode.Attributes.GetNamedItem("HaveInputBox").Value;
                mAnswer.value = answerNode.Attributes.GetNamedItem("value").Value;
                // Answers are keyed by their ID string, so a repeated ID overwrites the earlier
                // answer.
                mSurveyQuestItem.mAnswerItemDic[mAnswer.ID] = mAnswer;
            }
            // Questions keep their document order in the list.
            mQuestionnaireSurvey.mSurveyQuestItemList.Add(mSurveyQuestItem);
        }



        return mQuestionnaireSurvey;
    }


}
//活动公告项
[Hotfix]
[LuaCallCSharp]
public class ActivityAnnouncementItem
{
    public int ID;
    public int FunID;
    public string Value;
    public int Key;//播放弹框顺序
}

//问卷调查

[Hotfix]
[LuaCallCSharp]
public class QuestionnaireSurveyItem
{
    public string version; //版本 问卷调查哪个版本
    public string reward; //奖励 越狱类型获得
    public List<SurveyQuestItem> mSurveyQuestItemList;
    public QuestionnaireSurveyItem()
    {

    }
}

[Hotfix]
[LuaCallCSharp]
public class SurveyQuestItem
{
    public string ID; //题目id
    public string type; //题目类型 1：多选，2:单选，3：滑动条 4：打分 5. 文本输入
    public string mins; //最小值 （max选项数）
    public string maxs; //最大值 （min选项数）
    public string notmust; //必选不必选 0：可以不选 1必选
    public string value; //值 写了 空格 图片 换 根据此值显示
    public int StatisticalType;//统计类型  0 不统计  1游客用户 2存储到账号 3统计到账号
    public Dictionary<string, AnswerItem> mAnswerItemDic;
    public SurveyQuestItem()
    {

    }
}
[Hotfix]
[LuaCallCSharp]
public class AnswerItem
{
    public string ID;//答案id
    public string HaveInputBox;//是否有输入框 填其他 0，1
    public string value;//值 写了 空格 图片 换 根据此值显示
    public AnswerItem()
    {

    }
}



[Hotfix]
[LuaCallCSharp]
//活动显示表项
public class ActivityBtnItem
{
    public int ID;
    public int FunID;
    public int SwitchId;
    public string Value;
    public string OpenPanel;
    public int UnsetFun;//功能屏蔽显示（以上皆满足优先级）
}

[Hotfix]
[LuaCallCSharp]
//活动在线项
public class ActivityOnlineRewardItem
{
    public int ID;
    public string rewardId;
    public string CDTime;
    public int bigReward;//是否弹框奖励 0 否 1点击领取奖励弹出 buy
}


[Hotfix]
[LuaCallCSharp]
//签到项
public class SignItem
{
    public int ID;
    public int SignData;
    public string RewardId;
    public int MonthCardtWice;
    public string RetroactiveMoney;

}

[Hotfix]
[LuaCallCSharp]
//登录大乱斗boss头像
public class KillStarBossItem
{
    public int ID;
    public long BossID; //boss
    public string Effect1; //播头像特效
    public string Effect2; //打死之后的头像特效
    public string Icon;
}

[Hotfix]
[LuaCallCSharp]
public class KillStarBossSkillCD
{
    public long BossID;
    public long StartTime; //服务器开始计时
    public long CDTime;


}
