/*
 * Loads a key/value config table and a scene table, then serves lookups over both. Init picks the
 * global or globaltest asset by GlobalData.mGlobalXML and also starts the scene load, and each
 * callback rebuilds its own static dictionary. After the key/value rows are stored, the callback
 * turns a few keys into cached numbers, filling missing or empty keys with fixed fallback strings.
 * The static getters return those cached values. HasModifyNameByID builds a set of NPC IDs from
 * one of the same keys on first use.
 */
using System.Collections.Generic;
using TinyBinaryXml;
using UnityEngine;
using System;
using XLua;

[LuaCallCSharp]
[Hotfix]
public class GameData : IConfigData
{
    /// <summary>
    /// Keys are the Id column and values are the raw Val strings; callers parse them as needed.
    /// </summary>
    public static Dictionary<string, string> mGameDataDic =
        new Dictionary<string, string>();

    public override void Init()
    {
        if (GlobalData.mGlobalXML)
        {
            IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "global"), LoadGameDataComplete);
        }
        else
        {
            IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "globaltest"), LoadGameDataComplete);
        }
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "scene"), LoadSceneComplete);
    }

    void LoadGameDataComplete(UnityEngine.Object o, object obj)
    {
        TextAsset textAsset = o as TextAsset;

        if (textAsset == null)
        {
            return;
        }


        mGameDataDic.Clear();

        TbXmlNode node = TbXml.Load(textAsset.bytes);
        var docNode = node.docNode;

        var ListNodes = docNode.GetNodes("GameConfigs/GameConfigs/GameConfig");
        foreach (TbXmlNode subNode in ListNodes)
        {
            string Id = subNode.GetStringValue("Id");
            string Val = subNode.GetStringValue("Val");

            // Add throws on a repeated Id, which ends this callback before the derived values
            // below are set.
            mGameDataDic.Add(Id, Val);
        }

        // Each derived value reads its key and falls back to a fixed string when the key is absent
        // or empty. For example, with no DeadHeightMax row the fallback "3.0" is parsed to 3.0.
        string DeadHeightMaxcfg = GetGameData("DeadHeightMax");

        if (string.IsNullOrEmpty(DeadHeightMaxcfg))
        {
            DeadHeightMaxcfg = "3.0";
        }

        string DeadHeightMincfg = GetGameData("DeadHeightMin");

        if (string.IsNullOrEmpty(DeadHeightMincfg))
        {
            DeadHeightMincfg = "2.0";
        }

        mDeadHeightMax = GameTools.FloatParse(DeadHeightMaxcfg);
        mDeadHeightMin = GameTools.FloatParse(DeadHeightMincfg);

        string DeadActionPointTime = GetGameData("DeadActionPointTime");
        if (string.IsNullOrEmpty(DeadActionPointTime))
        {
            DeadActionPointTime = "0.1";
        }

        string DeadActionContinueTime = GetGameData("DeadActionContinueTime");
        if (string.IsNullOrEmpty(DeadActionContinueTime))
        {
            DeadActionContinueTime = "0.5";
        }

        mDeadActionPointTime = GameTools.FloatParse(DeadActionPointTime);
        mDeadActionContinueTime = GameTools.FloatParse(DeadActionContinueTime);

        string DeadActionDelayTime = GetGameData("DeadActionDelayTime");
        if (string.IsNullOrEmpty(DeadActionDelayTime))
        {
            DeadActionDelayTime = "0.5";
        }
        
        mDeadActionDelayTime = GameTools.FloatParse(DeadActionDelayTime);

        string AutoFightMaxDistance = GetGameData("AutoFightMaxDistance");
        if (string.IsNullOrEmpty(AutoFightMaxDistance))
        {
            AutoFightMaxDistance = "20.0";
        }

        mAutoFightMaxDistance = GameTools.FloatParse(AutoFightMaxDistance);

        string SkillChargeTime = GetGameData("SkillChargeTime");
        if (string.IsNullOrEmpty(SkillChargeTime))
        {
            SkillChargeTime = "6000";
        }

        // SkillChargeTime is parsed as a long, unlike the float values above.
        mSkillChargeTime = GameTools.LongParse(SkillChargeTime);
    }

    /// <summary>
    /// Returns null for a missing key, including before the key/value asset has loaded. That null
    /// is what triggers the fallbacks in the callback.
    /// </summary>
    static public string GetGameData(string key)
    {
        string value = null;

        if (mGameDataDic.TryGetValue(key, out value))
        {
            return value;
        }

        return null;
    }


    /// <summary>
    /// These initial values apply only until the key/value callback runs. After it, a missing key
    /// yields the fallback strings above, so DeadActionContinueTime becomes 0.5 rather than 0.3,
    /// and AutoFightMaxDistance 20 rather than 15.
    /// </summary>
    private static float mDeadHeightMax = 0.0f;

    private static float mDeadHeightMin = 0.0f;

    private static float mDeadActionPointTime = 0.1f;

    private static float mDeadActionContinueTime = 0.3f;

    private static float mDeadActionDelayTime = 0.3f;

    private static float mAutoFightMaxDistance = 15.0f;

    private static long mSkillChargeTime = 6000;

    public static float DeadHeightMax()
    {
        return mDeadHeightMax;
    }

    public static float DeadHeightMin()
    {
        return mDeadHeightMin;
    }

    public static float DeadActionPointTime()
    {
        return mDeadActionPointTime;
    }

    public static float DeadActionContinueTime()
    {
        return mDeadActionContinueTime;
    }

    public static float DeadActionDelayTime()
    {
        return mDeadActionDelayTime;
    }

    public static float AutoFightMaxDistance()
    {
        return mAutoFightMaxDistance;
    }
    public static long SkillChargeTime()
    {
        return mSkillChargeTime;
    }

    /// <summary>
    /// Keyed by scene ID and filled only by LoadSceneComplete.
    /// </summary>
    private static Dictionary<int, GameDefine.SceneInfo> mSceneInfoDic = new Dictionary<int, GameDefine.SceneInfo>();

    static void LoadSceneComplete(UnityEngine.Object o, object obj)
    {
        TextAsset textAsset = o as TextAsset;

        if (textAsset == null)
        {
            return;
        }


        // Cleared only after the null check, so a missing asset keeps the previous scenes.
        mSceneInfoDic.Clear();

        TbXmlNode node = TbXml.Load(textAsset.bytes);
        var docNode = node.docNode;

        var ListNodes = docNode.GetNodes("scenes/scene");
        foreach (TbXmlNode subNode in ListNodes)
        {
            int ID = subNode.GetIntValue("ID");

            string Name = subNode.GetStringValue("Name");

            string MiniMap = subNode.GetStringValue("MiniMap");

            string MapPath = subNode.GetStringValue("MapPath");

            int Sound = subNode.GetIntValue("Sound");

            // This flag and most of the others are true only when the column equals 1.
            bool IsFightScene = subNode.GetIntValue("IsFightScene", 1) == 1;

            bool IsShowName = subNode.GetIntValue("IsShowName") == 1;

            string SceneName = subNode.GetStringValue("SceneName");

            string LoadingType = subNode.GetStringValue("LoadingType");

            string BGName = subNode.GetStringValue("BGName");

            int DayOrNight = subNode.GetIntValue("DayOrNight");

            int SceneType = subNode.GetIntValue("SceneType");

            GameDefine.SceneInfo item = new GameDefine.SceneInfo();

            item.mId = ID;

            item.maxPlayer = subNode.GetIntValue("MaxPlayer");

            item.mName = Name;

            item.mMiniMap = MiniMap;

            item.mMapPath = MapPath;

            item.mBgm = (int)Sound;

            item.mIsFightScene = IsFightScene;

            item.isShowName = IsShowName;

            item.sceneName = SceneName;

            item.LoadingType = LoadingType;

            item.bgName = BGName;

            // Reversed from the other flags: a column value of 0 sets isAutoFight true, and any
            // other value sets it false.
            item.isAutoFight = subNode.GetIntValue("IsAutoFight") == 0;

            item.TabVisType = subNode.GetIntValue("TabVisType");

            item.AutoFightDistance = subNode.GetFloatValue("AutoFightDistance");

            item.FindEnemyDistance = subNode.GetFloatValue("FindEnemyDistance");

            item.dayOrNight = DayOrNight;

            item.SceneType = SceneType;

            item.Delivery = subNode.GetByteValue("Delivery");

            item.mAutoRender = subNode.GetIntValue("AutoRender") == 1;

            item.mEffectLow = subNode.GetIntValue("EffectLow") == 1;
            item.Type = subNode.GetIntValue("Type");
            item.mMainID = subNode.GetIntValue("MainId");
            // A repeated scene ID is logged and skipped, so the first row with that ID is kept.
            if (mSceneInfoDic.ContainsKey(ID))
            {
                LogManager.Instance.LogError("GameData id exist, id : ", (int)ID);
            }
            else
            {
                mSceneInfoDic.Add(ID, item);
            }
        }
    }

    /// <summary>
    /// TryGetValue leaves info null for an unknown ID, so callers receive null.
    /// </summary>
    public static GameDefine.SceneInfo GetSceneInfo(int sceneId)
    {
        GameDefine.SceneInfo info = null;
        mSceneInfoDic.TryGetValue(sceneId, out info);

        return info;
    }

    /// <summary>
    /// Only the keys matter; every stored value is 1.
    /// </summary>
    private static Dictionary<long, byte> mModifyNames = new Dictionary<long, byte>();

    public static bool HasModifyNameByID(long npcID)
    {
        // Built lazily on the first call from the comma-separated MirrorNpcName value; for
        // example, "101,102" adds 101 and 102. Because the check is Count == 0, an absent or empty
        // value, or a call made before the key/value table has loaded, leaves the set empty, and
        // the build is retried on the next call.
        if (mModifyNames.Count == 0)
        {
            string nameConfig = GetGameData("MirrorNpcName");
            if (!string.IsNullOrEmpty(nameConfig))
            {
                string[] nameArray = nameConfig.Split(',');
                for (int i = 0, count = nameArray.Length; i < count; i++)
                {
                    mModifyNames.Add(long.Parse(nameArray[i]), 1);
                }
            }
        }

        if (mModifyNames.ContainsKey(npcID))
            return true;

        return false;
    }

}
