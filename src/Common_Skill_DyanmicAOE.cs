/*
 * Plays an area skill step at a fixed point mForward units ahead of the sender. OnInit reads the
 * range ids, end time and send times from the step config. For role or player senders, it then
 * walks the NextSkillId chain, and each learned skill at a high enough level with a "RangeAdd"
 * passive overrides all range ids and the effect id. After that it plays the animation, audio and
 * two effects. OnUpdate sends one server request per send time for RoleObject senders, unbinds the
 * loaded effect after 0.1s, and removes the step once ExuteTime is reached.
 */
using SysUtils;
using UnityEngine;
using System.Collections.Generic;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class Common_Skill_DyanmicAOE : ISkillStep
{
    protected float mCompleteTime;
    /// <summary>
    /// Send times in seconds, used in order by mRangeIndex.
    /// </summary>
    private List<float> mSendTime = new List<float>();
    protected float mForward;

    protected Vector3 mPos { get; set; }

    /// <summary>
    /// Range ids kept as strings from RangeParam; GetSkillPassive may overwrite every entry.
    /// </summary>
    private string[] mRangeId;
    /// <summary>
    /// Index into mSendTime, equal to the number of requests already sent.
    /// </summary>
    private int mRangeIndex;

    /// <summary>
    /// Effect object set asynchronously by LoadEffectComplete; null until loading finishes.
    /// </summary>
    private GameObject mEffect = null;
    private bool mUnBand = false;

    private int mEffectId;

    public override void OnInit(IUnitObject sender, long skillId, int step)
    {
        base.OnInit(sender, skillId, step);

        SkillStepParamInfo info = SkillData.GetSkillStepParamInfo(mStepInfo.mSkillStepParamId);
        if (info == null)
        {
            LogManager.Instance.LogError("SkillStepParamInfo null:", mStepInfo.mSkillStepParamId);
            return;
        }

        mRangeId = info.RangeParam.Split(',');

        mCompleteTime = info.ExuteTime;

        mEffectId = mStepInfo.mSkillEffect;

        if (info.mSendTime != string.Empty)
        {
            string[] times = info.mSendTime.Split(',');
            for (int t = 0; t < times.Length; t++)
            {
                mSendTime.Add(GameTools.FloatParse(times[t]));
            }
        }
        mForward = info.Forward;
        // Fixed at cast time, so the area does not follow later movement. Forward 3 puts it 3
        // units along the sender's facing.
        mPos = sender.Position + mForward * Sender.Transform.forward;

        // Runs before PlayEffect so that an overridden mEffectId is the one played.
        if (Sender is RoleObject || Sender is PlayerObject)
        {
            GetSkillPassive(mSkillId);
        }

        PlayAction();
        PlayAudio();
        PlayEffect();
        PlayEffect1();
    }

    private void GetSkillPassive(long skillId)
    {
        int skillGenre = Sender.DataObject.QueryPropInt("SkillGenre");

        int skillTricks = Sender.DataObject.QueryPropInt("Tricks");

        List<long> passives = new System.Collections.Generic.List<long>();

        GetPassiveSkill(skillId, passives);

        if (passives.Count > 0)
        {
            for (int t = 0; t < passives.Count; t++)
            {
                long id = passives[t];

                Var key = new Var();
                // The key packs passive id, genre and tricks in decimal. Id 12, genre 3 and tricks
                // 2 give 1232.
                key.SetInt64(id * 100 + skillGenre * 10 + skillTricks);

                // Searches column 4 for the key. A negative row means the passive is not learned;
                // otherwise column 2 of that row gives its level.
                int index = Sender.DataObject.FindRecordRow("skill_genre_record", 4, key, 0);

                if (index < 0)
                    continue;

                int skillLevel = Sender.DataObject.QueryRecordInt("skill_genre_record", index, 2);

                SkillInfoDataItem skillInfo = SkillInfoData.GetSkillInfo(id);
                string effectId = skillInfo.PSEffectId;

                if (effectId == string.Empty)
                    continue;

                string[] strEffects = effectId.Split(';');

                for (int i = 0; i < strEffects.Length; i++)
                {
                    string[] effect = strEffects[i].Split(',');

                    // Each PSEffectId entry is "level,effectId"; entries that need more than the
                    // learned level are skipped.
                    int level = GameTools.IntParse(effect[0]);
                    long effectExByte = GameTools.LongParse(effect[1]);

                    if (skillLevel < level)
                    {
                        continue;
                    }
                    
                    SkillPSEffect skillPSEffect = SkillData.GetSkillPSEffectInfo(effectExByte);
                    // A RangeAdd effect string is "rangeId,effectId". Every range id takes the
                    // first value and the effect id takes the second, and later matches overwrite
                    // earlier ones.
                    if (skillPSEffect.Script == "RangeAdd")
                    {
                        string[] rangeStrs = skillPSEffect.Effect.Split(',');

                        for (int j = 0; j < mRangeId.Length; j++)
                        {
                            mRangeId[j] = rangeStrs[0];
                        }
                        mEffectId = GameTools.IntParse(rangeStrs[1]);
                    }
                }

            }
        }
    }

    private void GetPassiveSkill(long skillId, List<long> skills)
    {
        SkillInfoDataItem skillInfo = SkillInfoData.GetSkillInfo(skillId);

        // Recursion collects the chain: A→B→C yields [B, C] and stops at a NextSkillId of 0.
        if (skillInfo.NextSkillId != 0)
        {
            skills.Add(skillInfo.NextSkillId);
            GetPassiveSkill(skillInfo.NextSkillId, skills);
        }
    }

    public override void OnUpdate()
    {
        base.OnUpdate();

        // At most one request per frame. Send times [0.2, 0.6] fire on the first frames where
        // mTime reaches 0.2 and then 0.6.
        if ((Sender is RoleObject) && mSendTime.Count > mRangeIndex)
        {
            float time = mSendTime[mRangeIndex];
            if (mTime >= time)
            {

                ClientBattleManager.Instance.SendSpecialSkill2Server(mSkillId, SysUtils.ObjID.zero, Vector3.zero, SkillIndex);
                mRangeIndex++;
            }
        }
        if (Sender is RoleObject || Sender is PlayerObject)
        {
            // Clears BandTransform once the effect is loaded, 0.1s or later. mUnBand keeps this to
            // a single run, and an effect not yet loaded is retried on later frames.
            if (mTime >= 0.1f && !mUnBand && mEffect != null)
            {
                mEffect.GetComponent<ISkillEffect>().BandTransform = null;
                mUnBand = true;
            }
        }

        if (mTime >= mCompleteTime)
        {
            EffectManager.Instance.RemoveSkillStep(this);
            return;
        }
    }

    public void PlayAction()
    {
        if (Sender.AnimatorComponent == null)
            return;

        Sender.AnimatorComponent.ForcePlayAction(mStepInfo.mSkillAction, true, false, 0);
    }

    public virtual void PlayEffect()
    {
        SkillEffectInfo info = SkillData.GetSkillEffectInfo(mEffectId);

        if (info == null)
            return;

        if (Sender is RoleObject || Sender is PlayerObject)
        {
            // The local role or player passes a callback to get the spawned object, which OnUpdate
            // later unbinds.
            EffectManager.Instance.PlayEffect(mPos, mEffectId, Sender, true, LoadEffectComplete);
        }
        else
        {
            EffectManager.Instance.PlayEffect(mPos, mEffectId, Sender);
        }
    }

    private void LoadEffectComplete(GameObject go)
    {
        mEffect = go;
    }

    public virtual void PlayEffect1()
    {
        SkillEffectInfo info = SkillData.GetSkillEffectInfo(mStepInfo.mSkillEffect1);

        if (info == null)
            return;

        // The secondary effect plays on the sender, not at mPos.
        EffectManager.Instance.PlayEffect(Sender, mStepInfo.mSkillEffect1);

    }

    #region 清除数据
    public override void OnDestroy()
    {
        base.OnDestroy();

        mEffect = null;
        mCompleteTime = 0;
        mSendTime.Clear();
        mForward = 0;
        mRangeId = null;
        mRangeIndex = 0;
        mUnBand = false;
        mEffectId = 0;
    }
    #endregion
}
