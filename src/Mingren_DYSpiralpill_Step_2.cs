/*
 * Runs the second phase of the skill. It reads a range id, plays audio and one effect into
 * mEffect1, and holds the mEffect and mClone objects received from step 1. It moves to step 3 in
 * one of three ways: the animator is already in skill3_2's successor skill3_3; a RoleObject sender
 * finds a target through CheckTarget; or OnStateChange is called. Each way builds or reuses a
 * Mingren_DYSpiralpill_Step_3, passes mEffect and mEffect1 to it, registers it and removes this
 * step, and mNextPlayed makes sure the handover happens only once. If the animator returns to Idle
 * first, the step removes itself and creates no step 3. mClone is not passed on; this step returns
 * it to the pool itself.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 螺旋丸技能 第2步
/// </summary>
[XLua.LuaCallCSharp]
[XLua.Hotfix]
public class Mingren_DYSpiralpill_Step_2 : ISkillStep {
    /// <summary>
    /// Range id parsed from RangeParam and passed to CheckTarget on every frame that is not already
    /// in skill3_3.
    /// </summary>
    private int mRangeId;
    /// <summary>
    /// Comes from step 1's mEffect1. It is never handed to step 3, so teardown and OnDestroy here
    /// pool it.
    /// </summary>
    public GameObject mClone;
    public GameObject mEffect;
    private GameObject mEffect1;

    public Mingren_DYSpiralpill_Step_2() {

    }

    public override void OnInit(IUnitObject sender, long skillId, int step) {
        base.OnInit(sender, skillId, step);
        var paramInfo = SkillData.GetSkillStepParamInfo(mStepInfo.mSkillStepParamId);
        mRangeId = GameTools.IntParse(paramInfo.RangeParam);
        PlayAudio();
        // Fills mEffect1, either at once from the pool or later in LoadEffectComplete.
        PlayEffect(mStepInfo.mSkillEffect);
    }

    public override void OnUpdate() {
        base.OnUpdate();
        if (Sender == null ||
            Sender.Transform == null ||
            Sender.AnimatorComponent == null ||
            !Sender.ChangeResource) {
            // mClone is nulled after pooling so that OnDestroy does not add the same object to the
            // pool a second time.
            if (mClone != null) {
                PoolManager.Instance.AddPool(mClone);
                mClone = null;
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
        var currentState = Sender.AnimatorComponent.GetAnimatorStateInfo();
        if (currentState.IsName(ActionDefine.skill3_3)) {
            if (!mNextPlayed) {
                // Only a RoleObject sender with a SkillComponent reports movement completion and
                // syncs the skill id and index to the server. Other senders move on silently.
                if (Sender is RoleObject && Sender.SkillComponent != null) {
                    Sender.SkillComponent.OnSkillMovementCompleteCallback();
                    ClientBattleManager.Instance.SendSpecialSkillSycState2Server(mSkillId, SkillIndex);
                }
                Mingren_DYSpiralpill_Step_3 step3 = null;
                System.Type type = typeof(Mingren_DYSpiralpill_Step_3);
                if (EffectManager.Instance.HasSkillStep(type)) {
                    step3 = EffectManager.Instance.GetSkillStep(type) as Mingren_DYSpiralpill_Step_3;
                } else
                    step3 = new Mingren_DYSpiralpill_Step_3();
                step3.SkillIndex = SkillIndex;
                step3.OnInit(Sender, mSkillId, mStep + 1);
                step3.mEffect = mEffect;
                step3.mEffect1 = mEffect1;
                EffectManager.Instance.AddSkillStep(step3);
                mNextPlayed = true;
                EffectManager.Instance.RemoveSkillStep(this);
            }
        }
        else if (CheckTarget(Sender.Transform.position, mRangeId)) {
            if (Sender is RoleObject) {
                Sender.AnimatorComponent.ForcePlayAction(ActionDefine.skill3_3);
                // The clone plays its avatar animation in step with the forced skill3_3 action,
                // but only if the "3a/avatar1" child exists.
                if (mClone != null && mClone.transform.Find("3a/avatar1") != null) {
                    var ani = mClone.transform.Find("3a/avatar1").GetComponent<Animator>();
                    ani.Play("Skill_2_3_avatar");
                }
                if (!mNextPlayed) {
                    // Unlike the first branch, this path calls SkillComponent without checking it
                    // for null.
                    Sender.SkillComponent.OnSkillMovementCompleteCallback();
                    ClientBattleManager.Instance.SendSpecialSkillSycState2Server(mSkillId, SkillIndex);
                    Mingren_DYSpiralpill_Step_3 step3 = null;
                    System.Type type = typeof(Mingren_DYSpiralpill_Step_3);
                    if (EffectManager.Instance.HasSkillStep(type)) {
                        step3 = EffectManager.Instance.GetSkillStep(type) as Mingren_DYSpiralpill_Step_3;
                    } else
                        step3 = new Mingren_DYSpiralpill_Step_3();
                    step3.SkillIndex = SkillIndex;
                    step3.OnInit(Sender, mSkillId, mStep + 1);
                    step3.mEffect = mEffect;
                    step3.mEffect1 = mEffect1;
                    EffectManager.Instance.AddSkillStep(step3);
                    mNextPlayed = true;
                    EffectManager.Instance.RemoveSkillStep(this);
                }
            }
        }
        else {
            var state = Sender.AnimatorComponent.GetAnimatorStateInfo();
            // 目标不检测的话或者是玩家，返回待机直接移除
            if (state.IsName(ActionDefine.Idle)) {
                EffectManager.Instance.RemoveSkillStep(this);
            }
        }
    }

    /// <summary>
    /// 状态切换
    /// </summary>
    public override void OnStateChange() {
        base.OnStateChange();
        // 强制播动作
        Sender.AnimatorComponent.ForcePlayAction(ActionDefine.skill3_3);
        // The clone animation plays only when mClone and its "3a/avatar1" child exist.
        if (mClone != null && mClone.transform.Find("3a/avatar1") != null) {
            var ani = mClone.transform.Find("3a/avatar1").GetComponent<Animator>();
            ani.Play("Skill_2_3_avatar");
        }

        if (!mNextPlayed) {
            Mingren_DYSpiralpill_Step_3 step3 = null;
            System.Type type = typeof(Mingren_DYSpiralpill_Step_3);
            if (EffectManager.Instance.HasSkillStep(type)) {
                step3 = EffectManager.Instance.GetSkillStep(type) as Mingren_DYSpiralpill_Step_3;
            } else
                step3 = new Mingren_DYSpiralpill_Step_3();
            step3.SkillIndex = SkillIndex;
            step3.OnInit(Sender, mSkillId, mStep + 1);
            step3.mEffect = mEffect;
            step3.mEffect1 = mEffect1;
            EffectManager.Instance.AddSkillStep(step3);
            mNextPlayed = true;
            EffectManager.Instance.RemoveSkillStep(this);
        }
    }

    /// <summary>
    /// Follows the same path rules as step 1's PlayEffect, but the result always goes into
    /// mEffect1.
    /// </summary>
    private void PlayEffect(int effectId) {
        var seInfo = SkillData.GetSkillEffectInfo(effectId);
        if (seInfo == null) {
            LogManager.Instance.LogError("PlayEffect null:", effectId);
            return;
        }
        string path = string.Empty;
        if (seInfo.mIsSkill) {
            path = GameTools.StringBuilder(ResourcesDefine.mSkillEffectPath, PlayerPrefsManager.Instance.EffectQuality, "/", seInfo.mSkillEffectPath);
        } else {
            path = GameTools.StringBuilder(ResourcesDefine.mSkillEffectPath, seInfo.mSkillEffectPath);
        }

        var point = seInfo.mModelPoint;
        var isBand = seInfo.mBand;

        var t = GameDefine.GetModelPoint(Sender.ModelObject.transform, point);

        if (t == null) {
            return;
        }

        if (PoolManager.Instance.InPool(path)) {
            mEffect1 = PoolManager.Instance.GetPool(path);
            mEffect1.transform.parent = null;
            var se = mEffect1.GetComponent<ISkillEffect>();
            if (se != null) {
                se.DestroyTime = 10;
                se.ResetTime();
            }
            mEffect1.transform.position = t.position;
            mEffect1.transform.rotation = t.rotation;
            if (isBand && se != null) {
                se.BandTransform = t;
            }
            GameTools.ResumeEffect(mEffect1.transform);
        } else {
            // Three entries only: LoadEffectComplete reads path, band flag and transform at
            // indices 0 to 2.
            ArrayList list = new ArrayList();
            list.Add(path);
            list.Add(isBand);
            list.Add(t);
            IResManager.Instance.LoadAsset(path, new LoadComplete(LoadEffectComplete), list);
        }
    }

    private void LoadEffectComplete(UnityEngine.Object o, object obj) {
        var list = obj as ArrayList;
        string name = (string)list[0];
        bool isBand = (bool)list[1];
        var t = list[2] as Transform;
        if (t == null) {
            LogManager.Instance.LogError("LoadEffectComplete t null");
            return;
        }

        // The result lands only in this instance's mEffect1. A step 3 created before the load
        // finished keeps the earlier value.
        mEffect1 = GameObject.Instantiate(o) as GameObject;
        mEffect1.transform.parent = null;

        var se = mEffect1.AddComponent<ISkillEffect>();
        if (se != null) {
            se.DestroyTime = 10;
        }

        mEffect1.transform.position = t.position;
        mEffect1.transform.rotation = t.rotation;
        if (isBand && se != null) {
            se.BandTransform = t;
        }

        mEffect1.name = name;
    }

    public override void OnDestroy() {
        base.OnDestroy();
        // Pools the clone only if the teardown in OnUpdate has not already pooled and cleared it.
        if (mClone != null) {
            PoolManager.Instance.AddPool(mClone);
            mClone = null;
        }
        mEffect = null;
        mEffect1 = null;
        mRangeId = 0;
    }
}
