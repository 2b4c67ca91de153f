/*
 * Loads the skill-related configuration tables from binary XML assets into static dictionaries and
 * serves lookups by ID. The tables cover skills, steps, hit shapes, camera shakes, effects,
 * sounds, step parameters, buffs, camera animations, actions, passive effects, change-role and
 * carrier data, passive skills, modifiers and stick ranges. Init requests each asset, and each
 * completion callback casts the loaded object to TextAsset, parses it with TbXml and fills one
 * dictionary. Most tables come as a main and an other file that share one parser and one
 * dictionary; only the main callback clears that dictionary. Repeated IDs are mostly logged and
 * skipped, and most Get methods return null for unknown IDs.
 */
using System.Text;
using UnityEngine;
using System.Collections.Generic;
using System;
using TinyBinaryXml;
using Vectrosity;
using UnityEngine.Video;
using XLua;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class SkillData : IConfigData
{
    #region skill基础表
    /// <summary>
    /// Skill rows keyed by skill ID, filled by ParseSkillXML from both skill tables; when an ID
    /// repeats, the first row parsed is the one kept.
    /// </summary>
    private static Dictionary<long, SkillInfo> mSkillInfoDic = new Dictionary<long, SkillInfo>();
    /// <summary>
    /// Maps a cooldown type to the IDs of the skills that carry it, in parse order.
    /// LoadSkillMainComplete clears mSkillInfoDic but not this map, so its lists keep growing
    /// across reloads.
    /// </summary>
    private static Dictionary<long, List<long>> mSkillCoolDic = new Dictionary<long, List<long>>();
    /// <summary>
    /// Stick-range rows keyed by ID. Rows are written through the indexer, so a repeated ID
    /// replaces the earlier row. This dictionary is never cleared here.
    /// </summary>
    public static Dictionary<long, SkillStickRangeData> mSkillStickRangeDataList = new Dictionary<long, SkillStickRangeData>();

    /// <summary>
    /// Builds each asset path by joining ResourcesDefine.mConfigPath with a table name and hands
    /// over the callback that fills the matching dictionary. Until that callback has run, the
    /// lookups for the table find nothing.
    /// </summary>
    public override void Init()
    {
        //skill基础表
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "skill_main"), LoadSkillMainComplete, null, ".bytes", false);
        // The other table is requested after the main one. Because only the main callback clears
        // the shared dictionary, the other rows survive only if this callback completes after the
        // main one; the same holds for every main/other pair below.
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "skill_other"), LoadSkillOtherComplete, null, ".bytes", false);
        //step技能表
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "skill_step_main"), LoadSkillStepMainComplete, null, ".bytes", false);
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "skill_step_other"), LoadSkillStepOtherComplete, null, ".bytes", false);
        //range技能表
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "skill_shape_main"), LoadSkillRangeMainComplete, null, ".bytes", false);
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "skill_shape_other"), LoadSkillRangeOtherComplete, null, ".bytes", false);
        //摄像机震动表
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "skill_camera_shake"), LoadCameraShakeComplete, null, ".bytes", false);
        //特效表
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "skill_cg_main"), LoadSkillEffectMainComplete, null, ".bytes", false);
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "skill_cg_other"), LoadSkillEffectOtherComplete, null, ".bytes", false);
        //音效表
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "skill_sound"), LoadSkillSoundComplete, null, ".bytes", false);

        //Step ,Parm 段时间伤害相关
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "skill_step_params_main"), LoadSkillStepParamMainComplete, null, ".bytes", false);
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "skill_step_params_other"), LoadSkillStepParamOtherComplete, null, ".bytes", false);
        //状态表的读取
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "buff"), LoadBuffComplete, null, ".bytes", false);

        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "skill_camera_animation"), LoadCameraAnimationComplete, null, ".bytes", false);


        // The skill_effect tables fill mSkillActionDic through ParseSkillEffectXML, while the
        // skill_cg tables above fill mSkillEffectInfoDic, despite the similar names.
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "skill_effect_main"), LoadSkillActionMainComplete, null, ".bytes", false);
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "skill_effect_other"), LoadSkillActionOtherComplete, null, ".bytes", false);

        // The passive effect data comes from a single table with no other counterpart, and it
        // fills mSkillPSEffectDic.
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "skill_passive_effect"), LoadSkillPSEffectComplete, null, ".bytes", false);

        // change_role and carrier both feed mChangeRoleDic through SetChangeRoleDicData. Only the
        // change_role callback clears that dictionary.
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "change_role"), LoadChangeRoleComplete, null, ".bytes", false);

        //carrier
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "carrier"), LoadCarrierComplete, null, ".bytes", false);

        //被动技能基础表
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "skill_passive_main"), LoadSkillPassiveMainComplete, null, ".bytes", false);
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "skill_passive_other"), LoadSkillPassiveOtherComplete, null, ".bytes", false);

        //技能修改基础表
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "skill_modify_main"), LoadSkillModifyMainComplete, null, ".bytes", false);
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "skill_modify_other"), LoadSkillModifyOtherComplete, null, ".bytes", false);

        //技能摇杆发射技能类型表
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "skill_stick_range"), LoadSkillStickRangeDataComplete, null, ".bytes", true);
    }

    /// <summary>
    /// If the object is null or not a TextAsset, the method returns before clearing, so any
    /// previously loaded skills stay in place.
    /// </summary>
    private static void LoadSkillMainComplete(UnityEngine.Object o, object obj)
    {
        TextAsset text = o as TextAsset;
        if (null == text) return;
        mSkillInfoDic.Clear();
        TbXmlNode doc = TbXml.Load(text.bytes).docNode;
        // The path names the root element and then the row element, so one node is returned per
        // skill row.
        ParseSkillXML(doc, "skill_mains/skill_main");
    }

    /// <summary>
    /// Adds the other skill rows on top of the main ones without clearing. An ID present in both
    /// tables keeps the main row and logs an error.
    /// </summary>
    private static void LoadSkillOtherComplete(UnityEngine.Object o, object obj)
    {
        TextAsset text = o as TextAsset;
        if (null == text) return;
        TbXmlNode doc = TbXml.Load(text.bytes).docNode;
        ParseSkillXML(doc, "skill_others/skill_other");
    }

    /// <summary>
    /// Turns each row into a SkillInfo, registers the skill in its cooldown group, and stores it in
    /// mSkillInfoDic. The shared dictionaries are appended to rather than replaced.
    /// </summary>
    private static void ParseSkillXML(TbXmlNode doc, string head)
    {
        List<TbXmlNode> skillNodes = doc.GetNodes(head);
        foreach (TbXmlNode node in skillNodes)
        {
            SkillInfo info = new SkillInfo();
            info.mSkillId = node.GetLongValue("ID");
            info.mTargetType = node.GetByteValue("TargetType");
            info.mCoolDownType = node.GetLongValue("CoolDownType");
            List<long> tem = null;
            // Grouping happens before the duplicate check at the end of the loop, so a repeated
            // skill ID is still appended here a second time.
            if(mSkillCoolDic.ContainsKey(info.mCoolDownType))
            {
                tem = mSkillCoolDic[info.mCoolDownType];
                tem.Add(info.mSkillId);
            }
            else
            {
                tem = new List<long>();
                tem.Add(info.mSkillId);
                mSkillCoolDic.Add(info.mCoolDownType, tem);
            }
            // When the SkillFuncType attribute is absent, the default argument gives
            // SkillFuncType_Normal.
            info.mSkillFuncType = (SkillFuncType)node.GetIntValue("SkillFuncType", (int)SkillFuncType.SkillFuncType_Normal);
            info.mSkillType = (SkillType)node.GetIntValue("SkillType");
            // For these int-encoded flags, only the exact value 1 reads as true; 0, 2 or any other
            // value gives false.
            info.mTurn2Target = node.GetIntValue("Turn2Target") == 1 ? true : false;
            info.mSkillStepType = node.GetStringValue("SkillStepType");
            info.mSubParam = node.GetStringValue("SubParam");
            info.mNormalizedTime = GameTools.FloatParse(node.GetStringValue("NormalizedTime"));
            info.mSkillStepInfos = new Dictionary<int, SkillStepInfo>();
            //连击数
            info.mAttackStep = node.GetByteValue("AttackStep");
            //普通攻击5个帧
            info.mSkillSteps = new int[5];
            // mSkillSteps always has five slots, Step1 to Step5, whatever AttackStep holds.
            info.mSkillSteps[0] = node.GetIntValue("Step1");
            info.mSkillSteps[1] = node.GetIntValue("Step2");
            info.mSkillSteps[2] = node.GetIntValue("Step3");
            info.mSkillSteps[3] = node.GetIntValue("Step4");
            info.mSkillSteps[4] = node.GetIntValue("Step5");
            //技能特效
            string action = node.GetStringValue("SkillEffect");
            // String.Split on an empty field returns a one-element array holding an empty string,
            // so mActions and mRangeIds are never zero-length.
            string[] action_list = action.Split(',');
            info.mActions = action_list;
            //动作分段
            string regionRange = node.GetStringValue("TargetShapeId");
            string[] rangeStr = regionRange.Split(',');
            info.mRangeIds = rangeStr;
            // Section falls back to "1", which gives mSections = {1}. A value of "0.3,0.7" gives
            // {0.3, 0.7}, one float per comma part.
            string section = node.GetStringValue("Section", "1");
            string[] tempSection = section.Split(',');
            info.mSections = new float[tempSection.Length];
            for (int i = 0; i < tempSection.Length; i++)
            {
                info.mSections[i] = GameTools.FloatParse(tempSection[i]);
            }
            info.mControlState = node.GetByteValue("ControlState");
            //技能CD时间(毫秒)
            info.mCoolDownTime = GameTools.FloatParse(node.GetStringValue("CoolDownValue", "5000")) / 1000.0f;
            info.mCoolDownStr = node.GetStringValue("CoolDownString");
            // InAllCD falls back to 1, so mInAllCD is true unless the field holds some other
            // number.
            info.mInAllCD = node.GetIntValue("InAllCD", 1) == 1 ? true : false;
            info.mSkillBeHurtSound = node.GetIntValue("BeHurtSound", 0);
            string beHurtEffect = node.GetStringValue("BeHurtEffect");
            info.mSkillBeHurtEffect = new List<int>();
            // Each comma part becomes one list entry, so "3,4" gives [3, 4]. An empty field still
            // adds one entry, parsed from an empty string.
            string[] temp = beHurtEffect.Split(',');
            for (int i = 0; i < temp.Length; i++)
            {
                info.mSkillBeHurtEffect.Add(GameTools.IntParse(temp[i]));
            }
            info.mSkillFlashEffect = node.GetIntValue("SkillFlashEffect");
            // When AutoFightDistance is absent, the default argument gives 2.0.
            info.mAutoFightDistance = node.GetFloatValue("AutoFightDistance", 2.0f);
            info.mShowSpecial = node.GetIntValue("ShowSpecial", 1) == 1 ? true : false;
            //预警特效
            string warningEffect = node.GetStringValue("WarningEffect");
            // mWarningEffect is left unset when WarningEffect is empty, unlike mActions, which
            // always gets an array.
            if (!string.IsNullOrEmpty(warningEffect))
            {
                string[] wss = warningEffect.Split(',');
                info.mWarningEffect = wss;
            }
            info.mWarningType = node.GetIntValue("WarningType");
            info.mIsWarningPath = node.GetIntValue("IsWarningPath") == 1 ? true : false;
            //预警时间
            string time = node.GetStringValue("PrepareTime");
            // PrepareTime needs at least two comma parts, and only the second is used, converted
            // from milliseconds. "0,1500" gives 1.5. A single value such as "1500" logs an error
            // and leaves mPrepareTime untouched.
            if (time != string.Empty)
            {
                string[] array = time.Split(',');
                if (array == null || array.Length < 2)
                {
                    LogManager.Instance.LogError("skill id ", info.mSkillId, " warningTime is single");
                }else
                {
                    info.mPrepareTime = GameTools.FloatParse(array[1]) / 1000.0f;
                }
            }
            info.mIgnoreControl = node.GetIntValue("IgnoreControl") == 1 ? true : false;
            // ConsumeType and ConsumeValue are split separately into parallel lists. Types go
            // through IntParse and values stay strings, and nothing here checks that the two
            // counts match.
            string Consume = node.GetStringValue("ConsumeType");
            string[] ss_c = Consume.Split(',');
            info.mConsumeType = new List<int>();
            for (int i = 0; i < ss_c.Length; i++)
            {
                info.mConsumeType.Add(GameTools.IntParse(ss_c[i]));
            }
            string ConsumeValue = node.GetStringValue("ConsumeValue");
            string[] ss_v = ConsumeValue.Split(',');
            info.mConsumeValue = new List<string>();
            for (int i = 0; i < ss_v.Length; i++)
            {
                info.mConsumeValue.Add(ss_v[i]);
            }
            info.mTargetRelationType = node.GetShortValue("TargetRelationType");
            info.mIncludeDead = node.GetByteValue("IncludeDead");
            info.mNameIconPath = node.GetStringValue("NameIconPath");
            info.mNameIconPath2 = node.GetStringValue("NameIconPath2");
            info.mNameIconType = node.GetByteValue("NameIconType");
            // Defaults: ReleaseLockFrame 10, ReleaseRange "-1" (giving -1.0), DBMTime "0".
            info.mReleaseLockFrame = node.GetByteValue("ReleaseLockFrame", 10);
            info.mReleaseRange = GameTools.FloatParse(node.GetStringValue("ReleaseRange","-1"));
            info.DBM = node.GetStringValue("DBM");
            info.DBMTime = GameTools.FloatParse(node.GetStringValue("DBMTime","0"));
            info.mReleaseTurnRound = node.GetIntValue("ReleaseTurnRound") == 1 ? true : false;
            info.mHasEnergy = node.GetIntValue("HasEnergy") == 1 ? true : false;
            info.mIsParabolaAOE = node.GetBooleanValue("IsParabolaAOE", false);
            info.mSkillCancel = node.GetIntValue("SkillCancel") == 1 ? true : false;
            info.mIsAttackRelease = node.GetBooleanValue("IsAttackRelease", false);
            info.mUIEffect = node.GetStringValue("UIEffect");

            // A repeated skill ID is logged and dropped, so the first row parsed stays in
            // mSkillInfoDic.
            if (!mSkillInfoDic.ContainsKey(info.mSkillId))
            {
                mSkillInfoDic.Add(info.mSkillId, info);
            }
            else
            {
                LogManager.Instance.LogError("skill repeat:" , info.mSkillId);
            }
        }
    }

    /// <summary>
    /// Returns the stored list itself, not a copy, so a caller that changes it changes the
    /// grouping. An unknown type returns null.
    /// </summary>
    public static List<long> GetSkillByCoolDownType(long coolDownType)
    {
        List<long> tem = null;
        mSkillCoolDic.TryGetValue(coolDownType, out tem);
        return tem;
    }

    /// <summary>
    /// For an unknown skill, the skill ID is returned as its own cooldown type; for example, an
    /// unloaded 3001 gives 3001.
    /// </summary>
    public static long GetCoolDownTypeBySkillId(long skillId)
    {
        SkillInfo info = null;
        mSkillInfoDic.TryGetValue(skillId, out info);
        if(info != null)
        {
            return info.mCoolDownType;
        }
        return skillId;
    }

    public static SkillInfo GetSkillInfo(long skillId)
    {
        // A negative ID returns null without a lookup. Zero is looked up like any other ID.
        if (skillId < 0)
            return null;
        SkillInfo info = null;
        mSkillInfoDic.TryGetValue(skillId, out info);
        return info;
    }

    #endregion

    #region SkillStep基础表 
    /// <summary>
    /// Step rows keyed by the step's ID column, shared by both skill_step tables.
    /// </summary>
    private static Dictionary<int, SkillStepInfo> mSkillStepInfoDic = new Dictionary<int, SkillStepInfo>();
    public static void InitSkillStep()
    {
       
    }

    private static void LoadSkillStepMainComplete(UnityEngine.Object o, object obj)
    {
        TextAsset text = o as TextAsset;
        if (null == text) return;
        // Cleared only here, before the main step rows are parsed.
        mSkillStepInfoDic.Clear();
        TbXmlNode doc = TbXml.Load(text.bytes).docNode;
        ParseSkillStepXML(doc, "skill_step_mains/skill_step_main");
    }

    private static void LoadSkillStepOtherComplete(UnityEngine.Object o, object obj)
    {
        TextAsset text = o as TextAsset;
        if (null == text) return;
        TbXmlNode doc = TbXml.Load(text.bytes).docNode;
        ParseSkillStepXML(doc, "skill_step_others/skill_step_other");
    }

    /// <summary>
    /// Turns each row into a SkillStepInfo keyed by its ID, with 1 passed as the default. Rows
    /// without an ID therefore all collide on 1, and only the first is kept.
    /// </summary>
    private static void ParseSkillStepXML(TbXmlNode doc, string head)
    {
        List<TbXmlNode> skillNodes = doc.GetNodes(head);
        foreach (TbXmlNode node in skillNodes)
        {
            SkillStepInfo info = new SkillStepInfo();
            info.mSkillSound = node.GetStringValue("Sound");
            info.mSkillStep = node.GetIntValue("ID", 1);
            info.mSkillStepParamId = node.GetIntValue("StepParamId", 1);
            info.mSkillAction = node.GetStringValue("Action");
            info.mSkillEffect = node.GetIntValue("Effect");
            //气劲触发
            info.mSkillEffect1 = node.GetIntValue("Effect1");
            //连击触发
            info.mSkillEffect2 = node.GetIntValue("Effect2");
            info.mActionDelay = node.GetFloatValue("ActionDelay");
            info.mActionStop = GameTools.FloatParse(node.GetStringValue("ActionStop"));
            info.mActionStopContinue = GameTools.FloatParse(node.GetStringValue("ActionStopContinue"));
            info.mActionSendDelay = node.GetFloatValue("ActionSendDelay");
            // ActionPointHurtIndex "0,2" gives [0, 2]. An empty field still gives one entry parsed
            // from an empty string.
            string numStr = node.GetStringValue("ActionPointHurtIndex");
            string[] numArray = numStr.Split(',');
            info.mActionPointHurtIndexList = new List<int>();
            for (int i = 0; i < numArray.Length; i++)
            {
                info.mActionPointHurtIndexList.Add(GameTools.IntParse(numArray[i]));
            }

            // The format is "effectId,rate;effectId,rate", so "101,50;102,30" gives {101:50,
            // 102:30}. A part without a comma, including one left by a trailing ";", throws on
            // kv[1]. A repeated effectId makes Dictionary.Add throw. The dictionary stays null
            // when the field is empty.
            string generEffect = node.GetStringValue("GenerEffect");
            if(!string.IsNullOrEmpty(generEffect))
            {
                info.mGenEffectDic = new Dictionary<int, int>();
                string[] all = generEffect.Split(';');
                for (int i = 0; i < all.Length; i++)
                {
                    string[] kv = all[i].Split(',');
                    int effectId = GameTools.IntParse(kv[0]);
                    int generRate = GameTools.IntParse(kv[1]);
                    info.mGenEffectDic.Add(effectId, generRate);
                }
            }

            // Same "effectId,rate;..." format and the same failure cases, filling mGenEffect1Dic,
            // which stays null when the field is empty.
            string generEffect1 = node.GetStringValue("GenerEffect1");
            if (!string.IsNullOrEmpty(generEffect1))
            {
                info.mGenEffect1Dic = new Dictionary<int, int>();
                string[] all = generEffect1.Split(';');
                for (int i = 0; i < all.Length; i++)
                {
                    string[] kv = all[i].Split(',');
                    int effectId = GameTools.IntParse(kv[0]);
                    int generRate = GameTools.IntParse(kv[1]);
                    info.mGenEffect1Dic.Add(effectId, generRate);
                }
            }

            // Same format again, filling mGenEffect2Dic.
            string generEffect2 = node.GetStringValue("GenerEffect2");
            if (!string.IsNullOrEmpty(generEffect2))
            {
                info.mGenEffect2Dic = new Dictionary<int, int>();
                string[] all = generEffect2.Split(';');
                for (int i = 0; i < all.Length; i++)
                {
                    string[] kv = all[i].Split(',');
                    int effectId = GameTools.IntParse(kv[0]);
                    int generRate = GameTools.IntParse(kv[1]);
                    info.mGenEffect2Dic.Add(effectId, generRate);
                }
            }

            // The format is "buffId,effectId;...", and the buff ID is kept as an unparsed string
            // key, so "2001,55" gives {"2001":55}. Missing commas and repeated buff IDs throw as
            // in GenerEffect.
            string buffEffect = node.GetStringValue("BuffLayerEffect");
            if (!string.IsNullOrEmpty(buffEffect))
            {
                info.mBuffLayerEffectDic = new Dictionary<string, int>();
                string[] all = buffEffect.Split(';');
                for (int i = 0; i < all.Length; i++)
                {
                    string[] kv = all[i].Split(',');
                    string buffId = kv[0];
                    int effectId = GameTools.IntParse(kv[1]);
                    info.mBuffLayerEffectDic.Add(buffId, effectId);
                }
            }

            // A repeated step ID is logged, and the first row stays.
            if (!mSkillStepInfoDic.ContainsKey(info.mSkillStep))
            {
                mSkillStepInfoDic.Add(info.mSkillStep, info);
            }
            else
            {
                LogManager.Instance.LogError("skill_step exist:" , info.mSkillStep);
            }
        }
    }

   

    /// <summary>
    /// Returns null when the step ID was never loaded.
    /// </summary>
    public static SkillStepInfo GetSkillStepInfo(int stepId)
    {
        SkillStepInfo info = null;
        mSkillStepInfoDic.TryGetValue(stepId, out info);
        return info;
    }
    #endregion

    #region SkillStickRange基础表
    /// <summary>
    /// Unlike the other loaders, this one is public and never clears its dictionary. Each row is
    /// stored through the indexer, so a reload or a repeated ID overwrites earlier rows.
    /// </summary>
    public static void LoadSkillStickRangeDataComplete(UnityEngine.Object o, object obj)
    {
        TextAsset text = o as TextAsset;
        if (null == text) return;
        TbXmlNode doc = TbXml.Load(text.bytes).docNode;
        List<TbXmlNode> skillNodes = doc.GetNodes("skill_stick_ranges/skill_stick_range");
        foreach (TbXmlNode node in skillNodes)
        {
            SkillStickRangeData info = new SkillStickRangeData();
            info.ID = node.GetLongValue("ID");
            info.Range = node.GetFloatValue("Range");
            info.Type = node.GetIntValue("Type");
            info.CustomRange = node.GetFloatValue("CustomRange");
            info.SmallRange = node.GetFloatValue("SmallRange");
            // A SmallRange of 0 is replaced by 2, so 0 itself can't be configured; 1.5 stays 1.5.
            info.SmallRange = info.SmallRange == 0 ? 2f : info.SmallRange;
            mSkillStickRangeDataList[info.ID] = info;
        }
    }

    /// <summary>
    /// Returns null for an unknown ID.
    /// </summary>
    public static SkillStickRangeData GetSkillRangeStickInfo(long id)
    {
        SkillStickRangeData info = null;
        mSkillStickRangeDataList.TryGetValue(id, out info);
        return info;
    }
    #endregion

    #region SkillShape基础表
    /// <summary>
    /// Hit-shape rows keyed by the shape ID. Skills refer to these through the comma-split strings
    /// in SkillInfo.mRangeIds.
    /// </summary>
    private static Dictionary<int, SkillRangeInfo> mSkillRangeInfoDic = new Dictionary<int, SkillRangeInfo>();
    private static void LoadSkillRangeMainComplete(UnityEngine.Object o, object obj)
    {
        TextAsset text = o as TextAsset;
        if (null == text) return;
        mSkillRangeInfoDic.Clear();
        TbXmlNode doc = TbXml.Load(text.bytes).docNode;
        ParseSkillShapeXML(doc, "skill_shape_mains/skill_shape_main");
    }
    private static void LoadSkillRangeOtherComplete(UnityEngine.Object o, object obj)
    {
        TextAsset text = o as TextAsset;
        if (null == text) return;
        TbXmlNode doc = TbXml.Load(text.bytes).docNode;
        ParseSkillShapeXML(doc, "skill_shape_others/skill_shape_other");
    }

    /// <summary>
    /// HitShape falls back to SkillRangeType_CircleBall. The three HitShapeParam fields are kept as
    /// raw strings.
    /// </summary>
    private static void ParseSkillShapeXML(TbXmlNode doc, string head)
    {
        List<TbXmlNode> skillNodes = doc.GetNodes(head);
        foreach (TbXmlNode node in skillNodes)
        {
            // The ID only serves as the dictionary key here; it is not written onto the
            // SkillRangeInfo.
            int id = node.GetIntValue("ID");
            SkillRangeInfo info = new SkillRangeInfo();
            info.mHitType = (SkillRangeType)node.GetIntValue("HitShape", (int)SkillRangeType.SkillRangeType_CircleBall);
            info.HitShapeParam1 = node.GetStringValue("HitShapeParam1");
            info.HitShapeParam2 = node.GetStringValue("HitShapeParam2");
            info.HitShapeParam3 = node.GetStringValue("HitShapeParam3");
            // A repeated shape ID is logged, and the first row wins.
            if (!mSkillRangeInfoDic.ContainsKey(id))
            {
                mSkillRangeInfoDic.Add(id, info);
            }
            else
            {
                LogManager.Instance.LogError("skill_shape exist:", id);
            }
        }
    }

    /// <summary>
    /// Returns null for an unknown shape ID.
    /// </summary>
    public static SkillRangeInfo GetSkillRangeInfo(int rangeId)
    {
        SkillRangeInfo info = null;
        mSkillRangeInfoDic.TryGetValue(rangeId, out info);
        return info;
    }
    #endregion

    #region CameraShake摄像机震动表
    /// <summary>
    /// Camera shake rows from a single table, keyed by ID.
    /// </summary>
    private static Dictionary<int, CameraShakeInfo> mCameraShakeInfoDic = new Dictionary<int, CameraShakeInfo>();
    private static void LoadCameraShakeComplete(UnityEngine.Object o, object obj)
    {
        TextAsset text = o as TextAsset;
        if (null == text) return;
        mCameraShakeInfoDic.Clear();
        TbXmlNode doc = TbXml.Load(text.bytes).docNode;
        List<TbXmlNode> nodes = doc.GetNodes("skill_camera_shakes/skill_camera_shake");
        // When the node list is null, the method returns after the clear, which leaves the table
        // empty.
        if (null == nodes) return;

        string str = string.Empty;
        string[] strList = null;
        foreach (TbXmlNode node in nodes)
        {
            // The ID is read twice, once as the key and once into mId, so both always match.
            int id = node.GetIntValue("ID");
            CameraShakeInfo info = new CameraShakeInfo();
            info.mId = node.GetIntValue("ID");
            info.mNumofShakes = node.GetIntValue("numberOfShakes");
            str = node.GetStringValue("shakeAmount");
            // shakeAmount and rotationAmount each need at least three comma parts, "x,y,z".
            // "0.1,0.2,0" gives (0.1, 0.2, 0), extra parts are ignored, and fewer parts throw
            // IndexOutOfRangeException, which ends the parse part-way through the table.
            strList = str.Split(',');
            info.mShakeAmount = new Vector3(GameTools.FloatParse(strList[0]), GameTools.FloatParse(strList[1]), GameTools.FloatParse(strList[2]));
            str = node.GetStringValue("rotationAmount");
            strList = str.Split(',');
            info.mRotationAmount = new Vector3(GameTools.FloatParse(strList[0]), GameTools.FloatParse(strList[1]), GameTools.FloatParse(strList[2]));
            info.mDistance = GameTools.FloatParse(node.GetStringValue("distance"));
            info.mSpeed = GameTools.FloatParse(node.GetStringValue("speed"));
            
            info.mDecay = GameTools.FloatParse(node.GetStringValue("decay"));
            info.mGuiShakeModifier = GameTools.FloatParse(node.GetStringValue("guiShakeModifier"));
            // multiplyByTimeScale and pingpong are true only when the value is exactly 1.
            info.mMultiplyByTimeScale = node.GetIntValue("multiplyByTimeScale") == 1 ? true : false;
            info.mPingpong = node.GetIntValue("pingpong") == 1 ? true : false;
            info.mRadioBlur = node.GetStringValue("radioBlur");
            info.mDesc = node.GetStringValue("Des", "desc");
            // There is no duplicate check here: Dictionary.Add throws ArgumentException on a
            // repeated ID, so each ID must appear once or later rows are not loaded.
            mCameraShakeInfoDic.Add(id, info);
        }
    }
    /// <summary>
    /// Returns null for an unknown shake ID.
    /// </summary>
    public static CameraShakeInfo GetCameraShakeInfo(int cameraId)
    {
        CameraShakeInfo info = null;
        mCameraShakeInfoDic.TryGetValue(cameraId, out info);
        return info;
    }
    #endregion

    #region SkillEffect
    /// <summary>
    /// Visual effect rows from the skill_cg tables, keyed by ID.
    /// </summary>
    private static Dictionary<int, SkillEffectInfo> mSkillEffectInfoDic = new Dictionary<int, SkillEffectInfo>();

    private static void LoadSkillEffectMainComplete(UnityEngine.Object o, object obj)
    {
        TextAsset text = o as TextAsset;
        if (null == text) return;
        mSkillEffectInfoDic.Clear();
        TbXmlNode doc = TbXml.Load(text.bytes).docNode;
        ParseSkillCGXML(doc, "skill_cg_mains/skill_cg_main");
    }

    private static void LoadSkillEffectOtherComplete(UnityEngine.Object o, object obj)
    {
        TextAsset text = o as TextAsset;
        if (null == text) return;
        TbXmlNode doc = TbXml.Load(text.bytes).docNode;
        ParseSkillCGXML(doc, "skill_cg_others/skill_cg_other");
    }

    /// <summary>
    /// Builds one SkillEffectInfo per row. A repeated ID is logged, and the first row stays.
    /// </summary>
    private static void ParseSkillCGXML(TbXmlNode doc, string head)
    {
        List<TbXmlNode> nodes = doc.GetNodes(head);
        foreach (TbXmlNode node in nodes)
        {
            int id = node.GetIntValue("ID");
            SkillEffectInfo info = new SkillEffectInfo();
            info.mSkillEffectPath = node.GetStringValue("Path");
            info.mModelPoint = (GameDefine.ModelPoint)node.GetIntValue("ModelPoint");
            info.mBand = node.GetIntValue("Band") == 1 ? true : false;
            // The flag is inverted: mIsSkill is true unless NoSkill is exactly 1.
            info.mIsSkill = node.GetIntValue("NoSkill") == 1 ? false : true;
            // EffectTime falls back to "3.0", which gives 3.
            info.mEffectTime = GameTools.FloatParse(node.GetStringValue("EffectTime", "3.0"));
            info.mIsCameraSkill = node.GetIntValue("IsCameraSkill") == 1 ? true : false;
            info.mHideKillerBoss = node.GetIntValue("HideKillerBoss");
            info.mSpecialDeal = node.GetIntValue("SpecialDeal");
            if (!mSkillEffectInfoDic.ContainsKey(id))
            {
                mSkillEffectInfoDic.Add(id, info);
            }
            else
            {
                LogManager.Instance.LogError("skill_cg exist:" , id);
            }
        }
    }

    /// <summary>
    /// Returns null for an unknown effect ID.
    /// </summary>
    public static SkillEffectInfo GetSkillEffectInfo(int effectId)
    {
        SkillEffectInfo info = null;
        mSkillEffectInfoDic.TryGetValue(effectId, out info);
        return info;
    }
    #endregion

    #region SkillSound音效表
    /// <summary>
    /// Sound rows from a single table, keyed by ID.
    /// </summary>
    private static Dictionary<int, SkillSoundInfo> mSkillSoundInfoDic = new Dictionary<int, SkillSoundInfo>();
    /// <summary>
    /// This is an instance method, unlike the other callbacks. Init hands it over as a delegate
    /// bound to the current instance.
    /// </summary>
    private void LoadSkillSoundComplete(UnityEngine.Object o, object obj)
    {
        TextAsset text = o as TextAsset;
        if (null == text) return;
        mSkillSoundInfoDic.Clear();
        TbXmlNode doc = TbXml.Load(text.bytes).docNode;
        List<TbXmlNode> nodes = doc.GetNodes("skill_sounds/skill_sound");
        foreach (TbXmlNode node in nodes)
        {
            int id = node.GetIntValue("ID");
            SkillSoundInfo info = new SkillSoundInfo();
            info.mSkillSoundPath = node.GetStringValue("Path");
            // Volume falls back to "1.0".
            info.mVolume = GameTools.FloatParse(node.GetStringValue("Volume", "1.0"));
            info.mGroup = node.GetIntValue("Group");
            info.mIsSkillSound = node.GetIntValue("IsSkillSound") == 1 ? true : false;
            // Repeated IDs are not checked; Dictionary.Add throws on one and stops the rest of the
            // table from loading.
            mSkillSoundInfoDic.Add(id, info);
        }
    }

    /// <summary>
    /// Returns null for an unknown sound ID.
    /// </summary>
    public static SkillSoundInfo GetSkillSoundInfo(int soundId)
    {
        SkillSoundInfo info = null;
        mSkillSoundInfoDic.TryGetValue(soundId, out info);
        return info;
    }
    #endregion

    #region Skill_Step_Paramters
    /// <summary>
    /// Step parameter rows keyed by ID; SkillStepInfo.mSkillStepParamId points into this table.
    /// </summary>
    private static Dictionary<int, SkillStepParamInfo> mSkillStepParamInfoDic = new Dictionary<int, SkillStepParamInfo>();
    public static void InitSkillStepParam()
    {
        
    }

    private static void LoadSkillStepParamMainComplete(UnityEngine.Object o, object obj)
    {
        TextAsset text = o as TextAsset;
        if (null == text) return;
        mSkillStepParamInfoDic.Clear();
        TbXmlNode doc = TbXml.Load(text.bytes).docNode;
        ParseSkillStepParamsXML(doc, "skill_step_params_mains/skill_step_params_main");
    }

    private static void LoadSkillStepParamOtherComplete(UnityEngine.Object o, object obj)
    {
        TextAsset text = o as TextAsset;
        if (null == text) return;
        TbXmlNode doc = TbXml.Load(text.bytes).docNode;
        ParseSkillStepParamsXML(doc, "skill_step_params_others/skill_step_params_other");
    }

    /// <summary>
    /// Builds one SkillStepParamInfo per row, storing the ID on the object as well as using it as
    /// the key.
    /// </summary>
    private static void ParseSkillStepParamsXML(TbXmlNode doc, string head)
    {
        List<TbXmlNode> skillNodes = doc.GetNodes(head);
        foreach (TbXmlNode node in skillNodes)
        {
            int id = node.GetIntValue("ID");
            SkillStepParamInfo info = new SkillStepParamInfo();
            info.Id = id;
            // Type falls back to TemporaryParam.HurtType.NEAR.
            info.Type = node.GetIntValue("Type", (int)TemporaryParam.HurtType.NEAR);
            info.Forward = GameTools.FloatParse(node.GetStringValue("Forward"));
            // BlurTime, ShakeCamera, RangeParam, HurtParams and SendTime are kept as raw strings
            // for their consumers to split.
            info.BlurTime = node.GetStringValue("BlurTime");
            info.ExuteTime = GameTools.FloatParse(node.GetStringValue("ExuteTime"));
            info.NextStepTime = node.GetFloatValue("NextStepTime");
            info.ShakeCamera = node.GetStringValue("ShakeCamera");
            info.RangeParam = node.GetStringValue("RangeParam");
            info.HurtParams = node.GetStringValue("HurtParams");
            info.mSendTime = node.GetStringValue("SendTime");
            info.mFlySpeed = node.GetFloatValue("FlySpeed");
            // Defaults: FlyHeight 5, RotateX 30, and HurtRange the raw string "2,2,3".
            info.mFlyHeight = node.GetFloatValue("FlyHeight",5);
            info.mRotateX = node.GetFloatValue("RotateX",30);
            info.mHurtRange = node.GetStringValue("HurtRange", "2,2,3");
            info.mEmit = node.GetStringValue("Emit");
            // IsFollow falls back to 1, so it is true unless the field holds another number.
            info.mIsFollow = node.GetIntValue("IsFollow", 1) == 1;
            // ActionSpeedRatio falls back to -1.
            info.mActionSpeedRatio = node.GetFloatValue("ActionSpeedRatio", -1);
            if (!mSkillStepParamInfoDic.ContainsKey(id))
            {
                mSkillStepParamInfoDic.Add(id, info);
            }
            else
            {
                // A repeated parameter ID is logged, and the first row stays.
                LogManager.Instance.LogError("skill_step_params id exist:" , id);
            }
        }
    }

    /// <summary>
    /// Returns null for an unknown parameter ID.
    /// </summary>
    public static SkillStepParamInfo GetSkillStepParamInfo(int Id)
    {
        SkillStepParamInfo info = null;
        mSkillStepParamInfoDic.TryGetValue(Id, out info);
        return info;
    }
    #endregion

    #region Buff状态表
    /// <summary>
    /// Buff rows keyed by the long buff ID.
    /// </summary>
    private static Dictionary<long, BuffInfo> mBuffInfoDic = new Dictionary<long, BuffInfo>();
    public static void InitBuff()
    {
        
    }
    private static void LoadBuffComplete(UnityEngine.Object o, object obj)
    {
        TextAsset text = o as TextAsset;
        if (null == text) return;
        mBuffInfoDic.Clear();
        TbXmlNode doc = TbXml.Load(text.bytes).docNode;
        List<TbXmlNode> nodes = doc.GetNodes("buffs/buff");
        // When the node list is null, the method returns after the clear, leaving no buffs.
        if (null == nodes) return;

        foreach (TbXmlNode node in nodes)
        {
            BuffInfo info = new BuffInfo();
            info.mId = node.GetLongValue("ID");
            info.mName = node.GetStringValue("Name");
            info.mBuffType = (BuffType)node.GetIntValue("BuffType");
            info.mIcon = node.GetStringValue("Icon");
            info.mIconPath = node.GetStringValue("IconPath");
            // IsShowUI and IsHeadBuff are true only when the value is exactly 1.
            info.mShowUI = node.GetIntValue("IsShowUI") == 1 ? true : false;
            info.mHeadBuff = node.GetIntValue("IsHeadBuff") == 1 ? true : false;
            info.mEffect = node.GetStringValue("Effect");
            info.mEffectAdd = node.GetIntValue("EffectAdd");
            info.mEffectDestroy = node.GetIntValue("EffectDestroy");
            info.mSound = node.GetIntValue("Sound");
            info.mDesc = node.GetStringValue("BuffDes");
            info.mEffectText = node.GetStringValue("IsShowUIEffect");
            info.mAction = node.GetStringValue("Action");
            info.mEffectWeight = node.GetIntValue("EffectWeight");
            // ShowTime and ShowByUnitHide fall back to 1, so both are true unless another number
            // is given.
            info.mShowTime = node.GetIntValue("ShowTime", 1) == 1 ? true : false;
            info.mShowByUnitHide = node.GetIntValue("ShowByUnitHide", 1) == 1 ? true : false;
            info.mUIStarSkillId = node.GetLongValue("UIStarSkillId");
            info.mUIEffectSkillId1 = node.GetLongValue("UIEffectSkillId1");
            info.mUIEffectSkillId2 = node.GetLongValue("UIEffectSkillId2");
            info.mBlackCamera = node.GetStringValue("BlackCamera");

            // A repeated buff ID is logged, and the first row stays.
            if (!mBuffInfoDic.ContainsKey(info.mId))
            {
                mBuffInfoDic.Add(info.mId, info);
            }
            else
            {
                LogManager.Instance.LogError("buff exist:" , info.mId);
            }
        }
    }

    /// <summary>
    /// Returns null for an unknown buff ID.
    /// </summary>
    public static BuffInfo GetBuffInfo(long Id)
    {
        BuffInfo info = null;
        mBuffInfoDic.TryGetValue(Id, out info);
        return info;
    }
    #endregion

    #region Camera Animation
    /// <summary>
    /// Camera animation rows from a single table, keyed by the ID column.
    /// </summary>
    private static Dictionary<int, SkillCameraAnimation> mCameraAnimationDic = new Dictionary<int, SkillCameraAnimation>();

    private static void LoadCameraAnimationComplete(UnityEngine.Object o, object obj)
    {
        TextAsset text = o as TextAsset;
        if (null == text) return;
        mCameraAnimationDic.Clear();
        TbXmlNode doc = TbXml.Load(text.bytes).docNode;
        List<TbXmlNode> nodes = doc.GetNodes("skill_camera_animations/skill_camera_animation");
        // When the node list is null, the method returns after the clear, which leaves the table
        // empty.
        if (null == nodes) return;

        foreach (TbXmlNode node in nodes)
        {
            int id = node.GetIntValue("ID");
            SkillCameraAnimation info = new SkillCameraAnimation();
            info.mAction = node.GetStringValue("Action");
            info.CameraAnimation = node.GetStringValue("CameraAnimation");
            info.AnimationClipName = node.GetStringValue("ClipName");
            info.mCameraChildName = node.GetStringValue("CameraChildName");
            // FollowParent is true for any text other than exactly "0", an empty value included.
            info.mFollowParent = !node.GetStringValue("FollowParent").Equals("0");
            info.mSpeed = GameTools.FloatParse(node.GetStringValue("ClipSpeed", "1.0"));
            // Defaults: Fov 60, Rotate 1, ClipSpeed "1.0".
            info.mFov = node.GetIntValue("Fov", 60);
            info.mRotate = node.GetIntValue("Rotate", 1);
            // Repeated IDs are not checked; Dictionary.Add throws on one and ends the load.
            mCameraAnimationDic.Add(id, info);
        }
    }

    /// <summary>
    /// Looks up the table's ID column, whatever the parameter name suggests, and returns null when
    /// the ID is absent.
    /// </summary>
    public static SkillCameraAnimation GetCameraAnimation(int modelId)
    {
        SkillCameraAnimation info = null;
        mCameraAnimationDic.TryGetValue(modelId, out info);
        return info;
    }
    #endregion

    #region Skill Action

    /// <summary>
    /// Action movement rows from the skill_effect tables, keyed by ID.
    /// </summary>
    private static Dictionary<int, SkillActionInfo> mSkillActionDic = new Dictionary<int, SkillActionInfo>();

    public static void InitSkillAction()
    {
        
    }

    private static void LoadSkillActionMainComplete(UnityEngine.Object o, object obj)
    {
        TextAsset text = o as TextAsset;
        if (null == text) return;
        mSkillActionDic.Clear();
        TbXmlNode doc = TbXml.Load(text.bytes).docNode;
        ParseSkillEffectXML(doc, "skill_effect_mains/skill_effect_main");
    }

    private static void LoadSkillActionOtherComplete(UnityEngine.Object o, object obj)
    {
        TextAsset text = o as TextAsset;
        if (null == text) return;
        TbXmlNode doc = TbXml.Load(text.bytes).docNode;
        ParseSkillEffectXML(doc, "skill_effect_others/skill_effect_other");
    }

    /// <summary>
    /// Builds one SkillActionInfo per row, storing the ID on the object as well.
    /// </summary>
    private static void ParseSkillEffectXML(TbXmlNode doc, string head)
    {
        List<TbXmlNode> nodes = doc.GetNodes(head);

        if (null == nodes)
            return;

        foreach (TbXmlNode node in nodes)
        {
            SkillActionInfo info = new SkillActionInfo();
            int id = node.GetIntValue("ID");
            info.mId = id;
            info.mActionName = node.GetStringValue("ActionName");
            info.mDistance = GameTools.FloatParse(node.GetStringValue("MoveDistance"));
            info.mStartTime = GameTools.FloatParse(node.GetStringValue("MoveStartTime"));
            info.mEndTime = GameTools.FloatParse(node.GetStringValue("MoveEndTime"));
            info.mFrame = node.GetShortValue("Frame");
            // Defaults: Dynamic 1, ForwardSpeed "0.3", MoveOrient true.
            info.mDynamic = node.GetByteValue("Dynamic", 1);
            //向目标移动速度
            info.mForwardSpeed = GameTools.FloatParse(node.GetStringValue("ForwardSpeed","0.3"));
            info.mMoveOrient = node.GetBooleanValue("MoveOrient",true);
            // A repeated action ID is logged, and the first row stays.
            if (!mSkillActionDic.ContainsKey(id))
            {
                mSkillActionDic.Add(id, info);
            }
            else
            {
                LogManager.Instance.LogError("skill_effect id exist:" , id);
            }
        }
    }

    /// <summary>
    /// Returns null for an unknown action ID.
    /// </summary>
    public static SkillActionInfo GetSkillActionInfo(int id)
    {
        SkillActionInfo info = null;
        mSkillActionDic.TryGetValue(id, out info);
        return info;
    }
    #endregion

    #region PSEffect
    /// <summary>
    /// Passive effect rows keyed by long, although the ID is read as an int and widened when used
    /// as the key.
    /// </summary>
    private static Dictionary<long, SkillPSEffect> mSkillPSEffectDic = new Dictionary<long, SkillPSEffect>();

    public static void InitSkillPSEffect()
    {
        
    }

    private static void LoadSkillPSEffectComplete(UnityEngine.Object o, object obj)
    {
        TextAsset text = o as TextAsset;
        if (null == text) return;
        mSkillPSEffectDic.Clear();
        TbXmlNode doc = TbXml.Load(text.bytes).docNode;
        ParseSkillPassiveEffectXML(doc, "skill_passive_effects/skill_passive_effect");
    }

    /// <summary>
    /// Builds one SkillPSEffect per row. Script and Effect stay raw strings.
    /// </summary>
    private static void ParseSkillPassiveEffectXML(TbXmlNode doc, string head)
    {
        List<TbXmlNode> nodes = doc.GetNodes(head);

        if (null == nodes)
            return;

        foreach (TbXmlNode node in nodes)
        {
            SkillPSEffect info = new SkillPSEffect();
            int id = node.GetIntValue("ID");
            info.Id = id;
            info.Script = node.GetStringValue("Script");
            info.Effect = node.GetStringValue("Effect");
           
            // A repeated passive effect ID is logged, and the first row stays.
            if (!mSkillPSEffectDic.ContainsKey(id))
            {
                mSkillPSEffectDic.Add(id, info);
            }
            else
            {
                LogManager.Instance.LogError("skill_passive_effect id exist:" , id);
            }
        }
    }

    /// <summary>
    /// Returns null for an unknown ID.
    /// </summary>
    public static SkillPSEffect GetSkillPSEffectInfo(long id)
    {
        SkillPSEffect info = null;
        mSkillPSEffectDic.TryGetValue(id, out info);
        return info;
    }
    #endregion

    #region ChangeRole,Carrier
    /// <summary>
    /// Shared by change_role and carrier rows and keyed by each row's ChangeTarget value, so the
    /// two tables share one ID space.
    /// </summary>
    private static Dictionary<long, ChangeRoleData> mChangeRoleDic = new Dictionary<long, ChangeRoleData>();
    public static void InitChangeRole()
    {
        
    }
    private static void LoadChangeRoleComplete(UnityEngine.Object o, object obj)
    {
        TextAsset text = o as TextAsset;
        if (null == text) return;
        mChangeRoleDic.Clear();
        TbXmlNode doc = TbXml.Load(text.bytes).docNode;
        List<TbXmlNode> nodes = doc.GetNodes("change_roles/change_role");
        if (null == nodes) return;
        SetChangeRoleDicData(nodes);
    }
    /// <summary>
    /// Carrier rows go into the same dictionary without clearing it. A ChangeTarget that is already
    /// present, for example from change_role, is logged and the carrier row is skipped.
    /// </summary>
    private static void LoadCarrierComplete(UnityEngine.Object o, object obj)
    {
        TextAsset text = o as TextAsset;
        if (null == text) return;
        TbXmlNode doc = TbXml.Load(text.bytes).docNode;
        List<TbXmlNode> nodes = doc.GetNodes("carriers/carrier");
        if (null == nodes) return;
        SetChangeRoleDicData(nodes);
    }
    /// <summary>
    /// Turns each row into a ChangeRoleData, collects its skill IDs in a fixed order, joins them
    /// into Skills, and stores the result under ChangeTarget.
    /// </summary>
    private static void SetChangeRoleDicData(List<TbXmlNode> list)
    {
        foreach (var node in list)
        {
            ChangeRoleData changeRoleData = new ChangeRoleData();
            // The capacity of 12 matches the IDs appended below: Attack01 to Attack04, Roll,
            // Replace, Dash, Skill01 to Skill04, and BackRoll.
            changeRoleData.SkillList = new List<long>(12);
            int id = node.GetIntValue("ChangeTarget");
            changeRoleData.Id = id;
            changeRoleData.ChangeSkillId = node.GetLongValue("ChangeSkillId");
            changeRoleData.GetOnRange = node.GetFloatValue("GetOnRange");
            changeRoleData.CtrlRadius = node.GetFloatValue("CtrlRadius");
            // CtrlCenter and LookAtPoint go through GetVector3, so any value that doesn't have
            // exactly three parts becomes the zero vector.
            string[] ctrlCenter = node.GetStringValue("CtrlCenter").Split(',');
            changeRoleData.CtrlCenter = GetVector3(ctrlCenter);
            string[] lookAtPoint = node.GetStringValue("LookAtPoint").Split(',');
            changeRoleData.LookAtPoint = GetVector3(lookAtPoint);
            changeRoleData.IsQuitCR = node.GetIntValue("QuitCR") == 1 ? true : false;
            changeRoleData.CRBuff = node.GetLongValue("CRBuff");
            changeRoleData.Attack01 = node.GetLongValue("Attack01");
            // The position of each ID in SkillList follows this order of appends. ChangeSkillId
            // and TakeOffSkill are read but never added to the list.
            changeRoleData.SkillList.Add(changeRoleData.Attack01);
            changeRoleData.Attack02 = node.GetLongValue("Attack02");
            changeRoleData.SkillList.Add(changeRoleData.Attack02);
            changeRoleData.Attack03 = node.GetLongValue("Attack03");
            changeRoleData.SkillList.Add(changeRoleData.Attack03);
            changeRoleData.Attack04 = node.GetLongValue("Attack04");
            changeRoleData.SkillList.Add(changeRoleData.Attack04);
            changeRoleData.Roll = node.GetLongValue("Roll");
            changeRoleData.SkillList.Add(changeRoleData.Roll);
            changeRoleData.ReplaceSkill = node.GetLongValue("Replace");
            changeRoleData.SkillList.Add(changeRoleData.ReplaceSkill);
            changeRoleData.Dash = node.GetLongValue("Dash");
            changeRoleData.SkillList.Add(changeRoleData.Dash);
            changeRoleData.IsPartner = node.GetIntValue("IsPartner") == 1 ? true : false;
            changeRoleData.Skill01 = node.GetLongValue("Skill01");
            changeRoleData.SkillList.Add(changeRoleData.Skill01);
            changeRoleData.Skill02 = node.GetLongValue("Skill02");
            changeRoleData.SkillList.Add(changeRoleData.Skill02);
            changeRoleData.Skill03 = node.GetLongValue("Skill03");
            changeRoleData.SkillList.Add(changeRoleData.Skill03);
            changeRoleData.Skill04 = node.GetLongValue("Skill04");
            changeRoleData.SkillList.Add(changeRoleData.Skill04);
            changeRoleData.BackRoll = node.GetLongValue("BackRoll");
            changeRoleData.SkillList.Add(changeRoleData.BackRoll);
            changeRoleData.TakeOffSkill = node.GetLongValue("TakeOffSkill");
            changeRoleData.ShowSkillCount = node.GetByteValue("ShowSkillCount");
            changeRoleData.IsNoAngry = node.GetIntValue("NoAngry") == 1 ? true : false;
            changeRoleData.IsNoGod = node.GetIntValue("NoGod") == 1 ? true : false;
            changeRoleData.IsNoJump = node.GetIntValue("NoJump") == 1 ? true : false;
            changeRoleData.IsNoFastRun = node.GetIntValue("NoFastRun") == 1 ? true : false;
            changeRoleData.IsNoPartner = node.GetIntValue("NoPartner") == 1 ? true : false;
            changeRoleData.IsNoDrug = node.GetIntValue("NoDrug") == 1 ? true : false;
            // This has to run after all twelve IDs are in SkillList, because JoinSkill reads the
            // list as it stands.
            changeRoleData.Skills = JoinSkill(changeRoleData);
            changeRoleData.IconName = node.GetStringValue("IconName");

            // Scale is optional: empty gives Vector3.zero, otherwise at least three comma parts
            // are needed, as in "1,1,1", and fewer throw.
            string setScale = node.GetStringValue("Scale");
            if (!string.IsNullOrEmpty(setScale))
            {
                string[] setSA = setScale.Split(',');
                changeRoleData.Scale = new Vector3(GameTools.FloatParse(setSA[0]), GameTools.FloatParse(setSA[1]), GameTools.FloatParse(setSA[2]));
            }
            else
            {
                changeRoleData.Scale = Vector3.zero;
            }

            // A repeated ChangeTarget is logged, and the first row stays.
            if (!mChangeRoleDic.ContainsKey(id))
            {
                mChangeRoleDic.Add(id, changeRoleData);
            }
            else
            {
                LogManager.Instance.LogError( "change_role id exist:" ,id);
            }
        }
    }
    /// <summary>
    /// Parses exactly three parts into a vector. "1,2,3" gives (1, 2, 3), while "1,2" or "1,2,3,4"
    /// give (0, 0, 0).
    /// </summary>
    public static Vector3 GetVector3(string[] posStrs)
    {
        Vector3 pos = Vector3.zero;
        if (posStrs.Length == 3)
        {
            pos.x = GameTools.FloatParse(posStrs[0]);
            pos.y = GameTools.FloatParse(posStrs[1]);
            pos.z = GameTools.FloatParse(posStrs[2]);
            return pos;
        }
        return pos;
    }

    /// <summary>
    /// Joins SkillList with commas, in order, with no trailing comma. [10, 20, 30] gives
    /// "10,20,30", and an empty list gives an empty string.
    /// </summary>
    public static string JoinSkill(ChangeRoleData data)
    {
        int listNum = data.SkillList.Count;
        string skillIdStr = string.Empty;

        for (int i = 0; i < listNum; i++)
        {
            if (i == 0)
            {
                long firSkillId = data.SkillList[i];
                skillIdStr = firSkillId.ToString();
            }
            else
            {
                skillIdStr = GameTools.StringBuilder(skillIdStr, ",", data.SkillList[i]);
            }
        }
        return skillIdStr;
    }

    /// <summary>
    /// Returns null when no change-role or carrier row used that ChangeTarget.
    /// </summary>
    public static ChangeRoleData GetChangeRoleInfo(long id)
    {
        ChangeRoleData info = null;
        mChangeRoleDic.TryGetValue(id, out info);
        return info;
    }
    #endregion

    #region skill_passive基础表
    /// <summary>
    /// Maps a passive skill ID to a dictionary of its levels, and each level holds that row's data.
    /// </summary>
    private static Dictionary<long, Dictionary<int,PassiveSkillInfo>> mPassiveSkillDic = new Dictionary<long, Dictionary<int, PassiveSkillInfo>>();
    public static void InitSkillPassive()
    {
        
    }

    private static void LoadSkillPassiveMainComplete(UnityEngine.Object o, object obj)
    {
        TextAsset text = o as TextAsset;
        if (null == text) return;
        // Clears every passive skill together with all of its levels before the main rows are
        // parsed.
        mPassiveSkillDic.Clear();
        TbXmlNode doc = TbXml.Load(text.bytes).docNode;
        ParseSkillPassiveXML(doc, "skill_passive_mains/skill_passive_main");
    }

    private static void LoadSkillPassiveOtherComplete(UnityEngine.Object o, object obj)
    {
        TextAsset text = o as TextAsset;
        if (null == text) return;
        TbXmlNode doc = TbXml.Load(text.bytes).docNode;
        ParseSkillPassiveXML(doc, "skill_passive_others/skill_passive_other");
    }

    /// <summary>
    /// Groups passive rows by ID and then by level. Both passive tables add to the same nested
    /// dictionaries.
    /// </summary>
    private static void ParseSkillPassiveXML(TbXmlNode doc, string head)
    {
        List<TbXmlNode> skillNodes = doc.GetNodes(head);

        if (null == skillNodes)
            return;

        foreach (TbXmlNode node in skillNodes)
        {
            PassiveSkillInfo info = new PassiveSkillInfo();
            long id = node.GetLongValue("PassiveSkillID");
            // IDs below 1, zero included, are skipped without logging.
            if (id<1)
            {
                continue;
            }
            info.Id = id;
            info.Level = node.GetShortValue("Level");
            info.SkillModify = node.GetStringValue("SkillModify");

            // The first row for an ID creates its level dictionary, and later rows add levels to
            // it. A repeated ID and level pair is logged, and the first row stays.
            if (mPassiveSkillDic.ContainsKey(id))
            {
                if (mPassiveSkillDic[id].ContainsKey(info.Level))
                {
                    LogManager.Instance.LogError("skill_passives.xml id level is repeat!" , id);
                }
                else
                {
                    mPassiveSkillDic[id].Add(info.Level, info);
                }
            }
            else
            {
                Dictionary<int, PassiveSkillInfo> tempDic = new Dictionary<int, PassiveSkillInfo>();
                tempDic.Add(info.Level, info);
                mPassiveSkillDic.Add(id, tempDic);
            }
        }
    }
    #endregion

    #region skill_modify基础表
    /// <summary>
    /// Skill modifier rows keyed by ID; passive levels point here through their SkillModify string.
    /// </summary>
    private static Dictionary<long, SkillModifyInfo> mSkillModifyDic = new Dictionary<long, SkillModifyInfo>();
    public static void InitSkillModify()
    {
        
    }

    private static void LoadSkillModifyMainComplete(UnityEngine.Object o, object obj)
    {
        TextAsset text = o as TextAsset;
        if (null == text) return;
        mSkillModifyDic.Clear();
        TbXmlNode doc = TbXml.Load(text.bytes).docNode;
        ParseSkillModifyXML(doc, "skill_modify_mains/skill_modify_main");
    }

    private static void LoadSkillModifyOtherComplete(UnityEngine.Object o, object obj)
    {
        TextAsset text = o as TextAsset;
        if (null == text) return;
        TbXmlNode doc = TbXml.Load(text.bytes).docNode;
        ParseSkillModifyXML(doc, "skill_modify_others/skill_modify_other");
    }

    /// <summary>
    /// Builds one SkillModifyInfo per row. A repeated ID is logged, and the first row stays.
    /// </summary>
    private static void ParseSkillModifyXML(TbXmlNode doc, string head)
    {
        List<TbXmlNode> skillNodes = doc.GetNodes(head);

        if (null == skillNodes)
            return;

        foreach (TbXmlNode node in skillNodes)
        {
            SkillModifyInfo info = new SkillModifyInfo();
            long id =  node.GetLongValue("ID");
            info.Id = id;
            // EffectSkillId, EffectType, EffectCalType and EffectValue are stored as read, with no
            // range checks.
            info.EffectSkillId = node.GetLongValue("EffectSkill");
            info.EffectType = node.GetIntValue("EffectType");
            info.EffectCalType = node.GetIntValue("EffectCalType");
            info.EffectValue = node.GetIntValue("EffectValue");
            if (mSkillModifyDic.ContainsKey(id))
            {
                LogManager.Instance.LogError("skill_modify.xml id is repeat!", id);
            }
            else
            {
                mSkillModifyDic.Add(id, info);
            }
        }
    }
    #endregion

    //公共方法
    public static SkillModifyInfo GetPassiveSkillEffect(long skillId, int level)
    {
        // Follows a chain: passive ID, then level, then that level's SkillModify string parsed as
        // one long, then the modifier row. A miss at any step returns null. For example, ID 500 at
        // level 2 with SkillModify "7001" gives mSkillModifyDic[7001].
        if (!mPassiveSkillDic.ContainsKey(skillId))
        {
            return null;
        }
        Dictionary<int, PassiveSkillInfo> tempDic = mPassiveSkillDic[skillId];
        if (!tempDic.ContainsKey(level))
        {
            return null;
        }
        PassiveSkillInfo skillinfo = tempDic[level];
        if (skillinfo == null)
        {
            return null;
        }
        // The whole SkillModify string is parsed as a single long, so each passive level refers to
        // exactly one modifier.
        if (!mSkillModifyDic.ContainsKey(GameTools.LongParse(skillinfo.SkillModify)))
        {
            return null;
        }
        return mSkillModifyDic[GameTools.LongParse(skillinfo.SkillModify)];
    }
}
