/*
 * Draws line-shaped skill effects between a sender unit and a receiver unit. LineEffect1 and
 * LineEffect3 take a prefab instance from PoolManager, or load and instantiate it asynchronously,
 * and then move the instance's "start" and "end" children onto bones of the two units every
 * update. LineEffect2 moves a whole instance from the sender toward the receiver for a fixed
 * number of frames, then plays an optional follow-up effect on the receiver and removes itself.
 * LineEffect4 is a component on a prefab child that keeps its "end" child on a model point of the
 * sender of an ISkillEffect three parents up. The IEffect classes resolve units by ident through
 * UnitObjectManager, and OnDestroy returns their instances to the pool and clears every cached
 * reference.
 */
using System.Collections;
using UnityEngine;
using XLua;

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class LineEffect1 : IEffect
{
    /// <summary>
    /// Sender's pelvis bone. It stays null until SetIUnit finds both the sender and the bone, and
    /// OnUpdate skips any frame in which it is null.
    /// </summary>
    UnityEngine.Transform mSenderTrans;

    UnityEngine.Transform mReceiverTrans;

    /// <summary>
    /// Effect instance, taken from the pool or created in LoadEffectComplete. It is null while a
    /// load is pending, and OnUpdate does nothing until it is set.
    /// </summary>
    UnityEngine.GameObject mEffect1;

    /// <summary>
    /// "start" and "end" children of the instance. They are placed on the sender's pelvis and on
    /// the receiver's spine.
    /// </summary>
    UnityEngine.Transform mStart1;

    UnityEngine.Transform mEnd1;

    #region init

    public LineEffect1()
    {
    }

    public override void OnInit()
    {
        base.OnInit();
        // Only the pool-hit branch of PlayEffect calls SetIUnit. On the load branch the bones are
        // filled in by OnUpdate calls made before the load completes.
        this.PlayEffect();
    }

    /// <summary>
    /// Each side is resolved again on every call while its bone transform is null, so a unit or
    /// model that appears later is picked up. Transform.Find with a plain name checks only direct
    /// children, so each bone must be a direct child of the model root.
    /// </summary>
    void SetIUnit()
    {
        if (this.mSenderTrans == null)
        {
            if (this.Sender == null)
            {
                this.Sender = UnitObjectManager.Instance.FindUnitObject(this.SenderIdent);
            }

            if (this.Sender != null)
            {
                this.mSenderTrans = this.Sender.ModelObject.transform.Find("Bip001 Pelvis");
            }
        }

        if (this.mReceiverTrans == null)
        {
            if (this.Receiver == null)
            {
                this.Receiver = UnitObjectManager.Instance.FindUnitObject(this.ReceiverIdent);
            }

            if (this.Receiver != null)
            {
                this.mReceiverTrans = this.Receiver.ModelObject.transform.Find("Bip001 Spine");
            }
        }
    }

    void PlayEffect()
    {
        // When no info exists for EffectID, an error is logged and mEffect1 stays null, so
        // OnUpdate returns early for the whole lifetime of the effect.
        SkillEffectInfo info = SkillData.GetSkillEffectInfo((int)this.EffectID);

        if (info == null)
        {
            LogManager.Instance.LogError("play effect null:", this.EffectID);
            return;
        }

        // The key serves as the pool lookup and the asset path. It is also passed as callback data
        // and becomes the loaded instance's name.
        string key = GameTools.StringBuilder(ResourcesDefine.mSkillEffectPath, PlayerPrefsManager.Instance.EffectQuality, "/", info.mSkillEffectPath);

        if (PoolManager.Instance.InPool(key))
        {
            this.SetIUnit();
            this.mEffect1 = PoolManager.Instance.GetPool(key);
            // Detached to the scene root so that the world positions set below are not moved by a
            // former parent.
            this.mEffect1.transform.parent = null;
            this.mStart1 = this.mEffect1.transform.Find("start");
            this.mEnd1 = this.mEffect1.transform.Find("end");

            if (this.mSenderTrans != null)
            {
                this.mStart1.transform.position = this.mSenderTrans.position;
            }

            if (this.mReceiverTrans != null)
            {
                this.mEnd1.transform.position = this.mReceiverTrans.position;
            }
        }
        else
        {
            // The key comes back as obj in LoadEffectComplete.
            IResManager.Instance.LoadAsset(key, this.LoadEffectComplete, key, ".prefab", true);
        }
    }

    void LoadEffectComplete(UnityEngine.Object o, object obj)
    {
        // If the effect was destroyed before the load finished, nothing is instantiated, because
        // OnDestroy has already run and would not return it to the pool.
        if (o == null || this.mDestroyed)
        {
            return;
        }

        GameObject go = Object.Instantiate(o) as GameObject;
        go.transform.parent = null;

        string s = (string)obj;
        this.mEffect1 = go;

        this.mStart1 = this.mEffect1.transform.Find("start");
        this.mEnd1 = this.mEffect1.transform.Find("end");

        if (this.mSenderTrans != null)
        {
            this.mStart1.transform.position = this.mSenderTrans.position;
        }

        if (this.mReceiverTrans != null)
        {
            this.mEnd1.transform.position = this.mReceiverTrans.position;
        }

        // Named after the key passed through LoadAsset.
        this.mEffect1.name = s;
    }

    #endregion

    #region run

    public override void OnStateChange()
    {
        base.OnStateChange();
    }

    public override void OnUpdate()
    {
        base.OnUpdate();

        // Called every frame so that units or bones missing at init are retried until they
        // resolve.
        this.SetIUnit();
        // Each guard below skips the whole frame. Both ends follow their bones only once the
        // instance, both bones and both children all exist.
        if (this.mEffect1 == null)
            return;

        if (this.mSenderTrans == null)
            return;

        if (this.mReceiverTrans == null)
            return;

        if (this.mStart1 == null)
        {
            return;
        }

        if (this.mEnd1 == null)
        {
            return;
        }

        this.mStart1.transform.position = this.mSenderTrans.position;
        this.mEnd1.transform.position = this.mReceiverTrans.position;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        if (mEffect1 != null)
        {
            // Hands the instance back to the pool, so a later PlayEffect with the same key can
            // reuse it through GetPool.
            PoolManager.Instance.AddPool(this.mEffect1, false);
            this.mEffect1 = null;
        }

        // Cleared so that a reused IEffect object starts again from the idents in SetIUnit.
        this.Sender = null;
        this.Receiver = null;

        this.mSenderTrans = null;
        this.mReceiverTrans = null;

        this.mStart1 = null;
        this.mEnd1 = null;
    }

    #endregion
}

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class LineEffect2 : IEffect
{
    /// <summary>
    /// The instance that travels from the sender toward the receiver.
    /// </summary>
    UnityEngine.GameObject mEffect1;

    /// <summary>
    /// Replaced in SetIUnit by the distance between the two units' Position values. The default is
    /// used only when SetIUnit returns early.
    /// </summary>
    float mDistance = 2.0f;

    /// <summary>
    /// Step per counted update, equal to distance / 11.4. For a distance of 22.8 the step is 2.
    /// Over 12 steps the instance covers about 1.05 times the distance, so it ends slightly past
    /// the receiver.
    /// </summary>
    float mSpeed = 2.0f;

    /// <summary>
    /// Frame count after which the effect ends. Because the check is mIndex &gt; 18, removal
    /// happens on the 19th update that sees an instance.
    /// </summary>
    int mStayFrame = 18;

    /// <summary>
    /// Counts updates since the instance appeared. Updates made while mEffect1 is null are not
    /// counted.
    /// </summary>
    int mIndex = 0;

    #region init

    public LineEffect2()
    {
    }

    public override void OnInit()
    {
        base.OnInit();

        // SetIUnit runs first so that PlayEffect can return when either unit is missing. In that
        // case SetIUnit has already asked EffectManager to remove this effect.
        this.SetIUnit();
        this.PlayEffect();
    }

    void SetIUnit()
    {
        if (Sender == null)
        {
            Sender = UnitObjectManager.Instance.FindUnitObject(this.SenderIdent);
        }

        if (Receiver == null)
        {
            Receiver = UnitObjectManager.Instance.FindUnitObject(this.ReceiverIdent);
        }

        if (Sender == null || Receiver == null)
        {
            EffectManager.Instance.RemoveSpecailEffect(this);
            return;
        }

        // Uses the units' Position values, not bones, so the flight runs between unit positions.
        mDistance = UnityEngine.Vector3.Distance(Sender.Position, Receiver.Position);
        mSpeed = mDistance / 11.4f;
    }

    void PlayEffect()
    {
        if (Sender == null || Receiver == null)
            return;

        SkillEffectInfo info = SkillData.GetSkillEffectInfo((int)this.EffectID);

        if (info == null)
        {
            LogManager.Instance.LogError("play effect null:", this.EffectID);
            return;
        }

        string key = GameTools.StringBuilder(ResourcesDefine.mSkillEffectPath, PlayerPrefsManager.Instance.EffectQuality, "/", info.mSkillEffectPath);

        if (PoolManager.Instance.InPool(key))
        {
            // Recomputes the distance and speed just before the pooled instance is placed.
            this.SetIUnit();
            this.mEffect1 = PoolManager.Instance.GetPool(key);
            this.mEffect1.transform.parent = null;
            this.mEffect1.transform.position = Sender.Position;

            // Applied only to pooled instances. A freshly loaded instance skips this step and the
            // animator restart below.
            GameTools.ResumeEffect(this.mEffect1.transform);

            // If the "t/ud" child exists, its Animator restarts the named state at normalized time
            // 0 on the first matching layer (-1). Update(0) then applies that pose immediately
            // instead of on the next animator tick.
            var ud = this.mEffect1.transform.Find("t/ud");

            if (ud != null)
            {
                Animator anim = ud.GetComponent<Animator>();
                anim.Play("E_10020001_Skill_4_2", -1, 0.0f);
                anim.Update(0.0f);
            }
        }
        else
        {
            IResManager.Instance.LoadAsset(key, this.LoadEffectComplete, key, ".prefab", true);
        }
    }

    void LoadEffectComplete(UnityEngine.Object o, object obj)
    {
        // The callback checks the units instead of mDestroyed, so a load that finishes after both
        // units have disappeared creates nothing.
        if (o == null || Sender == null || Receiver == null)
        {
            return;
        }

        GameObject go = Object.Instantiate(o) as GameObject;
        go.transform.parent = null;

        string s = (string)obj;
        this.mEffect1 = go;
        this.mEffect1.name = s;
        this.mEffect1.transform.position = Sender.Position;
    }

    #endregion

    #region run

    public override void OnStateChange()
    {
        base.OnStateChange();
    }

    public override void OnUpdate()
    {
        base.OnUpdate();

        if (this.mEffect1 == null)
            return;

        // Movement happens only while mIndex is below 12, which gives 12 steps. The instance then
        // holds still until mIndex passes mStayFrame.
        if (Sender != null && Receiver != null && mIndex < 12)
        {
            mEffect1.transform.forward = Receiver.Position - Sender.Position;
            // Setting forward normalizes the direction, so each step is exactly mSpeed world units
            // toward the receiver.
            mEffect1.transform.position += mEffect1.transform.forward * this.mSpeed;
        }

        mIndex++;

        // Trace: the increments bring mIndex to 19 on the 19th counted update, 19 > 18 is true,
        // and the follow-up effect plays before the removal.
        if (mIndex > mStayFrame)
        {
            mIndex = 0;

            // An EffectID2 of 0 means there is no follow-up effect. A receiver without a transform
            // also skips it.
            if (this.EffectID2 != 0)
            {
                if (Receiver != null && Receiver.Transform != null)
                {
                    EffectManager.Instance.PlayEffect(Receiver, (int)this.EffectID2, 0.0f, null);
                }
            }

            EffectManager.Instance.RemoveSpecailEffect(this);
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        if (mEffect1 != null)
        {
            PoolManager.Instance.AddPool(this.mEffect1, false);
            this.mEffect1 = null;
        }

        this.Sender = null;
        this.Receiver = null;
    }

    #endregion
}

[LuaCallCSharp(GenFlag.No)]
[Hotfix(HotfixFlag.Stateless)]
public class LineEffect3 : IEffect
{
    UnityEngine.Transform mSenderTransLHand;

    UnityEngine.Transform mSenderTransRHand;

    UnityEngine.Transform mReceiverTransL1;

    UnityEngine.Transform mReceiverTransL2;

    UnityEngine.Transform mReceiverTransR1;

    UnityEngine.Transform mReceiverTransR2;

    UnityEngine.GameObject mEffect1;

    UnityEngine.GameObject mEffect2;

    UnityEngine.GameObject mEffect3;

    UnityEngine.GameObject mEffect4;

    UnityEngine.Transform mStart1;

    UnityEngine.Transform mStart2;

    UnityEngine.Transform mStart3;

    UnityEngine.Transform mStart4;

    UnityEngine.Transform mEnd1;

    UnityEngine.Transform mEnd2;

    UnityEngine.Transform mEnd3;

    UnityEngine.Transform mEnd4;

    #region init

    public LineEffect3()
    {
    }

    public override void OnInit()
    {
        base.OnInit();

        // Requests four instances of the same prefab key, one for each index from 1 to 4. Each
        // index is tied to its own pair of bones in PlayEffect and LoadEffectComplete.
        for (int i = 1; i < 5; i++)
        {
            this.PlayEffect(i);
        }
    }

    void SetIUnit()
    {
        // Both sender bones are looked up again if either one is null. The receiver's four bones
        // are handled the same way below.
        if (mSenderTransLHand == null || mSenderTransRHand == null)
        {
            if (Sender == null)
            {
                Sender = UnitObjectManager.Instance.FindUnitObject(this.SenderIdent);
            }

            if (Sender != null)
            {
                mSenderTransLHand = Sender.ModelObject.transform.Find("Bip001 L Hand");
                mSenderTransRHand = Sender.ModelObject.transform.Find("Bip001 R Hand");
            }
        }

        if (mReceiverTransL1 == null || mReceiverTransL2 == null || mReceiverTransR1 == null || mReceiverTransR2 == null)
        {
            if (Receiver == null)
            {
                Receiver = UnitObjectManager.Instance.FindUnitObject(this.ReceiverIdent);
            }

            if (this.Receiver != null)
            {
                mReceiverTransL1 = Receiver.ModelObject.transform.Find("Bip001 L Hand");
                mReceiverTransL2 = Receiver.ModelObject.transform.Find("Bip001 L UpperArm");
                mReceiverTransR1 = Receiver.ModelObject.transform.Find("Bip001 R Hand");
                mReceiverTransR2 = Receiver.ModelObject.transform.Find("Bip001 R UpperArm");
            }
        }
    }

    /// <summary>
    /// InPool is checked separately for each index, so some of the four instances may come from the
    /// pool while the rest are loaded.
    /// </summary>
    void PlayEffect(int index)
    {
        SkillEffectInfo info = SkillData.GetSkillEffectInfo((int)this.EffectID);

        if (info == null)
        {
            LogManager.Instance.LogError("play effect null:", this.EffectID);
            return;
        }

        string key = GameTools.StringBuilder(ResourcesDefine.mSkillEffectPath, PlayerPrefsManager.Instance.EffectQuality, "/", info.mSkillEffectPath);

        if (PoolManager.Instance.InPool(key))
        {
            this.SetIUnit();
            if (index == 1)
            {
                this.mEffect1 = PoolManager.Instance.GetPool(key);
                this.mEffect1.transform.SetParent(null);
                this.mStart1 = this.mEffect1.transform.Find("start");
                this.mEnd1 = this.mEffect1.transform.Find("end");

                if (mSenderTransLHand != null)
                {
                    this.mStart1.transform.position = mSenderTransLHand.position;
                }

                if (mReceiverTransL1 != null)
                {
                    this.mEnd1.transform.position = mReceiverTransL1.position;
                }
            }
            else if (index == 2)
            {
                this.mEffect2 = PoolManager.Instance.GetPool(key);
                this.mEffect2.transform.SetParent(null);
                this.mStart2 = this.mEffect2.transform.Find("start");
                this.mEnd2 = this.mEffect2.transform.Find("end");

                if (mSenderTransLHand != null)
                {
                    this.mStart2.transform.position = mSenderTransLHand.position;
                }

                if (mReceiverTransL2 != null)
                {
                    this.mEnd2.transform.position = mReceiverTransL2.position;
                }
            }
            else if (index == 3)
            {
                this.mEffect3 = PoolManager.Instance.GetPool(key);
                this.mEffect3.transform.parent = null;
                this.mStart3 = this.mEffect3.transform.Find("start");
                this.mEnd3 = this.mEffect3.transform.Find("end");

                if (mSenderTransRHand != null)
                {
                    this.mStart3.transform.position = mSenderTransRHand.position;
                }

                if (mReceiverTransR1 != null)
                {
                    this.mEnd3.transform.position = mReceiverTransR1.position;
                }
            }
            else if (index == 4)
            {
                this.mEffect4 = PoolManager.Instance.GetPool(key);
                this.mEffect4.transform.parent = null;
                this.mStart4 = this.mEffect4.transform.Find("start");
                this.mEnd4 = this.mEffect4.transform.Find("end");

                if (mSenderTransRHand != null)
                {
                    this.mStart4.transform.position = mSenderTransRHand.position;
                }

                if (mReceiverTransR2 != null)
                {
                    this.mEnd4.transform.position = mReceiverTransR2.position;
                }
            }
        }
        else
        {
            // The key and the index travel together through LoadAsset, so the callback knows which
            // slot to fill. The index is boxed here and unboxed in LoadEffectComplete.
            ArrayList param = new ArrayList();
            param.Add(key);
            param.Add(index);
            IResManager.Instance.LoadAsset(key, this.LoadEffectComplete, param, ".prefab", true);
        }
    }

    void LoadEffectComplete(UnityEngine.Object o, object obj)
    {
        if (o == null || this.mDestroyed)
        {
            return;
        }

        // The list built in PlayEffect: element 0 is the key, element 1 is the slot index from 1
        // to 4.
        ArrayList param = obj as ArrayList;

        GameObject go = Object.Instantiate(o) as GameObject;
        go.transform.parent = null;

        string s = (string)param[0];
        int index = (int)param[1];

        if (index == 1)
        {
            this.mEffect1 = go;
            this.mStart1 = this.mEffect1.transform.Find("start");
            this.mEnd1 = this.mEffect1.transform.Find("end");

            if (mSenderTransLHand != null)
            {
                this.mStart1.transform.position = mSenderTransLHand.position;
            }

            if (mReceiverTransL1 != null)
            {
                this.mEnd1.transform.position = mReceiverTransL1.position;
            }

            this.mEffect1.name = s;
        }
        else if (index == 2)
        {
            this.mEffect2 = go;
            this.mStart2 = this.mEffect2.transform.Find("start");
            this.mEnd2 = this.mEffect2.transform.Find("end");

            if (mSenderTransLHand != null)
            {
                this.mStart2.transform.position = mSenderTransLHand.position;
            }

            if (mReceiverTransL2 != null)
            {
                this.mEnd2.transform.position = mReceiverTransL2.position;
            }

            this.mEffect2.name = s;
        }
        else if (index == 3)
        {
            this.mEffect3 = go;
            this.mStart3 = this.mEffect3.transform.Find("start");
            this.mEnd3 = this.mEffect3.transform.Find("end");

            if (mSenderTransRHand != null)
            {
                this.mStart3.transform.position = mSenderTransRHand.position;
            }

            if (mReceiverTransR1 != null)
            {
                this.mEnd3.transform.position = mReceiverTransR1.position;
            }

            this.mEffect3.name = s;
        }
        else if (index == 4)
        {
            this.mEffect4 = go;
            this.mStart4 = this.mEffect4.transform.Find("start");
            this.mEnd4 = this.mEffect4.transform.Find("end");

            if (mSenderTransRHand != null)
            {
                this.mStart4.transform.position = mSenderTransRHand.position;
            }

            if (mReceiverTransR2 != null)
            {
                this.mEnd4.transform.position = mReceiverTransR2.position;
            }

            this.mEffect4.name = s;
        }
    }

    #endregion

    #region run

    public override void OnStateChange()
    {
        base.OnStateChange();
    }

    public override void OnUpdate()
    {
        base.OnUpdate();

        this.SetIUnit();
        // All four instances must exist before any line is updated, so one pending load keeps all
        // four lines fixed where they were first placed.
        if (this.mEffect1 == null || this.mEffect2 == null || this.mEffect3 == null || this.mEffect4 == null)
            return;

        if (this.mSenderTransLHand == null || this.mSenderTransRHand == null)
            return;

        if (this.mReceiverTransL1 == null || this.mReceiverTransL2 == null || this.mReceiverTransR1 == null || this.mReceiverTransR2 == null)
            return;

        if (this.mStart1 == null || this.mStart2 == null || this.mStart3 == null || this.mStart4 == null)
        {
            return;
        }

        if (this.mEnd1 == null || this.mEnd2 == null || this.mEnd3 == null || this.mEnd4 == null)
        {
            return;
        }

        // Each line keeps the bone pairing used when the instance was created.
        this.mStart1.transform.position = mSenderTransLHand.position;
        this.mEnd1.transform.position = mReceiverTransL1.position;

        this.mStart2.transform.position = mSenderTransLHand.position;
        this.mEnd2.transform.position = mReceiverTransL2.position;

        this.mStart3.transform.position = mSenderTransRHand.position;
        this.mEnd3.transform.position = mReceiverTransR1.position;

        this.mStart4.transform.position = mSenderTransRHand.position;
        this.mEnd4.transform.position = mReceiverTransR2.position;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        // Each of the four slots is returned to the pool separately. Slots whose load never
        // completed are null and are skipped.
        if (mEffect1 != null)
        {
            PoolManager.Instance.AddPool(this.mEffect1, false);
            this.mEffect1 = null;
        }

        if (mEffect2 != null)
        {
            PoolManager.Instance.AddPool(this.mEffect2, false);
            this.mEffect2 = null;
        }

        if (mEffect3 != null)
        {
            PoolManager.Instance.AddPool(this.mEffect3, false);
            this.mEffect3 = null;
        }

        if (mEffect4 != null)
        {
            PoolManager.Instance.AddPool(this.mEffect4, false);
            this.mEffect4 = null;
        }

        this.Sender = null;
        this.Receiver = null;

        this.mSenderTransLHand = null;
        this.mSenderTransRHand = null;
        this.mReceiverTransL1 = null;
        this.mReceiverTransL2 = null;
        this.mReceiverTransR1 = null;
        this.mReceiverTransR2 = null;

        this.mStart1 = null;
        this.mEnd1 = null;

        this.mStart2 = null;
        this.mEnd2 = null;

        this.mStart3 = null;
        this.mEnd3 = null;

        this.mStart4 = null;
        this.mEnd4 = null;
    }

    #endregion
}

/// <summary>
/// Keeps the "end" child of its own GameObject on a chosen model point of the sender of an
/// ISkillEffect found three levels up the hierarchy.
/// </summary>
public class LineEffect4 : MonoBehaviour
{
    /// <summary>
    /// Looked up lazily in Update and cleared in OnDisable, so a reused object finds the component
    /// under its new parents.
    /// </summary>
    ISkillEffect mSkillEffect;
    public bool mLeft = true;
    /// <summary>
    /// Integer value cast to GameDefine.ModelPoint in every Update.
    /// </summary>
    public int ModelPoint;
    GameDefine.ModelPoint mModelPoint;
    Transform mRecieverEnd;
    Transform mEnd;

    private void Update()
    {
        if (this.mSkillEffect == null)
        {
            // Requires at least three ancestors, or the parent chain hits null. If the component
            // is absent the lookup returns null and is retried on the next frame.
            this.mSkillEffect = transform.parent.parent.parent.GetComponent<ISkillEffect>();
        }

        if (this.mSkillEffect != null && this.mSkillEffect.Sender != null)
        {
            this.mModelPoint = (GameDefine.ModelPoint)this.ModelPoint;

            // The point is taken from the Sender's model on every frame the sender exists.
            // mRecieverEnd keeps its last value after the sender goes away.
            this.mRecieverEnd = GameDefine.GetModelPoint(this.mSkillEffect.Sender.ModelObject.transform, this.mModelPoint);
        }

        if (this.mEnd != null && this.mRecieverEnd != null)
        {
            this.mEnd.transform.position = mRecieverEnd.position;
        }
    }

    private void OnEnable()
    {
        // Found again on every enable, so the child that will be moved is fixed only for the
        // current enabled period.
        this.mEnd = transform.Find("end");
    }

    private void OnDisable()
    {
        this.mSkillEffect = null;
        this.mEnd = null;
    }
}
