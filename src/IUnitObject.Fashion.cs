/*
 * Finishes a unit once its model GameObject has been instantiated, and keeps its appearance in
 * step with server-side properties. InstantiateComplete fixes the layer and collider, caches named
 * anchor transforms, runs per-script spawn behaviour, then binds property-change callbacks on
 * DataObject so later updates go through the handlers below. Clothing, cut parts, colour material
 * and jewelry are each read from string or int properties and compared with cached fields
 * (mFashionID, mFashionColor, mFashionParts, mJewelryParts), so only the differences are applied
 * to child transforms of ModelObject. Will points are rebuilt by SetWillInfo and then raised step
 * by step by WillAdd until they reach the maximum.
 */
using SysUtils;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using XLua;
using Vectrosity;
using DG.Tweening;

/// <summary>游戏基础单位对象类</summary>
public partial class IUnitObject : MonoBehaviour
{
    // 实例完成接口
    virtual public void InstantiateComplete(GameObject go)
    {
        // A null model ends setup here, so no anchors are cached and no property callbacks are
        // bound for this unit.
        if (go == null)
        {
            return;
        }

        // Models that arrive on layer 20 are moved to layer 10 for players and roles and to layer
        // 12 for NPCs; other unit kinds keep layer 20.
        if (go.layer == 20)
        {
            if (this is PlayerObject || this is RoleObject)
            {
                GameTools.SetLayer(go.transform, 10);
            }
            else if (this is NpcObject)
            {
                GameTools.SetLayer(go.transform, 12);
            }
        }

        // Read after the remap, so Layer stores the final layer and not the one the prefab came
        // with.
        Layer = go.layer;

        // Every model with a capsule collider gets the same fixed size, whatever values the prefab
        // had.
        CapsuleCollider capColider = go.GetComponent<CapsuleCollider>();
        if (capColider != null)
        {
            capColider.radius = 0.25f;
            capColider.height = 1.52f;
        }


        SetCompleteInfo(go, false);

        // Anchors are looked up by child name; any missing one stays null, so code that uses
        // HeadPoint, HitPoint, EmitTransform or BossHurtPoint must allow for that.
        HeadPoint = go.transform.Find("Headpoint");
        if (HeadPoint != null)
        {
            // The head point's starting local position is kept so that it can be restored after
            // the point is moved.
            HeadPointLocalPos = HeadPoint.localPosition;
        }

        HitPoint = go.transform.Find("Hitpoint");
        EmitTransform = go.transform.Find("Emit");
        BossHurtPoint = go.transform.Find("JumpZipoint");

        if (this is NpcObject && npcConfigData != null && npcConfigData.IsBigBoss)
        {
            WorldBossHitPoint = new List<Transform>();
            Transform Point = go.transform.Find("WorldBossHitPoint");
            if (Point != null)
            {
                // Children named "1" through "10" are added in order, so index 0 holds child "1";
                // a missing child still takes its slot as null. If the parent is absent the list
                // stays empty.
                for (int i = 1; i < 11; i++)
                {
                    WorldBossHitPoint.Add(Point.Find(i.ToString()));
                }
            }
        }
        TalkCameraPoint = go.transform.Find("TalkCameraPoint");

        // A born effect plays only for these NPC scripts, and only when the config gives a nonzero
        // effect id.
        if (Script == "NormalNpc" || Script == "SkillNpc" || Script == "GuideNpc" || Script == "SummonNpc" || Script == "EventNpc")
        {
            if (npcConfigData != null && npcConfigData.BornEffect != 0)
            {
                EffectManager.Instance.PlayEffect(this, Transform.position, npcConfigData.BornEffect);
            }
        }

        if (Script.Equals("GroupPKGatherNpc"))
        {
            dropJumpOutCom = Transform.gameObject.AddComponent<DropJumpOut>();
            if (dropJumpOutCom != null)
            {
                dropJumpOutCom.DropType = DropJumpOut.DorpNpcType.P15V15Drop;
                // The spawn position is saved as the landing point before the object is moved, so
                // the drop flies from its master's position back to where it was spawned.
                Vector3 endPoint = Transform.position;

                SysUtils.ObjID OwnerID = DataObject.QueryPropObject("MasterID");
                IUnitObject Owner = UnitObjectManager.Instance.FindUnitObject(OwnerID);

                // With no master found, the component is still added but gets no data, and the
                // object stays at its spawn position.
                if (Owner != null)
                {
                    Transform.position = Owner.Transform.position;
                    dropJumpOutCom.SetData(endPoint, 1f, 2f, true);
                }
            }

        }

        if (Script.Equals("ItemDropsNpc"))
        {
            dropJumpOutCom = Transform.gameObject.AddComponent<DropJumpOut>();
            if (dropJumpOutCom != null)
            {
                dropJumpOutCom.DropType = DropJumpOut.DorpNpcType.MarryItemDrop;
                Vector3 endPoint = Transform.position;
                // Both gift-giver NPCs are found through config ids read from game data; each one
                // found plays "SendGift", but only the first one also sets the drop's start
                // position.
                long configID = long.Parse(GameData.GetGameData("MarrySendGiftNpc1"));
                IUnitObject iNpc = UnitObjectManager.Instance.FindUnitObjectByConfigId(configID);

                long configID2 = long.Parse(GameData.GetGameData("MarrySendGiftNpc2"));
                IUnitObject iNpc2 = UnitObjectManager.Instance.FindUnitObjectByConfigId(configID2);

                if (iNpc2 != null)
                {
                    NpcObject npc = iNpc2 as NpcObject;
                    npc.PlayAction("SendGift");
                }

                if (iNpc != null)
                {
                    NpcObject npc = iNpc as NpcObject;
                    npc.PlayAction("SendGift");
                    Transform.position = iNpc.Transform.position;
                    // The drop starts at the first gift NPC and lands at the original spawn
                    // position, with the same 1 and 2 values as the group PK drop.
                    dropJumpOutCom.SetMarryData(endPoint, 1f, 2f, true);
                }
            }
        }

        // Dead显示 人物对象的死亡显示由属性控制，而Npc对象的死亡由死亡通知命令控制
        OnDeadChange(null);
        // The current dead state is applied once by the call above, before the binding is made, so
        // a unit created already dead shows that at once.
        BindPropManager.BindProp(ObjectID, "Dead", OnDeadChange, false, DataObject);

        if (this is PlayerObject || this is RoleObject)
        {
            // Every binding below applies only to players and roles: stats, guild, team, PK,
            // title, world-war and jump-speed properties.
            BindPropManager.BindProp(ObjectID, "Hp", OnPlayerHPChanged, true, DataObject);
            BindPropManager.BindProp(ObjectID, "MaxHp", OnOtherPlayerInfoChange, false, DataObject);
            BindPropManager.BindProp(ObjectID, "MaxHpAdd", OnOtherPlayerInfoChange, false, DataObject);
            BindPropManager.BindProp(ObjectID, "Mp", OnPlayerMPChanged, true, DataObject);
            BindPropManager.BindProp(ObjectID, "MaxMp", OnOtherPlayerInfoChange, false, DataObject);

            BindPropManager.BindProp(ObjectID, "Level", OnOtherPlayerLevelChange, true, DataObject);
            BindPropManager.BindProp(ObjectID, "Name", OnOtherPlayerInfoChange, true, DataObject);

            BindPropManager.BindProp(ObjectID, "GuildName", OnChangeGuildName, true, DataObject);
            BindPropManager.BindProp(ObjectID, "GuildPosition", OnChangeGuildPosition, true, DataObject);

            BindPropManager.BindProp(ObjectID, "PKOpponent", OnPkOpponent, true, DataObject);
            BindPropManager.BindProp(ObjectID, "LeaderID", OnLeaderChanged, true, DataObject);

            BindPropManager.BindProp(ObjectID, "PKModel", OnPKModelChange, true, DataObject);
            BindPropManager.BindProp(ObjectID, "DisplayRoleTitle", OnRoleTitleChange, true, DataObject);
            BindPropManager.BindProp(ObjectID, "ComradeTeamMemberCount", OnRoleTitleChange, false, DataObject);
            BindPropManager.BindProp(ObjectID, "ComradeTitle", OnRoleTitleChange, false, DataObject);
            BindPropManager.BindProp(ObjectID, "ComradeTitleColor", OnRoleTitleChange, false, DataObject);
            BindPropManager.BindProp(ObjectID, "IsMarriageMarch", OnIsMarriageMarch, true, DataObject);
            BindPropManager.BindProp(ObjectID, "CarryObject", OnCarryObjChange, true, DataObject);
            BindPropManager.BindProp(ObjectID, "SitDownObject", OnSitDownObjChange, true, DataObject);

            BindPropManager.BindProp(ObjectID, "TeamID", OnPKStatusChange, false, DataObject);
            BindPropManager.BindProp(ObjectID, "GuildGuid", OnPKStatusChange, false, DataObject);
            BindPropManager.BindProp(ObjectID, "PKStatus", OnPKStatusChange, false, DataObject);
            BindPropManager.BindProp(ObjectID, "TeamProtect", OnPKStatusChange, false, DataObject);
            BindPropManager.BindProp(ObjectID, "GuildProtect", OnPKStatusChange, true, DataObject);
            BindPropManager.BindProp(ObjectID, "EvilValue", OnEvilValueChange, true, DataObject);
            BindPropManager.BindProp(ObjectID, "GrayStatus", OnGrayStatusChange, true, DataObject);

            BindPropManager.BindProp(ObjectID, "AdventureBookDivision", OnAdventureBookChange, true, DataObject);

            BindPropManager.BindProp(ObjectID, "WorldWarSquadType", WorldWarSquadTypeChange, true, DataObject);
            BindPropManager.BindProp(ObjectID, "WorldWarSealTarget", WorldWarSealTargetChange, true, DataObject);
            BindPropManager.BindProp(ObjectID, "WorldWarChargeTarget", WorldWarChargeTargetChange, true, DataObject);
            BindPropManager.BindProp(ObjectID, "WorldWarMedicineCount", WorldWarMedicneCountChange, true, DataObject);
            BindPropManager.BindProp(ObjectID, "WorldWarWoodCount", WorldWarMedicneCountChange, true, DataObject);
            BindPropManager.BindProp(ObjectID, "WorldWarPKFlag", WorldFlagPkFlagChange, true, DataObject);

            // The jump-speed handlers each copy one float into its field; base and add values are
            // kept apart so they can be combined elsewhere.
            BindPropManager.BindProp(ObjectID, "JumpStep1Speed", OnJumpStep1Speed, true, DataObject);
            BindPropManager.BindProp(ObjectID, "JumpStep1SpeedAdd", OnJumpStep1SpeedAdd, true, DataObject);
            BindPropManager.BindProp(ObjectID, "JumpStep2Speed", OnJumpStep2Speed, true, DataObject);
            BindPropManager.BindProp(ObjectID, "JumpStep2SpeedAdd", OnJumpStep2SpeedAdd, true, DataObject);

            BindPropManager.BindProp(ObjectID, "JumpSpeed", OnJumpSpeed, true, DataObject);
            BindPropManager.BindProp(ObjectID, "JumpSpeedAdd", OnJumpSpeedAdd, true, DataObject);
        }

        // Besides players and roles, two NPC scripts show fashion, so that the NinjaArenaNpc and
        // StatueNpc models can wear clothes.
        if (this is PlayerObject || this is RoleObject || Script.Equals("NinjaArenaNpc") || Script.Equals("StatueNpc"))
        {
            BindPropManager.BindProp(ObjectID, "clothing", OnPutOnClothes, false, DataObject);
            BindPropManager.BindProp(ObjectID, "jewelry", OnJewelry, false, DataObject);
            BindPropManager.BindProp(ObjectID, "tailor", OnCutClothes, false, DataObject);

            // A nonzero TransfigurationModel means the unit is using another model, so the first
            // fashion load is skipped; the bindings above still pick up later changes.
            long transfiguration = DataObject.QueryPropInt64("TransfigurationModel");

            if (transfiguration == 0 && Job != GameDefine.TempRoleJob)
            {
                // The colour is requested first; its material arrives asynchronously in
                // OnLoadFashionColor, while the cut parts and jewelry are applied now.
                LoadFashionColor();
                UpdateFashionParts();
                LoadJewelry();
            }
        }
        // Movement-lock, will and world-war camp bindings apply to every unit kind, NPCs included.
        BindPropManager.BindProp(ObjectID, "CantMove", OnCantMove, false, DataObject);
        BindPropManager.BindProp(ObjectID, "CantMoveAdd", OnCantMoveAdd, false, DataObject);
        BindPropManager.BindProp(ObjectID, "CanBeMove", OnCanBeMove, false, DataObject);
        BindPropManager.BindProp(ObjectID, "CanBeMoveAdd", OnCanBeMoveAdd, false, DataObject);

        BindPropManager.BindProp(ObjectID, "Will", OnNpcWillChange, true, DataObject);
        BindPropManager.BindProp(ObjectID, "WorldWarCamp", OnWorldWarCampChange, true, DataObject);

        // The transfiguration model goes through RegistPropChange, not BindPropManager, and its
        // handler takes the property name.
        RegistPropChange("TransfigurationModel", OnModelChange, false);

        IsOperateLiftState();

        OnCreateCallback();

        if (this is PlayerObject || this is RoleObject)
        {
            //出生处于死亡状态
            CheckPlayerBornDead();
        }
    }

    /// <summary>
    /// Switches the unit between its own resource and a transfigured model; 0 clears
    /// ChangeResource, and any other id sets it and is passed on as a string.
    /// </summary>
    private void OnModelChange(string propName)
    {
        long Transfiguration = DataObject.QueryPropInt64("TransfigurationModel");
        if (Transfiguration == 0)
            ChangeResource = false;
        else
            ChangeResource = true;

        OnResourceChange(Transfiguration.ToString());
    }

    /// <summary>
    /// Each jump handler reads its value from the scene object passed to the callback, not from
    /// DataObject.
    /// </summary>
    private void OnJumpStep1Speed(BrilaNo.Interface.IGameSceneObj sceneObj)
    {
        JumpStep1Speed = sceneObj.QueryPropFloat("JumpStep1Speed");
    }
    private void OnJumpStep1SpeedAdd(BrilaNo.Interface.IGameSceneObj sceneObj)
    {
        JumpStep1SpeedAdd = sceneObj.QueryPropFloat("JumpStep1SpeedAdd");
    }
    private void OnJumpStep2Speed(BrilaNo.Interface.IGameSceneObj sceneObj)
    {
        JumpStep2Speed = sceneObj.QueryPropFloat("JumpStep2Speed");
    }
    private void OnJumpStep2SpeedAdd(BrilaNo.Interface.IGameSceneObj sceneObj)
    {
        JumpStep2SpeedAdd = sceneObj.QueryPropFloat("JumpStep2SpeedAdd");
    }

    private void OnJumpSpeed(BrilaNo.Interface.IGameSceneObj sceneObj)
    {
        JumpSpeed = sceneObj.QueryPropFloat("JumpSpeed");
    }

    private void OnJumpSpeedAdd(BrilaNo.Interface.IGameSceneObj sceneObj)
    {
        JumpSpeedAdd = sceneObj.QueryPropFloat("JumpSpeedAdd");
    }

    /// <summary>
    /// A Dead value of exactly 1 forces the lie-on-ground action; any other value leaves the
    /// animator as it is.
    /// </summary>
    private void CheckPlayerBornDead()
    {
        int dead = DataObject.QueryPropInt("Dead");
        if (dead == 1)
        {
            AnimatorComponent.ForcePlayAction(ActionDefine.GetHitGroundLay, true);
        }
    }

    /// <summary>
    /// NPCs go on only when their script is NinjaArenaNpc or their NpcType is 3 or 7; units that
    /// are not NPCs always go on.
    /// </summary>
    private void OnNpcWillChange(BrilaNo.Interface.IGameSceneObj sceneObj)
    {
        if (this is NpcObject && Script != "NinjaArenaNpc" && NpcType != 3 && NpcType != 7)
        {
            return;
        }

        // WillRecoverTime is passed as addTime, which SetWillInfo treats as milliseconds because
        // it divides by 1000.
        SetWillInfo(DataObject.QueryPropInt("WillRecoverTime"));
    }

    private void OnNpcMaxWillChange(BrilaNo.Interface.IGameSceneObj sceneObj)
    {
        // The guard matches OnNpcWillChange but no work follows it, so no unit gets any effect
        // from this handler.
        if (this is NpcObject && NpcType != 3 && NpcType != 7)
        {
            return;
        }
    }

    /// <summary>
    /// Turns a recovery time into a gain per frame. For example, a target frame rate of 30 and
    /// addTime 2000 give 60 frames, so a MaxWill of 120 adds 2 per frame.
    /// </summary>
    public void SetWillInfo(int addTime)
    {
        int currentWill = DataObject.QueryPropInt("Will");
        int maxWill = DataObject.QueryPropInt("MaxWill");
        float totalFrame = (float)Application.targetFrameRate * addTime / 1000.0f;
        mWillFrameAdd = maxWill / totalFrame;

        mCurrentWill = currentWill;
        mMaxWill = maxWill;
        mWillRate = mCurrentWill / mMaxWill;
        // Recovery starts only when will is used up while a maximum exists; a positive current
        // will stops it. When MaxWill is 0 the flag is left unchanged.
        if (maxWill > 0 && currentWill <= 0)
        {
            mWillAdding = true;
            if (this is NpcObject)
            {
                // Only NPCs show the looping effect during recovery; players get a one-off effect
                // in WillAdd when will is full again.
                SetWillLoopEffect(true);
            }
        }
        else if (maxWill > 0 && currentWill > 0)
        {
            mWillAdding = false;
        }
    }

    /// <summary>
    /// Showing reuses the cached instance, then tries the pool, then loads the asset
    /// asynchronously; hiding only deactivates it, so the instance stays cached for the next show.
    /// </summary>
    public void SetWillLoopEffect(bool show)
    {
        if (ModelObject == null)
        {
            return;
        }

        if (show)
        {
            string PrefabPath = ResourcesDefine.mWillLoopEffect;
            if (mWillLoopEffect != null)
            {
                mWillLoopEffect.SetActive(true);
            }
            else
            {
                if (PoolManager.Instance.InPool(PrefabPath))
                {
                    mWillLoopEffect = PoolManager.Instance.GetPool(PrefabPath);
                    // A pooled instance is parented to the Bip001_Spine2 point and centred there,
                    // as the load callback does for a fresh one.
                    mWillLoopEffect.transform.SetParent(GameDefine.GetModelPoint(ModelObject.transform, GameDefine.ModelPoint.ModelPoint_Bip001_Spine2));
                    mWillLoopEffect.SetActive(true);
                    mWillLoopEffect.transform.localPosition = Vector3.zero;
                    return;
                }

                IResManager.Instance.LoadAsset(PrefabPath, WillLoopEffectLoadOver, null);
            }
        }
        else
        {
            if (mWillLoopEffect != null)
            {
                mWillLoopEffect.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Loaded once per unit; the instance is named after the resource path constant and cached in
    /// mWillLoopEffect, so later calls only reactivate it.
    /// </summary>
    private void WillLoopEffectLoadOver(UnityEngine.Object res, object args)
    {
        mWillLoopEffect = GameObject.Instantiate(res) as GameObject;
        mWillLoopEffect.name = ResourcesDefine.mWillLoopEffect;
        mWillLoopEffect.transform.SetParent(GameDefine.GetModelPoint(ModelObject.transform, GameDefine.ModelPoint.ModelPoint_Bip001_Spine2));
        mWillLoopEffect.SetActive(true);
        mWillLoopEffect.transform.localPosition = Vector3.zero;
    }

    /// <summary>
    /// Each call adds one frame's gain while recovery is on; NPCs must have NpcType 3, 15 or 7,
    /// which adds type 15 to the types allowed in OnNpcWillChange.
    /// </summary>
    private void WillAdd()
    {
        if (DataObject == null)
        {
            return;
        }

        if (this is NpcObject && NpcType != 3 && NpcType != 15 && NpcType != 7)
        {
            return;
        }

        if (mWillAdding)
        {
            mCurrentWill += mWillFrameAdd;
            // On passing the maximum, will is clamped and recovery stops; NPCs return to Idle and
            // hide the loop effect, other units play the max-will effect once.
            if (mCurrentWill > mMaxWill)
            {
                mCurrentWill = mMaxWill;
                mWillAdding = false;

                if (this is NpcObject)
                {
                    AnimatorComponent.ForcePlayAction("Idle", true);
                }

                if (this is NpcObject)
                {
                    SetWillLoopEffect(false);
                }
                else
                {
                    EffectManager.Instance.PlayEffect(this, ResourcesDefine.mWillMaxEffectPlayer);
                }
            }
            // The rate is recomputed after the clamp, so it reaches exactly 1 once will is full.
            mWillRate = mCurrentWill / mMaxWill;
        }

    }


    /// <summary>
    /// Returns true when the suit must be rebuilt: when the new item's suit differs from the cached
    /// one, or when clothing drops to 0. A new id with the same suit returns false, though the
    /// colour cache is still cleared.
    /// </summary>
    protected bool UpdateFashionID()
    {
        if (DataObject == null)
        {
            return false;
        }

        int iFashionID = DataObject.QueryPropInt("clothing");

        if (mFashionID != iFashionID)
        {
            // Clearing the colour cache on any id change makes the next UpdateFashionColor store
            // the new item's ColorPath.
            mFashionColor = null;
            mFashionID = iFashionID;

            FashionItem fashionItem = FashionData.GetFashionItem(iFashionID);
            if (fashionItem != null && this.mFashionSuit != fashionItem.Fashion)
            {
                this.mFashionSuit = fashionItem.Fashion;
                return true;
            }
            else if (iFashionID == 0)
            {
                this.mFashionSuit = 0;
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Gives the colour name for the material path: the item's ColorPath when a positive clothing
    /// id has config, and ModelId otherwise, such as with no clothes or an unknown id.
    /// </summary>
    protected string UpdateFashionColor()
    {
        if (DataObject == null)
        {
            return null;
        }

        int iFashionID = DataObject.QueryPropInt("clothing");
        if (iFashionID > 0)
        {
            FashionItem fashionItem = FashionData.GetFashionItem(iFashionID);
            if (fashionItem != null)
            {
                if (mFashionColor != fashionItem.ColorPath)
                {
                    mFashionColor = fashionItem.ColorPath;
                }

                return mFashionColor;
            }
        }

        return ModelId;
    }

    /// <summary>
    /// An empty "tailor" string means nothing is cut, so the null passed on makes
    /// SetFashionCutParts show every sub part again.
    /// </summary>
    protected void UpdateFashionParts()
    {
        if (DataObject == null)
        {
            return;
        }

        string strParts = DataObject.QueryPropString("tailor");
        if (string.IsNullOrEmpty(strParts))
        {
            this.mFashionParts = null;
        }
        else
        {
            // Parses a comma-separated list of part ids, for example "3,7" becomes [3, 7].
            this.mFashionParts = StringParseUntil.ParseStr2IntList(strParts, ',');
        }

        SetFashionCutParts(mFashionParts);
    }

    //parts 没有剪裁衣服时为null  
    protected void SetFashionCutParts(List<int> parts)
    {
        // Sub-part groups are looked up by the cached mFashionID, so UpdateFashionID must have run
        // first; with no groups for that id nothing changes.
        List<List<int>> subPartsList = FashionData.GetAllSubParts(mFashionID);

        if (subPartsList == null)
        {
            return;
        }

        if (parts == null)
        {
            // No cut list: every sub part of every group is made visible.
            for (int i = 0, count = subPartsList.Count; i < count; i++)
            {
                List<int> subParts = subPartsList[i];
                for (int j = 0, num = subParts.Count; j < num; j++)
                {
                    FashionPartItem subItem = FashionPartData.GetPartItemByID(subParts[j]);
                    if (subItem != null)
                    {
                        SetFashionPartsVisible(subItem.path, true);
                    }
                }
            }
        }
        else
        {
            for (int i = 0, count = parts.Count; i < count; i++)
            {
                FashionPartItem subItem = FashionPartData.GetPartItemByID(parts[i]);
                if (subItem != null)
                {
                    int subID = subItem.subId;

                    //subID == 0是top分组的类型
                    SetFashionPartsVisible(subItem.path, subID == 0);

                    // Walks the child chain from the cut part and hides each link until it reaches
                    // one with the same subId as the start, which ends the walk without changing
                    // that link's visibility.
                    while (subItem != null && subItem.child > 0)
                    {
                        subItem = FashionPartData.GetPartItemByID(subItem.child);
                        if (subItem != null)
                        {
                            if (subID == subItem.subId)
                            {
                                break;
                            }
                            SetFashionPartsVisible(subItem.path, false);
                        }
                    }
                }
            }
        }

    }

    //调用前确保material不为Null
    protected void ChangeFashionColor(Material newMat)
    {
        // Applies the new material to each colour part of the cached fashion, looking up sub parts
        // by this unit's Job.
        List<int> colorParts = FashionData.GetColorPartsByID(mFashionID);
        if (colorParts == null)
        {
            return;
        }

        for (int i = 0, count = colorParts.Count; i < count; i++)
        {
            int part = colorParts[i];
            List<FashionPartItem> subParts = FashionPartData.GetSubPartsByJobAndPart(Job, part);

            // A colour part with no sub parts for this job ends the whole method, so colour parts
            // after it are not recoloured.
            if (subParts == null)
            {
                return;
            }

            for (int j = 0, iCount = subParts.Count; j < iCount; j++)
            {
                FashionPartItem subItem = subParts[j];
                if (subItem != null)
                {
                    int subID = subItem.subId;
                    SetNewMaterial(subItem.path, newMat);

                    // Follows the child chain as in SetFashionCutParts, recolouring each link
                    // until the subId repeats.
                    while (subItem != null && subItem.child > 0)
                    {
                        subItem = FashionPartData.GetPartItemByID(subItem.child);
                        if (subItem != null)
                        {
                            if (subID == subItem.subId)
                            {
                                break;
                            }
                            SetNewMaterial(subItem.path, newMat);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// The same material object is assigned to every part that gets this call, so all of them share
    /// one material.
    /// </summary>
    private void SetNewMaterial(string path, Material newMat)
    {
        Transform subTrans = ModelObject.transform.Find(path);

        if (subTrans != null)
        {
            // Reading renderer.material gives this renderer its own material copy, which is
            // destroyed before the new one is assigned.
            Material oldMat = subTrans.GetComponent<SkinnedMeshRenderer>().material;
            if (oldMat != null)
            {
                GameObject.Destroy(oldMat);
            }

            subTrans.GetComponent<SkinnedMeshRenderer>().material = newMat;
        }
    }

    private void SetFashionPartsVisible(string fashionPath, bool val)
    {
        Transform trans = ModelObject.transform.Find(fashionPath);
        // SetActive is called only when the state actually changes; a path that does not exist is
        // ignored.
        if (trans != null && trans.gameObject.activeSelf != val)
        {
            trans.gameObject.SetActive(val);
        }
    }
    /// <summary>
    /// 更新饰品ID
    /// </summary>
    /// <param name="putOffParts"></param>
    /// <returns>返回要穿的饰品</returns>
    protected List<int> UpdateJewlryParts(out List<int> putOffParts)
    {
        // With no data object, nothing is removed or added and the cache is left as it is.
        if (DataObject == null)
        {
            putOffParts = null;
            return null;
        }

        string jewlryID = DataObject.QueryPropString("jewelry");
        if (string.IsNullOrEmpty(jewlryID))
        {
            // An empty "jewelry" string removes everything: the whole cached list is returned as
            // items to take off.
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

        // Compares the new ids with the cache. For example, a cache of [1,2,3] and a new "2,4"
        // give putOffParts [1,3], a cache of [2,4] and a return of [4].
        List<int> jewlrys = StringParseUntil.ParseStr2IntList(jewlryID, ',');
        if (mJewelryParts != null)
        {
            putOffParts = new List<int>();
            List<int> newJewlry = new List<int>();

            // Walking backwards lets RemoveAt run without skipping items; ids that are kept move
            // to newJewlry and leave both lists.
            for (int i = mJewelryParts.Count - 1; i >= 0; i--)
            {
                int jewlryItemID = mJewelryParts[i];
                if (jewlrys.Contains(jewlryItemID))
                {
                    mJewelryParts.RemoveAt(i);
                    jewlrys.Remove(jewlryItemID);
                    newJewlry.Add(jewlryItemID);
                }
            }

            // What stays in the old cache is what must come off; the new cache is the kept ids
            // followed by the added ones.
            putOffParts = mJewelryParts;
            newJewlry.AddRange(jewlrys);
            mJewelryParts = newJewlry;
            return jewlrys;
        }

        // With nothing cached yet, every id is new and the same list is both cached and returned.
        putOffParts = null;
        mJewelryParts = jewlrys;
        return mJewelryParts;
    }

    /// <summary>
    /// Takes off removed jewelry before putting on new pieces, using the difference from
    /// UpdateJewlryParts.
    /// </summary>
    private void LoadJewelry()
    {
        List<int> offList = null;
        List<int> newJewelry = UpdateJewlryParts(out offList);

        if (offList != null)
        {
            for (int i = 0, count = offList.Count; i < count; i++)
            {
                int jewlryID = offList[i];
                if (jewlryID > 0)
                {
                    FashionJewelrysItem jewelryItem = FashionJewelrysData.GetJewelryItemByID(jewlryID);
                    if (jewelryItem != null)
                    {
                        Transform father = FindSelfBone(jewelryItem.Part);
                        if (father != null && father.childCount > 0)
                        {
                            // Only the first child of the bone is returned to the pool, so each
                            // bone is treated as holding one piece.
                            PoolManager.Instance.AddPool(father.GetChild(0).gameObject);
                        }
                    }
                }
            }
        }

        if (newJewelry != null)
        {
            for (int i = 0, count = newJewelry.Count; i < count; i++)
            {
                int jewlryID = newJewelry[i];

                bool loadResource = true;

                if (jewlryID > 0)
                {
                    FashionJewelrysItem jewelryItem = FashionJewelrysData.GetJewelryItemByID(jewlryID);
                    if (jewelryItem != null)
                    {
                        ItemDataItem itemItem = ItemData.GetItem(jewelryItem.ItemID);
                        if (itemItem != null)
                        {
                            string path = itemItem.Resource;

                            // A pooled instance is used at once; only when the pool has none is
                            // the asset loaded asynchronously.
                            if (PoolManager.Instance.InPool(path))
                            {
                                GameObject gameObject = PoolManager.Instance.GetPool(path);
                                if (gameObject != null)
                                {
                                    PutOnJewelry(gameObject, jewelryItem);
                                    loadResource = false;
                                }
                            }

                            if (loadResource)
                            {
                                // The callback gets the resource path and the jewelry config, in
                                // that order, through the args list.
                                ArrayList arg = new ArrayList();
                                arg.Add(itemItem.Resource);
                                arg.Add(jewelryItem);

                                IResManager.Instance.LoadAsset(itemItem.Resource, OnLoadJewelryComplete, arg);
                            }
                        }
                    }
                }
            }
        }
    }

    private void LoadFashionColor()
    {
        string colorPath = UpdateFashionColor();
        // The colour material path is the colour folder constant plus the name from
        // UpdateFashionColor, loaded as a ".mat" asset.
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mFashionColorPath, colorPath), OnLoadFashionColor, null, ".mat", true);
    }

    private void OnLoadFashionColor(UnityEngine.Object o, object args)
    {
        // A callback that arrives after the model is gone, or with no asset, does nothing.
        if (o == null || ModelObject == null)
        {
            return;
        }

        // Only one colour material copy is kept per unit; the previous one is destroyed before a
        // fresh copy of the loaded asset replaces it.
        if (matFashionColor != null)
        {
            GameObject.Destroy(matFashionColor);
        }

        matFashionColor = UnityEngine.Object.Instantiate(o as Material);
        ChangeFashionColor(matFashionColor);
        if (FightComponent != null)
        {
            // Once the colours change, the fight component is told to set up the role renderers
            // again.
            FightComponent.InitRoleRendererOnPutCloth();
        }
    }

    private void ClearJewelry()
    {
        if (ModelObject == null)
            return;
        // Clearing the cache makes the next UpdateJewlryParts treat every listed id as new jewelry
        // to put on.
        mJewelryParts = null;
        // Empties every jewelry mount defined for this job, returning each mount's first child to
        // the pool.
        List<FashionJewelryPartItem> jewelrPartItemLst = FashionJewelryPartData.GetJewelryPartsByJob((byte)Job);
        if (jewelrPartItemLst != null)
        {
            for (int i = 0, count = jewelrPartItemLst.Count; i < count; i++)
            {
                FashionJewelryPartItem item = jewelrPartItemLst[i];
                if (item != null)
                {
                    Transform father = ModelObject.transform.Find(item.path);
                    if (father != null && father.childCount > 0)
                    {
                        PoolManager.Instance.AddPool(father.GetChild(0).gameObject);
                    }
                }
            }
        }

    }

}
