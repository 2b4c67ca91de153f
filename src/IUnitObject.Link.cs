/*
 * Keeps a follower-to-target link between unit objects, and shows an effect on a unit that depends
 * on its camp. A follower calls StartLink to attach to a target by ID. Once both sides have a
 * ModelObject, LinkSuccess fills the shared LinkNpcManager and the target records it in
 * bLinkNpcList. From then on the target's BLinkObj methods pass movement, rotation and placement
 * on to each follower. While a model is still loading, the pending work waits in linkListener,
 * linkToListener and cacheLinkNpcList and runs from OnCreateCallback, while ObjAddOrRemove drops
 * and restores a target that leaves and re-enters the scene.
 */
using SysUtils;
using BrilaNo.Interface;
using System.Collections.Generic;
using UnityEngine;

public partial class IUnitObject : MonoBehaviour
{
    public delegate void LinkListener();
    public delegate void OnPropChange(string strPropName);

    /// <summary>
    /// Effect IDs split from the SmallBellEffect game data on the first ShowSupman call and shared
    /// by every instance; index 0 serves camp 0 and index 1 serves camp 1.
    /// </summary>
    public static string[] mSuperMenEffectID = null;

    #region [ functions ]

    /// <summary>
    /// Ends this object's outgoing link. The state becomes END before linkObj.UnLink runs, and the
    /// add/remove callback is unregistered so a later return of the target does not revive the
    /// link.
    /// </summary>
    public void UnLink()
    {
        if (linkObj != null)
        {
            linkObj.linkState = LinkState.END;
            linkObj.UnLink();
            linkObj = null;
            UnitObjectManager.Instance.RemoveAddOrRemoveObjCall(ObjAddOrRemove);
        }
    }

    /// <summary>
    /// Called on a target to forget a follower. Only bLinkNpcList changes, and nothing happens when
    /// data, its self or this object's ModelObject is null.
    /// </summary>
    public void BUnLink(LinkNpcManager data)
    {
        if (data == null)
        {
            return;
        }

        if (data.self == null)
        {
            return;
        }

        if (this.ModelObject == null)
        {
            return;
        }

        if (bLinkNpcList != null)
        {
            bLinkNpcList.Remove(data);
        }
    }

    /// <summary>
    /// Needs linkObj and its target to be set. Completes the link from the follower side: it marks
    /// SUCCESS, lets the target register the entry through BLinkTo, then places the follower with
    /// SetLinkObjPos.
    /// </summary>
    public void LinkSuccess()
    {
        linkObj.self = this;
        linkObj.linkState = LinkState.SUCCESS;
        linkObj.target.BLinkTo(linkObj);
        linkObj.SetLinkObjPos();
    }

    /// <summary>
    /// Registers for scene add/remove events first, so the link can recover if the target is
    /// missing now. An existing linkObj is reused and overwritten. There are three outcomes: a
    /// present target with a loaded model links at once; a present target without a model waits for
    /// OnLinkCallBack through linkListener; a missing target marks the link lost until
    /// ObjAddOrRemove sees it arrive.
    /// </summary>
    public void StartLink(ObjID targetIdent, Vector3 offset, float orient)
    {
        UnitObjectManager.Instance.AddAddOrRemoveObjCall(ObjAddOrRemove);

        if (linkObj == null)
        {
            linkObj = new LinkNpcManager();
        }

        linkObj.offset = offset;
        linkObj.orient = orient;
        linkObj.targetObjID = targetIdent;
        linkObj.selfObjId = Ident;

        IUnitObject targetLinkObj = UnitObjectManager.Instance.FindUnitObject(targetIdent);

        if (targetLinkObj != null)
        {
            linkObj.target = targetLinkObj;

            if (ModelObject != null)
            {
                LinkSuccess();
            }
            else
            {
                if (linkListener == null)
                {
                    linkListener = OnLinkCallBack;
                }
                else
                {
                    linkListener = linkListener + OnLinkCallBack;
                }
            }
        }
        else
        {
            linkObj.isLose = true;
        }
    }

    /// <summary>
    /// Deferred half of StartLink, run from OnCreateCallback. Clearing linkListener afterwards
    /// stops a later create from completing the link again.
    /// </summary>
    void OnLinkCallBack()
    {
        if (ModelObject != null)
        {
            LinkSuccess();

            if (linkListener != null)
            {
                linkListener = null;
            }
        }
    }

    /// <summary>
    /// Target side of a link. Without a model, the entry waits in cacheLinkNpcList and
    /// OnLinkToCallBack is queued; with a model, it goes straight into bLinkNpcList. Both lists
    /// check Contains first, so the same data is never listed twice.
    /// </summary>
    public void BLinkTo(LinkNpcManager data)
    {
        if (data == null)
        {
            return;
        }

        if (this.ModelObject == null)
        {
            if (!cacheLinkNpcList.Contains(data))
            {
                cacheLinkNpcList.Add(data);
            }

            if (linkToListener != null)
            {
                linkToListener = linkToListener + OnLinkToCallBack;
            }
            else
            {
                linkToListener = OnLinkToCallBack;
            }
        }
        else
        {
            if (!bLinkNpcList.Contains(data))
            {
                bLinkNpcList.Add(data);
            }
        }
    }

    void OnLinkToCallBack()
    {
        if (this.ModelObject == null)
        {
            return;
        }

        // Drains the cache front to back, so followers join bLinkNpcList in the order they
        // arrived. Each item is removed before the check, which makes the loop shrink the list
        // every pass.
        while (cacheLinkNpcList.Count > 0)
        {
            LinkNpcManager lnp = cacheLinkNpcList[0];
            cacheLinkNpcList.RemoveAt(0);

            if (!bLinkNpcList.Contains(lnp))
            {
                bLinkNpcList.Add(lnp);
            }
        }
    }

    /// <summary>
    /// Runs both deferred paths once the model exists. The follower's pending link runs only while
    /// its state is START, and the target's cached followers are added only when there are some.
    /// </summary>
    void OnCreateCallback()
    {
        if (linkObj != null && linkObj.linkState == LinkState.START)
        {
            if (linkListener != null)
            {
                linkListener();
            }
        }

        if (cacheLinkNpcList != null)
        {
            int num = cacheLinkNpcList.Count;

            if (num > 0)
            {
                if (linkToListener != null)
                {
                    linkToListener();
                }
            }
        }
    }

    /// <summary>
    /// Event from UnitObjectManager for any object added (flag true) or removed (flag false); only
    /// the current target's ID matters. Adding a lost target back reconnects it, waiting for this
    /// object's model if needed, and removing it marks the link lost with state NULL.
    /// </summary>
    void ObjAddOrRemove(IUnitObject obj, bool flag)
    {
        if (linkObj == null)
        {
            return;
        }

        if (obj != null)
        {
            if (obj.Ident != linkObj.targetObjID)
            {
                return;
            }

            if (flag)
            {
                if (linkObj.isLose)
                {
                    linkObj.isLose = false;
                    linkObj.target = obj;
                    if (ModelObject != null)
                    {
                        LinkSuccess();
                        // LinkSuccess already calls BLinkTo on this target, and the Contains
                        // checks in BLinkTo keep the entry from being listed twice.
                        obj.BLinkTo(linkObj);
                    }
                    else
                    {
                        linkObj.linkState = LinkState.START;
                        if (linkListener != null)
                        {
                            linkListener = linkListener + OnLinkCallBack;
                        }
                        else
                        {
                            linkListener = OnLinkCallBack;
                        }
                    }
                }
            }
            else
            {
                if (!linkObj.isLose)
                {
                    linkObj.isLose = true;
                    linkObj.target = null;
                    linkObj.linkState = LinkState.NULL;
                }
            }
        }
    }

    /// <summary>
    /// Tears down both roles: the outgoing link, the followers, the cached followers and the
    /// pending listeners, then unregisters the scene callback. Unlike UnLink, it does not set the
    /// END state.
    /// </summary>
    void RemoveLinkData()
    {
        if (linkObj != null)
        {
            linkObj.UnLink();
            linkObj = null;
        }

        if (bLinkNpcList != null)
        {
            bLinkNpcList.Clear();
        }

        if (cacheLinkNpcList != null)
        {
            cacheLinkNpcList.Clear();
        }

        if (linkToListener != null)
        {
            linkToListener = null;
        }

        if (linkListener != null)
        {
            linkListener = null;
        }

        UnitObjectManager.Instance.RemoveAddOrRemoveObjCall(ObjAddOrRemove);
    }

    /// <summary>
    /// Target-side broadcast in which each follower's self repeats the same move with the same
    /// flags.
    /// </summary>
    public void BLinkObjMove(Vector3 nextPos, float speed,bool bPlayMove=true,bool bChangeOrient=true)
    {
        if (bLinkNpcList != null && bLinkNpcList.Count > 0)
        {
            for (int i = 0; i < bLinkNpcList.Count; i++)
            {
                bLinkNpcList[i].self.Move(nextPos, speed,bPlayMove,bChangeOrient);
            }
        }
    }

    public void BLinkObjRotation(Quaternion Rotation)
    {
        if (bLinkNpcList != null && bLinkNpcList.Count > 0)
        {
            for (int i = 0; i < bLinkNpcList.Count; i++)
            {
                bLinkNpcList[i].self.Rotation = Rotation;
            }
        }
    }

    public void BLinkObjOnLocation(Vector3 vecDest, float orient)
    {
        if (bLinkNpcList != null && bLinkNpcList.Count > 0)
        {
            for (int i = 0; i < bLinkNpcList.Count; i++)
            {
                bLinkNpcList[i].self.OnLocation(vecDest, orient);
            }
        }
    }
    #endregion

    /// <summary>
    /// Linear search for the follower whose own ID matches. The first match wins, null means none,
    /// and bLinkNpcList must not be null here.
    /// </summary>
    public LinkNpcManager GetLinkObj(ObjID objId)
    {
        LinkNpcManager ret=null;
        for (int i = 0; i < bLinkNpcList.Count; i++)
        {
            if (bLinkNpcList[i].selfObjId.EqualTo(objId))
            {
                ret = bLinkNpcList[i];
                break;
            }
        }
        return ret;
    }

    /// <summary>
    /// Same search, keyed on the target ID stored in each entry.
    /// </summary>
    public LinkNpcManager GetTargetLinkObj(ObjID objId)
    {
        LinkNpcManager ret = null;
        for (int i = 0; i < bLinkNpcList.Count; i++)
        {
            if (bLinkNpcList[i].targetObjID.EqualTo(objId))
            {
                ret = bLinkNpcList[i];
                break;
            }
        }
        return ret;
    }

    /// <summary>
    /// The CarryObject property names the follower to pick up, and nothing plays if it is not among
    /// this object's followers.
    /// </summary>
    public void SetPickUpObj()
    {
        if (DataObject == null || bLinkNpcList == null)
        {
            return;
        }
        ObjID id = DataObject.QueryPropObject("CarryObject");
        LinkNpcManager lnp = GetLinkObj(id);
        if (lnp == null)
        {
            return;
        }
        lnp.PlayPickUp();
    }

    /// <summary>
    /// Puts down the first follower linked as Carry, whereas SetPickUpObj selects by the
    /// CarryObject ID.
    /// </summary>
    public void SetPubDown()
    {
        if (DataObject == null || bLinkNpcList == null)
        {
            return;
        }
        LinkNpcManager lnp = null;
        for (int i=0;i< bLinkNpcList.Count;i++)
        {
            if (bLinkNpcList[i].linkType == LinkType.Carry)
            {
                lnp = bLinkNpcList[i];
                break;
            }
        }
        if (lnp == null)
        {
            return;
        }
        lnp.PlayPutDown();
    }

    /// <summary>
    /// Camp 0 and camp 1 use the first and second ID. Any other camp finds no path and returns with
    /// mShowSuperEffect already set. int.Parse throws if the chosen entry is not an integer, and
    /// camp 1 needs at least two entries.
    /// </summary>
    public void ShowSupman(byte camp)
    {
        if (mSuperMenEffectID == null)
        {
            mSuperMenEffectID = GameData.GetGameData("SmallBellEffect").Split(',');
        }

        mShowSuperEffect = true;
        string mSuperMenEffectPath = null;
        if (camp == 0)
        {
            SkillEffectInfo sei=SkillData.GetSkillEffectInfo(int.Parse(mSuperMenEffectID[0]));
            if (sei!=null)
            {
                mSuperMenEffectPath = sei.mSkillEffectPath;
            }
        }
        else if (camp == 1)
        {
            SkillEffectInfo sei = SkillData.GetSkillEffectInfo(int.Parse(mSuperMenEffectID[1]));
            if (sei != null)
            {
                mSuperMenEffectPath = sei.mSkillEffectPath;
            }
        }
        if (string.IsNullOrEmpty(mSuperMenEffectPath))
        {
            return;
        }
        // Prefixes the skill-effect folder, so the same-path check below compares full paths.
        mSuperMenEffectPath = GameTools.StringBuilder(ResourcesDefine.mSkillEffectPath, mSuperMenEffectPath);
        //如果之前的控制信息存在，并且效果已经播放，则不重复播放
        if (mSuperEffectPath == mSuperMenEffectPath && mSuperEffect != null)
        {
            return;
        }

        mSuperEffectPath = mSuperMenEffectPath;

        // A pooled instance is reused at once under the root Transform and reactivated; otherwise
        // the asset loads asynchronously.
        if (PoolManager.Instance.InPool(mSuperEffectPath))
        {
            mSuperEffect = (PoolManager.Instance.GetPool(mSuperEffectPath)).transform;
            mSuperEffect.SetParent(Transform);
            GameTools.ResetTransform(mSuperEffect);
            mSuperEffect.gameObject.SetActive(true);
        }
        else
        {
            // The captured path lets a late callback be dropped if ShowSupman or HideSupman
            // changed mSuperEffectPath during the load.
            string loadPath = mSuperEffectPath;
            IResManager.Instance.LoadAsset(mSuperEffectPath, (UnityEngine.Object o, object obj) =>
            {
                if (loadPath == mSuperEffectPath)
                {
                    OnLoadSupermanEffect(o, obj);
                }
            });
        }
    }

    /// <summary>
    /// Uses the spine attach point when ModelObject is loaded, otherwise the root Transform.
    /// </summary>
    void OnLoadSupermanEffect(UnityEngine.Object o, object obj)
    {
        // A false mShowSuperEffect means HideSupman ran after the request.
        if (o == null || !mShowSuperEffect)
        {
            return;
        }
        // An instance shown for an earlier path or load goes back to the pool, so one stays.
        if (mSuperEffect != null)
        {
            PoolManager.Instance.AddPool(mSuperEffect.gameObject);
        }

        mSuperEffect = Instantiate(o as GameObject).transform;
        Transform parent = ModelObject != null ? GameDefine.GetModelPoint(ModelObject.transform, GameDefine.ModelPoint.ModelPoint_Bip001_Spine) : Transform;
        mSuperEffect.SetParent(parent);
        GameTools.ResetTransform(mSuperEffect);
    }

    /// <summary>
    /// Clearing the path and the flag turns any load still in flight into a no-op, through the
    /// checks in ShowSupman's callback and in OnLoadSupermanEffect.
    /// </summary>
    public void HideSupman()
    {
        if (mSuperEffect != null)
        {
            PoolManager.Instance.AddPool(mSuperEffect.gameObject);
            mSuperEffect = null;
        }

        mSuperEffectPath = null;
        mShowSuperEffect = false;
    }

    //每个物体的阴影
    public virtual void UpdateShadowCircleScale()
    {
      

    }
}
