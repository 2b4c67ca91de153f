/*
 * Runs the final phase of the skill. Init reads a completion time, a comma list of send times,
 * semicolon-separated hurt entries and an optional shake, records the sender position, and plays
 * the step effect through EffectManager. Each frame, a RoleObject sender sends one server packet
 * per reached send time, in order. The handed-over effects go back to the pool at mTime 0.8, and
 * the clone at 2.2. Hurt entries are processed one at a time until mTime passes mCompleteTime,
 * when the step removes itself. Losing the sender or animator pools everything and removes the
 * step.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 螺旋丸技能 第3步
/// </summary>
[XLua.LuaCallCSharp]
[XLua.Hotfix]
public class Mingren_DYSpiralpill_Step_3 : ISkillStep {

    // 技能结束时间
    private float mCompleteTime;
    // 下包时间
    private List<float> mSendTime;
    // 坐标
    public Vector3 mPos { get; set; }
    /// <summary>
    /// Hurt entries still waiting after mCurrentParam; mCurrentParam is the entry being timed, or
    /// "" when none are left.
    /// </summary>
    private List<string> mParamsList;

    private string mCurrentParam;

    public GameObject mEffect;
    public GameObject mEffect1;
    public GameObject mClone;

    private bool mEffectDestroyed;
    private bool mCloneDestroyed;

    private float mShakeTime;
    private int mShakeId;
    private bool mShakePlayed;

    /// <summary>
    /// Index of the next send time. It advances at most once per frame, so two send times passed in
    /// one frame go out on consecutive frames.
    /// </summary>
    private int mRangeIndex;

    public Mingren_DYSpiralpill_Step_3() {
        // The list is created once and only appended to in OnInit; OnDestroy clears it, otherwise
        // times from an earlier use would remain.
        mSendTime = new List<float>();
        mCurrentParam = string.Empty;
    }

    public override void OnInit(IUnitObject sender, long skillId, int step) {
        base.OnInit(sender, skillId, step);
        var paramInfo = SkillData.GetSkillStepParamInfo(mStepInfo.mSkillStepParamId);
        mCompleteTime = paramInfo.ExuteTime;
        // mSendTime "0.2,0.5" becomes [0.2, 0.5], giving two packets for a RoleObject sender.
        var strSendTimeArr = paramInfo.mSendTime.Split(',');
        for (int i = 0; i < strSendTimeArr.Length; i++) {
            mSendTime.Add(GameTools.FloatParse(strSendTimeArr[i]));
        }
        mParamsList = new List<string>();
        // Entries are split on ';' and empty pieces are dropped, so "a;;b;" yields a and b. The
        // first entry becomes current right away.
        if (paramInfo.HurtParams != string.Empty) {
            var strArr = paramInfo.HurtParams.Split(';');
            for (int i = 0; i < strArr.Length; i++) {
                if (strArr[i] != string.Empty) {
                    mParamsList.Add(strArr[i]);
                }
            }
            mCurrentParam = mParamsList[0];
            mParamsList.RemoveAt(0);
        }

        mPos = Sender.Transform.position;

        if (paramInfo.ShakeCamera != "0") {
            var paramStr = paramInfo.ShakeCamera.Split(',');
            mShakeTime = GameTools.FloatParse(paramStr[0]);
            mShakeId = GameTools.IntParse(paramStr[1]);
        }
        PlayAudio();
        PlayEffect();
    }

    public override void OnUpdate() {
        base.OnUpdate();
        if (Sender == null ||
            Sender.AnimatorComponent == null ||
            !Sender.ChangeResource) {
            if (mClone != null) {
                PoolManager.Instance.AddPool(mClone);
            }
            if (mEffect != null) {
                PoolManager.Instance.AddPool(mEffect);
            }
            if (mEffect1 != null) {
                PoolManager.Instance.AddPool(mEffect1);
            }
            EffectManager.Instance.RemoveSkillStep(this);
            return;
        }
        if (Sender is RoleObject && mSendTime.Count > mRangeIndex) {
            float sendTime = mSendTime[mRangeIndex];
            if (mTime >= sendTime) {
                // 发送下包
                ClientBattleManager.Instance.SendSpecialSkill2Server(mSkillId, SysUtils.ObjID.zero, Vector3.zero, SkillIndex);
                mRangeIndex++;
            }
        }

        // The fixed marks (0.8 and 2.2) are separate from the configured times. The flags keep
        // each object from being pooled twice.
        if (mTime > 0.8f && !mEffectDestroyed) {
            mEffectDestroyed = true;
            PoolManager.Instance.AddPool(mEffect);
            PoolManager.Instance.AddPool(mEffect1);
        }

        if (mTime > 2.2f && !mCloneDestroyed) {
            mCloneDestroyed = true;
            PoolManager.Instance.AddPool(mClone);
        }

        // Completion is checked before hurt processing, so an entry whose delay is beyond
        // mCompleteTime never runs.
        if (mTime > mCompleteTime) {
            EffectManager.Instance.RemoveSkillStep(this);
            return;
        }

        if (mCurrentParam != string.Empty) {
            // This shake is checked only while hurt entries remain. Once the last entry fires, a
            // later ShakeCamera time is never reached.
            if (mShakeTime > 0 && mTime >= mShakeTime && !mShakePlayed) {
                mShakePlayed = true;
                Shake(mShakeId);
            }

            // An entry reads delay,step,damage,rangeId,effectId,shakeId. For "0.3,1,100,5,7,2",
            // once mTime reaches 0.3 it calls Hurt(1,100,5,7) and Shake(2), then moves to the next
            // entry. At most one entry fires per frame.
            var strArr = mCurrentParam.Split(',');
            var delay = GameTools.FloatParse(strArr[0]);
            var step = GameTools.IntParse(strArr[1]);
            var damage = GameTools.IntParse(strArr[2]);
            var rangeId = GameTools.IntParse(strArr[3]);
            var effectId = GameTools.IntParse(strArr[4]);
            var shakeId = GameTools.IntParse(strArr[5]);
            if (mTime >= delay) {
                Hurt(step, damage, rangeId, effectId);
                Shake(shakeId);
                
                if (mParamsList.Count > 0) {
                    mCurrentParam = mParamsList[0];
                    mParamsList.RemoveAt(0);
                } else {
                    mCurrentParam = string.Empty;
                }
            }
        }
    }

    /// <summary>
    /// CheckTarget, given the sender's position and rangeId, decides whether mTargets is used. Each
    /// target that is not null and has a FightComponent is turned toward the sender.
    /// </summary>
    private void Hurt(int step, int damage, int rangeId, int effectId) {
        if (CheckTarget(Sender.Transform.position, rangeId)) {
            foreach (var item in mTargets) {
                if (item == null || item.FightComponent == null) {
                    continue;
                }
                item.Turn2Forward(Sender);
            }
        }

    }

    /// <summary>
    /// Checks that the effect info exists, then leaves spawning and lifetime to EffectManager; no
    /// object is kept in this step.
    /// </summary>
    private void PlayEffect() {
        var seInfo = SkillData.GetSkillEffectInfo(mStepInfo.mSkillEffect);
        if (seInfo == null) {
            return;
        }
        EffectManager.Instance.PlayEffect(Sender, mStepInfo.mSkillEffect, 0, null);
    }

    public override void OnDestroy() {
        base.OnDestroy();
        if (mParamsList != null) {
            mParamsList.Clear();
            mParamsList = null;
        }
        mEffect = null;
        mEffect1 = null;
        mClone = null;
        mCompleteTime = 0;
        mSendTime.Clear();
        mCurrentParam = string.Empty;
        mEffectDestroyed = false;
        mCloneDestroyed = false;
        mShakeTime = 0;
        mShakeId = 0;
        mShakePlayed = false;
        mRangeIndex = 0;
    }
}
