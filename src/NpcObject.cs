/*
 * Client-side model of a non-player unit, with its behaviour chosen mostly by the Script string
 * and the NpcType property. CreateObject runs first: it reads the unit type, registers property
 * handlers and event listeners, and sets up the combat state. InstantiateComplete runs once the
 * model is loaded: it adds the skill, fight, move, FSM and weapon bases, picks and builds a HUD,
 * binds more properties, starts effect and shadow loads, and applies visibility rules. OnUpdate
 * then drives per-frame alert and turn checks, dynamic collision cells, boss camera zoom and
 * ambient bubble talk. DestroyObject removes the listeners and record callbacks, cancels grid
 * cells and returns pooled effects, and record notifications from the IRecord interface feed the
 * world-war HUD and sit-down handlers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using BrilaNo.Interface;
using UnityEngine;
using XLua;

/// <summary>
/// XLua attributes: the class can be patched from Lua and its members are reachable from Lua
/// scripts, so renaming public members may break Lua callers.
/// </summary>
[Hotfix]
[LuaCallCSharp]
public class NpcObject : IUnitObject, IRecord
{
    //是否是普通的NPC  用于战斗的要和Role一样
    private bool mIsNormalNpc = false;
    /// <summary>
    /// Cells this NPC occupies in the dynamic walkable map. The list is created only in the combat
    /// branch of CreateObject; it stays null for other scripts, so OnUpdate and DestroyObject skip
    /// collision work for them.
    /// </summary>
    private List<int> mCurrentGrids;
    /// <summary>
    /// Cells from the previous frame. CancelOldGrid cancels them and then refills the list from
    /// mCurrentGrids, so the two lists lag one frame apart.
    /// </summary>
    private List<int> mLastGrids;
    private Transform mCameraPoint = null;
    /// <summary>
    /// Lock-on marker. It is taken from the pool or loaded asynchronously, kept inactive until
    /// OnLockTarget names this NPC's Ident, and returned to the pool in DestroyObject.
    /// </summary>
    private GameObject mTargetEffect = null;
    /// <summary>
    /// Marker shown while CurState is ALERT. It is created lazily by SetAlertEffect and pooled
    /// again on destroy.
    /// </summary>
    private GameObject mAlertEffect = null;
    /// <summary>
    /// Set once, when the boss camera zoom fires. It stops the zoom from repeating and tells
    /// DestroyObject whether the camera must be reset.
    /// </summary>
    private bool mBossZoomOut = false;
    /// <summary>
    /// True only for the Boss and SPBoss types, not INSTANCE_BOSS. DestroyObject clears it after
    /// resetting the camera.
    /// </summary>
    private bool mIsBoss = false;
    /// <summary>
    /// Chapter IDs that belong to this NPC and are also in the role's enterable list. Each
    /// visibility check clears the list first, and a non-empty result makes the door visible.
    /// </summary>
    private List<long> mUnionDIs = new List<long>();
    private bool mIsFuncNpc;
    /// <summary>
    /// Set by CheckTaskVisible: true when this NPC maps to at least one chapter list, false when
    /// the lookup returns null.
    /// </summary>
    private bool mSingleCopyUse;
    /// <summary>
    /// Looping effect for convoy NPCs. It stays null until OnConvoyFastRunEffectComplete stores it,
    /// and its visibility follows ConvoyWERideRatio.
    /// </summary>
    private GameObject ConvoyLordFastRunEffect;
    /// <summary>
    /// Effects spawned by the seal stages. They are returned to the pool by ClearSealEffect.
    /// </summary>
    private List<GameObject> mSealEffectList = new List<GameObject> ();
    /// <summary>
    /// Seal stage entries, filled once from game data by GetSealGameData. OnNpcSealPointsChange
    /// reads the first three in order.
    /// </summary>
    private List<GameDefine.SealBoosItem> mSealData = new List<GameDefine.SealBoosItem> ();
    /// <summary>
    /// Destination used only by MoveState in control move mode to decide whether the walk goes left
    /// or right.
    /// </summary>
    public Vector3 TargetDest = new Vector3 (9999,9999, 9999);

    /// <summary>
    /// Volume read once in the constructor and passed to PlayAudio for bubble-talk sounds.
    /// </summary>
    private float mNpcTalkV;
    public GameObject CircleShadow;
    public Transform CameraPoint
    {
        get { return mCameraPoint; }
        set { mCameraPoint = value; }
    }
    /// <summary>
    /// Per-model rotation smoothing factor, set by SetRotateLerpData.
    /// </summary>
    public float mRotateLerp { get; set; }

    public NpcObject()
    {
        mNpcTalkV = GameTools.FloatParse(GameData.GetGameData("NpcTalkVolume"));
    }
    //创建物体
    public override void CreateObject()
    {
        // The layer is set before any model exists, so the GameObject is tagged as NPC from
        // creation.
        gameObject.layer = LayerMask.NameToLayer("NPC");
        mIsFuncNpc = (Script == "FunctionNpc");

        
        // Scripts in this list are combat-capable. They get will display, HP and level handlers,
        // collision and buffs. The list differs from the one in InstantiateComplete.
        if (Script == "NormalNpc" || Script == "SkillNpc" || Script == "GuideNpc" || Script == "SummonNpc" ||
            Script == "NinjaArenaNpc" || Script == "GroupPKNpc" || Script == "EventNpc" || Script == "ConvoyNpc" ||
            Script == "BonfireAffectNpc" || Script == "Mounts" || Script == "WorldWarMounts" || Script == "WorldWarCannon" 
            || Script == "WorldWarFlag")
        {
            mWillRate = 1.0f;
            mIsNormalNpc = true;
            // NpcType is copied to the base property here and refreshed later by OnNpcTypeChange.
            int type = DataObject.QueryPropInt("NpcType");
            NpcType = type;
            //普通NPC
            //如果怪物有气势， 是否显示气势由怪物配置决定
            if ((type == (int)GameDefine.eUnitObjectNpcType.Boss || type == (int)GameDefine.eUnitObjectNpcType.INSTANCE_BOSS ||
                type == (int)GameDefine.eUnitObjectNpcType.SPBoss || Script == "NinjaArenaNpc") &&
                DataObject.QueryPropInt("MaxWill") < 99999)
            {
                // Will display needs a boss type or the NinjaArenaNpc script, and also MaxWill
                // below 99999. For example, a Boss with MaxWill 99999 shows no will.
                mShowWill = true;
            }
            else
            {
                mShowWill = false;
            }
            if (type == (int)GameDefine.eUnitObjectNpcType.Boss || type == (int)GameDefine.eUnitObjectNpcType.SPBoss)
            {
                // Both the private flag and the base IsBoss are set: the private one drives the
                // camera zoom in OnUpdate and DestroyObject.
                mIsBoss = true;
                IsBoss = true;
            }
            RegistPropChange("Level", OnLevelChange);
            RegistPropChange("Hp", OnHpChange);
            RegistPropChange("MoveSpeed", OnMoveSpeedChange);
            RegistPropChange("NameColor", OnHpColorChange);
            RegistPropChange("ShowingState", OnChangeShowingState, false);
            IsComputeCollision = true;
            // Without config data the method returns at once. That skips collision size, the grid
            // list, buffs, the convoy and function-NPC listeners, the talk setup and
            // base.CreateObject.
            if (npcConfigData == null)
            {
                LogManager.Instance.LogError("NpcItem null: id = ", ConfigId);
                return;
            }
            if (npcConfigData.IsKillStar == 1)
            {
                IsKillBoss = true;
            }
            // Collision radius from config, passed each frame to SetDynamicCollisionSize in
            // OnUpdate.
            mCollisionSize = npcConfigData.CollideRadius;
            mCurrentGrids = new List<int>();
            AddBuffBase();
        }
        if(Script == "ConvoyNpc")
        {
            // Drives ConvoyLordFastRunEffect visibility through OnConvoyWERideRatioChange.
            RegistPropChange("ConvoyWERideRatio",OnConvoyWERideRatioChange);
        }
        // Created for every script, so CancelOldGrid can always iterate it.
        mLastGrids = new List<int>();
        if (mIsFuncNpc)
        {
            // These listeners are removed in DestroyObject under the same mIsFuncNpc check.
            ClientEventManager.Instance.AddEventListener("TaskChanged", OnTaskChanged);
            ClientEventManager.Instance.AddEventListener("OnCheckTeamEntryValidated", OnCheckTeamEntryValidated);
        }
        
        // Config for bubble talk is read before the model loads, so UpdateRangeTalk can start as
        // soon as OnUpdate runs.
        StarCheckRangeTalk();
        SetRotateLerpData(ModelId);
		RegistPropChange("NpcType", OnNpcTypeChange);
        // Base creation runs last, after all handlers are registered.
        base.CreateObject();
    }
	
	/// <summary>
	/// Reads the key "RotateLerp_" plus the model ID. When the parsed value is approximately zero,
	/// the factor falls back to 0.02.
	/// </summary>
	public void SetRotateLerpData(string modelId)
	{
		string rotateLerpDataStr = GameData.GetGameData("RotateLerp_" + modelId);
		mRotateLerp = GameTools.FloatParse(rotateLerpDataStr);
		if(Mathf.Approximately(mRotateLerp,0.0f))
		{
			mRotateLerp = 0.02f;
		}
	}
    //排他性状态改变
    private void OnExclusiveNameChange(string propName)
    {
        // Renames only once a HUD exists. Before that, InstantiateComplete builds the name itself.
        if (HudComponent != null)
        {
            UpdateName();
        }
    }
    //血条颜色改变
    private void OnHpColorChange(string propName)
	{
		if (HudComponent != null)
		{
			HudComponent.ChangeNameColorByProperty();
		}
	}

    //npc类型改变
    private void OnNpcTypeChange(string propName)
    {
        // Keeps the base NpcType in step with the server property after creation.
        NpcType = DataObject.QueryPropInt("NpcType");
    }
    /// <summary>
    /// Shows or hides the blood bar and drives the matching animation for each ShowingState value.
    /// Hidden states are DEAD, HELP, LOST_IDLE, READY_IDLE, TALKING and NONE; every other value
    /// shows the bar. KillStarCreatNPC is dispatched on every change.
    /// </summary>
    private void OnChangeShowingState(string propName)
    {
        int newState = DataObject.QueryPropInt("ShowingState");
        GameDefine.ShowingStep eState = (GameDefine.ShowingStep)newState;
        if (eState == GameDefine.ShowingStep.DEAD || eState == GameDefine.ShowingStep.HELP ||
            eState == GameDefine.ShowingStep.LOST_IDLE || eState == GameDefine.ShowingStep.READY_IDLE || 
            eState == GameDefine.ShowingStep.TALKING ||eState == GameDefine.ShowingStep.NONE)
        {
            if (HudComponent != null)
            {
                HudComponent.SetBloodBarVisible(false);
            }
        }
        else
        {
            if (HudComponent != null)
            {
                HudComponent.SetBloodBarVisible(true);
            }

        }
        // 逐鹿小怪死亡动画
        if (eState == GameDefine.ShowingStep.DEAD)
        {
            // On death, ready-idle is switched off first, so the loss animation is not overridden
            // by the ready-idle pose.
            if (AnimatorComponent != null)
            {
                AnimatorComponent.PlayBossReadyIdle(false);
                AnimatorComponent.PlayBossLoss();
            }
        }
        else if (eState == GameDefine.ShowingStep.READY_IDLE)
        {
            if (AnimatorComponent != null)
            {
                AnimatorComponent.PlayBossReadyIdle(true);
            }
        }
        else if (eState == GameDefine.ShowingStep.TALKING)
        {
            // TALKING and every unlisted state both leave ready-idle and force Idle.
            if (AnimatorComponent != null)
            {
                AnimatorComponent.PlayBossReadyIdle(false);
                AnimatorComponent.ForcePlayAction(ActionDefine.Idle, true);
            }
        }
        else
        {
            if (AnimatorComponent != null)
            {
                AnimatorComponent.PlayBossReadyIdle(false);
                AnimatorComponent.ForcePlayAction(ActionDefine.Idle, true);
            }
        }
        ClientEventManager.Instance.DispatchEvent("KillStarCreatNPC", null);
    }

    //使用常规运镖车速度
    private void OnConvoyWERideRatioChange(string propName)
    {
        // Returns until the asynchronously played convoy effect has been delivered to
        // OnConvoyFastRunEffectComplete.
        if (ConvoyLordFastRunEffect == null)
        {
            return;
        }

        float wERideRatio = DataObject.QueryPropFloat("ConvoyWERideRatio");
        // Only a ratio above 1 shows the effect: 1.5 shows it, while exactly 1.0 hides it.
        if(wERideRatio > 1.0f)
        {
            ConvoyLordFastRunEffect.SetActive(true);
        }
        else
        {
            ConvoyLordFastRunEffect.SetActive(false);
        }
    }
	
    /// <summary>
    /// Hiding only deactivates an existing instance. Showing reuses the instance, then tries the
    /// pool, then falls back to an async load whose callback AlertEffectLoadOver activates the new
    /// object.
    /// </summary>
    private void SetAlertEffect(bool show)
    {
        if (!show)
        {
            if (mAlertEffect != null && mAlertEffect.activeSelf)
            {
                mAlertEffect.SetActive(false);
            }
        }
        else if (mAlertEffect != null)
        {
            mAlertEffect.SetActive(true);
            // ResumeEffect restarts the particle playback on the reactivated hierarchy.
            GameTools.ResumeEffect(mAlertEffect.transform);
        }
        else if (PoolManager.Instance.InPool(ResourcesDefine.mAlertEffect))
        {
            mAlertEffect = PoolManager.Instance.GetPool(ResourcesDefine.mAlertEffect);
            mAlertEffect.transform.SetParent(Transform);
            mAlertEffect.SetActive(true);
            GameTools.ResumeEffect(mAlertEffect.transform);
            // The local position is reset after parenting, so the marker sits at the NPC's origin.
            mAlertEffect.transform.localPosition = Vector3.zero;
        }
        else
        {
            IResManager.Instance.LoadAsset(ResourcesDefine.mAlertEffect, AlertEffectLoadOver, null, ".prefab");

        }
    }

    /// <summary>
    /// Prepares the lock-on marker, scaled and lifted by the config's LockScale and LockOffset,
    /// then listens for lock changes. EventNpc scripts with CanBeLocked false get neither.
    /// </summary>
    private void SetTargetEffect()
    {
        if (DataObject == null)
        {
            return;
        }

        NpcItem item = NpcData.GetNpcItem(ConfigId);
        if (item == null)
        {
            LogManager.Instance.LogError("NpcItem null:", ConfigId);
            return;
        }

        if (Script == "EventNpc" && !item.CanBeLocked)
        {
            return;
        }

        if (PoolManager.Instance.InPool(ResourcesDefine.mTargetEffect))
        {
            mTargetEffect = PoolManager.Instance.GetPool(ResourcesDefine.mTargetEffect);
            mTargetEffect.transform.SetParent(Transform);
            // The marker starts inactive and is shown only by OnLockTarget.
            mTargetEffect.SetActive(false);
            mTargetEffect.transform.localScale = new Vector3(item.LockScale, item.LockScale, item.LockScale);
            mTargetEffect.transform.localPosition = new Vector3(0, item.LockOffset, 0);
        }
        else
        {
            IResManager.Instance.LoadAsset(ResourcesDefine.mTargetEffect, TargetEffectLoadOver, null, ".prefab");
        }

        // Removed in DestroyObject. It is added even while the marker is still loading;
        // OnLockTarget ignores events until mTargetEffect is set.
        ClientEventManager.Instance.AddEventListener("MainPanel_LockTarget", OnLockTarget);
    }

    /// <summary>
    /// Async path of SetTargetEffect. It names the instance after the resource key, so the pool can
    /// later match it, and applies the same scale and offset when config exists.
    /// </summary>
    private void TargetEffectLoadOver(UnityEngine.Object res, System.Object args)
    {
        mTargetEffect = GameObject.Instantiate(res) as GameObject;
        mTargetEffect.name = ResourcesDefine.mTargetEffect;
        mTargetEffect.transform.SetParent(Transform);
        mTargetEffect.SetActive(false);
        NpcItem item = NpcData.GetNpcItem(ConfigId);
        if (item != null)
        {
            mTargetEffect.transform.localScale = new Vector3(item.LockScale, item.LockScale, item.LockScale);
            mTargetEffect.transform.localPosition = new Vector3(0, item.LockOffset, 0);
        }
    }
    /// <summary>
    /// Async path of SetAlertEffect. It instantiates, names and parents the marker, then shows it
    /// at the local origin.
    /// </summary>
    private void AlertEffectLoadOver(UnityEngine.Object res, System.Object args)
    {
        mAlertEffect = GameObject.Instantiate(res) as GameObject;
        mAlertEffect.name = ResourcesDefine.mAlertEffect;
        mAlertEffect.transform.SetParent(Transform);
        mAlertEffect.SetActive(true);
        GameTools.ResumeEffect(mAlertEffect.transform);
        mAlertEffect.transform.localPosition = Vector3.zero;
    }

    /// <summary>
    /// The event argument is cast to an ObjID. The marker is shown only when that ID equals this
    /// NPC's Ident; any other target hides it.
    /// </summary>
    private void OnLockTarget(object obj)
    {
        SysUtils.ObjID target = (SysUtils.ObjID)obj;
        if (mTargetEffect == null)
        {
            return;
        }
        if (target != Ident)
        {
            mTargetEffect.SetActive(false);
        }
        else
        {
            mTargetEffect.SetActive(true);
        }
    }
    //模型加载完成
    public override void InstantiateComplete(GameObject go)
    {
        // Runs after the model GameObject exists. Base setup happens first, so components and
        // Transform are available for the steps below.
        base.InstantiateComplete(go);

        // A CameraPoint child marks this NPC as a camera target further down.
        CameraPoint = go.transform.Find("CameraPoint");


        if (npcConfigData != null && !mServerScaled)
        {
            // ScaleMode is a percentage: 150 gives a uniform scale of 1.5. Server-applied scale
            // takes precedence, so this is skipped when mServerScaled is set.
            float scaleF = npcConfigData.ScaleMode / 100.0f;
            ChangeResourceScale = new Vector3(scaleF, scaleF, scaleF);
            Scale = ChangeResourceScale;
        }
        if (npcConfigData != null)
        {
            if (npcConfigData.IsKillStar == 1)
            {
                // Kill-star NPCs dispatch KillStarCreatNPC when these properties change, through
                // OnHelpSkillCDBegin and OnShowingState.
                BindPropManager.BindProp(this, "HelpSkillCDBegin",OnHelpSkillCDBegin, false);
                BindPropManager.BindProp(this, "ShowingState", OnShowingState, false);
            }
        }
        if (DataObject.QueryPropInt("RoleHide") > 0)
        {
            // A hidden NPC moves to layer 20, the same layer that OnCircleShadowComplete checks to
            // decide whether the shadow stays off.
            GameTools.SetLayer(go.transform, 20);
            //隐身的时候把影子也关了，不然影子会浮在空中。
            if (CircleShadow)
            {
                CircleShadow.SetActive(false);
            }
        }
        else
        {
            // The global show-unit flag decides visibility. OcclusionNpcObject keeps its own layer
            // when visible.
            SelfVisible = UnitObjectManager.Instance.GetShowUnit();
            if (!SelfVisible)
            {
                GameTools.SetLayer(go.transform, 20);
                if (CircleShadow)
                {
                    CircleShadow.SetActive(false);
                }
            }
            else if (!(this is OcclusionNpcObject))
            {
                GameTools.SetLayer(go.transform, Layer);
            }
        }
        //普通的NPC设置在方格图
        if (Script == "NormalNpc" || Script == "SkillNpc" || Script == "GuideNpc"
            || Script == "SummonNpc" || Script == "NinjaArenaNpc" || Script == "GroupPKNpc"
            || Script == "PatrolNpc" || Script == "EventNpc" || Script == "MapNpc" ||
            Script == "BonfireAffectNpc" || Script == "ConvoyNpc" || Script == "Mounts" ||
            Script == "WorldWarMounts" || Script == "WorldWarCannon" 
            || Script == "WorldWarBattleNpc" || Script == "TrapNpc" || Script == "ShadowNpc")
        {
            // This list adds PatrolNpc, MapNpc, WorldWarBattleNpc, TrapNpc and ShadowNpc to the
            // CreateObject list. Those scripts become normal NPCs here, but their mCurrentGrids
            // stays null, so OnUpdate skips collision for them.
            mIsNormalNpc = true;

            AddSkillBase();
            AddFightBase();
            AddScriptAnimBase();
            AddMoveBase();
            AddFSMBase();
            AddWeaponBase();
            
            // These flags tell other systems to treat this unit as an NPC, not as a role or
            // player.
            IsTrajactoryNpcObject = false;
            IsRole = false;
            IsPlayer = false;
            IsNpc = true;



            // HP reaches the HUD as HpRatio against a fixed maximum of 100.
            int hp = DataObject.QueryPropInt("HpRatio");
            int maxHp = 100;
            string name = DataObject.QueryPropString("NpcName");
            // Name resolution: the NpcName property first, then the localized text keyed by
            // ConfigId, and finally the raw ConfigId digits when both are empty.
            if (String.IsNullOrEmpty(name))
            {
                long ID = ConfigId;
                Name = TextData.GetCharacterText(ID.ToString());
            }
            else
            {
                Name = name;
            }
            if (String.IsNullOrEmpty(Name))
            {
                long ID = ConfigId;
                Name = ID.ToString();
            }

            // For flagged IDs the name is a format string. The role's name fills its placeholder,
            // so "{0}" turns into that name.
            if (GameData.HasModifyNameByID(ConfigId))
            {
                if (UnitObjectManager.Instance.mRoleObject != null)
                {
                    Name = string.Format(Name, UnitObjectManager.Instance.mRoleObject.Name);
                }
            }
            
            int npcType = DataObject.QueryPropInt("NpcType");
            NpcType = npcType;

            //生物
            if (npcType == (int)GameDefine.eUnitObjectNpcType.Creture)
            {
                AddHud(Name, hp, maxHp);
            }
            else if (npcType == (int)GameDefine.eUnitObjectNpcType.NoNameNpc)
            {
                AddNpcHud(string.Empty, 0);
            }
            //竞争型
            else if (npcType == (int)GameDefine.eUnitObjectNpcType.Treasure)
            {
                long strID = ConfigId;
                Name = TextData.GetCharacterText(strID.ToString());
                AddNpcHud(Name, (int)HUDManager.HUDNpcQUA.BLUE);
            }
            // 世界BOSS Npc
            else if (npcType == (int)GameDefine.eUnitObjectNpcType.UnitObjectType_NpcTypeWorldBoss)
            {
                long bossId = ConfigId;
                Name = TextData.GetCharacterText(bossId.ToString());
                AddNpcHud(Name, (int)HUDManager.HUDNpcQUA.RED);
            }
            //雇佣NPC
            else if (npcType == (int)GameDefine.eUnitObjectNpcType.Ninja)
            {
                AddPlayerHud(Name, hp, maxHp, HUDManager.HUDType.ENEMY_PLAYER);
            }
            //收服忍者
            else if (Script == "SummonNpc")
            {
                // SubductNinja summons use an NPC-style HUD. Other summons use a player HUD; in
                // both cases team membership with the local role picks friendly or hostile
                // styling.
                if (npcType == (int)GameDefine.eUnitObjectNpcType.SubductNinja)
                {
                    if (UnitObjectManager.Instance.IsTeam(UnitObjectManager.Instance.mRoleObject, this))
                    {
                        AddNpcHud(Name, (int)HUDManager.HUDNpcQUA.BLUE);
                    }
                    else
                    {
                        AddNpcHud(Name, (int)HUDManager.HUDNpcQUA.RED);
                    }
                }
                else
                {
                    if (UnitObjectManager.Instance.IsTeam(UnitObjectManager.Instance.mRoleObject, this))
                    {
                        AddPlayerHud(Name, hp, maxHp, HUDManager.HUDType.TEAM_PLAYER);
                    }
                    else
                    {
                        AddPlayerHud(Name, hp, maxHp, HUDManager.HUDType.ENEMY_PLAYER);
                    }
                }
            }
            else if (npcType == (int)GameDefine.eUnitObjectNpcType.GuideNpc)
            {
                // A GuideNpcType of 0 means a team-style HUD; any other value means an enemy-style
                // HUD.
                if (npcConfigData.GuideNpcType == 0)
                {
                    AddPlayerHud(Name, hp, maxHp, HUDManager.HUDType.TEAM_PLAYER);
                }
                else
                {
                    AddPlayerHud(Name, hp, maxHp, HUDManager.HUDType.ENEMY_PLAYER);
                }
            }
            //怪物
            else if (npcType == (int)GameDefine.eUnitObjectNpcType.Monster)
            {
                AddNormalHud(Name, hp, maxHp, HUDManager.HUDType.MONSTER);
            }
            else if (npcType == (int)GameDefine.eUnitObjectNpcType.StatueNpc)
            {
                AddHud(string.Empty, 0, 0);
            }
            //Boss
            else if (npcType == (int)GameDefine.eUnitObjectNpcType.WORLD_BOSS ||
                npcType == (int)GameDefine.eUnitObjectNpcType.Boss ||
                npcType == (int)GameDefine.eUnitObjectNpcType.INSTANCE_BOSS ||
                npcType == (int)GameDefine.eUnitObjectNpcType.SPBoss)
            {
                AddNormalHud(Name, hp, maxHp, HUDManager.HUDType.BOSS);
            }
            //任务Npc
            else if (npcType == (int)GameDefine.eUnitObjectNpcType.ItaskNpc)
            {
                if (npcConfigData.GuideNpcType == 0)
                {
                    AddNpcHud(Name, (int)HUDManager.HUDNpcQUA.BLUE);
                }
                else
                {
                    AddNpcHud(Name, (int)HUDManager.HUDNpcQUA.RED);
                }
            }

            // For combat-facing types, HP changes broadcast MainPanel_NpcHpMsg, and RoleHide
            // changes toggle visibility through OnNpcHideChange.
            if (npcType == (int)GameDefine.eUnitObjectNpcType.Boss ||
                npcType == (int)GameDefine.eUnitObjectNpcType.SPBoss ||
                npcType == (int)GameDefine.eUnitObjectNpcType.INSTANCE_BOSS ||
                npcType == (int)GameDefine.eUnitObjectNpcType.WORLD_BOSS ||
                npcType == (int)GameDefine.eUnitObjectNpcType.Monster ||
                npcType == (int)GameDefine.eUnitObjectNpcType.Ninja ||
				npcType == (int)GameDefine.eUnitObjectNpcType.GuideNpc ||
                npcType == (int)GameDefine.eUnitObjectNpcType.TxzBase)
            {
                BindPropManager.BindProp(this, "Hp", OnNpcHpChange);
                BindPropManager.BindProp(this, "MaxHp", OnNpcHpChange);
                BindPropManager.BindProp(this, "MaxHpAdd", OnNpcHpChange, true);
                BindPropManager.BindProp(this, "RoleHide", OnNpcHideChange, true);
            }

            // The boss ring child, if present, is shown only for Boss, INSTANCE_BOSS and SPBoss,
            // and hidden for every other type.
            Transform child = go.transform.Find("boss_quan");
            if (npcType == (int)GameDefine.eUnitObjectNpcType.Boss ||
                npcType == (int)GameDefine.eUnitObjectNpcType.INSTANCE_BOSS ||
                npcType == (int)GameDefine.eUnitObjectNpcType.SPBoss)
            {
                if (child != null)
                {
                    child.gameObject.SetActive(true);
                }
            }
            else
            {
                if (child != null)
                {
                    child.gameObject.SetActive(false);
                }
            }

            // MapNpc always uses the localized name and adds a plain HUD, which replaces any HUD
            // the type switch created.
            if (Script == "MapNpc")
            {
                long ID = ConfigId;
                Name = TextData.GetCharacterText(ID.ToString());
                AddHud(Name, 0, 0);
            }
            // Every listed script except TrapNpc gets a lock-on marker.
            if (Script != "TrapNpc")
            {
                SetTargetEffect();
            }

            //如果是运镖一直播护送特效
            if (Script == "ConvoyNpc" && ConvoyLordFastRunEffect == null)
            {
                // The null check keeps repeated model loads from stacking convoy effects. The
                // callback stores the effect and hides it until the ride ratio exceeds 1.
                EffectManager.Instance.PlayEffect(this, Transform, Transform.position, true, ResourcesDefine.mConvoyLordFastRunEffect, true, OnConvoyFastRunEffectComplete);
            }
            if(Script == "WorldWarBattleNpc" || Script == "Mounts" || Script == "WorldWarMounts"
            || Script == "WorldWarCannon")
            {
                BindPropManager.BindProp(this, "WorldWarSealPoints", OnNpcSealPointsChange, true);
                BindPropManager.BindProp(this, "WorldWarChargePoints", OnChargePointChange, true);
                BindPropManager.BindProp(this, "WorldWarChargeStatus", WorldChargeStatus, true);
                // Record callbacks are keyed by Ident. DestroyObject unregisters them with the
                // same key for the same script list.
                RecordSystem.RegistRecordCallback("WorldWarSealMemberRec", this , Ident.ToString());
                RecordSystem.RegistRecordCallback("WorldWarChargeMemberRec", this , Ident.ToString());
            }

        }
        else
        {
            // Non-combat scripts with a name get a plain HUD built from the localized name.
            if (Script == "FunctionNpc" || Script == "GatherNpc" || Script == "DoorNpc" ||
                Script == "QuestionNpc" || Script == "TowerSceneDoor" || Script == "TsunadeTrialNpc" ||
                Script == "HoldingWeddingNpc" || Script == "SmokeNpc" || Script == "ItemDropsNpc" ||
                Script == "GeneralNpc" || Script == "WorldWarFlag")
            {
                long ID = ConfigId;
                Name = TextData.GetCharacterText(ID.ToString());
                AddHud(Name, 0, 0);
            }
            if (Script == "TsunadeTrialNpc")
            {
                //注册自己状态
                BindPropManager.BindProp(this, "NpcState", OnNpcStateChange, true);
            }
            if (Script == "GeneralNpc")
            {
                //注册自己召唤状态
                BindPropManager.BindProp(this, "SummonState", OnSummonStateChanged, true);
            }

            //如果是王国战雕像，界面变化
            if(Script == "StatueNpc")
            {
                // Statues show a guild name, a title and the NPC name. The bindings below rebuild
                // that HUD or swap the model when those properties change.
                string guildName = DataObject.QueryPropString("GuildName");
                long title = DataObject.QueryPropInt64("DisplayRoleTitle");
                string name = DataObject.QueryPropString("NpcName");
                AddGuildWorldWarNpcHud(guildName,title,name);
                BindPropManager.BindProp(this, "Resource", OnGuildWorldWarModelChange);
                BindPropManager.BindProp(this, "NpcName", OnGuildWorldWarPropChange);
                BindPropManager.BindProp(this, "DisplayRoleTitle", OnGuildWorldWarPropChange);
                BindPropManager.BindProp(this, "GuildName", OnGuildWorldWarPropChange);
            }
            if(Script == "WorldWarFlag")
            {
                BindPropManager.BindProp(this, "CampValue",OnWarCampValueChange, true);
            }
        }
        if (CameraPoint != null)
        {
            // The camera manager treats any NPC with a CameraPoint as the current boss target, so
            // the last such NPC loaded wins.
            CameraManager.Instance.mBoss = this;
        }
        // Bound for every script. It plays or clears the alert state through OnCurStateChange.
        BindPropManager.BindProp(this, "CurState", OnCurStateChange, true);
        RegistPropChange("ExclusiveName", OnExclusiveNameChange);
        if (Script == "TrapNpc")
        {
            BindPropManager.BindProp(this, "WorldWarTrapVisual", OnWorldWarTrapVisual, true);
        }
        if (mIsFuncNpc)
        {
            // Function NPCs act as chapter doors, and their visibility depends on quest and team
            // chapter data.
            CheckNpcVisible();
            CheckMultNpcVisible();
        }

        ClientEventManager.Instance.AddEventListener("DetectionRoleChat", TalkFontDetection);
        if (Script.Equals("SummonNpc"))
        {
            // Summons copy the fashion color, cut parts and jewelry of their master, but only when
            // the master is the local role or another player.
            SysUtils.ObjID masterID = DataObject.QueryPropObject("MasterID");
            IUnitObject master = UnitObjectManager.Instance.FindUnitObject(masterID);
            if (master is RoleObject || master is PlayerObject)
            {
                LoadOwnerFashionColor();
                UpdateOwnerFashionParts();
                LoadOwnerJewelry();
            }
        }

        if (!Script.Equals("StatueNpc"))
        {
            // Statues never play the Born action.
            CheckNpcBorn();
        }
        if (Script.Equals("PartnerNpc"))
        {
            // Partner NPCs stop here: they get no circle shadow and no default-hide handling.
            return;
        }
        NoShadowNpcInfo noShadowNpcInfo = NoShadowNpcData.GetInfoByCfgID(ConfigId);
        if (noShadowNpcInfo != null)
        {
            if (noShadowNpcInfo.NoCastShadow)
            {
                return;
            }
        }
            // Low-quality circle shadow, loaded asynchronously. OnCircleShadowComplete also
            // disables real shadow casting.
            IResManager.Instance.LoadAsset(ResourcesDefine.mCharacterLowConfCircleShadowPath, OnCircleShadowComplete, null, ".prefab");
        //由表格控制隐藏NPC
        int defType = DataObject.QueryPropInt("Type");
        GameDefine.UnitObjectType type = (GameDefine.UnitObjectType)defType;
        int hideState = DataObject.QueryPropInt("DefaultHide");

        if (type == GameDefine.UnitObjectType.UnitObjectType_Npc &&
            hideState == 1 && !QuestData.NpcNeedDisplay(ConfigId))
        {
            ShowModel(false);
            if (CircleShadow)
            {
                CircleShadow.SetActive(false);
            }
        }
        else if (QuestData.NpcNeedDisplay(ConfigId))
        {
            ShowModel(true);
        }
        else if (QuestData.NpcNeedHide(ConfigId) && Script != "QuestFlowNpc")
        {
            ShowModel(false);
        }
    }

    /// <summary>
    /// The shadow is dropped if the NPC was destroyed during the load. It is placed 0.01 above the
    /// ground height sampled at the NPC, so it does not flicker against the floor.
    /// </summary>
    private void OnCircleShadowComplete(UnityEngine.Object o , object obj)
    {
        if (IsDestroyed)
        {
            return;
        }
        if (o == null)
        {
            return;
        }
        CircleShadow = GameObject.Instantiate(o) as GameObject;
        CircleShadow.transform.SetParent(Transform);
        float groundPos = NavMeshDataManager.Instance.GetGroundHeight(Transform.position, 0.5f);
        CircleShadow.transform.position = new Vector3(Transform.position.x, groundPos + 0.01f, Transform.position.z);

        // The -90 degree X rotation lays the quad flat on the ground.
        CircleShadow.transform.localRotation = Quaternion.Euler(-90, 0, 0);
        CircleShadow.transform.localScale = new Vector3(2, 2, 2);
        if (GetComponentInChildren<Animator>())
        {
            int layerNum = GetComponentInChildren<Animator>().gameObject.layer;
            // The shadow stays hidden when the animated model is on layer 20, the layer used for
            // hidden NPCs.
            CircleShadow.SetActive(layerNum != 20);
        }
        Renderer[] allRenderers = gameObject.GetComponentsInChildren<Renderer>();
        for (int i = 0; i < allRenderers.Length; i++)
        {
            // Real shadow casting is turned off on every renderer, so only the circle shadow
            // remains.
            allRenderers[i].shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
        }
    }
    
    /// <summary>
    /// A BornState above 0 forces the Born action. AnimatorComponent is assumed to exist here.
    /// </summary>
    private void CheckNpcBorn()
    {
        int bornState = DataObject.QueryPropInt("BornState");
        if (bornState > 0)
        {
            AnimatorComponent.ForcePlayAction("Born", true);
        }
    }
    /// <summary>
    /// Compares the master's jewelry list with the stored one. The return value holds parts to
    /// load, the out list holds parts to remove, and mJewelryParts is updated. Example: stored
    /// [1,2,3] and master "2,3,4" give kept [3,2], removed [1], loaded [4], and stored [3,2,4].
    /// </summary>
    private List<int> UpdateOwnerJewlryParts(out List<int> putOffParts)
    {
        if (DataObject == null)
        {
            putOffParts = null;
            return null;
        }

        SysUtils.ObjID masterID = DataObject.QueryPropObject("MasterID");
        IUnitObject master = UnitObjectManager.Instance.FindUnitObject(masterID);
        if (master == null)
        {
            putOffParts = null;
            return null;
        }
        if (master.DataObject == null)
        {
            putOffParts = null;
            return null;
        }
        string jewelry = master.DataObject.QueryPropString("jewelry");
        // When the master wears no jewelry, every stored part is reported for removal and nothing
        // is loaded.
        if (string.IsNullOrEmpty(jewelry))
        {
            if (mJewelryParts != null)
            {
                putOffParts = mJewelryParts;
            }
            else
            {
                putOffParts = null;
            }
            mJewelryParts = null;
            return null;
        }

        List<int> jewelryParts = StringParseUntil.ParseStr2IntList(jewelry, ',');
        if (mJewelryParts != null)
        {
            putOffParts = new List<int>();
            List<int> changed = new List<int>();
            // The loop walks backwards, so RemoveAt does not shift entries that are still to be
            // visited.
            for (int i = mJewelryParts.Count - 1; i >= 0; i--)
            {
                int equip = mJewelryParts[i];
                if (jewelryParts.Contains(equip))
                {
                    mJewelryParts.RemoveAt(i);
                    jewelryParts.Remove(equip);
                    changed.Add(equip);
                }
            }

            putOffParts = mJewelryParts;
            changed.AddRange(jewelryParts);
            mJewelryParts = changed;
            return jewelryParts;
        }
        else
        {
            // On the first call nothing is worn yet, so every parsed part is loaded and none is
            // removed.
            putOffParts = null;
            mJewelryParts = jewelryParts;
            return mJewelryParts;
        }
    }

    /// <summary>
    /// First removes jewelry that is no longer worn, then puts on new pieces from the pool or from
    /// an async load.
    /// </summary>
    private void LoadOwnerJewelry()
    {
        List<int> putOffJewelry = null;
        List<int> jewelryParts = UpdateOwnerJewlryParts(out putOffJewelry);
        if (putOffJewelry != null)
        {
            for (int i = 0, count = putOffJewelry.Count; i < count; i++)
            {
                int equip = putOffJewelry[i];

                // Non-positive IDs are skipped in both passes.
                if (equip <= 0)
                {
                    continue;
                }

                FashionJewelrysItem item = FashionJewelrysData.GetJewelryItemByID(equip);

                if (item == null)
                {
                    continue;
                }

                Transform bone = FindSelfBone(item.Part);


                // Only the first child under the part's bone counts as the worn piece; it is
                // returned to the pool.
                if (bone != null && bone.childCount > 0)
                {
                    PoolManager.Instance.AddPool(bone.GetChild(0).gameObject);
                }
            }
        }

        if (jewelryParts != null)
        {
            for (int i = 0, count = jewelryParts.Count; i < count; i++)
            {
                int equip = jewelryParts[i];
                bool needLoad = true;

                if (equip <= 0)
                {
                    continue;
                }

                FashionJewelrysItem item = FashionJewelrysData.GetJewelryItemByID(equip);

                if (item == null)
                {
                    continue;
                }

                ItemDataItem itemConfig = ItemData.GetItem(item.ItemID);

                if (itemConfig == null)
                {
                    continue;
                }

                if (PoolManager.Instance.InPool(itemConfig.Resource))
                {
                    GameObject go = PoolManager.Instance.GetPool(itemConfig.Resource);
                    if (go != null)
                    {
                        PutOnJewelry(go, item);
                        needLoad = false;
                    }
                }
                if (needLoad)
                {
                    // The argument list holds [resource path, jewelry item], in the order
                    // OnLoadOwnerJewelryComplete reads them.
                    ArrayList args = new ArrayList();
                    args.Add(itemConfig.Resource);
                    args.Add(item);
                    IResManager.Instance.LoadAsset(itemConfig.Resource, OnLoadOwnerJewelryComplete, args, ".prefab");
                }
            }
        }
    }

    private void OnLoadOwnerJewelryComplete(UnityEngine.Object o, object args)
    {
        ArrayList argArray = args as ArrayList;
        FashionJewelrysItem item = argArray[1] as FashionJewelrysItem;
        GameObject go = GameObject.Instantiate<GameObject>(o as GameObject);
        // The instance is named after its resource path, so the pool can find it again under that
        // key.
        go.name = argArray[0] as string;
        PutOnJewelry(go, item);
    }
    /// <summary>
    /// Copies the master's tailor list, a comma-separated list of ints, into mFashionParts. An
    /// empty value clears the list before SetFashionCutParts is applied.
    /// </summary>
    private void UpdateOwnerFashionParts()
    {
        if (DataObject == null)
        {
            return;
        }

        SysUtils.ObjID masterID = DataObject.QueryPropObject("MasterID");
        IUnitObject master = UnitObjectManager.Instance.FindUnitObject(masterID);
        if (master == null)
        {
            return;
        }
        if (master.DataObject == null)
        {
            return;
        }

        string tailor = master.DataObject.QueryPropString("tailor");
        if (string.IsNullOrEmpty(tailor))
        {
            mFashionParts = null;
        }
        else
        {
            mFashionParts = StringParseUntil.ParseStr2IntList(tailor, ',');
        }

        SetFashionCutParts(mFashionParts);
    }

    /// <summary>
    /// Uses the master's clothing and job. The color material defaults to the model ID and switches
    /// to the fashion's ColorPath when clothing is above 0 and the path differs from the current
    /// one.
    /// </summary>
    private void LoadOwnerFashionColor()
    {
        if (DataObject == null)
        {
            return;
        }

        SysUtils.ObjID masterID = DataObject.QueryPropObject("MasterID");
        IUnitObject master = UnitObjectManager.Instance.FindUnitObject(masterID);
        if (master == null)
        {
            return;
        }
        if (master.DataObject == null)
        {
            return;
        }

        int clothing = master.DataObject.QueryPropInt("clothing");
        mFashionID = clothing;
        Job = master.Job;
        string colorPath = ModelId;
        if (clothing > 0)
        {
            FashionItem item = FashionData.GetFashionItem(clothing);
            if (item != null && mFashionColor != item.ColorPath)
            {
                colorPath = item.ColorPath;
            }
        }
        IResManager.Instance.LoadAsset(ResourcesDefine.mFashionColorPath + colorPath, OnLoadOwnerFashionColor, null, ".mat");

    }

    private void OnLoadOwnerFashionColor(UnityEngine.Object o, System.Object args)
    {
        if (o == null || ModelObject == null)
        {
            return;
        }
        // Instantiate gives this NPC its own material copy, so the loaded asset stays unchanged.
        Material material = UnityEngine.Object.Instantiate<Material>(o as Material);
        ChangeFashionColor(material);
    }

    /// <summary>
    /// 属性修改replaceHandle接口
    /// </summary>
    private void OnGuildWorldWarPropChange(IGameSceneObj sceneObj)
    {
        string guildName = DataObject.QueryPropString("GuildName");
        Int64 title = DataObject.QueryPropInt64("DisplayRoleTitle");
        string name = DataObject.QueryPropString("NpcName");
        HudComponent.InitHUD(Transform, guildName, title, name, HUDManager.HUDType.GUILDWORLDNPC);
    }
    /// <summary>
    /// model修改replaceHandle接口
    /// </summary>
    private void OnGuildWorldWarModelChange(IGameSceneObj sceneObj)
    {
        // A Resource change swaps the statue's model through OnResourceChange.
        string resource = DataObject.QueryPropString("Resource");
        this.OnResourceChange(resource);
    }
    private void OnWarCampValueChange(IGameSceneObj sceneObj)
    {
        if (HudComponent != null)
        {       
            ((HUDNpc)HudComponent).SetWorldImageFill();
        }
    }    

    /// <summary>
    /// Shows seal progress on a monster HUD. For skill-seal NPCs it also plays one staged effect
    /// per threshold.
    /// </summary>
    private void OnNpcSealPointsChange(IGameSceneObj sceneObj)
    {   
        if (DataObject == null)
        {
            return;
        }

        NpcItem dataRow = NpcData.GetNpcItem(ConfigId);
        if (dataRow == null)
        {
            return;
        }
        
        int CurWarSealPoints = DataObject.QueryPropInt("WorldWarSealPoints");
        int MaxWarSealPoints = dataRow.WarSealMaxNum;
        if (HudComponent != null)
        {
            HUDMonster hud = HudComponent as HUDMonster;
            if (hud != null)
            {
                hud.SetSealRate(CurWarSealPoints, MaxWarSealPoints);
            }            
        }

        if (dataRow.WarSealType != (int)GameDefine.WorldWarType.WarSkillSealType)   
        {
            return;
        }

        GetSealGameData();
        // At least three stage entries are needed; with fewer, no stage effect plays.
        if (mSealData.Count < 3)
        {
            return;
        }
        // With a maximum of 90, the stages fire at 30, at 60 and at exactly 90. Each call fires at
        // most one stage, so a jump straight to 90 plays only stage one in that call. Each stage
        // plays at most once per object.
        if (Math.Floor(MaxWarSealPoints / 3.0f) <= CurWarSealPoints && !mSealData[0].sealEffectState)
        {
            mSealData[0].sealEffectState = true;
            EffectManager.Instance.PlayEffect(Position, mSealData[0].id, transform, true, LoadEffectCallBack);
        }
        else if (Math.Floor(MaxWarSealPoints / 3.0f) * 2 <= CurWarSealPoints && !mSealData[1].sealEffectState)
        {
            mSealData[1].sealEffectState = true;
            EffectManager.Instance.PlayEffect(Position, mSealData[1].id, transform, true, LoadEffectCallBack);
        }
        else if (MaxWarSealPoints == CurWarSealPoints && !mSealData[2].sealEffectState)
        {
            mSealData[2].sealEffectState = true;
            EffectManager.Instance.PlayEffect(Position, mSealData[2].id, transform, true, LoadEffectCallBack);
        }
    }

    /// <summary>
    /// Parses the comma-separated effect IDs only once. Later calls return when entries already
    /// exist.
    /// </summary>
    void GetSealGameData()
    {
        if (mSealData.Count > 0)
        {
            return;
        }

        string sealData = GameData.GetGameData("SealBoosData");
        if (sealData == null)
        {
            return;
        }
        string[] sealStrData = sealData.Split(new char[] { ',' });
        for (int i = 0, count = sealStrData.Length; i < count; i++)
        {
            GameDefine.SealBoosItem item = new GameDefine.SealBoosItem();
            item.id = GameTools.IntParse(sealStrData[i]);
            item.sealEffectState = false;
            mSealData.Add(item);
        }
    }

    /// <summary>
    /// Mirrors the WorldWarChargePoints property against the config maximum on a monster HUD.
    /// </summary>
    void OnChargePointChange(IGameSceneObj sceneObj)
    {
        if (DataObject == null)
        {
            return;
        }

        if(npcConfigData == null)
        {
            return;
        }
        int CurWarChargePoints = DataObject.QueryPropInt("WorldWarChargePoints");
        int MaxWarChargePoints = npcConfigData.WarChargeMaxNum;
        if (HudComponent != null)
        {
            HUDMonster hud = HudComponent as HUDMonster;
            if (hud != null)
            {
                hud.SetChargeRate(CurWarChargePoints, MaxWarChargePoints);
            }
        }
    }

    /// <summary>
    /// Only a status of exactly 1 counts as charging.
    /// </summary>
    void WorldChargeStatus(IGameSceneObj sceneObj)
    {        
        if (DataObject == null)
        {
            return;
        }
        int CurWarChargeStatus = DataObject.QueryPropInt("WorldWarChargeStatus");
        if (CurWarChargeStatus == 1)
        {
            mChargeStatus = true;
        }
        else
        {
            mChargeStatus = false; 
        }
    }

    /// <summary>
    /// Spawned seal effects are collected so ClearSealEffect can return them to the pool.
    /// </summary>
    private void LoadEffectCallBack(UnityEngine.GameObject obj)
    {
        mSealEffectList.Add(obj);
    }

    /// <summary>
    /// Pools every spawned seal effect and empties the list. Called from DestroyObject.
    /// </summary>
    public void ClearSealEffect()
    {
        if (mSealEffectList != null)
        {
            int count = mSealEffectList.Count;
            for (int i = 0; i < count; i++)
            {
                PoolManager.Instance.AddPool(mSealEffectList[i]);
                mSealEffectList[i] = null;
            }
            mSealEffectList.Clear();
        }
    }

    /// <summary>
    /// Refreshes seal or charge member effects on the HUD when the matching world-war record
    /// changes. The HUD is cast straight to HUDMonster.
    /// </summary>
    public void WorldOperateNumberChangeRec(string strRecordName)
    {
        if (strRecordName != "WorldWarSealMemberRec" && strRecordName != "WorldWarChargeMemberRec")
        {
            return;
        }
        if (UnitObjectManager.Instance.mRoleObject == null || HudComponent == null)
        {
            return;
        }
        RoleObject role = UnitObjectManager.Instance.mRoleObject as RoleObject;
        if (strRecordName == "WorldWarSealMemberRec")
        {
            ((HUDMonster)HudComponent).SetSealEffect();
        }
        else if (strRecordName == "WorldWarChargeMemberRec")
        {
            ((HUDMonster)HudComponent).SetChargeEffect();
        }
    }
    private void OnConvoyFastRunEffectComplete(GameObject go)
    {
        // The convoy effect starts hidden; OnConvoyWERideRatioChange turns it on when the ride
        // ratio exceeds 1.
        ConvoyLordFastRunEffect = go;
        ConvoyLordFastRunEffect.SetActive(false);
    }
    /// <summary>
    /// ALERT forces the Alert action and shows the marker. Any other state hides the marker, and
    /// Idle is forced only if the animator is currently in alert.
    /// </summary>
    private void OnCurStateChange(IGameSceneObj sceneObj)
    {
        int newState = DataObject.QueryPropInt("CurState");
        if (newState == (long)GameDefine.WarkLogicState.ALERT)
        {
            if (AnimatorComponent != null)
            {
                AnimatorComponent.ForcePlayAction("Alert", true);
            }
            SetAlertEffect(true);
        }
        else
        {
            if (AnimatorComponent != null && AnimatorComponent.isAlert)
            {
                AnimatorComponent.ForcePlayAction("Idle", true);
            }

            SetAlertEffect(false);
        }
    }
    /// <summary>
    /// Dispatches KillStarCreatNPC only when ShowingState returns to NONE.
    /// </summary>
    private void OnShowingState(IGameSceneObj sceneObj)
    {
        long value = DataObject.QueryPropInt("ShowingState");
        if (value == (int)GameDefine.ShowingStep.NONE)
        {
            string name = DataObject.QueryPropString("Name");
            if (String.IsNullOrEmpty(name))
            {
                Int64 confID = ConfigId;
                name = TextData.GetCharacterText(confID.ToString());
            }
            ClientEventManager.Instance.DispatchEvent("KillStarCreatNPC", null);
        }
    }
    private void OnHelpSkillCDBegin(IGameSceneObj sceneObj)
    {
        ClientEventManager.Instance.DispatchEvent("KillStarCreatNPC", null);
    }
	
	
    /// <summary>
    /// Passes the raw NpcState value to the HUD, for TsunadeTrialNpc.
    /// </summary>
    private void OnNpcStateChange(IGameSceneObj sceneObj)
    {
        int value = DataObject.QueryPropInt("NpcState");
        HudComponent.ShowNpcState(value);
    }

    /// <summary>
    /// The EXIST state shows the "zhaohuan" task flag and the function icon; any other state clears
    /// both.
    /// </summary>
    private void OnSummonStateChanged(IGameSceneObj sceneObj)
    {
        GameDefine.TSBOSSSTATE state = (GameDefine.TSBOSSSTATE)DataObject.QueryPropInt("SummonState");
        if(state == GameDefine.TSBOSSSTATE.TSBOSSSTATE_EXIST)
        {
            HudComponent.UpdateHudTaskFlag(transform, "zhaohuan");
            HudComponent.ShowFuncIconStatus(true);
        }
        else
        {
            HudComponent.UpdateHudTaskFlag(transform, string.Empty);
            HudComponent.ShowFuncIconStatus(false);
        }
    }
	
    private void OnNpcHideChange(IGameSceneObj sceneObj)
    {
        // RoleHide above 0 is passed as true, and SetInvisible(true) hides the model and shadow.
        bool visible = DataObject.QueryPropInt("RoleHide")>0 ? true : false;
        SetInvisible(visible);
    }
	
    private void OnNpcHpChange(IGameSceneObj sceneObj)
    {
        ClientEventManager.Instance.DispatchEvent("MainPanel_NpcHpMsg", Ident);
    }

    /// <summary>
    /// True hides the model and shadow. False shows them again only when SelfVisible is false;
    /// otherwise nothing changes.
    /// </summary>
    private void SetInvisible(bool visible)
    {
        if (visible)
        {
            ShowModel(false);
            if (CircleShadow)
            {
                CircleShadow.SetActive(false);
            }
        }
        else
        {
            if (!SelfVisible)
            {
                ShowModel(true);
                if (CircleShadow)
                {
                    CircleShadow.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// Picks the movement animation from MoveType when moving, and goes back to Idle when stopping.
    /// Dead NPCs are left alone.
    /// </summary>
    protected override void MoveState(bool move)
    {
        if (IsDead)
        {
            return;
        }

        if (AnimatorComponent != null)
        {
            if (move)
            {
                int defType = DataObject.QueryPropInt("MoveType");

                if (defType == (int)GameDefine.AIMoveType.None)
                {
                    AnimatorComponent.ForcePlayAction(MoveAni);
                }
                else if (defType == (int)GameDefine.AIMoveType.Patrol)
                {
                    AnimatorComponent.ForcePlayAction("Patrol");
                }
                else if (defType == (int)GameDefine.AIMoveType.control)
                {
                    // Control mode walks sideways. The side is chosen by whether TargetDest lies
                    // to the left of Transform.right, and the clip is restarted only when the side
                    // changes.
                    bool left = false;
                    if (!AnimatorComponent.isLeftWalk && !AnimatorComponent.isRightWalk)
                    {
                        left = GameTools.PointOnVectorLeft(Transform.right, TargetDest - Position);
                        if (left)
                        {
                            AnimatorComponent.ForcePlayAction("Lwalk");
                        }
                        else
                        {
                            AnimatorComponent.ForcePlayAction("Rwalk");
                        }
                    }
                    else if (AnimatorComponent.isLeftWalk)
                    {
                        left = GameTools.PointOnVectorLeft(Transform.right, TargetDest - Position);
                        if (left)
                        {
                            return;
                        }
                        else
                        {
                            AnimatorComponent.ForcePlayAction("Rwalk");
                        }
                    }
                    else if (AnimatorComponent.isRightWalk)
                    {
                        left = GameTools.PointOnVectorLeft(Transform.right, TargetDest - Position);
                        if (left)
                        {
                            AnimatorComponent.ForcePlayAction("Lwalk");
                        }
                        else
                        {
                            return;
                        }
                    }
                }
            }
            else
            {
                // While hurt the current animation is kept. Otherwise Idle is forced only from
                // locomotion or idle clips and outside the skill state, and nothing happens
                // without an FSMComponent.
                if (FSMComponent != null && FSMComponent.InState("FSMSTATE_HURT"))
                {
                    return;
                }
                    if ((AnimatorComponent.isRun || AnimatorComponent.isIdle || AnimatorComponent.isFightIdle ||
                         AnimatorComponent.isPatrol || AnimatorComponent.isBorn || AnimatorComponent.isLeftWalk ||
                         AnimatorComponent.isRightWalk))
                    {
                        if (FSMComponent != null && !FSMComponent.InState("FSMSTATE_SKILL"))
                        {
                            AnimatorComponent.ForcePlayAction("Idle");
                        }
                    }
            }
        }
    }
	
    private void CheckNpcState()
    {
        // Runs on every third frame only.
        if (Time.frameCount % 3 != 0)
        {
            return;
        }

        if (DataObject == null)
        {
            return;
        }

        int state = DataObject.QueryPropInt("CurState");
        int subState = DataObject.QueryPropInt("SubState");
        // Death or attack hides the alert marker.
        if (IsDead || state == (int)GameDefine.WarkLogicState.ATTACK)
        {
            SetAlertEffect(false);
        }
        SysUtils.ObjID ID = DataObject.QueryPropObject("LastObject");
        if (ID.IsNull())
        {
            return;
        }

        // During an active attack sub-state the NPC turns to face its last target, if that unit is
        // still known.
        if (state == (int)GameDefine.WarkLogicState.ATTACK && subState == (int)GameDefine.AttackState.ATTACK)
        {
            IUnitObject uo = UnitObjectManager.Instance.FindUnitObject(ID);
            if (uo != null)
            {
                Turn2Target(uo);
            }
        }
    }
	
    /// <summary>
    /// Door visibility: normal copies only, hide. Difficult copies, show once the role reaches
    /// DiffCopyOpenLevel. Neither kind, show.
    /// </summary>
    private void SetNoQuestChapterDoorVisible(List<long> chapterIDs)
    {
        bool haveCopyNormal = ChapterData.HasCopyBy(chapterIDs);
        bool haveCopyDiff = ChapterData.HasCopyBy(chapterIDs, false);

        if (haveCopyNormal && !haveCopyDiff)
        {
            SetInvisible(true);
        }
        else if (haveCopyDiff)
        {
            if (UnitObjectManager.Instance.mRoleObject.Level >= GameTools.DiffCopyOpenLevel())
            {
                SetInvisible(false);
            }
            else
            {
                SetInvisible(true);
            }
        }
        else
        {
            SetInvisible(false);
        }
    }

    private void SetMultiDoorVisible(List<MultiDataItem> chapterIDs)
    {
        bool haveCopyNormal = MultiSceneData.HasCopyBy(chapterIDs);
        if (!haveCopyNormal)
        {
            SetInvisible(true);
        }
        else if (UnitObjectManager.Instance.mRoleObject.Level >= GameTools.DiffCopyOpenLevel())
        {
            SetInvisible(false);
        }
        else
        {
            SetInvisible(true);
        }
    }
	
    /// <summary>
    /// Below the difficult-copy level, quest-enterable chapters decide visibility. At or above it,
    /// only chapter data decides, and a null chapter list leaves visibility unchanged.
    /// </summary>
    private void CheckNpcVisible()
    {
        if (UnitObjectManager.Instance.mRoleObject.Level < GameTools.DiffCopyOpenLevel())
        {
            CheckTaskVisible();
        }
        else
        {
            List<long> chapterIDs = ChapterData.GetChapterIDsByNPC(ConfigId);
            if (chapterIDs == null)
            {
                return;
            }
            SetNoQuestChapterDoorVisible(chapterIDs);
        }
    }

    private void CheckMultNpcVisible()
    {
        CheckTeamTaskVisible();
    }

    /// <summary>
    /// Team door: shown only when an enterable chapter matches one of this NPC's entries and the
    /// entry's location is within 0.1 units of the NPC with height ignored. An empty enterable list
    /// hides it, and the loops stop at the first match.
    /// </summary>
    private void CheckTeamTaskVisible()
    {
        List<MultiDataItem> chapterIDs = MultiSceneData.GetMultiIDsByNPC(ConfigId);

        mUnionDIs.Clear();
        if (chapterIDs == null)
        {
            return;
        }
        List<long> canChapterIDs = UnitObjectManager.Instance.QuestCanEnterChapter;
        if (canChapterIDs.Count == 0)
        {
            SetInvisible(true);
        }
        else
        {
            bool bl = false;
            for (int i = 0; i < canChapterIDs.Count; i++)
            {
                for (int j = 0; j < chapterIDs.Count; j++)
                {
                    if (chapterIDs[j].ID == canChapterIDs[i])
                    {
                        Vector3 position = Transform.position;
                        position.y = 0;
                        if (Vector3.Distance(position, chapterIDs[j].location) < 0.1f)
                        {
                            mUnionDIs.Add(chapterIDs[j].ID);
                            bl = true;
                            break;
                        }
                    }
                }
                if (bl)
                {
                    break;
                }
            }

            if (mUnionDIs.Count > 0)
            {
                SetInvisible(false);
            }
            else
            {
                SetInvisible(true);
            }
        }
    }

    /// <summary>
    /// Single-copy door: any overlap between this NPC's chapters and the enterable list shows it.
    /// With no overlap, or an empty list, the decision falls back to SetNoQuestChapterDoorVisible.
    /// </summary>
    private void CheckTaskVisible()
    {
        List<long> chapterIDs = ChapterData.GetChapterIDsByNPC(ConfigId);

        mUnionDIs.Clear();
        if (chapterIDs == null)
        {
            mSingleCopyUse = false;
            return;
        }
        mSingleCopyUse = true;


        List<long> canChapterIDs = UnitObjectManager.Instance.QuestCanEnterChapter;
        if (canChapterIDs.Count == 0)
        {
            SetNoQuestChapterDoorVisible(chapterIDs);
        }
        else
        {
            for (int i = 0; i < canChapterIDs.Count; i++)
            {
                for (int j = 0; j < chapterIDs.Count; j++)
                {
                    if (chapterIDs[j] == canChapterIDs[i])
                    {
                        mUnionDIs.Add(chapterIDs[j]);
                    }
                }
            }

            if (mUnionDIs.Count > 0)
            {
                SetInvisible(false);
            }
            else
            {
                SetNoQuestChapterDoorVisible(chapterIDs);
            }
        }
    }

    public override void OnUpdate()
    {
        base.OnUpdate();

        if (mIsNormalNpc)
        {
            CheckNpcState();

            // Old cells are cancelled before the new position is registered, so the NPC never
            // blocks the cells it has left.
            if (IsComputeCollision && mCurrentGrids != null && Transform != null)
            {
                CancelOldGrid();
                DynamicWalkableManager.Instance.SetDynamicCollisionSize(Position, mCurrentGrids, mCollisionSize);
            }
        }
        if (mIsBoss && !mBossZoomOut && UnitObjectManager.Instance.mRoleObject != null)
        {
            // The boss camera zoom fires once, when the player's role first comes within 15 units.
            // DestroyObject resets the camera only if the zoom actually fired.
            if (Vector3.Distance(UnitObjectManager.Instance.mRoleObject.Position, Position) <= 15f)
            {
                mBossZoomOut = true;
                CameraManager.Instance.CameraAct = CameraAction.CameraAction_Boss;
            }
        }

        // UpdateRangeTalk runs every tenth frame but subtracts one Time.deltaTime per call. At 60
        // frames per second, one real second lowers its cooldowns by about 0.1.
        if (Time.frameCount % 10 == 0)
        {
            UpdateRangeTalk();
        }
    }

    /// <summary>
    /// Releases last frame's cells, then copies the current cells into mLastGrids for the next
    /// frame.
    /// </summary>
    private void CancelOldGrid()
    {
        if (mLastGrids == null)
        {
            return;
        }
        for (int i = 0; i < mLastGrids.Count; i++)
        {
            DynamicWalkableManager.Instance.CancelDynamicCollision(mLastGrids[i]);
        }
        mLastGrids.Clear();

        for (int i = 0; i < mCurrentGrids.Count; i++)
        {
            mLastGrids.Add(mCurrentGrids[i]);
        }
    }
	
    /// <summary>
    /// Rebuilds the name the same way as InstantiateComplete, then adds an exclusive-owner suffix.
    /// A team owner takes precedence over a player owner.
    /// </summary>
    public override void UpdateName()
    {
        if (HudComponent == null)
        {
            return;
        }

        if (DataObject == null)
        {
            return;
        }

        string name = DataObject.QueryPropString("NpcName");
        if (String.IsNullOrEmpty(name))
        {
            Int64 confID = ConfigId;

            Name = TextData.GetCharacterText(confID.ToString());
        }
        else
        {
            Name = name;
        }
        if (String.IsNullOrEmpty(Name))
        {
            Int64 confID = ConfigId;

            Name = confID.ToString();
        }
        if (GameData.HasModifyNameByID(ConfigId))
        {
            if (UnitObjectManager.Instance.mRoleObject != null)
            {
                Name = string.Format(Name, UnitObjectManager.Instance.mRoleObject.Name);
            }
        }
        string exclusiveName = DataObject.QueryPropString("ExclusiveName");
        if (HudComponent != null)
        {
            if (DataObject.QueryPropInt("ExclusiveTeamID") != 0)
            {
                HudComponent.UpdateHudName(Transform, Name + string.Format(TextData.GetCharacterTextUseColor("name_exclusive_team"), exclusiveName));
            }
            else if (DataObject.QueryPropInt64("ExclusiveGUID") != 0)
            {
                HudComponent.UpdateHudName(Transform, Name + string.Format(TextData.GetCharacterTextUseColor("name_exclusive_player"), exclusiveName));
            }
            else
            {
                HudComponent.UpdateHudName(Transform, Name);
            }
        }

    }

    public override void UpdateTaskInfo(string taskFlag)
    {
        if (HudComponent == null)
        {
            return;
        }

        if (DataObject == null)
        {
            return;
        }

        if (HudComponent != null)
        {
            // The flag is anchored at this NPC's Transform.
            HudComponent.UpdateHudTaskFlag(Transform, taskFlag);
        }
    }

    /// <summary>
    /// A task change re-runs both door checks, so quest progress can show or hide function NPCs at
    /// runtime.
    /// </summary>
    private void OnTaskChanged(object arg)
    {
        if (!mIsFuncNpc)
        {
            return;
        }
        CheckNpcVisible();
        CheckMultNpcVisible();
    }
    /// <summary>
    /// The event carries a map ID as an int. The team prompt opens only if this NPC is that map's
    /// function NPC and is visible.
    /// </summary>
    private void OnCheckTeamEntryValidated(object arg)
    {
        if (!mIsFuncNpc)
        {
            return;
        }
        int mapID = (int)arg;
        MultiDataItem data = MultiSceneData.GetFuncNpcOpen(mapID);
        if (data != null && data.FuncNpcID == ConfigId)
        {
            if(SelfVisible)
            {
                ClientEventManager.Instance.DispatchEvent("OnOpenTeamPromptPanel", mapID);
            }
        }
    }
	
	
    public override void OnLocation(Vector3 target, float orient)
    {
        base.OnLocation(target, orient);
    }

    /// <summary>
    /// Undoes the registrations from CreateObject and InstantiateComplete before base teardown.
    /// </summary>
    public override void DestroyObject()
    {
        if (mIsFuncNpc)
        {
            ClientEventManager.Instance.RemoveEventListener("TaskChanged", OnTaskChanged);
            ClientEventManager.Instance.RemoveEventListener("OnCheckTeamEntryValidated", OnCheckTeamEntryValidated);
        }

        if (mIsBoss && mBossZoomOut)
        {
            // The camera is reset only if this boss actually triggered the zoom.
            CameraManager.Instance.CameraAct = CameraAction.CameraAction_None; CameraManager.Instance.CameraAct = CameraAction.CameraAction_Normal;

            mIsBoss = false;
        }

        if (mIsNormalNpc && mCurrentGrids != null)
        {
            // On destroy, both the current cells and the previous frame's cells still held in
            // mLastGrids are cancelled.
            for (int i = 0; i < mCurrentGrids.Count; i++)
            {
                DynamicWalkableManager.Instance.CancelDynamicCollision(mCurrentGrids[i]);
            }
            CancelOldGrid();
        }
        if (mTargetEffect != null)
        {
            PoolManager.Instance.AddPool(mTargetEffect);
            mTargetEffect = null;
        }
        if (mAlertEffect != null)
        {
            PoolManager.Instance.AddPool(mAlertEffect);
            mAlertEffect = null;
        }
        if (ConvoyLordFastRunEffect != null)
        {
            ConvoyLordFastRunEffect = null;
        }
        // Removed unconditionally. Removal is also attempted for the lock listener even when
        // SetTargetEffect never added it.
        ClientEventManager.Instance.RemoveEventListener("DetectionRoleChat", TalkFontDetection);
        ClientEventManager.Instance.RemoveEventListener("MainPanel_LockTarget", OnLockTarget);
        if (Script == "WorldWarBattleNpc" || Script == "Mounts" || Script == "WorldWarMounts"
            || Script == "WorldWarCannon")
        {
            RecordSystem.UnRegistRecordCallback("WorldWarSealMemberRec", this, Ident.ToString());
            RecordSystem.UnRegistRecordCallback("WorldWarChargeMemberRec", this, Ident.ToString());
        }
        ClearSealEffect();
        // NPC持有的影子需要释放，否则未销毁的影子会在内存中停留
        if (CircleShadow != null)
        {
            // The shadow is a plain instance, not pooled, so it is destroyed outright.
            GameObject.Destroy(CircleShadow);
            CircleShadow = null;
        }

        base.DestroyObject();
    }

    /// <summary>
    /// Watches player chat. When the local role is within SpringRange and the text contains a
    /// configured keyword, the bubble at the same index is shown, but only for story items of type
    /// 2.
    /// </summary>
    private void TalkFontDetection(object talkText)
    {
        if (talkText == null || UnitObjectManager.Instance.mRoleObject == null || HeadPoint == null) return;
        FunctionNpcItem item = FuncNpcData.GetFunctionNpcItem(ConfigId);
        if (item == null || item.TalkFontIds == null || item.BubbleIds == null) return;
        float dis = Vector3.Distance(Position, UnitObjectManager.Instance.mRoleObject.Position);
        if (dis > item.SpringRange) return;

        string talkContent = (string)talkText;
        int talkFontCount = item.TalkFontIds.Length;
        int bubbleCount = item.BubbleIds.Length;
        for (int i = 0; i < talkFontCount; i++)
        {
            TalkFontKey talk = BigWorldData.GetItemDataById(GameTools.IntParse(item.TalkFontIds[i]));
            if (talk == null) continue;
            if (talkContent.Contains(TextData.GetCSharpText(talk.fontKey)))
            {
                // Keywords without a matching bubble entry are skipped.
                if (i + 1 > bubbleCount) continue;
                StoryItem sItem = StoryData.GetStoryItem(GameTools.IntParse(item.BubbleIds[i]));
                if (sItem == null) continue;
                if (sItem.Type == 2)
                {
                    // The bubble is hidden first, so a new line replaces any bubble still on
                    // screen.
                    ShowSpeakUI(false);
                    ShowSpeakUI(true, TextData.GetQuestByLua(sItem.Content), sItem.Time);
                }
            }
        }
    }

    /// <summary>
    /// TsunadeTrialNpc gets the kill-star HUD with HP; every other script gets a green NPC HUD.
    /// Child status icons start hidden in both cases.
    /// </summary>
    public override void AddHud(string name, int hp, int maxHp)
    {
        if (Script == "TsunadeTrialNpc")
        {
            HudComponent = HUDManager.Instance.GetHUD().GetCacheHUD(HUDManager.HUDType.KILLSTARNPC);
            HudComponent.InitHUD(Transform, name, hp, maxHp, HUDManager.HUDType.KILLSTARNPC);
            HudComponent.UpdateHp(DataObject.QueryPropInt("HpRatio"));
            HUDManager.Instance.AddHud(HudComponent);
        }
        else
        {
            AddNpcHud(name, (int)HUDManager.HUDNpcQUA.GREEN);
        }
        HudComponent.ShowChildrenStatus(false);
    }

    /// <summary>
    /// HUDs come from a type-keyed cache and are registered with the manager; FreeHUD returns them.
    /// </summary>
    private void AddNpcHud(string npcName, int quality)
    {
        HudComponent = HUDManager.Instance.GetHUD().GetCacheHUD(HUDManager.HUDType.NPC);
        HudComponent.InitHUD(Transform, npcName, quality, HUDManager.HUDType.NPC);
        HUDManager.Instance.AddHud(HudComponent);
    }

    private void AddGuildWorldWarNpcHud(string guildName, long title, string name)
    {
        HudComponent = HUDManager.Instance.GetHUD().GetCacheHUD(HUDManager.HUDType.GUILDWORLDNPC);
        HudComponent.InitHUD(Transform, guildName, title, name, HUDManager.HUDType.GUILDWORLDNPC);
        HUDManager.Instance.AddHud(HudComponent);
    }

    /// <summary>
    /// Seeds the HUD with the current HpRatio right after init. Otherwise it would show only the hp
    /// argument until the next HP change.
    /// </summary>
    public void AddNormalHud(string name, int hp, int maxHp, HUDManager.HUDType type)
    {
        HudComponent = HUDManager.Instance.GetHUD().GetCacheHUD(type);
        HudComponent.InitHUD(Transform, name, hp, maxHp, type);

        HudComponent.UpdateHp(DataObject.QueryPropInt("HpRatio"));
        HudComponent.ShowChildrenStatus(false);

        HUDManager.Instance.AddHud(HudComponent);
    }

    public void AddPlayerHud(string name, int hp, int maxHp, HUDManager.HUDType type)
    {
        HudComponent = HUDManager.Instance.GetHUD().GetCacheHUD(type);
        HudComponent.InitHUD(Transform, name, hp, maxHp, type);

        HudComponent.UpdateHp(DataObject.QueryPropInt("HpRatio"));
        HudComponent.ShowChildrenStatus(false);

        HUDManager.Instance.AddHud(HudComponent);
    }

    /// <summary>
    /// Returns the HUD to the cache and drops the reference, so later handlers see null.
    /// </summary>
    protected override void FreeHUD()
    {
        if (HudComponent != null)
        {
            HUDManager.Instance.GetHUD().FreeHud(HudComponent);
            HudComponent = null;
        }
    }
	
    /// <summary>
    /// Plays a state straight on the model's Animator, bypassing AnimatorComponent. It does nothing
    /// when no controller is assigned.
    /// </summary>
    public void PlayAction(string animName)
    {
        if (ModelObject == null)
        {
            return;
        }

        Animator ani = ModelObject.GetComponent<Animator>();


        if (ani == null || ani.runtimeAnimatorController == null)
        {
            return;
        }

        ani.Play(animName);
    }

    public void ForcePlayAction(string animName)
    {
        if (AnimatorComponent != null)
        {
            AnimatorComponent.ForcePlayAction(animName, true);
        }
    }
    public void SetTalkIdleState(bool state)
    {
        if (AnimatorComponent != null)
        {
            AnimatorComponent.SetTalkIdleState(state);
        }
    }

    /// <summary>
    /// Bubble-talk state, set up by StarCheckRangeTalk and advanced by UpdateRangeTalk.
    /// </summary>
    private FuncNpcOptionItem funNpcItem;
    private bool isCheckTalk = false;
    private bool isTalkLeave = false;
    /// <summary>
    /// mRealTalkCd is the fixed pause after a bubble. mRealTalkRandomCd is a random timer that,
    /// once below zero, forces a bubble whatever the distance.
    /// </summary>
    private float mRealTalkCd = 0;
    private float mRealTalkRandomCd = 0;
    private string mTalkActionIdent;


    /// <summary>
    /// Enables bubble talk only for NPCs with a function-option entry. The random timer starts
    /// between SpeakMinTime and SpeakMaxTime.
    /// </summary>
    private void StarCheckRangeTalk()
    {
        funNpcItem = FuncNpcOptionData.GetNpcFunctionOption(ConfigId);
        if (funNpcItem == null)
        {
            isCheckTalk = false;
        }
        else
        {
            isTalkLeave = false;
            isCheckTalk = true;
            mRealTalkCd = 0;
            mRealTalkRandomCd = UnityEngine.Random.Range(funNpcItem.SpeakMinTime, funNpcItem.SpeakMaxTime);
            // Timer key unique to this NPC, so its talk-action timer does not clash with other
            // NPCs' timers.
            mTalkActionIdent = Ident + "talk";
        }
    }

    /// <summary>
    /// Returns the animator to talk-idle after the talk action's time has passed.
    /// </summary>
    private void TalkActionOver(System.Object[] obj)
    {
        if (AnimatorComponent != null)
        {
            SetTalkIdleState(true);
        }

    }

    /// <summary>
    /// After the fixed pause, the NPC speaks when the random timer expires. It also speaks when the
    /// role comes back within bubbleRange after leaving it, since isTalkLeave records the
    /// departure. Talk is checked only while the NPC is visible.
    /// </summary>
    private void UpdateRangeTalk()
    {
        if (UnitObjectManager.Instance.mRoleObject == null || funNpcItem == null)
        {
            return;
        }

        if (isCheckTalk && SelfVisible)
        {
            if (mRealTalkCd <= 0)
            {
                if (mRealTalkRandomCd < 0)
                {
                    //执行冒泡
                    StartShowTextAndAction();
                }
                else
                {
                    if (isTalkLeave)
                    {
                        float distance = Vector3.Distance(UnitObjectManager.Instance.mRoleObject.Position, this.Position);
                        if (distance <= funNpcItem.bubbleRange)
                        {
                            isTalkLeave = false;
                            //执行冒泡
                            StartShowTextAndAction();
                        }
                    }
                    else
                    {
					
                        float distance = Vector3.Distance(UnitObjectManager.Instance.mRoleObject.Position, this.Position);

                        if (distance > funNpcItem.bubbleRange)
                        {
                            isTalkLeave = true;
                        }
                    }
                }
            }
            else
            {
                mRealTalkCd = mRealTalkCd - Time.deltaTime;
            }
            mRealTalkRandomCd = mRealTalkRandomCd - Time.deltaTime;
        }

    }

    private void StartShowTextAndAction()
    {
        if (this.DataObject == null)
        {
            return;
        }


        // The talk line is chosen by the ConfigID property.
        DefaultTalkItem talkItem = FuncNpcOptionData.RandomBubbleTalk(DataObject.QueryPropInt64("ConfigID"));
        if (talkItem == null)
        {
            return;
        }
        // 随机文字
        var words = talkItem.defaultTalk;
        // 播放音频
        if (talkItem.sound != 0)
        {
            // Unity's integer Range excludes the upper bound, so the roll is 1 to 99. A
            // probability of 30 plays the sound on 30 of those 99 values.
            int random = UnityEngine.Random.Range(1, 100);
            if (random <= funNpcItem.probability)
            {
                GameSoundManager.Instance.PlayAudio(talkItem.sound, this, mNpcTalkV);
            }
        }
        
		
		
        // 播放动作
        if (string.IsNullOrEmpty(talkItem.ActionName) == false)
        {
            this.PlayAction(talkItem.ActionName);
            // TalkActionOver restores talk-idle after ActionTime.
            TimerManager.Instance.AddOnceTimer(mTalkActionIdent,talkItem.ActionTime,TalkActionOver);
        }
		
        string showWords = TextData.GetQuestText(words);
        // "{Name}" is replaced with the local role's name, and only when that role exists.
        if (showWords.LastIndexOf("{Name}") > -1)
        {
            if (UnitObjectManager.Instance.mRoleObject != null)
            {
                showWords = showWords.Replace("{Name}", UnitObjectManager.Instance.mRoleObject.Name);
            }
        }
        if (string.IsNullOrEmpty(showWords) == false)
        {
			
            // Bubble text stays on screen for 3 seconds.
            ShowSpeakUI(true, showWords, 3f);
        }
		
        // Both cooldowns restart after each bubble, so the NPC is quiet for at least bubbleCD.
        mRealTalkCd = funNpcItem.bubbleCD;
        mRealTalkRandomCd = UnityEngine.Random.Range(funNpcItem.SpeakMinTime, funNpcItem.SpeakMaxTime);
    }

    /// <summary>
    /// Forwards changes of the sit_down_rec record to EventNpcObject. Other subclasses and other
    /// records are ignored.
    /// </summary>
    public void EventNpcRecChange(string strRecordName)
    {
        if (!(this is EventNpcObject))
        {
            return;
        }
        if (!strRecordName.Equals("sit_down_rec"))
        {
            return;
        }
        (this as EventNpcObject).SitDownRecChange();
    }


    public void on_record_table(int nRecordCount)
    {
    }

    /// <summary>
    /// Row add, row remove and grid changes are forwarded to both record handlers; the other
    /// IRecord callbacks do nothing.
    /// </summary>
    public void on_record_add_row(string strRecordName, int nRow, int nRows)
    {
        WorldOperateNumberChangeRec(strRecordName);
        EventNpcRecChange(strRecordName);
    }

    public void on_record_remove_row(string strRecordName, int nRow)
    {
        WorldOperateNumberChangeRec(strRecordName);
        EventNpcRecChange(strRecordName);
    }

    public void on_record_remove_row_before(string strRecordName, int nRow)
    {
    }

    public void on_record_grid(string strRecordName, int nCount)
    {
        WorldOperateNumberChangeRec(strRecordName);
        EventNpcRecChange(strRecordName);
    }

    public void on_record_single_grid(string strRecordName, int nRow, int nCol)
    {
    }

    public void on_record_clear(string strRecordName)
    {

    }
}
