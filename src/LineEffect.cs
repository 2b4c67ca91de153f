using SysUtils;
using UnityEngine;
using System.Collections;


/// <summary>
/// 双拉线1
/// </summary>
[XLua.Hotfix]
[XLua.LuaCallCSharp]
public class LineEffect : IEffect
{
    //起点-玩家1
    Transform mSenderTransLHand;
    Transform mSenderTransRHand;
    //终点 -玩家2
    Transform mReceiverTransL1;
    Transform mReceiverTransL2;
    Transform mReceiverTransR1;
    Transform mReceiverTransR2;
    //特效
    GameObject mEffect1;
    GameObject mEffect2;
    GameObject mEffect3;
    GameObject mEffect4;
    //特效脚本
    Transform mStart1;
    Transform mStart2;
    Transform mStart3;
    Transform mStart4;
    Transform mEnd1;
    Transform mEnd2;
    Transform mEnd3;
    Transform mEnd4;
    public override void OnInit()
    {
        base.OnInit();
        // Indices 1 to 4 select the effect field and the anchor pair; PlayEffect and
        // LoadEffectComplete store an effect only for these values.
        for (int i = 1; i < 5; i++)
        {
            PlayEffect(i);
        }
    }
    /// <summary>
    /// 设置iunit
    /// </summary>
    void SetIUnit()
    {
        //发送者起点1  2
        if (mSenderTransLHand == null || mSenderTransRHand == null)
        {
            // Reached on every call while either hand is unresolved. The unit is looked up by
            // SenderIdent only when Sender is unset, and a failed lookup leaves the hands null for
            // a later frame.
            if (Sender == null)
            {
                Sender = UnitObjectManager.Instance.FindUnitObject(this.SenderIdent);
            }
            if (Sender != null)
            {
                // Transform.Find with a name and no slash searches only the direct children of the
                // model root, so the hands must sit there or they stay null.
                mSenderTransLHand = Sender.ModelObject.transform.Find("Bip001 L Hand");
                mSenderTransRHand = Sender.ModelObject.transform.Find("Bip001 R Hand");
            }
        }
        //接收者终点
        if (mReceiverTransL1 == null || mReceiverTransL2 == null || mReceiverTransR1 == null || mReceiverTransR2 == null)
        {
            if (Receiver == null)
            {
                Receiver = UnitObjectManager.Instance.FindUnitObject(this.ReceiverIdent);
            }
            if (Receiver != null)
            {
                // Each receiver end uses a fixed bone path: L1 and L2 pair with the left-hand
                // lines, and R1 and R2 with the right-hand lines.
                mReceiverTransL1 = Receiver.ModelObject.transform.Find("body_bone01/body_bone02/body_bone03");
                mReceiverTransL2 = Receiver.ModelObject.transform.Find("body_bone01/body_bone37/body_bone38/body_bone39");
                mReceiverTransR1 = Receiver.ModelObject.transform.Find("body_bone01/body_bone02/bone15");
                mReceiverTransR2 = Receiver.ModelObject.transform.Find("body_bone01/body_bone42/body_bone43/body_bone44");
            }
        }
    }
    private void PlayEffect(int index)
    {
        SkillEffectInfo skillEffectInfo = SkillData.GetSkillEffectInfo((int)this.EffectID);
        if (skillEffectInfo == null)
        {
            LogManager.Instance.LogError("play effect null:", this.EffectID);
            return;
        }
        // The path includes the current effect quality setting, so one effect ID can map to a
        // different prefab per quality level. The same string is used to query the pool and as the
        // name of loaded instances.
        string path = ResourcesDefine.mSkillEffectPath + PlayerPrefsManager.Instance.EffectQuality + "/" + skillEffectInfo.mSkillEffectPath;

        //池子里面存在
        if (PoolManager.Instance.InPool(path))
        {
            // Anchors are resolved before placing; if one is still null, that start or end keeps
            // the prefab's position until OnUpdate moves it.
            SetIUnit();
            if (index == 1)
            {
                mEffect1 = PoolManager.Instance.GetPool(path);
                // Detached so that the world positions set below are not taken relative to a
                // parent.
                mEffect1.transform.SetParent(null);
                mStart1 = mEffect1.transform.Find("start");
                mEnd1 = mEffect1.transform.Find("end");
                if (mSenderTransLHand != null)
                {
                    mStart1.transform.position = mSenderTransLHand.position;
                }
                if (mReceiverTransL1 != null)
                {
                    mEnd1.transform.position = mReceiverTransL1.position;
                }
            }
            else if (index == 2)
            {
                mEffect2 = PoolManager.Instance.GetPool(path);
                mEffect2.transform.SetParent(null);
                mStart2 = mEffect2.transform.Find("start");
                mEnd2 = mEffect2.transform.Find("end");
                if (mSenderTransLHand != null)
                {
                    mStart2.transform.position = mSenderTransLHand.position;
                }
                if (mReceiverTransL2 != null)
                {
                    mEnd2.transform.position = mReceiverTransL2.position;
                }
            }
            else if (index == 3)
            {
                mEffect3 = PoolManager.Instance.GetPool(path);
                mEffect3.transform.parent = null;
                mStart3 = mEffect3.transform.Find("start");
                mEnd3 = mEffect3.transform.Find("end");
                if (mSenderTransRHand != null)
                {
                    mStart3.transform.position = mSenderTransRHand.position;
                }
                if (mReceiverTransR1 != null)
                {
                    mEnd3.transform.position = mReceiverTransR1.position;
                }
            }
            else if (index == 4)
            {
                mEffect4 = PoolManager.Instance.GetPool(path);
                mEffect4.transform.parent = null;
                mStart4 = mEffect4.transform.Find("start");
                mEnd4 = mEffect4.transform.Find("end");
                if (mSenderTransRHand != null)
                {
                    mStart4.transform.position = mSenderTransRHand.position;
                }
                if (mReceiverTransR2 != null)
                {
                    mEnd4.transform.position = mReceiverTransR2.position;
                }
            }
        }
        else
        {
            // The path and index travel with the request as user data so that the shared callback
            // knows which slot to fill; the callback reads them back in this order.
            ArrayList testList = new ArrayList();
            testList.Add(path);
            testList.Add(index);
            IResManager.Instance.LoadAsset(path, LoadEffectComplete, testList, ".prefab", true);
        }
    }
    private void LoadEffectComplete(UnityEngine.Object o, object obj)
    {
        // A failed load, or one that finishes after destruction, leaves that slot empty. Since
        // OnUpdate waits for all four effects, one missing effect stops every line from following.
        if (o == null || this.mDestroyed)
        {
            return;
        }
        ArrayList testList = obj as ArrayList;
        // The instance is renamed to the path at the end of each branch, the same string
        // PlayEffect checks the pool with.
        GameObject go = UnityEngine.Object.Instantiate(o) as GameObject;
        go.transform.parent = null;
        string path = (string)testList[0];
        int index = (int)testList[1];
        // This callback does not call SetIUnit, so any anchor not yet resolved leaves its start or
        // end in place until OnUpdate resolves it.
        if (index == 1)
        {
            mEffect1 = go;
            mStart1 = mEffect1.transform.Find("start");
            mEnd1 = mEffect1.transform.Find("end");
            if (mSenderTransLHand != null)
            {
                mStart1.transform.position = mSenderTransLHand.position;
            }
            if (mReceiverTransL1 != null)
            {
                mEnd1.transform.position = mReceiverTransL1.position;
            }
            mEffect1.name = path;
        }
        else if (index == 2)
        {
            mEffect2 = go;
            mStart2 = mEffect2.transform.Find("start");
            mEnd2 = mEffect2.transform.Find("end");
            if (mSenderTransLHand != null)
            {
                mStart2.transform.position = mSenderTransLHand.position;
            }
            if (mReceiverTransL2 != null)
            {
                mEnd2.transform.position = mReceiverTransL2.position;
            }
            mEffect2.name = path;
        }
        else if (index == 3)
        {
            mEffect3 = go;
            mStart3 = mEffect3.transform.Find("start");
            mEnd3 = mEffect3.transform.Find("end");
            if (mSenderTransRHand != null)
            {
                mStart3.transform.position = mSenderTransRHand.position;
            }
            if (mReceiverTransR1 != null)
            {
                mEnd3.transform.position = mReceiverTransR1.position;
            }
            mEffect3.name = path;
        }
        else if (index == 4)
        {
            mEffect4 = go;
            mStart4 = mEffect4.transform.Find("start");
            mEnd4 = mEffect4.transform.Find("end");
            if (mSenderTransRHand != null)
            {
                mStart4.transform.position = mSenderTransRHand.position;
            }
            if (mReceiverTransR2 != null)
            {
                mEnd4.transform.position = mReceiverTransR2.position;
            }
            mEffect4.name = path;
        }
    }

    public override void OnStateChange()
    {
        base.OnStateChange();
    }
    public override void OnUpdate()
    {
        base.OnUpdate();
        // Called every frame so that any anchor still missing is looked up again.
        SetIUnit();
        // Every effect, hand, receiver bone, start and end must exist; if any is missing, the
        // whole frame is skipped and no line moves.
        if (mEffect1 == null || mEffect2 == null || mEffect3 == null || mEffect4 == null)
        {
            return;
        }
        if (mSenderTransLHand == null || mSenderTransRHand == null)
        {
            return;
        }
        if (mReceiverTransL1 == null || mReceiverTransL2 == null || mReceiverTransR1 == null || mReceiverTransR2 == null)
        {
            return;
        }
        if (mStart1 == null || mStart2 == null || mStart3 == null || mStart4 == null)
        {
            return;
        }
        if (mEnd1 == null || mEnd2 == null || mEnd3 == null || mEnd4 == null)
        {
            return;
        }
        // Positions are copied each frame, so every line keeps following its bones as they move.
        mStart1.transform.position = mSenderTransLHand.position;
        mEnd1.transform.position = mReceiverTransL1.position;
        mStart2.transform.position = mSenderTransLHand.position;
        mEnd2.transform.position = mReceiverTransL2.position;
        mStart3.transform.position = mSenderTransRHand.position;
        mEnd3.transform.position = mReceiverTransR1.position;
        mStart4.transform.position = mSenderTransRHand.position;
        mEnd4.transform.position = mReceiverTransR2.position;
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        // Each effect is returned to the pool rather than destroyed, and slots that were never
        // filled are skipped.
        if (mEffect1 != null)
        {
            PoolManager.Instance.AddPool(mEffect1, false);
            mEffect1 = null;
        }
        if (mEffect2 != null)
        {
            PoolManager.Instance.AddPool(mEffect2, false);
            mEffect2 = null;
        }
        if (mEffect3 != null)
        {
            PoolManager.Instance.AddPool(mEffect3, false);
            mEffect3 = null;
        }
        if (mEffect4 != null)
        {
            PoolManager.Instance.AddPool(mEffect4, false);
            mEffect4 = null;
        }
        // All cached units, bones and effect children are cleared, so this object no longer refers
        // to any of them after destruction.
        Sender = null;
        Receiver = null;
        mSenderTransLHand = null;
        mSenderTransRHand = null;
        mReceiverTransL1 = null;
        mReceiverTransL2 = null;
        mReceiverTransR1 = null;
        mReceiverTransR2 = null;
        mStart1 = null;
        mEnd1 = null;
        mStart2 = null;
        mEnd2 = null;
        mStart3 = null;
        mEnd3 = null;
        mStart4 = null;
        mEnd4 = null;
    }
}
