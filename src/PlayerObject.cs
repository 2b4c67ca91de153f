/*
 * Builds and tears down the client scene unit for a player whose IsPlayer flag is set and IsRole
 * flag is cleared. CreateObject registers property-change handlers and adds the buff component
 * before running the base creation. InstantiateComplete is then given the loaded model: it picks
 * the model's layer, adds the remaining components, builds the HUD and the lock-on marker, binds
 * the hide and guild properties, and starts the shadow load. After that, server property changes
 * and client events drive the HUD colour, the will display, visibility and the animations.
 * DestroyObject undoes the listeners, invoke, marker and shadow before handing off to the base.
 */
using BrilaNo.Interface;
using SysUtils;
using UnityEngine;
using XLua;

[LuaCallCSharp]
[Hotfix]
public class PlayerObject : IUnitObject
{
    public GameObject CircleShadow;
    private GameObject mTargetEffect;
    private bool mIsSFCampEnemy;
    private bool mIsSetHud;

    /// <summary>
    /// The property handlers and AddBuffBase are set up before base.CreateObject runs, while
    /// mIsArrow is read only after the base has run.
    /// </summary>
    public override void CreateObject()
    {
        gameObject.layer = LayerMask.NameToLayer("Player");
        mCollisionSize = 1;
        RegistPropChange("Level", OnLevelChange, true);
        RegistPropChange("HpRatio", OnHpChange, true);
        RegistPropChange("MoveSpeed", OnMoveSpeedChange, true);
        RegistPropChange("ChuangongStatus", OnChuangongChange, true);
        RegistPropChange("ActionState", OnSocialActionChange, true);                     //表情动作

        RegistPropChange("SFCamp", OnChangeSFCamp, true);

        RegistPropChange("FightState", OnFightStateChange, true);               //斗气状态改变

        AddBuffBase();

        base.CreateObject();

        if (mIsArrow)
        {
            AddArrowAIMIKBase();
        }

        SetParabolaDistanceData(ModelId);

        // Starts true, and OnFightStateChange recomputes it whenever FightState changes.
        mShowWill = true;
    }

    public override void InstantiateComplete(GameObject go)
    {
        base.InstantiateComplete(go);
        // Layer 20 is applied when RoleHide is positive, or when either of the manager's show
        // flags is false; only otherwise does the model get its own Layer.
        if (DataObject.QueryPropInt("RoleHide") > 0)
            GameTools.SetLayer(go.transform, 20);
        else
        {
            // SelfVisible is refreshed only on this branch, so a unit hidden by RoleHide keeps its
            // previous value.
            SelfVisible = UnitObjectManager.Instance.GetShowUnit();
            if (!UnitObjectManager.Instance.GetShowPlayer() || !SelfVisible)
                GameTools.SetLayer(go.transform, 20);
            else
                GameTools.SetLayer(go.transform, Layer);
        }

        AddSkillBase();
        AddFightBase();

        long mTransfigurationModel = DataObject.QueryPropInt64("TransfigurationModel");
        // Attachments are added only when TransfigurationModel is zero or negative.
        if (mTransfigurationModel <= 0)
        {
            AddAttachmentBase();
        }
        AddMoveBase();
        AddWeaponBase();
        AddLiveBase();
        AddFSMBase();

        IsTrajactoryNpcObject = false;
        IsRole = false;
        IsPlayer = true;
        IsNpc = false;

        // HpRatio is shown against a fixed maximum of 100, so the maxHp > 0 check always passes
        // and every player gets a HUD.
        int hp = DataObject.QueryPropInt("HpRatio");
        int maxHp = 100;
        Name = DataObject.QueryPropString("Name");

        // A null or empty name falls back to a placeholder so the HUD always has a label.
        if (string.IsNullOrEmpty(Name))
            Name = "NO Name";
        if (maxHp > 0)
            AddHud(Name, hp, maxHp);

        SetTargetEffect();

        BindPropManager.BindProp(this, "RoleHide", OnRoleHideChange, true);
        BindPropManager.BindProp(this, "ConvoyLordGuildStatus", OnUpdateGuildHostile, true);

        // 加载影子
        IResManager.Instance.LoadAsset(ResourcesDefine.mCharacterLowConfCircleShadowPath, OnCircleShadowComplete, null, ".prefab", true);
    }

    /// <summary>
    /// 影子加载完成回调
    /// </summary>
    /// <param name="o"></param>
    private void OnCircleShadowComplete(Object o, object obj)
    {
        // The load is asynchronous, so the unit may already be destroyed when this runs; a null
        // asset simply leaves CircleShadow null, and UpdateShadowCircleScale then does nothing.
        if (IsDestroyed) return;
        if (o == null) return;
        CircleShadow = Instantiate(o) as GameObject;

        CircleShadow.transform.SetParent(Transform);

        // The shadow sits 0.01 above the navmesh ground height under the player, which keeps it
        // just clear of the ground, and it is rotated -90 degrees about X.
        float shadowY = NavMeshDataManager.Instance.GetGroundHeight(Transform.position, 0.5f);
        CircleShadow.transform.position = new Vector3(Transform.position.x, shadowY + 0.01f, Transform.position.z);
        CircleShadow.transform.localRotation = Quaternion.Euler(-90f, 0f, 0f);

        // The shadow is already parented at this point, so shadow casting is switched off for
        // every renderer under the player, the circle shadow included.
        Renderer[] mRenders = gameObject.GetComponentsInChildren<Renderer>();

        foreach (var render in mRenders)
        {
            render.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
        }

    }

    /// <summary>
    /// 更新影子缩放
    /// </summary>
    public override void UpdateShadowCircleScale()
    {
        // Re-snaps the shadow to the ground each call and derives its size and alpha from the
        // player's height above that ground.
        if (CircleShadow != null)
        {
            float shadowY = NavMeshDataManager.Instance.GetGroundHeight(Transform.position, 0.5f);
            CircleShadow.transform.position = new Vector3(Transform.position.x, shadowY + 0.01f, Transform.position.z);
            // 高度缩放
            float ratio = (Transform.position.y - shadowY) / 10;
            CircleShadow.transform.localScale = new Vector3(3 - ratio, 3 - ratio, 1);

            // 透明度
            float transColor = 171 - 300 * ratio > 105 ? 105 : 171 - 300 * ratio;
            ((MeshRenderer)CircleShadow.GetComponent<MeshRenderer>()).material.SetColor("_Color", new Color(0f, 0f, 0f, transColor / 255));
        }
    }

    private void OnFightStateChange(string propName)
    {
        // The will info is refreshed before the visibility decision, whichever branch follows.
        SetWillInfo(DataObject.QueryPropInt("WillRecoverTime"));
        IGameScene currentScene = NetManager.Instance.GameClient.GetCurrentScene();
        if (currentScene != null)
        {
            // A scene-wide PlayerFightState of 1 forces the will display on and skips the player's
            // own FightState; a null scene falls through to that per-player check.
            int playerFightState = currentScene.QueryPropInt("PlayerFightState");
            if (playerFightState == 1)          //鲜红
            {
                mShowWill = true;
                return;
            }
        }

        int state = DataObject.QueryPropInt("FightState");
        if (state == 1)     //鲜红
        {
            mShowWill = true;
        }
        else                    //死灰
        {
            mShowWill = false;
        }
    }

    public void OnUpdateGuildHostile(IGameSceneObj sceneObj)
    {
        // Only HUDRole HUDs carry the guild hostile sign; any other HUD type is ignored.
        if (HudComponent is HUDRole && HudComponent != null)
        {
            (HudComponent as HUDRole).UpdateGuildHostileSign();
        }
    }


    /// <summary>
    /// 设置圣封阵营发生改变时
    /// </summary>
    /// <param name="propName"></param>
    private void OnChangeSFCamp(string propName)
    {
        // Acts only in the two SmallBatt scene modes, and only marks the player as an enemy when
        // its SFCamp differs from the local role's mSFCamp; nothing here clears the flag.
        if (GameSceneManager.Instance.SceneModel() == SceneMode.SmallBattPre ||
        GameSceneManager.Instance.SceneModel() == SceneMode.SmallBattReal)
        {
            if (UnitObjectManager.Instance.mRoleObject != null &&
                DataObject != null &&
                UnitObjectManager.Instance.mRoleObject.mSFCamp != DataObject.QueryPropInt("SFCamp"))
            {
                // If the HUD does not exist yet, mIsSFCampEnemy is still set so that AddHud can
                // apply the enemy colour later, with mIsSetHud stopping it from being applied
                // twice.
                if (HudComponent != null)
                {
                    HudComponent.ChangeTeam(HUDManager.HUDType.ENEMY_PLAYER, true);
                    mIsSetHud = true;
                }
                mIsSFCampEnemy = true;
            }
        }
    }

    private void SetTargetEffect()
    {
        // Reuses a pooled marker when there is one and otherwise loads it asynchronously; in both
        // cases the marker ends up hidden, at unit scale and 0.8 above the player's origin.
        if (PoolManager.Instance.InPool(ResourcesDefine.mTargetEffect))
        {
            mTargetEffect = PoolManager.Instance.GetPool(ResourcesDefine.mTargetEffect);
            mTargetEffect.transform.SetParent(Transform);

            mTargetEffect.SetActive(false);
            mTargetEffect.transform.localScale = Vector3.one;
            Vector3 pos = Vector3.zero;
            pos.y = 0.8f;
            mTargetEffect.transform.localPosition = pos;
        }
        else
        {
            IResManager.Instance.LoadAsset(ResourcesDefine.mTargetEffect, TargetEffectLoadOver, null, ".prefab", true);
        }

        // Both listeners are registered whichever path is taken, and DestroyObject removes the
        // same pair.
        ClientEventManager.Instance.AddEventListener("MainPanel_LockTarget", OnLockTarget);
        ClientEventManager.Instance.AddEventListener("HidePlayerTargetEffect", HideEffect);

    }

    private void TargetEffectLoadOver(Object res, object args)
    {
        mTargetEffect = Instantiate(res) as GameObject;
        mTargetEffect.transform.SetParent(Transform);
        // The instance is named with the same resource key that the pool is queried with.
        mTargetEffect.name = ResourcesDefine.mTargetEffect;

        mTargetEffect.SetActive(false);
        mTargetEffect.transform.localScale = Vector3.one;
        Vector3 pos = Vector3.zero;
        pos.y = 0.8f;
        mTargetEffect.transform.localPosition = pos;
    }

    public void HideEffect(object obj)
    {
        if (mTargetEffect == null) return;
        mTargetEffect.SetActive(false);
    }

    /// <summary>
    /// The argument must be an ObjID, since the cast throws otherwise; the marker shows only when
    /// the locked ID equals Ident and is not null, and any other target hides it.
    /// </summary>
    private void OnLockTarget(object obj)
    {
        ObjID targetID = (ObjID)obj;
        if (mTargetEffect == null) return;
        if (targetID != Ident)
        {
            mTargetEffect.SetActive(false);
        }
        else
        {
            if (targetID.IsNull())
                mTargetEffect.SetActive(false);
            else
                mTargetEffect.SetActive(true);
        }
    }

    /// <summary>
    /// 角色GM隐藏状态改变时
    /// </summary>
    /// <param name="sceneObj"></param>
    private void OnRoleHideChange(IGameSceneObj sceneObj)
    {
        // RoleHide above 0 means hidden, and the circle shadow is switched the opposite way to
        // match.
        bool roleHide = DataObject.QueryPropInt("RoleHide") > 0 ? true : false;
        SetInvisible(roleHide);

        if (CircleShadow)
        {
            CircleShadow.SetActive(!roleHide);
        }
    }

    /// <summary>
    /// A true argument hides the model by calling ShowModel(false), despite the parameter name.
    /// </summary>
    private void SetInvisible(bool visible)
    {

        if (visible)
        {
            ShowModel(false);
        }
        else
        {
            ShowModel(true);
        }
    }

    protected override void MoveState(bool move)
    {
        if (AnimatorComponent != null)
        {
            // A running attack keeps its own animation, so movement changes are ignored while it
            // plays.
            if (AnimatorComponent.isRunAttack) return;

            //如果已组队则播放组队动作
            long teamRGUID = DataObject.QueryPropInt64("TeamFollowRGUID");
            // A TeamFollowRGUID of 0 takes the direct path, and any pending DelayStand is
            // cancelled first so that a stale idle cannot override the new state.
            if (teamRGUID == 0)
            {
                if (IsInvoking("DelayStand"))
                    CancelInvoke("DelayStand");

                if (move)
                {
                    // The run animation plays from the idle, fight idle or run states, or for a
                    // carrier; lift and carry states get their own walk; any other state is left
                    // unchanged.
                    if (AnimatorComponent.isIdle || AnimatorComponent.isFightIdle || AnimatorComponent.isRun || mIsCarrier)
                        AnimatorComponent.PlayRun();
                    else if (AnimatorComponent.isLiftState)
                    {
                        AnimatorComponent.PlayLiftWalk();
                    }
                    else if (AnimatorComponent.isCarryIdle || AnimatorComponent.isCarryWalk)
                    {
                        AnimatorComponent.CarryWalk();
                    }

                }
                else
                {
                    // Stopping returns to idle unless the FSM is in the hurt or skill state, so
                    // those animations are not cut off.
                    if (!FSMComponent.InState("FSMSTATE_HURT") && !FSMComponent.InState("FSMSTATE_SKILL"))
                        AnimatorComponent.PlayerPlayIdle();
                }
            }
            else
            {
                if (move)
                {
                    AnimatorComponent.PlayerPlayRun();
                    if (IsInvoking("DelayStand"))
                        CancelInvoke("DelayStand");
                }
                else
                    Invoke("DelayStand", 0.25f * GameTools.TimeScale);
            }
        }
    }

    private void DelayStand()
    {
        AnimatorComponent.PlayerPlayIdle();
    }

    /// <summary>
    /// Takes a cached PLAYER HUD, and the cast to HUDRole below relies on that HUD being a HUDRole.
    /// </summary>
    public override void AddHud(string name, int hp, int maxHp)
    {
        HudComponent = HUDManager.Instance.GetHUD().GetCacheHUD(HUDManager.HUDType.PLAYER);
        HudComponent.InitHUD(Transform, name, hp, maxHp, HUDManager.HUDType.PLAYER);

        // 重新显示血量
        HudComponent.UpdateHp(DataObject.QueryPropInt("HpRatio"));

        HUDManager.Instance.AddHud(HudComponent);

        // ChangeTeam calls are applied in order and the later ones win: pkFlag, then the PVP15 and
        // TeamPVP camps, then the SFCamp flag, then the team type, and finally the NarutoBattle
        // camp, which overrides everything before it.
        if (pkFlag)
        {
            HudComponent.ChangeTeam(HUDManager.HUDType.ENEMY_PLAYER, true);
        }

        if (GameSceneManager.Instance.SceneModel() == SceneMode.PVP15Scene && UnitObjectManager.Instance.mRoleObject.groupPKCamp != groupPKCamp)
        {
            HudComponent.ChangeTeam(HUDManager.HUDType.ENEMY_PLAYER, true);
        }

        if (GameSceneManager.Instance.SceneModel() == SceneMode.TeamPVPScene && UnitObjectManager.Instance.mRoleObject.teamPKCamp != teamPKCamp)
        {
            HudComponent.ChangeTeam(HUDManager.HUDType.ENEMY_PLAYER, true);
        }

        if (!mIsSetHud && mIsSFCampEnemy)
        {
            HudComponent.ChangeTeam(HUDManager.HUDType.ENEMY_PLAYER, true);
            mIsSetHud = true;
        }

        (HudComponent as HUDRole).ShowPK(PKModel == 1);
        (HudComponent as HUDRole).UpdatePKMode();
        bool isleader = false;
        // Type 3 and type 2 share the same handling, type 1 uses leader style 2, and any other
        // type clears the leader mark; when pkFlag is set, the enemy colour is kept.
        int type = TeamPlayerType(this, ref isleader);
        if (type == 3)
        {
            HudComponent.IsLeader(isleader, 1);
            if (!pkFlag) HudComponent.ChangeTeam(HUDManager.HUDType.TEAM_PLAYER, true);         //行会成员
        }
        else if (type == 2)
        {
            HudComponent.IsLeader(isleader, 1);
            if (!pkFlag) HudComponent.ChangeTeam(HUDManager.HUDType.TEAM_PLAYER, true);         //组队
        }
        else if (type == 1)
        {
            HudComponent.IsLeader(isleader, 2);          //角色
            if (!pkFlag) HudComponent.ChangeTeam(HUDManager.HUDType.PLAYER, true);
        }
        else
        {
            HudComponent.IsLeader(false, 1);
        }

        if (GameSceneManager.Instance.SceneModel() == SceneMode.NarutoBattleScene)
        {
            if (UnitObjectManager.Instance.mRoleObject.mWorldWarCamp != mWorldWarCamp)
            {
                HudComponent.ChangeTeam(HUDManager.HUDType.ENEMY_PLAYER, true);
            }
            else
            {
                HudComponent.ChangeTeam(HUDManager.HUDType.TEAM_PLAYER, true);
            }
        }

        HudComponent.ShowChildrenStatus(false);

        //显示称号
        HudComponent.ChangeTitle();
    }

    protected override void FreeHUD()
    {
        // Gives the HUD back to the HUD cache rather than destroying it.
        if (HudComponent != null)
        {
            HUDManager.Instance.GetHUD().FreeHud(HudComponent);
        }
    }

    public override void DestroyObject()
    {
        // A pending DelayStand is cancelled so it cannot fire on a torn-down object.
        if (IsInvoking("DelayStand"))
            CancelInvoke("DelayStand");

        if (mTargetEffect != null)
        {
            // The marker goes back to the pool, where SetTargetEffect can reuse it for the next
            // player.
            PoolManager.Instance.AddPool(mTargetEffect, false);
            mTargetEffect = null;
        }

        ClientEventManager.Instance.RemoveEventListener("MainPanel_LockTarget", OnLockTarget);
        ClientEventManager.Instance.RemoveEventListener("HidePlayerTargetEffect", HideEffect);

        // Other listeners are told which player left by its Ident before the shadow is destroyed
        // and base.DestroyObject runs.
        ClientEventManager.Instance.DispatchEvent("OtherPlayer_Destroy", Ident);

        if (CircleShadow != null)
        {
            Destroy(CircleShadow);
            CircleShadow = null;
        }

        base.DestroyObject();
    }
}
