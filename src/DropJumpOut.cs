/*
 * Moves a dropped item to its landing point with a DOTween jump, then hands it to a FlyToRole
 * component once the player's role comes within pick range. SetData or SetMarryData stores the end
 * position, range and delay, and starts the tween at once. Start then loads a drop effect graded
 * by colour level, but only when PickUpData was supplied. Update adds up elapsed time in mAdder
 * and checks distance each frame only after mDelay has passed. The hand-off hides the ItemPickUp
 * HUD and meshes, adds FlyToRole and removes only this component, leaving the GameObject alive.
 */
using System;
using DG.Tweening;
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class DropJumpOut : MonoBehaviour
{
    /// <summary>
    /// Only Normal drops are handed to the player's role in Update; other values keep the item
    /// where it landed.
    /// </summary>
    public enum DorpNpcType
    {
        Normal,
        P15V15Drop,
        MarryItemDrop
    }

    /// <summary>
    /// Tween started by Execute or MarryExecute; it is killed on completion, on hand-off to
    /// testTarget and in OnDestroy.
    /// </summary>
    private Sequence mSeq;
    private Vector3 mPos;
    private float mPickRange;
    private float mDelay;
    /// <summary>
    /// Seconds elapsed since the last setup call, accumulated from Time.deltaTime and compared with
    /// mDelay.
    /// </summary>
    private float mAdder;

    private Transform mSelfTransform;
    private bool mAutoRemove;
    private DorpNpcType dropType = DorpNpcType.Normal;

    private PickUpData mData;
    private GameObject jumpOutEff;

    /// <summary>
    /// When set, Update flies the item to this transform instead of the player's role, whatever
    /// dropType is.
    /// </summary>
    public Transform testTarget = null;

    public DorpNpcType DropType
    {
        set { dropType = value; }
    }

    private void Awake()
    {
        mSelfTransform = transform;
    }

    public void Start()
    {
        // Only the PickUpData overload sets mData, so drops placed by position alone get no
        // effect; the asset name ends with the colour level.
        if (mData != null)
            IResManager.Instance.LoadAsset(
                ResourcesDefine.mCommonEffectPath + "E_Common_diaoluo_"+ mData.ColorLevel,
                OnLoadComplete);
    }

    private void OnLoadComplete(UnityEngine.Object o, object arg)
    {
        if (o != null)
        {
            jumpOutEff = Instantiate(o) as GameObject;
            // Parenting keeps the effect moving with the drop during the jump and the later
            // flight.
            jumpOutEff.transform.parent = transform;
            jumpOutEff.transform.localScale = Vector3.one;
            jumpOutEff.transform.localPosition = Vector3.zero;
            jumpOutEff.transform.position = transform.position;
        }
    }


    private void DelayCall()
    {
    }

    public void SetData(PickUpData data, float pickRange, float delay, bool autoRemove = true)
    {
        mData = data;
        mPos = data.dropItemEndPos;
        mPickRange = pickRange;
        // The delay is clamped to at least 0.1 seconds, so a request of 0.05 becomes 0.1 and a
        // drop is never checked for pickup at zero delay.
        mDelay = delay < 0.1f ? 0.1f : delay;
        mAdder = 0.0f;
        mAutoRemove = autoRemove;
        // Starts the 0.4-second jump right away, so the item is already moving before Start runs.
        Execute();
    }

    public void SetData(Vector3 pos, float pickRange, float delay, bool autoRemove = true)
    {
        mPos = pos;
        mPickRange = pickRange;
        mDelay = delay < 0.1f ? 0.1f : delay;
        mAdder = 0.0f;
        mAutoRemove = autoRemove;
        Execute();
    }

    /// <summary>
    /// 仅结婚彩礼使用
    /// </summary>
    public void SetMarryData(Vector3 pos, float pickRange, float delay, bool autoRemove = true)
    {
        mPos = pos;
        mPickRange = pickRange;
        mDelay = delay < 0.1f ? 0.1f : delay;
        mAdder = 0.0f;
        mAutoRemove = autoRemove;
        MarryExecute();
    }

    /// <summary>
    /// 结婚彩礼掉落效果
    /// </summary>
    private void MarryExecute()
    {
        // A jump power of 0 with one jump makes a straight slide to mPos lasting 2 seconds, five
        // times the regular 0.4-second drop.
        mSeq = transform.DOJump(mPos, 0, 1, 2);
        mSeq.SetEase(Ease.OutQuad);
        mSeq.OnComplete(OnComplete);
    }

    public void Execute()
    {
        mSeq = transform.DOJump(mPos, 0, 1, 0.4f);
        mSeq.SetEase(Ease.OutQuad);
        mSeq.OnComplete(OnComplete);
    }

    private void Update()
    {
        mAdder += Time.deltaTime;

        // Nothing is checked until the delay elapses, which lets the jump play before pickup.
        if (mAdder >= mDelay)
        {
            if (testTarget == null)
            {
                if (UnitObjectManager.Instance != null && UnitObjectManager.Instance.mRoleObject != null)
                {
                    // Non-Normal drops fail this test every frame and stay in place.
                    if (Vector3.Distance(UnitObjectManager.Instance.mRoleObject.Transform.position, mSelfTransform.position) < mPickRange &&
                        dropType == DorpNpcType.Normal)
                    {
                        var itemPickUp = GetComponent<ItemPickUp>();

                        if (itemPickUp != null)
                        {
                            itemPickUp.RemoveHUD();
                            itemPickUp.HideMesh();
                        }

                        var fly = gameObject.AddComponent<FlyToRole>();
                        fly.target = UnitObjectManager.Instance.mRoleObject.Transform;
                        fly.bDestroyObject = mAutoRemove;
                        if (jumpOutEff != null)
                            Destroy(jumpOutEff);

                        // Removing only this component stops further checks; FlyToRole now drives
                        // the GameObject and destroys it on arrival when mAutoRemove is true.
                        Destroy(this);
                    }
                }
                else
                {
                    // Without a manager or role there is no one to fly to, so the checks stop and
                    // the item stays where it landed.
                    Destroy(this);
                }
            }
            else
            {
                if (Vector3.Distance(testTarget.position, mSelfTransform.position) < mPickRange)
                {
                    // The test path kills the jump tween so it cannot fight FlyToRole's movement;
                    // bDestroyObject keeps its default false, so the object survives arrival.
                    mSeq.Kill(false);

                    var fly = gameObject.AddComponent<FlyToRole>();
                    fly.target = testTarget;
                    Destroy(this);
                }
            }
        }
    }

    private void OnDestroy()
    {
        mSeq.Kill(false);
        mSelfTransform = null;
        testTarget = null;
    }

    private void OnComplete()
    {
        mSeq.Kill(false);
    }
}
