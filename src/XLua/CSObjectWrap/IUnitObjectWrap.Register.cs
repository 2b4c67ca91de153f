/*
 * Exposes the C# type IUnitObject to Lua through XLua by filling the lookup tables that Lua member
 * access uses. The single method first finds the ObjectTranslator bound to the Lua state. It then
 * opens the instance-side tables, adds 142 method entries, 156 property getters and 135 property
 * setters, and closes them so XLua can attach them to IUnitObject values. Next it opens the
 * class-side tables, stores one numeric constant plus one static getter and setter, and closes
 * those. Every RegisterFunc call writes into tables that the preceding Begin call left on the Lua
 * stack, so each group must stay between its own Begin and End call.
 */
using System;
using UnityEngine;
using XLua;
using RealStatePtr = System.IntPtr;


namespace XLua.CSObjectWrap
{
    public partial class IUnitObjectWrap
    {
        /// <summary>
        /// Works only through side effects on the Lua state L. Each RegisterFunc writes a
        /// name-to-callback pair into one of the tables the Begin calls pushed, and the End calls
        /// consume those tables. The tables are reached by stack position, so nothing else may be
        /// pushed onto L's stack between a Begin call and its matching End call.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
            // Fetches the translator XLua keeps for this Lua state. The same instance is handed to
            // both Begin calls and both End calls, so the instance tables and the class table are
            // recorded against the translator that will later marshal IUnitObject values for this
            // state.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The Type object is the key XLua uses to find these tables again. The instance tables
            // end up on IUnitObject's metatable and the class tables under its type, so this one
            // value must reach all four Begin and End calls.
            System.Type type = typeof(IUnitObject);
            // The counts match the entries registered below: 0 extra metamethods, 142 methods, 156
            // getters and 135 setters. XLua uses them to size the new Lua tables up front. When a
            // registration is added or removed, change the matching count with it so the presized
            // tables stay exact.
            Utils.BeginObjectRegister(type, L, translator, 0, 142, 156, 135, -1);
            
            
            // Method entries go into the table at METHOD_IDX, keyed by the exact string Lua code
            // uses, so a Lua call such as obj:MasterRole() looks up "MasterRole" and reaches
            // _m_MasterRole. The string, not the C# callback name, is the Lua-facing API. Renaming
            // one of these strings breaks every Lua caller that uses the old name, even though the
            // C# side still compiles.
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "MasterRole", _m_MasterRole);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetMoveAni", _m_SetMoveAni);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetRoleTransfer", _m_SetRoleTransfer);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ContinueTransfer", _m_ContinueTransfer);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "CancelCS", _m_CancelCS);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "CreateObject", _m_CreateObject);
            // Several names here share a stem with getter keys registered later, for example
            // OnPKModelChange with PKModel and OnTeamIDChange with TeamID. They live in different
            // tables, so a Lua script calls the first kind with colon syntax and reads the second
            // as a field, and editing one entry does not affect the other.
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnGroupPKCampChange", _m_OnGroupPKCampChange);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnTeamPKCampChange", _m_OnTeamPKCampChange);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnPKModelChange", _m_OnPKModelChange);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnPKOpponentChange", _m_OnPKOpponentChange);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnRGuidChange", _m_OnRGuidChange);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnForceChange", _m_OnForceChange);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnTeamProtectChange", _m_OnTeamProtectChange);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnTeamIDChange", _m_OnTeamIDChange);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnGuildProtectChange", _m_OnGuildProtectChange);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnGuildGuidChange", _m_OnGuildGuidChange);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnPKStatusChange", _m_OnPKStatusChange);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnGrayStatusChange", _m_OnGrayStatusChange);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetSpeak", _m_SetSpeak);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ChangeAdversaryIma", _m_ChangeAdversaryIma);
            // Lookups are exact string matches, so Lua code must use each key spelled exactly as
            // given here, including RemoveAdversatyIma next to ChangeAdversaryIma. Changing the
            // spelling of only one of these two strings changes which name Lua must call for that
            // one alone.
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "RemoveAdversatyIma", _m_RemoveAdversatyIma);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ShowSpeakUI", _m_ShowSpeakUI);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ShowEmoji", _m_ShowEmoji);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "InstantiateComplete", _m_InstantiateComplete);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetWillInfo", _m_SetWillInfo);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetWillLoopEffect", _m_SetWillLoopEffect);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "PlayNpcFixedPosEffectByIndex", _m_PlayNpcFixedPosEffectByIndex);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "EndPlayNpcFixedPosEffect", _m_EndPlayNpcFixedPosEffect);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "CheckFixedPosEffect", _m_CheckFixedPosEffect);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnWorldWarTrapVisual", _m_OnWorldWarTrapVisual);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SealAndChargeEffect", _m_SealAndChargeEffect);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnWorldWarCampChange", _m_OnWorldWarCampChange);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "CarryObjOperate", _m_CarryObjOperate);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "CarryObj", _m_CarryObj);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "PutDownCarryObj", _m_PutDownCarryObj);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ThrowObject", _m_ThrowObject);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "LiftObject", _m_LiftObject);
            // GetCarryState, GetLiftState and GetMoveBoxState are method entries. The getter and
            // setter tables separately register isCarryState, isLiftState and isMoveBox as
            // read/write properties. From Lua the first group is called as obj:GetCarryState(),
            // while the second is read or assigned as obj.isCarryState, and the two kinds of
            // access reach different callbacks.
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetCarryState", _m_GetCarryState);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetLiftState", _m_GetLiftState);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetMoveBoxState", _m_GetMoveBoxState);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsOperateLiftState", _m_IsOperateLiftState);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "BreakCarryAction", _m_BreakCarryAction);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ShowStornEffect", _m_ShowStornEffect);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnRoleTitleChange", _m_OnRoleTitleChange);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "CheckCantMove", _m_CheckCantMove);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetModelActive", _m_SetModelActive);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetCharacterCtrl", _m_SetCharacterCtrl);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnResourceChange", _m_OnResourceChange);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetParabolaDistanceData", _m_SetParabolaDistanceData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetChangeRoleData", _m_SetChangeRoleData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetCarrierRoleData", _m_SetCarrierRoleData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetChangeRoleBack", _m_SetChangeRoleBack);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "BindProp", _m_BindProp);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "UnBindProp", _m_UnBindProp);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddHud", _m_AddHud);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetHeadPosition", _m_GetHeadPosition);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetRightHindPos", _m_GetRightHindPos);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetLiftHindPos", _m_GetLiftHindPos);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ShowModel", _m_ShowModel);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpdateTaskInfo", _m_UpdateTaskInfo);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpdateName", _m_UpdateName);
            // OnUpdate is exposed to Lua like any other method entry. Nothing in this registration
            // calls it, so it runs only when some caller invokes it.
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnUpdate", _m_OnUpdate);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "DestroyComponent", _m_DestroyComponent);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "DestroyObject", _m_DestroyObject);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnObjectPropertyChange", _m_OnObjectPropertyChange);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnMoving", _m_OnMoving);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnLocation", _m_OnLocation);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ShowBloodNumber", _m_ShowBloodNumber);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddMoveBase", _m_AddMoveBase);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddAnimator", _m_AddAnimator);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddAudioListener", _m_AddAudioListener);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddFSMBase", _m_AddFSMBase);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddSkillBase", _m_AddSkillBase);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddFightBase", _m_AddFightBase);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddScriptAnimBase", _m_AddScriptAnimBase);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddBuffBase", _m_AddBuffBase);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddAttachmentBase", _m_AddAttachmentBase);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddArrowAIMIKBase", _m_AddArrowAIMIKBase);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddWeaponBase", _m_AddWeaponBase);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddLiveBase", _m_AddLiveBase);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddAutoFightBase", _m_AddAutoFightBase);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetPKFlag", _m_SetPKFlag);
            // The key SetgroupPKCampFlag has a lowercase g while its neighbour SetTeamPKCampFlag
            // does not. Because keys match exactly, Lua must use these casings as they stand.
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetgroupPKCampFlag", _m_SetgroupPKCampFlag);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetTeamPKCampFlag", _m_SetTeamPKCampFlag);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "RegistPropChange", _m_RegistPropChange);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "UnRegistPropChange", _m_UnRegistPropChange);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsLeader", _m_IsLeader);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ChangeTeam", _m_ChangeTeam);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "FightRelationChange", _m_FightRelationChange);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnLevelChange", _m_OnLevelChange);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "PlayFastRunEffect", _m_PlayFastRunEffect);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "RemoveFastRunEffect", _m_RemoveFastRunEffect);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnMoveSpeedChange", _m_OnMoveSpeedChange);
            // GetGuid is reached only by a method call. RGuid and mRGuid, registered among the
            // getters, are separate entries, and no getter named Guid is registered.
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetGuid", _m_GetGuid);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "CollectQuickRunEffect", _m_CollectQuickRunEffect);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnChuangongChange", _m_OnChuangongChange);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnSocialActionChange", _m_OnSocialActionChange);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "PlayPickUpAction", _m_PlayPickUpAction);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SaEffectComplete", _m_SaEffectComplete);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "CgEffectComplete", _m_CgEffectComplete);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnGatheringChange", _m_OnGatheringChange);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnHpChange", _m_OnHpChange);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Rotate", _m_Rotate);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "RotateLerp", _m_RotateLerp);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "RotationXZ", _m_RotationXZ);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "RotateAroundY", _m_RotateAroundY);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "CarrierTurn2Target", _m_CarrierTurn2Target);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Turn2Forward", _m_Turn2Forward);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Turn2Target", _m_Turn2Target);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SendRotate2Server", _m_SendRotate2Server);
            // Each movement and rotation name, such as Move, Stop or Rotate, has a single
            // registration. A Lua call with differing argument lists is therefore sorted out, if
            // at all, inside the matching _m_ callback rather than by several entries here.
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Move", _m_Move);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SkillStop", _m_SkillStop);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Stop", _m_Stop);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "VertifyMove", _m_VertifyMove);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetFindPathMove", _m_SetFindPathMove);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "StopAutoMove", _m_StopAutoMove);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnVisiable", _m_OnVisiable);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnInvisiable", _m_OnInvisiable);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "PlayDeadEffect", _m_PlayDeadEffect);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "CantMove", _m_CantMove);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "CanBeMove", _m_CanBeMove);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "CantRotate", _m_CantRotate);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "CantMoveSpeed", _m_CantMoveSpeed);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "CantUseSkill", _m_CantUseSkill);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Send2ServerCS", _m_Send2ServerCS);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Send2ServerCancelCS", _m_Send2ServerCancelCS);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "StopSocialAction", _m_StopSocialAction);
            // UnLink and BUnLink, like the other B-prefixed link names that follow, are distinct
            // keys, each mapped to its own callback. They are separate methods from Lua's point of
            // view, not aliases of one another.
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "UnLink", _m_UnLink);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "BUnLink", _m_BUnLink);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "LinkSuccess", _m_LinkSuccess);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "StartLink", _m_StartLink);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "BLinkTo", _m_BLinkTo);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "BLinkObjMove", _m_BLinkObjMove);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "BLinkObjRotation", _m_BLinkObjRotation);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "BLinkObjOnLocation", _m_BLinkObjOnLocation);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetLinkObj", _m_GetLinkObj);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetTargetLinkObj", _m_GetTargetLinkObj);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetPickUpObj", _m_SetPickUpObj);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetPubDown", _m_SetPubDown);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ShowSupman", _m_ShowSupman);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "HideSupman", _m_HideSupman);
            // This is the last method entry. The run from MasterRole down to here is 142
            // registrations, the method count given to BeginObjectRegister.
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpdateShadowCircleScale", _m_UpdateShadowCircleScale);
            // Getter entries go into the table at GETTER_IDX. When Lua reads a field such as
            // obj.ModelObject, XLua's index handler finds the name here and calls
            // _g_get_ModelObject to push the value. Every read goes through C# at the moment it
            // happens, not through a copy taken during registration.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ModelObject", _g_get_ModelObject);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Transform", _g_get_Transform);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "LastAutoFightPos", _g_get_LastAutoFightPos);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Position", _g_get_Position);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Scale", _g_get_Scale);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Rotation", _g_get_Rotation);
            // MiniPositionX and MiniPositionZ have getters but no setters, so Lua can read them
            // but an assignment to either is not routed to C#. 23 of the 156 getter names are
            // read-only in this way.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "MiniPositionX", _g_get_MiniPositionX);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "MiniPositionZ", _g_get_MiniPositionZ);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "DataObject", _g_get_DataObject);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Index", _g_get_Index);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Ident", _g_get_Ident);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ModelId", _g_get_ModelId);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ConfigId", _g_get_ConfigId);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ChangeResource", _g_get_ChangeResource);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Layer", _g_get_Layer);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsDestroyed", _g_get_IsDestroyed);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "shader", _g_get_shader);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "guideEffect", _g_get_guideEffect);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mIsArrow", _g_get_mIsArrow);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ChangeResourceScale", _g_get_ChangeResourceScale);
            // UnitType is another read-only name and has no _s_set_ entry in the setter table.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "UnitType", _g_get_UnitType);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "AnimatorComponent", _g_get_AnimatorComponent);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "FightComponent", _g_get_FightComponent);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "SkillComponent", _g_get_SkillComponent);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "BuffComponent", _g_get_BuffComponent);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "AutoFightComponent", _g_get_AutoFightComponent);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "MoveComponent", _g_get_MoveComponent);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "FSMComponent", _g_get_FSMComponent);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "HudComponent", _g_get_HudComponent);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ScriptAnimCompnent", _g_get_ScriptAnimCompnent);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "AttachmentComponent", _g_get_AttachmentComponent);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ArrowAIMComponent", _g_get_ArrowAIMComponent);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "WeaponComponent", _g_get_WeaponComponent);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "LiveComponent", _g_get_LiveComponent);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "HeadPoint", _g_get_HeadPoint);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "HeadPointLocalPos", _g_get_HeadPointLocalPos);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ModelHeadPoint", _g_get_ModelHeadPoint);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "HitPoint", _g_get_HitPoint);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "WorldBossHitPoint", _g_get_WorldBossHitPoint);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "CarryPoint", _g_get_CarryPoint);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "LiftPoint", _g_get_LiftPoint);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "BossHurtPoint", _g_get_BossHurtPoint);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "EmitTransform", _g_get_EmitTransform);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "TalkCameraPoint", _g_get_TalkCameraPoint);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "CanGatherEffect", _g_get_CanGatherEffect);
            // The getter key mParabolaDistance has no setter. The setter table instead holds
            // mParabolaDistance1 and mParabolaDistance2, which have no getters. Lua therefore
            // reads one name and writes two others, and neither reading mParabolaDistance1 nor
            // writing mParabolaDistance reaches C# through these tables.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mParabolaDistance", _g_get_mParabolaDistance);
            // IsDead is read-only from Lua. The neighbouring flags IsKillBoss, IsBoss, IsRole,
            // IsPlayer and IsNpc all have setters registered in the setter block.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsDead", _g_get_IsDead);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsKillBoss", _g_get_IsKillBoss);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsBoss", _g_get_IsBoss);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsRole", _g_get_IsRole);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsPlayer", _g_get_IsPlayer);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsNpc", _g_get_IsNpc);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsTrajactoryNpcObject", _g_get_IsTrajactoryNpcObject);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsComputeCollision", _g_get_IsComputeCollision);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "isCollider", _g_get_isCollider);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "hasCollision", _g_get_hasCollision);
            // npcConfigData has only a getter, so Lua receives whatever the getter pushes and
            // cannot replace it through an assignment.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "npcConfigData", _g_get_npcConfigData);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsMoving", _g_get_IsMoving);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsAnimatorMoving", _g_get_IsAnimatorMoving);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsFindingPath", _g_get_IsFindingPath);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "LastAutoFight", _g_get_LastAutoFight);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "cgStatus", _g_get_cgStatus);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsGathering", _g_get_IsGathering);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "saStatus", _g_get_saStatus);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsCopy", _g_get_IsCopy);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "CurrentMotionMode", _g_get_CurrentMotionMode);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "CopyMovePos", _g_get_CopyMovePos);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "isCarryState", _g_get_isCarryState);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "isMoveBox", _g_get_isMoveBox);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "isLiftState", _g_get_isLiftState);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mIsCarrier", _g_get_mIsCarrier);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mSitDownState", _g_get_mSitDownState);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "WaitSitDown", _g_get_WaitSitDown);
            // IsShowSpeakUI, CanTransfer and PlayerStateShowWill are read-only. IsPlayEffect and
            // IsTransfer in the same run can also be assigned.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsShowSpeakUI", _g_get_IsShowSpeakUI);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsPlayEffect", _g_get_IsPlayEffect);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsTransfer", _g_get_IsTransfer);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "CanTransfer", _g_get_CanTransfer);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "PlayerStateShowWill", _g_get_PlayerStateShowWill);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ClientGathering", _g_get_ClientGathering);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "SelfVisible", _g_get_SelfVisible);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mCurrentWill", _g_get_mCurrentWill);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mMaxWill", _g_get_mMaxWill);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mWillRate", _g_get_mWillRate);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mShowWill", _g_get_mShowWill);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mWillAdding", _g_get_mWillAdding);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "NpcType", _g_get_NpcType);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Level", _g_get_Level);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "MoveSpeed", _g_get_MoveSpeed);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Job", _g_get_Job);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Sex", _g_get_Sex);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "targetRotation", _g_get_targetRotation);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "FlowIsReach", _g_get_FlowIsReach);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "FlowInStory", _g_get_FlowInStory);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "LastWaitStoryTime", _g_get_LastWaitStoryTime);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Name", _g_get_Name);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ModelHeight", _g_get_ModelHeight);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Script", _g_get_Script);
            // The twelve keys from GroupPKCamp to GrayStatus are all getter-only, so Lua sees them
            // as read-only state. The setter table goes straight from Script to mWorldWarCamp,
            // skipping every one of them.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "GroupPKCamp", _g_get_GroupPKCamp);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "TeamPKCamp", _g_get_TeamPKCamp);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "PKModel", _g_get_PKModel);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "PKOpponent", _g_get_PKOpponent);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "RGuid", _g_get_RGuid);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Force", _g_get_Force);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "TeamProtect", _g_get_TeamProtect);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "TeamID", _g_get_TeamID);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "GuildProtect", _g_get_GuildProtect);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "GuildGuid", _g_get_GuildGuid);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "PKStatus", _g_get_PKStatus);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "GrayStatus", _g_get_GrayStatus);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mWorldWarCamp", _g_get_mWorldWarCamp);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mWorldWarTeamStatus", _g_get_mWorldWarTeamStatus);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mChargeStatus", _g_get_mChargeStatus);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mWorldPkFlag", _g_get_mWorldPkFlag);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "LookAtPoint", _g_get_LookAtPoint);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "JumpStep1Speed", _g_get_JumpStep1Speed);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "JumpStep1SpeedAdd", _g_get_JumpStep1SpeedAdd);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "JumpStep2Speed", _g_get_JumpStep2Speed);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "JumpStep2SpeedAdd", _g_get_JumpStep2SpeedAdd);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "JumpSpeed", _g_get_JumpSpeed);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "JumpSpeedAdd", _g_get_JumpSpeedAdd);
            // AutoFight and FindingPaths are read-only. The similarly named LastAutoFight and
            // mIsFindingPath have setters as well.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "AutoFight", _g_get_AutoFight);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "FindingPaths", _g_get_FindingPaths);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mConfig", _g_get_mConfig);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mIsFastRun", _g_get_mIsFastRun);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ChangeModelState", _g_get_ChangeModelState);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "linkObj", _g_get_linkObj);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "characterContrlData", _g_get_characterContrlData);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "bLinkNpcList", _g_get_bLinkNpcList);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "MoveAni", _g_get_MoveAni);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mIsFindingPath", _g_get_mIsFindingPath);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mIsStop2Motion", _g_get_mIsStop2Motion);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mWaitSitDown", _g_get_mWaitSitDown);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mWillFrameAdd", _g_get_mWillFrameAdd);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mCollisionSize", _g_get_mCollisionSize);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mIsDynamicCollision", _g_get_mIsDynamicCollision);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "XName", _g_get_XName);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "RotateLerpValue", _g_get_RotateLerpValue);
            // Lua table keys are case-sensitive, so groupPKCamp and teamPKCamp are separate
            // entries from the read-only GroupPKCamp and TeamPKCamp above, and unlike those they
            // also have setters. The same holds for mRGuid beside the read-only RGuid, and for the
            // writable pairs WaitSitDown/mWaitSitDown and IsFindingPath/mIsFindingPath.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "groupPKCamp", _g_get_groupPKCamp);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mSFCamp", _g_get_mSFCamp);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "teamPKCamp", _g_get_teamPKCamp);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mLeaderID", _g_get_mLeaderID);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mRGuid", _g_get_mRGuid);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mFollowGuid", _g_get_mFollowGuid);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mWorldSealEffect", _g_get_mWorldSealEffect);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mFashionID", _g_get_mFashionID);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mFashionSuit", _g_get_mFashionSuit);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mFashionParts", _g_get_mFashionParts);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mJewelryParts", _g_get_mJewelryParts);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mFashionColor", _g_get_mFashionColor);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "matFashionColor", _g_get_matFashionColor);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ObjectID", _g_get_ObjectID);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mLookAtTransform", _g_get_mLookAtTransform);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "tryMoveTarget", _g_get_tryMoveTarget);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "CanMoveHeight", _g_get_CanMoveHeight);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "linkListener", _g_get_linkListener);
            // This is the last getter entry, making 156 in all, the getter count passed to
            // BeginObjectRegister.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "linkToListener", _g_get_linkToListener);
            
            // Setter entries go into the table at SETTER_IDX. An assignment such as
            // obj.ModelObject = v in Lua finds the name here and calls _s_set_ModelObject, which
            // takes the value from the Lua stack and hands it to the C# object. Every setter name
            // except mParabolaDistance1 and mParabolaDistance2 also has a getter.
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "ModelObject", _s_set_ModelObject);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Transform", _s_set_Transform);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "LastAutoFightPos", _s_set_LastAutoFightPos);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Position", _s_set_Position);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Scale", _s_set_Scale);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Rotation", _s_set_Rotation);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "DataObject", _s_set_DataObject);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Index", _s_set_Index);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Ident", _s_set_Ident);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "ModelId", _s_set_ModelId);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "ConfigId", _s_set_ConfigId);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "ChangeResource", _s_set_ChangeResource);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Layer", _s_set_Layer);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "IsDestroyed", _s_set_IsDestroyed);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "shader", _s_set_shader);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "guideEffect", _s_set_guideEffect);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mIsArrow", _s_set_mIsArrow);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "ChangeResourceScale", _s_set_ChangeResourceScale);
            // All thirteen component properties, AnimatorComponent through LiveComponent, can be
            // assigned from Lua as well as read. The Add... method entries are a separate route,
            // reached through the method table instead of this one.
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "AnimatorComponent", _s_set_AnimatorComponent);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "FightComponent", _s_set_FightComponent);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "SkillComponent", _s_set_SkillComponent);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "BuffComponent", _s_set_BuffComponent);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "AutoFightComponent", _s_set_AutoFightComponent);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "MoveComponent", _s_set_MoveComponent);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "FSMComponent", _s_set_FSMComponent);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "HudComponent", _s_set_HudComponent);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "ScriptAnimCompnent", _s_set_ScriptAnimCompnent);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "AttachmentComponent", _s_set_AttachmentComponent);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "ArrowAIMComponent", _s_set_ArrowAIMComponent);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "WeaponComponent", _s_set_WeaponComponent);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "LiveComponent", _s_set_LiveComponent);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "HeadPoint", _s_set_HeadPoint);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "HeadPointLocalPos", _s_set_HeadPointLocalPos);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "ModelHeadPoint", _s_set_ModelHeadPoint);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "HitPoint", _s_set_HitPoint);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "WorldBossHitPoint", _s_set_WorldBossHitPoint);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "CarryPoint", _s_set_CarryPoint);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "LiftPoint", _s_set_LiftPoint);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "BossHurtPoint", _s_set_BossHurtPoint);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "EmitTransform", _s_set_EmitTransform);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "TalkCameraPoint", _s_set_TalkCameraPoint);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "CanGatherEffect", _s_set_CanGatherEffect);
            // These two keys are the only setter names with no getter. They explain why the setter
            // count is 135 rather than the 133 read/write names the setter table shares with the
            // getter table.
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mParabolaDistance1", _s_set_mParabolaDistance1);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mParabolaDistance2", _s_set_mParabolaDistance2);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "IsKillBoss", _s_set_IsKillBoss);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "IsBoss", _s_set_IsBoss);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "IsRole", _s_set_IsRole);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "IsPlayer", _s_set_IsPlayer);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "IsNpc", _s_set_IsNpc);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "IsTrajactoryNpcObject", _s_set_IsTrajactoryNpcObject);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "IsComputeCollision", _s_set_IsComputeCollision);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "isCollider", _s_set_isCollider);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "hasCollision", _s_set_hasCollision);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "IsMoving", _s_set_IsMoving);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "IsAnimatorMoving", _s_set_IsAnimatorMoving);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "IsFindingPath", _s_set_IsFindingPath);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "LastAutoFight", _s_set_LastAutoFight);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "cgStatus", _s_set_cgStatus);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "IsGathering", _s_set_IsGathering);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "saStatus", _s_set_saStatus);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "IsCopy", _s_set_IsCopy);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "CurrentMotionMode", _s_set_CurrentMotionMode);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "CopyMovePos", _s_set_CopyMovePos);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "isCarryState", _s_set_isCarryState);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "isMoveBox", _s_set_isMoveBox);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "isLiftState", _s_set_isLiftState);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mIsCarrier", _s_set_mIsCarrier);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mSitDownState", _s_set_mSitDownState);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "WaitSitDown", _s_set_WaitSitDown);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "IsPlayEffect", _s_set_IsPlayEffect);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "IsTransfer", _s_set_IsTransfer);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "ClientGathering", _s_set_ClientGathering);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "SelfVisible", _s_set_SelfVisible);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mCurrentWill", _s_set_mCurrentWill);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mMaxWill", _s_set_mMaxWill);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mWillRate", _s_set_mWillRate);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mShowWill", _s_set_mShowWill);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mWillAdding", _s_set_mWillAdding);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "NpcType", _s_set_NpcType);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Level", _s_set_Level);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "MoveSpeed", _s_set_MoveSpeed);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Job", _s_set_Job);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Sex", _s_set_Sex);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "targetRotation", _s_set_targetRotation);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "FlowIsReach", _s_set_FlowIsReach);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "FlowInStory", _s_set_FlowInStory);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "LastWaitStoryTime", _s_set_LastWaitStoryTime);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Name", _s_set_Name);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "ModelHeight", _s_set_ModelHeight);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Script", _s_set_Script);
            // Setters resume here after Script. None of the twelve PK, team and guild getters
            // registered between Script and mWorldWarCamp has a matching entry in this table.
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mWorldWarCamp", _s_set_mWorldWarCamp);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mWorldWarTeamStatus", _s_set_mWorldWarTeamStatus);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mChargeStatus", _s_set_mChargeStatus);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mWorldPkFlag", _s_set_mWorldPkFlag);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "LookAtPoint", _s_set_LookAtPoint);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "JumpStep1Speed", _s_set_JumpStep1Speed);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "JumpStep1SpeedAdd", _s_set_JumpStep1SpeedAdd);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "JumpStep2Speed", _s_set_JumpStep2Speed);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "JumpStep2SpeedAdd", _s_set_JumpStep2SpeedAdd);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "JumpSpeed", _s_set_JumpSpeed);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "JumpSpeedAdd", _s_set_JumpSpeedAdd);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mConfig", _s_set_mConfig);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mIsFastRun", _s_set_mIsFastRun);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "ChangeModelState", _s_set_ChangeModelState);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "linkObj", _s_set_linkObj);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "characterContrlData", _s_set_characterContrlData);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "bLinkNpcList", _s_set_bLinkNpcList);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "MoveAni", _s_set_MoveAni);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mIsFindingPath", _s_set_mIsFindingPath);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mIsStop2Motion", _s_set_mIsStop2Motion);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mWaitSitDown", _s_set_mWaitSitDown);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mWillFrameAdd", _s_set_mWillFrameAdd);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mCollisionSize", _s_set_mCollisionSize);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mIsDynamicCollision", _s_set_mIsDynamicCollision);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "XName", _s_set_XName);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "RotateLerpValue", _s_set_RotateLerpValue);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "groupPKCamp", _s_set_groupPKCamp);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mSFCamp", _s_set_mSFCamp);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "teamPKCamp", _s_set_teamPKCamp);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mLeaderID", _s_set_mLeaderID);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mRGuid", _s_set_mRGuid);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mFollowGuid", _s_set_mFollowGuid);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mWorldSealEffect", _s_set_mWorldSealEffect);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mFashionID", _s_set_mFashionID);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mFashionSuit", _s_set_mFashionSuit);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mFashionParts", _s_set_mFashionParts);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mJewelryParts", _s_set_mJewelryParts);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mFashionColor", _s_set_mFashionColor);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "matFashionColor", _s_set_matFashionColor);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "ObjectID", _s_set_ObjectID);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mLookAtTransform", _s_set_mLookAtTransform);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "tryMoveTarget", _s_set_tryMoveTarget);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "CanMoveHeight", _s_set_CanMoveHeight);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "linkListener", _s_set_linkListener);
            // This is the last setter entry, 135 in all, matching the setter count given to
            // BeginObjectRegister.
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "linkToListener", _s_set_linkToListener);
            
			
			// Closes the instance side. XLua takes the metatable, method, getter and setter tables
			// left on the stack and wires them into the index and newindex handling for
			// IUnitObject values. The five nulls supply no custom indexer, no custom newindexer,
			// no base type and no array indexer or newindexer, so Lua member access is resolved
			// through the names registered above.
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // Opens the class-side tables for access through the type itself. __CreateInstance is
		    // the creator XLua calls when Lua invokes the class like a function. The counts 2, 1
		    // and 1 size the class table, the static getter table and the static setter table.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 2, 1, 1);
			// RotateXZLerpValue is stored as a plain number in the class table rather than behind
			// a getter, so Lua reads 0.05 directly and no C# callback runs. Because a Lua number
			// is a copy, the 0.05 written here is what Lua sees, regardless of any value held on
			// the C# side.
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "RotateXZLerpValue", 0.05f);
			
			// GETTER_IDX is a position relative to the stack top. After BeginClassRegister it
			// therefore points at the static getter table, not at the instance getter table
			// already closed. Unlike the constant above, mSuperMenEffectID goes through a
			// callback, so each Lua read returns the current C# value.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "mSuperMenEffectID", _g_get_mSuperMenEffectID);
            
			// SETTER_IDX likewise now reaches the static setter table. A Lua assignment to the
			// class field calls _s_set_mSuperMenEffectID, the single static setter counted in
			// BeginClassRegister.
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "mSuperMenEffectID", _s_set_mSuperMenEffectID);
			
			// Closes the class side, consuming the tables BeginClassRegister pushed. It must come
			// after every class-side RegisterFunc and RegisterObject call, because those calls
			// write into the tables this call finishes.
			Utils.EndClassRegister(type, L, translator);
        }
    }
}
