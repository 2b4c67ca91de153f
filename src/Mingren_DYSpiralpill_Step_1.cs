/*
 * Runs the first phase of a three-step skill chain. On init it reads an optional camera-shake time
 * and id, plays audio and the skill action, and spawns two effects. Each effect is taken from the
 * pool or loaded asynchronously. OnUpdate fires the shake once, and when the animator reaches
 * skill3_2 it builds or reuses a Mingren_DYSpiralpill_Step_2, hands over both effect objects,
 * registers it with EffectManager and removes itself. If the sender, its animator or
 * ChangeResource is lost, the effects go back to the pool and the step removes itself.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 螺旋丸技能 第1步
/// </summary>
[XLua.LuaCallCSharp]
[XLua.Hotfix]
public class Mingren_DYSpiralpill_Step_1 : ISkillStep {
    /// <summary>
    /// Value of mTime at which the one-shot shake fires; it stays 0 when ShakeCamera is "0", and
    /// the mShakeTime &gt; 0 test then disables the shake.
    /// </summary>
    private float mShakeTime;
    private int mShakeId;
    private bool mShakePlayed;
    /// <summary>
    /// mEffect receives the effect spawned with isBall true (mSkillEffect1), and mEffect1 the one
    /// spawned with isBall false (mSkillEffect), so the field names run opposite to the effect ids.
    /// </summary>
    private GameObject mEffect;
    private GameObject mEffect1;

    public Mingren_DYSpiralpill_Step_1() {

    }

    public override void OnInit(IUnitObject sender, long skillId, int step) {
        base.OnInit(sender, skillId, step);
        SkillStepParamInfo paramInfo = SkillData.GetSkillStepParamInfo(mStepInfo.mSkillStepParamId);
        // ShakeCamera is "time,id": "0.5,3" gives mShakeTime 0.5 and mShakeId 3.
        if (paramInfo.ShakeCamera != "0") {
            var paramStr = paramInfo.ShakeCamera.Split(',');
            mShakeTime = GameTools.FloatParse(paramStr[0]);
            mShakeId = GameTools.IntParse(paramStr[1]);
        }
        PlayAudio();
        PlayAction();
        // The false/true flags decide which field each spawned object lands in; step 2 relies on
        // mEffect and mEffect1 holding these exact objects.
        PlayEffect(mStepInfo.mSkillEffect, false);
        PlayEffect(mStepInfo.mSkillEffect1, true);
    }

    public override void OnUpdate() {
        base.OnUpdate();
        if (Sender == null ||
            Sender.AnimatorComponent == null ||
            !Sender.ChangeResource) {
            // Teardown path: pooled objects are returned before the step unregisters, because
            // nothing else in this class releases them.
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
        if (currentState.IsName(ActionDefine.skill3_2)) {
            // mNextPlayed keeps step 2 from being created again on later frames while the animator
            // stays in skill3_2.
            if (!mNextPlayed) {
                IGameHelp.SetEnemyPause(false);
                Mingren_DYSpiralpill_Step_2 step2 = null;
                System.Type type = typeof(Mingren_DYSpiralpill_Step_2);
                // Reuses a step 2 instance EffectManager already holds, if there is one; otherwise
                // a new one is built.
                if (EffectManager.Instance.HasSkillStep(type)) {
                    step2 = EffectManager.Instance.GetSkillStep(type) as Mingren_DYSpiralpill_Step_2;
                } else
                    step2 = new Mingren_DYSpiralpill_Step_2();
                step2.SkillIndex = SkillIndex;
                step2.OnInit(Sender, mSkillId, mStep + 1);
                // Handover happens after step2.OnInit, so step 2's own PlayEffect fills only its
                // mEffect1, while mEffect and mClone come from here. If an async load has not
                // finished yet, null is handed over.
                step2.mEffect = mEffect;
                step2.mClone = mEffect1;
                EffectManager.Instance.AddSkillStep(step2);
                mNextPlayed = true;
                EffectManager.Instance.RemoveSkillStep(this);
            }
        }
        else {
            // 震动
            if (mShakeTime > 0 && mTime >= mShakeTime && !mShakePlayed) {
                mShakePlayed = true;
                Shake(mShakeId);
            }
        }
    }

    /// <summary>
    /// 播放动作
    /// </summary>
    private void PlayAction() {
        if (Sender.AnimatorComponent == null) {
            return;
        }
        Sender.AnimatorComponent.ForcePlayAction(mStepInfo.mSkillAction);
    }

    /// <summary>
    /// With mIsSkill set, the effect quality setting is added as a folder level, giving
    /// mSkillEffectPath + EffectQuality + "/" + effect path. A pooled instance is placed at once,
    /// but a load fills the field later in LoadEffectComplete.
    /// </summary>
    private void PlayEffect(int effectId, bool isBall = false) {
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

        // If the model point is not found, nothing is spawned and the target field keeps its
        // previous value.
        if (t == null) {
            return;
        }

        if (PoolManager.Instance.InPool(path)) {
            GameObject o = null;
            o = PoolManager.Instance.GetPool(path);
            o.transform.parent = null;
            var se = o.GetComponent<ISkillEffect>();
            if (se != null) {
                // Restarts the pooled effect's lifetime at 10.
                se.DestroyTime = 10;
                se.ResetTime();
            }
            o.transform.position = t.position;
            o.transform.rotation = t.rotation;
            if (isBand && se != null) {
                se.BandTransform = t;
            }
            GameTools.ResumeEffect(o.transform);
            if (isBall) {
                mEffect = o;
            } else {
                mEffect1 = o;
            }
        } else {
            // Order matters: LoadEffectComplete reads path, band flag, transform and isBall by
            // index 0 to 3.
            ArrayList list = new ArrayList();
            list.Add(path);
            list.Add(isBand);
            list.Add(t);
            list.Add(isBall);
            IResManager.Instance.LoadAsset(path, new LoadComplete(LoadEffectComplete), list);
        }
    }

    private void LoadEffectComplete(UnityEngine.Object o, object obj) {
        var list = obj as ArrayList;
        string name = (string)list[0];
        bool isBand = (bool)list[1];
        var t = list[2] as Transform;
        var isBall = (bool)list[3];
        if (t == null) {
            LogManager.Instance.LogError("LoadEffectComplete t null");
            return;
        }

        GameObject _onj = null;
        _onj = GameObject.Instantiate(o) as GameObject;
        _onj.transform.parent = null;

        // A freshly instantiated object gets a new ISkillEffect. Unlike the pooled path, ResetTime
        // is not called here.
        var se = _onj.AddComponent<ISkillEffect>();
        if (se != null) {
            se.DestroyTime = 10;
        }

        _onj.transform.position = t.position;
        _onj.transform.rotation = t.rotation;
        if (isBand && se != null) {
            se.BandTransform = t;
        }

        // Names the instance after its load path.
        _onj.name = name;

        if (isBall) {
            mEffect = _onj;
        } else {
            mEffect1 = _onj;
        }
    }

    public override void OnDestroy() {
        base.OnDestroy();
        mEffect = null;
        mEffect1 = null;
        mShakeTime = 0;
        mShakeId = 0;
        mShakePlayed = false;
    }
}
