/*
 * Exposes the NpcItem type to Lua through xLua by filling the metatables that Lua uses for NpcItem
 * instances and for the NpcItem class. __Register looks up the ObjectTranslator for the given Lua
 * state. It then opens the instance tables with BeginObjectRegister, adds one getter and one
 * setter per member name, and closes them with EndObjectRegister. It then opens and closes the
 * class table, passing __CreateInstance as the constructor. Each RegisterFunc call writes into a
 * table that the Begin call has pushed on the Lua stack, so every registration must sit between
 * its Begin and End call.
 */
using System;
using XLua;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    public partial class NpcItemWrap 
    {
		/// <summary>
		/// Builds both tables for one Lua state. The instance side gets 119 readable and 119
		/// writable member names and no methods or metamethods. The class side gets a constructor
		/// and no static members. The steps run in a fixed order: object Begin, the getter and
		/// setter registrations, object End, then class Begin and class End. Each End call pops
		/// what its Begin pushed, so moving a RegisterFunc call outside its pair would write into
		/// the wrong stack slot.
		/// </summary>
		public static void __Register(RealStatePtr L)
        {
			// Each Lua state has its own translator, found here by the state pointer. The same
			// translator is passed to both Begin/End pairs so that the instance and class tables
			// are tied to the state that L refers to.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// The same Type value keys the object registration and the class registration. Both
			// pairs must receive the same type so that the instance metatable and the class table
			// describe one C# type.
			System.Type type = typeof(NpcItem);
			// The four counts are metamethods 0, instance methods 0, getters 119 and setters 119,
			// and they size the tables created here. The getter count follows from the calls
			// below: one call every second line from 17 to 253 gives (253 - 17) / 2 + 1 = 119, and
			// the setters from 257 to 493 give the same. Adding or removing a member name means
			// changing both the RegisterFunc list and these counts.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 119, 119);
			
			
				// GETTER_IDX names the getter table that BeginObjectRegister pushed. From Lua,
				// reading npc.ID on an NpcItem looks up the key "ID" in that table and calls
				// _g_get_ID with the object. The string is the exact, case-sensitive name Lua code
				// must use, and it does not have to follow the member's C# casing.
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "ID", _g_get_ID);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsKillStar", _g_get_IsKillStar);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "Script", _g_get_Script);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "NamePrefix", _g_get_NamePrefix);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "Resource", _g_get_Resource);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "ResourceB", _g_get_ResourceB);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "BreakTime", _g_get_BreakTime);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "TriggerType", _g_get_TriggerType);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "Photo", _g_get_Photo);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "NpcType", _g_get_NpcType);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "Level", _g_get_Level);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "DropType", _g_get_DropType);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "DropToKillerCnt", _g_get_DropToKillerCnt);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "Nation", _g_get_Nation);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "ChaseRange", _g_get_ChaseRange);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "RunSpeed", _g_get_RunSpeed);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "WarNpcType", _g_get_WarNpcType);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "WarSealType", _g_get_WarSealType);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "WarSealMaxNum", _g_get_WarSealMaxNum);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "WarChargeMaxNum", _g_get_WarChargeMaxNum);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "SpringRange", _g_get_SpringRange);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "DoubleTestRange", _g_get_DoubleTestRange);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "GatherIconName", _g_get_GatherIconName);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "GatherType", _g_get_GatherType);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "GatherItemType", _g_get_GatherItemType);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "SocialActionId", _g_get_SocialActionId);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "ToolType", _g_get_ToolType);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "ToolLevelLimit", _g_get_ToolLevelLimit);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "CostVigour", _g_get_CostVigour);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "CostDurability", _g_get_CostDurability);
            
				// Keys are matched as written, so Lua code must use "Itemid" with this casing,
				// while other keys here such as "DropID" use a different capitalisation.
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "Itemid", _g_get_Itemid);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "InteractiveAction", _g_get_InteractiveAction);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "InteractiveBubble", _g_get_InteractiveBubble);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "TaskIds", _g_get_TaskIds);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "TalkFontIds", _g_get_TalkFontIds);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "CarryType", _g_get_CarryType);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "SpecialSkillId", _g_get_SpecialSkillId);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "FireEffect", _g_get_FireEffect);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "Springer", _g_get_Springer);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "FightAttackFreq", _g_get_FightAttackFreq);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "AITemplate", _g_get_AITemplate);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "Initiative", _g_get_Initiative);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "Recuperate", _g_get_Recuperate);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "ModifyRatio", _g_get_ModifyRatio);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "NpcBasePackage", _g_get_NpcBasePackage);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "CollideRadius", _g_get_CollideRadius);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "Radius", _g_get_Radius);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "SkillStr", _g_get_SkillStr);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "BornBuffId", _g_get_BornBuffId);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "DropID", _g_get_DropID);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "DropRankID", _g_get_DropRankID);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "DropMeetLevel", _g_get_DropMeetLevel);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "EnemyVal", _g_get_EnemyVal);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "ExpAwardPoor", _g_get_ExpAwardPoor);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "CapitalAwardPoor", _g_get_CapitalAwardPoor);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "DropIDPoor", _g_get_DropIDPoor);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "CapitalAward", _g_get_CapitalAward);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "ExpAward", _g_get_ExpAward);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "BornTime", _g_get_BornTime);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "BornEffect", _g_get_BornEffect);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "BornSound", _g_get_BornSound);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "BossbgSound", _g_get_BossbgSound);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "DeadEffect", _g_get_DeadEffect);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "DestroyEffect", _g_get_DestroyEffect);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "EventLoadEffect", _g_get_EventLoadEffect);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "BornStand", _g_get_BornStand);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "PatrolMode", _g_get_PatrolMode);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "PatrolRange", _g_get_PatrolRange);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "NPCLiveTime", _g_get_NPCLiveTime);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "Weapon", _g_get_Weapon);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "ActivatedRide", _g_get_ActivatedRide);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "Appear", _g_get_Appear);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "ImmediatelyCreate", _g_get_ImmediatelyCreate);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "NotDecrease", _g_get_NotDecrease);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "AttackDontRotation", _g_get_AttackDontRotation);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "PatrolSpeed", _g_get_PatrolSpeed);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "AlertRange", _g_get_AlertRange);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "AlertSpeed", _g_get_AlertSpeed);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "DisappearTime", _g_get_DisappearTime);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "KillGuildDropId", _g_get_KillGuildDropId);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "BaseGuildDropId", _g_get_BaseGuildDropId);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "NpcPatrolPackage", _g_get_NpcPatrolPackage);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "ScaleMode", _g_get_ScaleMode);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "ScaleEffect", _g_get_ScaleEffect);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "StableValueDecRate", _g_get_StableValueDecRate);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "HPToStableRate", _g_get_HPToStableRate);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "StableZeroTimeAdd", _g_get_StableZeroTimeAdd);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "PhotoType", _g_get_PhotoType);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "PhotoLv", _g_get_PhotoLv);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "LifeTime", _g_get_LifeTime);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "NoSpring", _g_get_NoSpring);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "NpcKillType", _g_get_NpcKillType);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "HPBelowRate", _g_get_HPBelowRate);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "RandomMove", _g_get_RandomMove);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "PurposeType", _g_get_PurposeType);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "Sound", _g_get_Sound);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "SoundDesc", _g_get_SoundDesc);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "VisualRange", _g_get_VisualRange);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "FixBeDamaged", _g_get_FixBeDamaged);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "RefreshTargetHB", _g_get_RefreshTargetHB);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "WaitAction", _g_get_WaitAction);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "CGShowDes", _g_get_CGShowDes);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "Quality", _g_get_Quality);
            
				// This key starts with a lower-case letter, unlike most of its neighbours. Lua
				// scripts reach it only as showSummon, because a differently cased name is a
				// different table key.
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "showSummon", _g_get_showSummon);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "ReturnRange", _g_get_ReturnRange);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "TextPhoto", _g_get_TextPhoto);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "LockScale", _g_get_LockScale);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "LockOffset", _g_get_LockOffset);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "GuideNpcType", _g_get_GuideNpcType);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsBigBoss", _g_get_IsBigBoss);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "CanBeLocked", _g_get_CanBeLocked);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "DeadCantDisplace", _g_get_DeadCantDisplace);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsNeedHate", _g_get_IsNeedHate);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "Level5Hide", _g_get_Level5Hide);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "Taplogo", _g_get_Taplogo);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "Bbtime", _g_get_Bbtime);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "Fixed", _g_get_Fixed);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "BossCameraId", _g_get_BossCameraId);
            
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "HitRadius", _g_get_HitRadius);
            
			
			
				// SETTER_IDX names the setter table. An assignment such as npc.ID = value in Lua
				// calls _s_set_ID with the object and the new value. The setter keys repeat the
				// getter keys one for one and in the same order, each 240 lines further down.
				// Every name that Lua can read here can therefore also be assigned.
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "ID", _s_set_ID);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "IsKillStar", _s_set_IsKillStar);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "Script", _s_set_Script);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "NamePrefix", _s_set_NamePrefix);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "Resource", _s_set_Resource);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "ResourceB", _s_set_ResourceB);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "BreakTime", _s_set_BreakTime);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "TriggerType", _s_set_TriggerType);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "Photo", _s_set_Photo);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "NpcType", _s_set_NpcType);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "Level", _s_set_Level);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "DropType", _s_set_DropType);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "DropToKillerCnt", _s_set_DropToKillerCnt);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "Nation", _s_set_Nation);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "ChaseRange", _s_set_ChaseRange);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "RunSpeed", _s_set_RunSpeed);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "WarNpcType", _s_set_WarNpcType);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "WarSealType", _s_set_WarSealType);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "WarSealMaxNum", _s_set_WarSealMaxNum);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "WarChargeMaxNum", _s_set_WarChargeMaxNum);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "SpringRange", _s_set_SpringRange);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "DoubleTestRange", _s_set_DoubleTestRange);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "GatherIconName", _s_set_GatherIconName);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "GatherType", _s_set_GatherType);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "GatherItemType", _s_set_GatherItemType);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "SocialActionId", _s_set_SocialActionId);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "ToolType", _s_set_ToolType);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "ToolLevelLimit", _s_set_ToolLevelLimit);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "CostVigour", _s_set_CostVigour);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "CostDurability", _s_set_CostDurability);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "Itemid", _s_set_Itemid);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "InteractiveAction", _s_set_InteractiveAction);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "InteractiveBubble", _s_set_InteractiveBubble);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "TaskIds", _s_set_TaskIds);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "TalkFontIds", _s_set_TalkFontIds);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "CarryType", _s_set_CarryType);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "SpecialSkillId", _s_set_SpecialSkillId);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "FireEffect", _s_set_FireEffect);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "Springer", _s_set_Springer);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "FightAttackFreq", _s_set_FightAttackFreq);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "AITemplate", _s_set_AITemplate);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "Initiative", _s_set_Initiative);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "Recuperate", _s_set_Recuperate);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "ModifyRatio", _s_set_ModifyRatio);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "NpcBasePackage", _s_set_NpcBasePackage);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "CollideRadius", _s_set_CollideRadius);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "Radius", _s_set_Radius);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "SkillStr", _s_set_SkillStr);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "BornBuffId", _s_set_BornBuffId);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "DropID", _s_set_DropID);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "DropRankID", _s_set_DropRankID);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "DropMeetLevel", _s_set_DropMeetLevel);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "EnemyVal", _s_set_EnemyVal);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "ExpAwardPoor", _s_set_ExpAwardPoor);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "CapitalAwardPoor", _s_set_CapitalAwardPoor);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "DropIDPoor", _s_set_DropIDPoor);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "CapitalAward", _s_set_CapitalAward);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "ExpAward", _s_set_ExpAward);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "BornTime", _s_set_BornTime);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "BornEffect", _s_set_BornEffect);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "BornSound", _s_set_BornSound);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "BossbgSound", _s_set_BossbgSound);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "DeadEffect", _s_set_DeadEffect);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "DestroyEffect", _s_set_DestroyEffect);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "EventLoadEffect", _s_set_EventLoadEffect);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "BornStand", _s_set_BornStand);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "PatrolMode", _s_set_PatrolMode);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "PatrolRange", _s_set_PatrolRange);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "NPCLiveTime", _s_set_NPCLiveTime);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "Weapon", _s_set_Weapon);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "ActivatedRide", _s_set_ActivatedRide);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "Appear", _s_set_Appear);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "ImmediatelyCreate", _s_set_ImmediatelyCreate);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "NotDecrease", _s_set_NotDecrease);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "AttackDontRotation", _s_set_AttackDontRotation);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "PatrolSpeed", _s_set_PatrolSpeed);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "AlertRange", _s_set_AlertRange);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "AlertSpeed", _s_set_AlertSpeed);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "DisappearTime", _s_set_DisappearTime);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "KillGuildDropId", _s_set_KillGuildDropId);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "BaseGuildDropId", _s_set_BaseGuildDropId);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "NpcPatrolPackage", _s_set_NpcPatrolPackage);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "ScaleMode", _s_set_ScaleMode);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "ScaleEffect", _s_set_ScaleEffect);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "StableValueDecRate", _s_set_StableValueDecRate);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "HPToStableRate", _s_set_HPToStableRate);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "StableZeroTimeAdd", _s_set_StableZeroTimeAdd);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "PhotoType", _s_set_PhotoType);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "PhotoLv", _s_set_PhotoLv);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "LifeTime", _s_set_LifeTime);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "NoSpring", _s_set_NoSpring);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "NpcKillType", _s_set_NpcKillType);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "HPBelowRate", _s_set_HPBelowRate);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "RandomMove", _s_set_RandomMove);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "PurposeType", _s_set_PurposeType);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "Sound", _s_set_Sound);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "SoundDesc", _s_set_SoundDesc);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "VisualRange", _s_set_VisualRange);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "FixBeDamaged", _s_set_FixBeDamaged);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "RefreshTargetHB", _s_set_RefreshTargetHB);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "WaitAction", _s_set_WaitAction);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "CGShowDes", _s_set_CGShowDes);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "Quality", _s_set_Quality);
            
				// This is the write side of the lower-case key showSummon. It must keep exactly
				// the spelling of its getter, or reads and writes from Lua would go through two
				// different names.
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "showSummon", _s_set_showSummon);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "ReturnRange", _s_set_ReturnRange);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "TextPhoto", _s_set_TextPhoto);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "LockScale", _s_set_LockScale);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "LockOffset", _s_set_LockOffset);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "GuideNpcType", _s_set_GuideNpcType);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "IsBigBoss", _s_set_IsBigBoss);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "CanBeLocked", _s_set_CanBeLocked);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "DeadCantDisplace", _s_set_DeadCantDisplace);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "IsNeedHate", _s_set_IsNeedHate);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "Level5Hide", _s_set_Level5Hide);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "Taplogo", _s_set_Taplogo);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "Bbtime", _s_set_Bbtime);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "Fixed", _s_set_Fixed);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "BossCameraId", _s_set_BossCameraId);
            
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "HitRadius", _s_set_HitRadius);
            
			
			// This call finishes the instance metatable from the four tables filled above and pops
			// them. The five null arguments pass no custom indexer, new-indexer, base type or
			// array accessors, so this call adds no lookup rules beyond the registered getters and
			// setters.
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // This call opens the class table. __CreateInstance is the function that runs when Lua
		    // calls the class to build an NpcItem. The counts 1, 0, 0 size the class table for one
		    // field and for no static getters or setters, and the code registers none before
		    // closing it.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
			
			// This call closes the class table that BeginClassRegister opened, and it must run
			// after it and use the same type and translator. After this call Lua code can reach
			// the class and create instances through __CreateInstance.
			Utils.EndClassRegister(type, L, translator);
        }
	}
}
