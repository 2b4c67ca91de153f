/*
 * Holds one link between two unit objects, self and target, and attaches self to target through a
 * FollowObj added to self's GameObject. SetLinkObjPos picks the kind of link from self's type. An
 * event NPC is carried or lifted on one of target's attach bones. A carrier NPC hides target's
 * model and swaps target's controls and role data for the carrier's. UnLink undoes whichever link
 * linkType records, tells target through BUnLink, and then clears the references.
 */
using System;
using SysUtils;
using UnityEngine;
using XLua;

[LuaCallCSharp][Hotfix]
public class LinkNpcManager
{
    /// <summary>
    /// No, Carry and Lift are -1, 0 and 1, the same numbers GetWorldActionType returns from the
    /// NPC's CarryType.
    /// </summary>
    public enum WorldActionType
    {
        No = -1,
        Carry,
        Lift
    }

    public SysUtils.ObjID targetObjID;

    public SysUtils.ObjID selfObjId;

    public bool isLose;

    public LinkState linkState;

    public Transform carryAttachBone;

    public Transform liftAttachBone;

    public LinkType linkType;

    public FollowObj fallowObj;

    public WorldActionType actionType = WorldActionType.No;

    public IUnitObject target { get; set; }

    public IUnitObject self { get; set; }

    public Vector3 offset { get; set; }

    public float orient { get; set; }

    public void SetAttachBone()
    {
        carryAttachBone = target.GetRightHindPos();
        liftAttachBone = target.GetLiftHindPos();
    }

    /// <summary>
    /// Only links when linkState is SUCCESS; any other state ignores the call.
    /// </summary>
    public void PlayPickUp()
    {
        if (linkState == LinkState.SUCCESS)
            EventNpcLinkOperate();
    }

    public void PlayPutDown()
    {
        UnLink();
    }

    public void UnLink()
    {
        // The follower is destroyed and dropped here; EventNpcLinkOperate and
        // CarrierNpcLinkOperate add a fresh one whenever fallowObj is null.
        if (fallowObj != null)
            UnityEngine.Object.Destroy(fallowObj);
        fallowObj = null;
        // linkType decides which cleanup runs, so it must still hold the link's type at this
        // point; ClearData resets it only at the end.
        if (linkType == LinkType.Carry)
            UnLinkSetEventNpcPos();
        else if (linkType == LinkType.Carrier)
            UnLinkSetPlayerState();
        if (target != null)
            target.BUnLink(this);
        if (linkType == LinkType.Carrier)
            ClientEventManager.Instance.DispatchEvent("MainPanelSkillDesBtnEvent", false);
        ClearData();
    }

    public void SetLinkObjPos()
    {
        if (self is EventNpcObject)
        {
            if (null == target || null == target.AnimatorComponent)
                return;
            // IsOperateLiftState is called before isMoveBox and isLiftState are read. When both
            // flags are set, the move-box branch wins and LiftIdle is not played.
            target.IsOperateLiftState();
            if (target.isMoveBox)
            {
                EventNpcLinkOperate();
                target.AnimatorComponent.CarryIdle();
                return;
            }
            if (target.isLiftState)
            {
                EventNpcLinkOperate();
                target.AnimatorComponent.LiftIdle();
            }
        }
        else
        {
            // Any self type other than EventNpcObject or CarrierNpcObject leaves the link
            // untouched.
            if (!(self is CarrierNpcObject))
                return;
            CarrierNpcLinkOperate();
        }
    }

    private void CarrierNpcLinkOperate()
    {
        if (null == target)
            return;
        UnitObjectManager.Instance.SetAutoFight(false);
        ClientEventManager.Instance.DispatchEvent("AutoFight_False", null);
        linkType = LinkType.Carrier;
        target.SetModelActive(false);
        (self as CarrierNpcObject).SetInEffectActive(false);
        if (fallowObj == null)
            fallowObj = self.Transform.gameObject.AddComponent<FollowObj>();
        // Target is first placed at the carrier's local position and rotation. From then on, the
        // follower keeps the carrier at offset from target's model and at target's rotation.
        target.Transform.localPosition = self.Transform.localPosition;
        target.targetRotation = self.Transform.rotation;
        target.Rotation = self.Transform.rotation;
        fallowObj.BindData(offset, target.ModelObject.transform, target.Transform);
        target.mIsCarrier = true;
        // The carrier's ModelId is parsed to a long to look up its ChangeRoleData. A null result
        // is still passed to SetCharacterCtrl but skips the look-at change.
        ChangeRoleData changeRoleInfo = SkillData.GetChangeRoleInfo(GameTools.LongParse(self.ModelId));
        target.SetCharacterCtrl(false, changeRoleInfo);
        if (target is RoleObject)
        {
            RoleObject roleObject = target as RoleObject;
            target.SetCarrierRoleData(self.ModelId);
            if (changeRoleInfo != null)
                roleObject.SetLookAtPostion(changeRoleInfo.LookAtPoint);
            CameraManager.Instance.ResetCamera();
            roleObject.CheckSkillVisble = true;
            ClientEventManager.Instance.DispatchEvent("Role_ChangeResource", changeRoleInfo);
        }
        fallowObj.StartFallow();
        if (self.HudComponent != null)
        {
            HUDMonster hUDMonster = self.HudComponent as HUDMonster;
            if (hUDMonster != null)
            {
                hUDMonster.CarrierName(true);
            }
        }
        ClientEventManager.Instance.DispatchEvent("MainPanelSkillDesBtnEvent", true);
        ClientEventManager.Instance.DispatchEvent("CarrierMainHpAndMpEvent", selfObjId);
    }

    /// <summary>
    /// Reverses CarrierNpcLinkOperate: shows target's model again, gives back its controls and role
    /// data, and drops the carrier to the ground where it stands.
    /// </summary>
    private void UnLinkSetPlayerState()
    {
        if (null != target)
        {
            target.SetModelActive(true);
            target.mIsCarrier = false;
            if (null != self)
            {
                ChangeRoleData changeRoleInfo = SkillData.GetChangeRoleInfo(GameTools.LongParse(self.ModelId));
                target.SetCharacterCtrl(true, changeRoleInfo);
            }
            if (target is RoleObject)
            {
                RoleObject roleObject = target as RoleObject;
                roleObject.BindModelSkill(target.ModelId);
                roleObject.SetChangeRoleBack(target.ModelId);
                roleObject.SetLookAtPostion(roleObject.mDefaultLookAtPos);
                roleObject.CheckSkillVisble = true;
                ClientEventManager.Instance.DispatchEvent("Role_ChangeResource", null);
            }
        }
        ClientEventManager.Instance.DispatchEvent("CarrierMainHpAndMpEvent", null);
        if (null == self)
            return;
        if (self.HudComponent != null)
        {
            HUDMonster hUDMonster = self.HudComponent as HUDMonster;
            if (hUDMonster != null)
            {
                hUDMonster.CarrierName(false);
            }
        }
        // x and z come from self's local position, but y is replaced by the ground height at that
        // point, and the result is written to the world position.
        Vector3 position = Vector3.zero;
        position.x = self.Transform.localPosition.x;
        position.y = self.Transform.localPosition.y;
        position.z = self.Transform.localPosition.z;
        position.y = NavMeshDataManager.Instance.GetGroundHeight(self.transform.localPosition);
        self.Transform.position = position;
        (self as CarrierNpcObject).SetInEffectActive(true);
    }

    private void EventNpcLinkOperate()
    {
        SetAttachBone();
        if (fallowObj == null)
            fallowObj = self.Transform.gameObject.AddComponent<FollowObj>();
        linkType = LinkType.Carry;
        // With CarryType 0 self rides carryAttachBone, and with 1 it rides liftAttachBone. Any
        // other value, including -1 for a missing unit or NpcItem, binds nothing, so the follower
        // keeps its earlier targets, or does nothing if it was just added.
        int worldActionType = GetWorldActionType(self);
        if (worldActionType == 0)
        {
            actionType = WorldActionType.Carry;
            fallowObj.BindData(offset, carryAttachBone, target.Transform);
        }
        else if (worldActionType == 1)
        {
            actionType = WorldActionType.Lift;
            fallowObj.BindData(offset, liftAttachBone, target.Transform);
        }
        fallowObj.StartFallow();
    }

    private int GetWorldActionType(IUnitObject unitObj)
    {
        if (null == unitObj)
            return -1;
        NpcItem npcItem = NpcData.GetNpcItem(unitObj.ConfigId);
        if (npcItem == null)
            return -1;
        return npcItem.CarryType;
    }

    private void UnLinkSetEventNpcPos()
    {
        if (null != self && self.DataObject != null)
        {
            NpcItem npcItem = NpcData.GetNpcItem(self.ConfigId);
            // A missing NpcItem takes the else branch too. For CarryType 0 at local (3, 5, 7),
            // self lands at (3, ground height, 7); for CarryType 1 it goes to (3, -1000, 7).
            if (npcItem != null && npcItem.CarryType != 1)
            {
                Vector3 position = Vector3.zero;
                position.x = self.Transform.localPosition.x;
                position.y = self.Transform.localPosition.y;
                position.z = self.Transform.localPosition.z;
                position.y = NavMeshDataManager.Instance.GetGroundHeight(self.transform.localPosition);
                self.Transform.position = position;
            }
            else
            {
                Vector3 position2 = Vector3.zero;
                position2.x = self.Transform.localPosition.x;
                position2.y = -1000f;
                position2.z = self.Transform.localPosition.z;
                self.Transform.position = position2;
            }
            UnitObjectManager.Instance.EventNpcEffectState(self, true);
        }
    }

    /// <summary>
    /// Only the two references and the two state enums are reset; offset, orient, actionType, the
    /// attach bones and the object ids keep their values.
    /// </summary>
    private void ClearData()
    {
        target = null;
        self = null;
        linkType = LinkType.Null;
        linkState = LinkState.NULL;
    }
}
