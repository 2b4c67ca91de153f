/*
 * Connects a UnitObjectManager to Lua scripts through XLua. __Register fills the instance method,
 * getter and setter tables and the class table, and each static callback below turns one Lua call
 * into one call on the C# object. Each instance callback takes its target from Lua stack index 1
 * (the colon-call receiver) and its arguments from index 2 upward. It converts them with LuaAPI or
 * with the ObjectTranslator found for the state L, calls the member, pushes any results and
 * returns how many values it pushed. A C# exception raised on the way is caught and raised again
 * as a Lua error whose message begins "c# exception:". GetEnemysInCircle is the one callback that
 * checks argument count and Lua types before choosing a call; every other callback reads its slots
 * without checking them.
 */
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using XLua;
using System.Collections.Generic;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    /// <summary>
    /// Static holder for the Lua bridge of UnitObjectManager; it keeps no state of its own, and
    /// every callback looks up its translator from the Lua state it is called with.
    /// </summary>
    public class UnitObjectManagerWrap
    {
        /// <summary>
        /// Registers every bridged member under the Lua name a script uses. Object members go
        /// between BeginObjectRegister and EndObjectRegister, and the static part goes between
        /// BeginClassRegister and EndClassRegister, so each RegisterFunc call has to stay inside
        /// the pair its index kind belongs to.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
			// Each Lua state has its own translator in the pool, and the callbacks below fetch the
			// same one again on every call.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(UnitObjectManager);
			// The counts 0, 99, 6 and 1 are the metamethod, method, getter and setter totals used
			// to size the tables. They match the 99 METHOD_IDX, 6 GETTER_IDX and 1 SETTER_IDX
			// registrations that follow, so adding or removing a registration should update them
			// too.
			Utils.BeginObjectRegister(type, L, translator, 0, 99, 6, 1, -1);
			
			// Methods are stored under METHOD_IDX and looked up by name when a script calls
			// mgr:Clear(). The string is the name Lua uses and the last argument is the static
			// callback that answers it.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Clear", _m_Clear);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ClearCanEnterChapter", _m_ClearCanEnterChapter);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddCanEnterChapter", _m_AddCanEnterChapter);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddAddOrRemoveObjCall", _m_AddAddOrRemoveObjCall);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RemoveAddOrRemoveObjCall", _m_RemoveAddOrRemoveObjCall);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetShowPlayer", _m_SetShowPlayer);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetMarryParade", _m_SetMarryParade);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetMarryParade", _m_GetMarryParade);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetShowUnit", _m_SetShowUnit);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetShowPlayer", _m_GetShowPlayer);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetShowUnit", _m_GetShowUnit);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetAutoFight", _m_GetAutoFight);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetAutoFight", _m_SetAutoFight);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetGathering", _m_SetGathering);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetGathering", _m_GetGathering);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetClientGathering", _m_SetClientGathering);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetClientGathering", _m_GetClientGathering);
			// RoleRY, RolePX and RolePZ take no arguments and each hand back one float, as their
			// callbacks further down show.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RoleRY", _m_RoleRY);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RolePX", _m_RolePX);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RolePZ", _m_RolePZ);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "FindUnitObject", _m_FindUnitObject);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ClearAllUnit", _m_ClearAllUnit);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "FindUnitObjectByConfigId", _m_FindUnitObjectByConfigId);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RemoveTeamPlayerStatus", _m_RemoveTeamPlayerStatus);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetRoleWorldWarCampChange", _m_SetRoleWorldWarCampChange);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "FindNearestUnitObject", _m_FindNearestUnitObject);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CheckGuildEnemyInAround", _m_CheckGuildEnemyInAround);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "FindNearestAdventureGroupUnitObject", _m_FindNearestAdventureGroupUnitObject);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "FindNearestUnitObjectByConfigId", _m_FindNearestUnitObjectByConfigId);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Find15PVPNearestUnitObjectByident", _m_Find15PVPNearestUnitObjectByident);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "FindLiveCollectNpc", _m_FindLiveCollectNpc);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "PlayerAttack2Idle", _m_PlayerAttack2Idle);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Check15V15GatherNpc", _m_Check15V15GatherNpc);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetShinobidoGatherDis", _m_GetShinobidoGatherDis);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "FindGatherNpcEvent", _m_FindGatherNpcEvent);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetAllLingdangNpcs", _m_GetAllLingdangNpcs);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "FindNarutoBattleGather", _m_FindNarutoBattleGather);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "FindNarutoBattleCarrier", _m_FindNarutoBattleCarrier);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "FindFireNpc", _m_FindFireNpc);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CheckBigWorldEventNpc", _m_CheckBigWorldEventNpc);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "FindCarryUnitObject", _m_FindCarryUnitObject);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CheckDistance", _m_CheckDistance);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CheckKillLordDoor", _m_CheckKillLordDoor);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "FindMarrySpeakUnitObject", _m_FindMarrySpeakUnitObject);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "FindBossUnit", _m_FindBossUnit);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "FindKillBossUnit", _m_FindKillBossUnit);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "FindUnitObjectPositionByRGuid", _m_FindUnitObjectPositionByRGuid);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "FindUnitObjectByRGuid", _m_FindUnitObjectByRGuid);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RemoveAUnitByIdent", _m_RemoveAUnitByIdent);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "FindUnitObjectByName", _m_FindUnitObjectByName);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "FindUnitObjectByIdent", _m_FindUnitObjectByIdent);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CheckWatchHasNormalNpc", _m_CheckWatchHasNormalNpc);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpdateTaskStatus", _m_UpdateTaskStatus);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnUpdate", _m_OnUpdate);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RegisterCallback", _m_RegisterCallback);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "UnregisterCallback", _m_UnregisterCallback);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetRemoveWorldNpc", _m_SetRemoveWorldNpc);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "BossCameraShowPlayerAndRole", _m_BossCameraShowPlayerAndRole);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ShowAndHideNpcByQuest", _m_ShowAndHideNpcByQuest);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnTimerNpcQuit", _m_OnTimerNpcQuit);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnTimerNpcHide", _m_OnTimerNpcHide);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CheckNpcDontQuitHide", _m_CheckNpcDontQuitHide);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CreateLocalNpcUnit", _m_CreateLocalNpcUnit);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CopyANpcAndMoveHide", _m_CopyANpcAndMoveHide);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "HideAllSpeakAndEmoji", _m_HideAllSpeakAndEmoji);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ShowAndHideNpcBubble", _m_ShowAndHideNpcBubble);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "HideAllNpcBubble", _m_HideAllNpcBubble);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "HideNpcBubbel", _m_HideNpcBubbel);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnUnitObjectSituDead", _m_OnUnitObjectSituDead);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnForcePlayDieAction", _m_OnForcePlayDieAction);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "EventNpcEffectState", _m_EventNpcEffectState);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnEffectCreate", _m_OnEffectCreate);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "EffectComplete", _m_EffectComplete);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnUnitSkillSuccess", _m_OnUnitSkillSuccess);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnUnitObjectAction", _m_OnUnitObjectAction);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnStopSocialAction", _m_OnStopSocialAction);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnCancelSkill", _m_OnCancelSkill);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnSyncIK", _m_OnSyncIK);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnChangeResource", _m_OnChangeResource);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnPlayerPlayAction", _m_OnPlayerPlayAction);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ServerDBM", _m_ServerDBM);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetEnemysNearestRoleByDistance", _m_GetEnemysNearestRoleByDistance);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetEnemysInSector", _m_GetEnemysInSector);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsTaskEnemy", _m_IsTaskEnemy);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetTaskEnemysInCircle", _m_GetTaskEnemysInCircle);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetEnemysInCircle", _m_GetEnemysInCircle);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetEnemysInCircleContrainsEventNpc", _m_GetEnemysInCircleContrainsEventNpc);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetEnemysInRing", _m_GetEnemysInRing);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetEnemysInBall", _m_GetEnemysInBall);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetEnemysInRect", _m_GetEnemysInRect);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetEnemysInRectContrainsEventNpc", _m_GetEnemysInRectContrainsEventNpc);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsTeam", _m_IsTeam);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CheckCanAttack", _m_CheckCanAttack);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsFightBack", _m_IsFightBack);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CheckIsEnemyGuild", _m_CheckIsEnemyGuild);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CheckEnemyConvoyLord", _m_CheckEnemyConvoyLord);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CheckNorthArea", _m_CheckNorthArea);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CheckRoleIsCarrier", _m_CheckRoleIsCarrier);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CheckAllViewNpcCanGather", _m_CheckAllViewNpcCanGather);
			
			
			// Getters go under GETTER_IDX, so a script reads these as fields (mgr.UnitObjects)
			// rather than calling them. Each getter callback returns exactly one value.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "QuestCanEnterChapter", _g_get_QuestCanEnterChapter);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mRoleObject", _g_get_mRoleObject);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "UnitObjects", _g_get_UnitObjects);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "RoleMiniPositionX", _g_get_RoleMiniPositionX);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "RoleMiniPositionZ", _g_get_RoleMiniPositionZ);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "addOrRemoveObj", _g_get_addOrRemoveObj);
            
			// addOrRemoveObj is the only name with both a getter and a setter. Every other field
			// is read-only from Lua, and assigning to one of them does not reach any callback
			// here.
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "addOrRemoveObj", _s_set_addOrRemoveObj);
            
			
			// The five null arguments mean no custom fallback indexers, no base type and no array
			// indexers are attached, so Lua field lookup on a UnitObjectManager finds only the
			// names registered above.
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // __CreateInstance answers a call on the class table itself. The counts 1, 1 and 0
		    // size the class table for one field, one static getter and no static setters,
		    // matching the single Instance registration below.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 1, 0);
			
            
			// Instance is registered as a class-level getter, so scripts read it from the class
			// table without an object receiver.
			Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "Instance", _g_get_Instance);
            
			
			
			// Closing the class registration publishes the class table built since
			// BeginClassRegister; members registered after this point would not be part of it.
			Utils.EndClassRegister(type, L, translator);
        }
		
		
		/// <summary>
		/// Builds a new UnitObjectManager when Lua calls the class table. The attribute marks every
		/// callback here as a native-callable function pointer, which ahead-of-time compiled builds
		/// need in order to hand static methods to the Lua C API.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int __CreateInstance(RealStatePtr L)
		{
		
			try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // One stack slot means the caller gave nothing beyond the table being called,
                // which is the only form the parameterless constructor accepts. Any other count
                // skips this block and reaches the "invalid arguments" error.
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    UnitObjectManager gen_ret = new UnitObjectManager();
                    // The new object is pushed as userdata so Lua can call its registered methods,
                    // and the 1 returned tells Lua that one result is on the stack.
                    translator.Push(L, gen_ret);
                    return 1;
                }
			} catch(System.Exception gen_e) {
				// luaL_error raises the Lua error itself; its int result is returned only to fit
				// the callback signature.
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            // Reached when the argument count is wrong. This call sits outside the try, so the
            // error it raises is not caught here.
            return LuaAPI.luaL_error(L, "invalid arguments to UnitObjectManager constructor!");
            
        }
        
        /// <summary>
        /// Lua calls this as mgr:Clear() with no arguments and gets nothing back. The pattern here
        /// is the one most callbacks below follow: fetch the translator, take the receiver from
        /// index 1, call, and return the count of pushed values.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Clear(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // FastGetCSObj reads the userdata at index 1 without checking its type. If a
                // script uses a dot instead of a colon, or passes an object of another class, the
                // cast throws, and the catch turns that into a Lua error rather than letting it
                // reach native code.
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                    gen_to_be_invoked.Clear(  );
                    
                    
                    // Returning 0 tells Lua the call produced no results, so a script assigning
                    // the call gets nil.
                    return 0;
            
        } catch(System.Exception gen_e) {
            // Every callback ends with the same handler. Any exception text, including its stack
            // trace from ToString, is appended after "c# exception:" and raised in Lua.
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges ClearCanEnterChapter with no arguments and no results. Call it through the
        /// instance, as mgr:ClearCanEnterChapter(), so that index 1 holds the receiver.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ClearCanEnterChapter(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                    gen_to_be_invoked.ClearCanEnterChapter(  );
                    
                    
                    return 0;
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges AddCanEnterChapter, taking one 64-bit id from index 2 and returning nothing to
        /// Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AddCanEnterChapter(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    // lua_toint64 reads the second argument as a 64-bit integer. This path keeps
                    // ids above 2^53, which a double-based number could not hold exactly.
                    long _templateId = LuaAPI.lua_toint64(L, 2);
                    
                    gen_to_be_invoked.AddCanEnterChapter( _templateId );
                    
                    
                    
                    return 0;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges AddAddOrRemoveObjCall. The Lua function at index 2 is wrapped as an
        /// AddOrRemoveObj delegate before it reaches the manager.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AddAddOrRemoveObjCall(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    // GetDelegate converts the Lua value at index 2 into the delegate type the C#
                    // method declares. A value that cannot be converted makes the translator
                    // throw, and the catch reports it.
                    UnitObjectManager.AddOrRemoveObj _call = translator.GetDelegate<UnitObjectManager.AddOrRemoveObj>(L, 2);
                    
                    gen_to_be_invoked.AddAddOrRemoveObjCall( _call );
                    
                    
                    
                    return 0;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges RemoveAddOrRemoveObjCall. Index 2 is converted the same way as in the add call,
        /// so scripts should pass the same Lua function they registered.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_RemoveAddOrRemoveObjCall(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    UnitObjectManager.AddOrRemoveObj _call = translator.GetDelegate<UnitObjectManager.AddOrRemoveObj>(L, 2);
                    
                    gen_to_be_invoked.RemoveAddOrRemoveObjCall( _call );
                    
                    
                    
                    return 0;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges SetShowPlayer with one flag at index 2 and no results.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetShowPlayer(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    // lua_toboolean follows Lua truthiness: only nil and false become false. A
                    // script passing 0 therefore sets the flag to true, and a missing argument
                    // reads as nil and so as false.
                    bool _bShowPlayer = LuaAPI.lua_toboolean(L, 2);
                    
                    gen_to_be_invoked.SetShowPlayer( _bShowPlayer );
                    
                    
                    
                    return 0;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges SetMarryParade, reading one ObjID from index 2 and returning nothing.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetMarryParade(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    // ObjID is read through a type-specific Get overload that fills the out
                    // variable from the Lua value at index 2.
                    SysUtils.ObjID _marryPlayerID;translator.Get(L, 2, out _marryPlayerID);
                    
                    gen_to_be_invoked.SetMarryParade( _marryPlayerID );
                    
                    
                    
                    return 0;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges GetMarryParade, pushing its ObjID result with the type-specific pusher that
        /// matches the Get used by SetMarryParade.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetMarryParade(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                    
                        SysUtils.ObjID gen_ret = gen_to_be_invoked.GetMarryParade(  );
                        translator.PushSysUtilsObjID(L, gen_ret);
                    
                    
                    
                    // One result is pushed, so a script receives a single value from
                    // mgr:GetMarryParade().
                    return 1;
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges SetShowUnit, passing the Lua truthiness of index 2 as its one bool argument.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetShowUnit(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    bool _bShow = LuaAPI.lua_toboolean(L, 2);
                    
                    gen_to_be_invoked.SetShowUnit( _bShow );
                    
                    
                    
                    return 0;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges GetShowPlayer and hands the bool back to Lua as a real boolean, not a number.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetShowPlayer(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                    
                        bool gen_ret = gen_to_be_invoked.GetShowPlayer(  );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges GetShowUnit with the same shape as GetShowPlayer: no arguments, one boolean
        /// result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetShowUnit(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                    
                        bool gen_ret = gen_to_be_invoked.GetShowUnit(  );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges GetAutoFight, returning one boolean to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetAutoFight(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                    
                        bool gen_ret = gen_to_be_invoked.GetAutoFight(  );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges SetAutoFight. The flag is read with Lua truthiness, so any non-nil, non-false
        /// value turns it on.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetAutoFight(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    bool _auto = LuaAPI.lua_toboolean(L, 2);
                    
                    gen_to_be_invoked.SetAutoFight( _auto );
                    
                    
                    
                    return 0;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges SetGathering with one truthiness-read flag at index 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetGathering(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    bool _gathering = LuaAPI.lua_toboolean(L, 2);
                    
                    gen_to_be_invoked.SetGathering( _gathering );
                    
                    
                    
                    return 0;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges GetGathering, returning one boolean. Its integer counterpart is
        /// GetClientGathering, bridged below.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetGathering(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                    
                        bool gen_ret = gen_to_be_invoked.GetGathering(  );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges SetClientGathering. Unlike SetGathering, this one takes an int, so scripts must
        /// pass a number here, not a boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetClientGathering(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    // xlua_tointeger reads index 2 as a 32-bit int. A boolean or nil in this slot
                    // does not become 1 or 0 the way a truthiness read would.
                    int _gathering = LuaAPI.xlua_tointeger(L, 2);
                    
                    gen_to_be_invoked.SetClientGathering( _gathering );
                    
                    
                    
                    return 0;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges GetClientGathering and pushes its int result as a Lua integer.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetClientGathering(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                    
                        int gen_ret = gen_to_be_invoked.GetClientGathering(  );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    
                    
                    return 1;
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges RoleRY, which takes no arguments and returns one float.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_RoleRY(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                    
                        float gen_ret = gen_to_be_invoked.RoleRY(  );
                        // The float is widened to a Lua number (a double), so Lua sees the exact
                        // binary value of the float. For example, 0.1f arrives as about
                        // 0.100000001490116, not 0.1.
                        LuaAPI.lua_pushnumber(L, gen_ret);
                    
                    
                    
                    return 1;
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges RolePX, another no-argument float read pushed as a Lua number.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_RolePX(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                    
                        float gen_ret = gen_to_be_invoked.RolePX(  );
                        LuaAPI.lua_pushnumber(L, gen_ret);
                    
                    
                    
                    return 1;
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges RolePZ; its result is widened to a double in the same way as RolePX and RoleRY.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_RolePZ(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                    
                        float gen_ret = gen_to_be_invoked.RolePZ(  );
                        LuaAPI.lua_pushnumber(L, gen_ret);
                    
                    
                    
                    return 1;
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges FindUnitObject. One ObjID comes from index 2 and one IUnitObject goes back.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_FindUnitObject(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    SysUtils.ObjID _nIdent;translator.Get(L, 2, out _nIdent);
                    
                        IUnitObject gen_ret = gen_to_be_invoked.FindUnitObject( _nIdent );
                        // The result is pushed as object userdata, and a null result reaches Lua
                        // as nil, so scripts should test the returned value before calling methods
                        // on it.
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges ClearAllUnit with no arguments and no results.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ClearAllUnit(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                    gen_to_be_invoked.ClearAllUnit(  );
                    
                    
                    return 0;
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges FindUnitObjectByConfigId, taking a 64-bit config id and returning one unit or
        /// nil.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_FindUnitObjectByConfigId(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    long _nConfigId = LuaAPI.lua_toint64(L, 2);
                    
                        IUnitObject gen_ret = gen_to_be_invoked.FindUnitObjectByConfigId( _nConfigId );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges RemoveTeamPlayerStatus, passing a 64-bit id from index 2 and returning nothing.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_RemoveTeamPlayerStatus(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    long _nId = LuaAPI.lua_toint64(L, 2);
                    
                    gen_to_be_invoked.RemoveTeamPlayerStatus( _nId );
                    
                    
                    
                    return 0;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges SetRoleWorldWarCampChange, which takes no arguments; extra Lua arguments are
        /// ignored because nothing past index 1 is read.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetRoleWorldWarCampChange(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                    gen_to_be_invoked.SetRoleWorldWarCampChange(  );
                    
                    
                    return 0;
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges FindNearestUnitObject. The call takes no arguments, so whatever it measures from
        /// is chosen inside the manager.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_FindNearestUnitObject(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                    
                        IUnitObject gen_ret = gen_to_be_invoked.FindNearestUnitObject(  );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges CheckGuildEnemyInAround, which takes a unit at index 2 and a radius at index 3
        /// and returns a boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CheckGuildEnemyInAround(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    // GetObject converts index 2 to IUnitObject, and the explicit cast throws if
                    // the translator returns an object of another type; that exception becomes a
                    // Lua error.
                    IUnitObject _me = (IUnitObject)translator.GetObject(L, 2, typeof(IUnitObject));
                    // lua_tonumber returns 0 for a value that is not a number or a numeric string,
                    // so a missing radius is passed as 0 rather than raising an error. The double
                    // is then narrowed to float.
                    float _r = (float)LuaAPI.lua_tonumber(L, 3);
                    
                        bool gen_ret = gen_to_be_invoked.CheckGuildEnemyInAround( _me, _r );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges FindNearestAdventureGroupUnitObject, a no-argument lookup that returns one unit
        /// or nil.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_FindNearestAdventureGroupUnitObject(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                    
                        IUnitObject gen_ret = gen_to_be_invoked.FindNearestAdventureGroupUnitObject(  );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges FindNearestUnitObjectByConfigId, passing the 64-bit id from index 2 and pushing
        /// the one unit it returns.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_FindNearestUnitObjectByConfigId(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    long id = LuaAPI.lua_toint64(L, 2);
                    
                        IUnitObject gen_ret = gen_to_be_invoked.FindNearestUnitObjectByConfigId( id );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges Find15PVPNearestUnitObjectByident. Despite the name, the call reads no ident
        /// from Lua; it takes no arguments at all.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Find15PVPNearestUnitObjectByident(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                    
                        IUnitObject gen_ret = gen_to_be_invoked.Find15PVPNearestUnitObjectByident(  );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges FindLiveCollectNpc, reading its id as an unsigned 32-bit value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_FindLiveCollectNpc(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    // xlua_touint reads index 2 as uint, so only ids in the range 0 to 4294967295
                    // pass through unchanged.
                    uint _npcId = LuaAPI.xlua_touint(L, 2);
                    
                        IUnitObject gen_ret = gen_to_be_invoked.FindLiveCollectNpc( _npcId );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges PlayerAttack2Idle with no arguments and no results.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_PlayerAttack2Idle(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                    gen_to_be_invoked.PlayerAttack2Idle(  );
                    
                    
                    return 0;
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges Check15V15GatherNpc; nothing is read from or returned to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Check15V15GatherNpc(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                    gen_to_be_invoked.Check15V15GatherNpc(  );
                    
                    
                    return 0;
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges GetShinobidoGatherDis, pushing its float result as a Lua number.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetShinobidoGatherDis(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                    
                        float gen_ret = gen_to_be_invoked.GetShinobidoGatherDis(  );
                        LuaAPI.lua_pushnumber(L, gen_ret);
                    
                    
                    
                    return 1;
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges FindGatherNpcEvent. It returns nothing to Lua, so any result of the search stays
        /// on the C# side.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_FindGatherNpcEvent(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                    gen_to_be_invoked.FindGatherNpcEvent(  );
                    
                    
                    return 0;
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges GetAllLingdangNpcs, which returns a List of IUnitObject.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetAllLingdangNpcs(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                    
                        System.Collections.Generic.List<IUnitObject> gen_ret = gen_to_be_invoked.GetAllLingdangNpcs(  );
                        // The list is pushed through the generic Push, so Lua receives it as C#
                        // object userdata, not as a Lua table.
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges FindNarutoBattleGather, a no-argument call with no results for Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_FindNarutoBattleGather(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                    gen_to_be_invoked.FindNarutoBattleGather(  );
                    
                    
                    return 0;
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges FindNarutoBattleCarrier, shaped the same as FindNarutoBattleGather: no arguments
        /// and no Lua results.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_FindNarutoBattleCarrier(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                    gen_to_be_invoked.FindNarutoBattleCarrier(  );
                    
                    
                    return 0;
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges FindFireNpc, which takes one unit at index 2 and returns a boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_FindFireNpc(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    IUnitObject _targetObj = (IUnitObject)translator.GetObject(L, 2, typeof(IUnitObject));
                    
                        bool gen_ret = gen_to_be_invoked.FindFireNpc( _targetObj );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges CheckBigWorldEventNpc with no arguments and no results.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CheckBigWorldEventNpc(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                    gen_to_be_invoked.CheckBigWorldEventNpc(  );
                    
                    
                    return 0;
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges FindCarryUnitObject. Even though it is named as a lookup, it returns nothing, so
        /// a script gets nil from it.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_FindCarryUnitObject(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                    gen_to_be_invoked.FindCarryUnitObject(  );
                    
                    
                    return 0;
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges CheckDistance. Indexes 2, 3 and 4 hold x, z and a distance, and one boolean
        /// comes back.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CheckDistance(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    // The three numbers are each read with lua_tonumber and narrowed to float. For
                    // example, mgr:CheckDistance(10, 20, 5) passes 10f, 20f and 5f, and a missing
                    // argument is passed as 0.
                    float x = (float)LuaAPI.lua_tonumber(L, 2);
                    float z = (float)LuaAPI.lua_tonumber(L, 3);
                    float dis = (float)LuaAPI.lua_tonumber(L, 4);
                    
                        bool gen_ret = gen_to_be_invoked.CheckDistance( x, z, dis );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges CheckKillLordDoor, a no-argument call with no results.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CheckKillLordDoor(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                    gen_to_be_invoked.CheckKillLordDoor(  );
                    
                    
                    return 0;
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges FindMarrySpeakUnitObject and pushes the returned List of units as one userdata
        /// value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_FindMarrySpeakUnitObject(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                    
                        System.Collections.Generic.List<IUnitObject> gen_ret = gen_to_be_invoked.FindMarrySpeakUnitObject(  );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges FindBossUnit, returning one unit or nil.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_FindBossUnit(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                    
                        IUnitObject gen_ret = gen_to_be_invoked.FindBossUnit(  );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges FindKillBossUnit. Unlike FindBossUnit, it returns a List, so Lua gets a
        /// collection object rather than a single unit.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_FindKillBossUnit(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                    
                        System.Collections.Generic.List<IUnitObject> gen_ret = gen_to_be_invoked.FindKillBossUnit(  );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges FindUnitObjectPositionByRGuid, the only method here that returns two values to
        /// Lua: the found flag and the position.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_FindUnitObjectPositionByRGuid(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    long rGuid = LuaAPI.lua_toint64(L, 2);
                    // The out parameter needs a local to receive it; its value is set by the C#
                    // call before it is pushed.
                    UnityEngine.Vector3 pos;
                    
                        bool gen_ret = gen_to_be_invoked.FindUnitObjectPositionByRGuid( rGuid, out pos );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    // The position is pushed after the boolean whatever the boolean says, so
                    // scripts should check the first result before trusting the second.
                    translator.PushUnityEngineVector3(L, pos);
                    
                    
                    // Returning 2 makes the call yield two values in Lua, as in local ok, pos =
                    // mgr:FindUnitObjectPositionByRGuid(id).
                    return 2;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges FindUnitObjectByRGuid, taking a 64-bit id and returning one unit or nil.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_FindUnitObjectByRGuid(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    long rGuid = LuaAPI.lua_toint64(L, 2);
                    
                        IUnitObject gen_ret = gen_to_be_invoked.FindUnitObjectByRGuid( rGuid );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges RemoveAUnitByIdent, which takes an ObjID and returns nothing.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_RemoveAUnitByIdent(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    SysUtils.ObjID _nIdent;translator.Get(L, 2, out _nIdent);
                    
                    gen_to_be_invoked.RemoveAUnitByIdent( _nIdent );
                    
                    
                    
                    return 0;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges FindUnitObjectByName, which takes a string at index 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_FindUnitObjectByName(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    // lua_tostring gives the text of a string argument and also converts a number
                    // to its text form; a nil argument arrives as null.
                    string _name = LuaAPI.lua_tostring(L, 2);
                    
                        IUnitObject gen_ret = gen_to_be_invoked.FindUnitObjectByName( _name );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges FindUnitObjectByIdent, which reads its ObjID the same way as FindUnitObject and
        /// returns one unit or nil.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_FindUnitObjectByIdent(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    SysUtils.ObjID _nIdent;translator.Get(L, 2, out _nIdent);
                    
                        IUnitObject gen_ret = gen_to_be_invoked.FindUnitObjectByIdent( _nIdent );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges CheckWatchHasNormalNpc, a no-argument check that returns one boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CheckWatchHasNormalNpc(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                    
                        bool gen_ret = gen_to_be_invoked.CheckWatchHasNormalNpc(  );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges UpdateTaskStatus with no arguments and no results.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UpdateTaskStatus(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                    gen_to_be_invoked.UpdateTaskStatus(  );
                    
                    
                    return 0;
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges OnUpdate. Lua can drive the manager's update step through this call; it passes
        /// nothing and receives nothing.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnUpdate(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                    gen_to_be_invoked.OnUpdate(  );
                    
                    
                    return 0;
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges RegisterCallback, converting index 2 to the receiver interface before the call.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_RegisterCallback(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    // The object at index 2 must already be a C# object that implements the
                    // receiver interface; the cast throws otherwise, and the exception is reported
                    // as a Lua error.
                    BrilaNo.Interface.IGameReceiver _receiver = (BrilaNo.Interface.IGameReceiver)translator.GetObject(L, 2, typeof(BrilaNo.Interface.IGameReceiver));
                    
                    gen_to_be_invoked.RegisterCallback( _receiver );
                    
                    
                    
                    return 0;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges UnregisterCallback, reading the receiver the same way as RegisterCallback, so
        /// scripts should pass the same object they registered.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UnregisterCallback(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    BrilaNo.Interface.IGameReceiver _receiver = (BrilaNo.Interface.IGameReceiver)translator.GetObject(L, 2, typeof(BrilaNo.Interface.IGameReceiver));
                    
                    gen_to_be_invoked.UnregisterCallback( _receiver );
                    
                    
                    
                    return 0;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges SetRemoveWorldNpc, which takes one unit at index 2 and returns nothing.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetRemoveWorldNpc(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    IUnitObject _targetObj = (IUnitObject)translator.GetObject(L, 2, typeof(IUnitObject));
                    
                    gen_to_be_invoked.SetRemoveWorldNpc( _targetObj );
                    
                    
                    
                    return 0;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges BossCameraShowPlayerAndRole with one truthiness-read flag at index 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_BossCameraShowPlayerAndRole(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    bool isBoss = LuaAPI.lua_toboolean(L, 2);
                    
                    gen_to_be_invoked.BossCameraShowPlayerAndRole( isBoss );
                    
                    
                    
                    return 0;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges ShowAndHideNpcByQuest with no arguments and no results.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ShowAndHideNpcByQuest(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                    gen_to_be_invoked.ShowAndHideNpcByQuest(  );
                    
                    
                    return 0;
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges OnTimerNpcQuit, whose C# method takes a params object array.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnTimerNpcQuit(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    
                    // GetParams gathers every Lua argument from index 2 to the top of the stack
                    // into one object array. For example, mgr:OnTimerNpcQuit(a, b, c) passes an
                    // array of three elements, and a call with no extra arguments passes an empty
                    // array.
                    object[] _p = translator.GetParams<object>(L, 2);
                        
                    gen_to_be_invoked.OnTimerNpcQuit( _p );
                    
                    
                    
                    return 0;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges OnTimerNpcHide with the same variable-argument handling as OnTimerNpcQuit: every
        /// value from index 2 on becomes one element of the array.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnTimerNpcHide(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    
                    object[] _p = translator.GetParams<object>(L, 2);
                        
                    gen_to_be_invoked.OnTimerNpcHide( _p );
                    
                    
                    
                    return 0;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges CheckNpcDontQuitHide, which takes its npc id as a string rather than a number; a
        /// numeric argument is passed as its text form.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CheckNpcDontQuitHide(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    string _npcId = LuaAPI.lua_tostring(L, 2);
                    
                    gen_to_be_invoked.CheckNpcDontQuitHide( _npcId );
                    
                    
                    
                    return 0;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges CreateLocalNpcUnit, which reads four arguments of four different kinds and
        /// returns the created unit.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CreateLocalNpcUnit(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    // The arguments come in a fixed order: an int npc id at index 2, a 64-bit guid
                    // at index 3, a name string at index 4 and a Vector3 position at index 5.
                    int _dwNpcId = LuaAPI.xlua_tointeger(L, 2);
                    long _rguid = LuaAPI.lua_toint64(L, 3);
                    string _name = LuaAPI.lua_tostring(L, 4);
                    // The Vector3 is read through a typed Get, so a Vector3 value from Lua fills
                    // the out variable directly.
                    UnityEngine.Vector3 _pos;translator.Get(L, 5, out _pos);
                    
                        IUnitObject gen_ret = gen_to_be_invoked.CreateLocalNpcUnit( _dwNpcId, _rguid, _name, _pos );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges CopyANpcAndMoveHide: a source unit at index 2 and a Vector3 at index 3 go in,
        /// and one unit comes back.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CopyANpcAndMoveHide(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    IUnitObject _obj = (IUnitObject)translator.GetObject(L, 2, typeof(IUnitObject));
                    UnityEngine.Vector3 _pos;translator.Get(L, 3, out _pos);
                    
                        IUnitObject gen_ret = gen_to_be_invoked.CopyANpcAndMoveHide( _obj, _pos );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges HideAllSpeakAndEmoji with no arguments and no results.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_HideAllSpeakAndEmoji(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                    gen_to_be_invoked.HideAllSpeakAndEmoji(  );
                    
                    
                    return 0;
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges ShowAndHideNpcBubble, which takes a 64-bit npc id and a text string.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ShowAndHideNpcBubble(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    long npcId = LuaAPI.lua_toint64(L, 2);
                    string text = LuaAPI.lua_tostring(L, 3);
                    
                    gen_to_be_invoked.ShowAndHideNpcBubble( npcId, text );
                    
                    
                    
                    return 0;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges HideAllNpcBubble with no arguments and no results.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_HideAllNpcBubble(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                    gen_to_be_invoked.HideAllNpcBubble(  );
                    
                    
                    return 0;
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges HideNpcBubbel for one npc, identified by the 64-bit id at index 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_HideNpcBubbel(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    long npcId = LuaAPI.lua_toint64(L, 2);
                    
                    gen_to_be_invoked.HideNpcBubbel( npcId );
                    
                    
                    
                    return 0;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges OnUnitObjectSituDead, passing on a VarList taken from index 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnUnitObjectSituDead(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    // The VarList must already exist as a C# object on the Lua side; it is fetched
                    // by type and cast, not built from a Lua table.
                    SysUtils.VarList _varlist = (SysUtils.VarList)translator.GetObject(L, 2, typeof(SysUtils.VarList));
                    
                    gen_to_be_invoked.OnUnitObjectSituDead( _varlist );
                    
                    
                    
                    return 0;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges OnForcePlayDieAction, which takes one ObjID and returns nothing.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnForcePlayDieAction(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    SysUtils.ObjID _objectId;translator.Get(L, 2, out _objectId);
                    
                    gen_to_be_invoked.OnForcePlayDieAction( _objectId );
                    
                    
                    
                    return 0;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges EventNpcEffectState: a unit at index 2 and a display flag at index 3, read with
        /// Lua truthiness.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_EventNpcEffectState(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    IUnitObject _targetObj = (IUnitObject)translator.GetObject(L, 2, typeof(IUnitObject));
                    bool _bDisplay = LuaAPI.lua_toboolean(L, 3);
                    
                    gen_to_be_invoked.EventNpcEffectState( _targetObj, _bDisplay );
                    
                    
                    
                    return 0;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges OnEffectCreate, which forwards a VarList from index 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnEffectCreate(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    SysUtils.VarList _varlist = (SysUtils.VarList)translator.GetObject(L, 2, typeof(SysUtils.VarList));
                    
                    gen_to_be_invoked.OnEffectCreate( _varlist );
                    
                    
                    
                    return 0;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges EffectComplete, which takes a Unity GameObject at index 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_EffectComplete(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    // The value is fetched and cast to GameObject, so a Lua value holding some
                    // other C# type makes the cast throw, which the catch reports.
                    UnityEngine.GameObject go = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                    
                    gen_to_be_invoked.EffectComplete( go );
                    
                    
                    
                    return 0;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges OnUnitSkillSuccess, which forwards a VarList and returns nothing.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnUnitSkillSuccess(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    SysUtils.VarList _varlist = (SysUtils.VarList)translator.GetObject(L, 2, typeof(SysUtils.VarList));
                    
                    gen_to_be_invoked.OnUnitSkillSuccess( _varlist );
                    
                    
                    
                    return 0;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges OnUnitObjectAction with one VarList argument and no results.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnUnitObjectAction(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    SysUtils.VarList _varlist = (SysUtils.VarList)translator.GetObject(L, 2, typeof(SysUtils.VarList));
                    
                    gen_to_be_invoked.OnUnitObjectAction( _varlist );
                    
                    
                    
                    return 0;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges OnStopSocialAction with one VarList argument and no results.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnStopSocialAction(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    SysUtils.VarList varlist = (SysUtils.VarList)translator.GetObject(L, 2, typeof(SysUtils.VarList));
                    
                    gen_to_be_invoked.OnStopSocialAction( varlist );
                    
                    
                    
                    return 0;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges OnCancelSkill, forwarding the VarList at index 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnCancelSkill(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    SysUtils.VarList varlist = (SysUtils.VarList)translator.GetObject(L, 2, typeof(SysUtils.VarList));
                    
                    gen_to_be_invoked.OnCancelSkill( varlist );
                    
                    
                    
                    return 0;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges OnSyncIK, forwarding the VarList at index 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnSyncIK(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    SysUtils.VarList varlist = (SysUtils.VarList)translator.GetObject(L, 2, typeof(SysUtils.VarList));
                    
                    gen_to_be_invoked.OnSyncIK( varlist );
                    
                    
                    
                    return 0;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges OnChangeResource, forwarding the VarList at index 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnChangeResource(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    SysUtils.VarList varlist = (SysUtils.VarList)translator.GetObject(L, 2, typeof(SysUtils.VarList));
                    
                    gen_to_be_invoked.OnChangeResource( varlist );
                    
                    
                    
                    return 0;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges OnPlayerPlayAction, forwarding the VarList at index 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnPlayerPlayAction(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    SysUtils.VarList varlist = (SysUtils.VarList)translator.GetObject(L, 2, typeof(SysUtils.VarList));
                    
                    gen_to_be_invoked.OnPlayerPlayAction( varlist );
                    
                    
                    
                    return 0;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges ServerDBM, which takes a 64-bit time value and returns nothing.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ServerDBM(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    long time = LuaAPI.lua_toint64(L, 2);
                    
                    gen_to_be_invoked.ServerDBM( time );
                    
                    
                    
                    return 0;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges GetEnemysNearestRoleByDistance: a unit at index 2 and a float radius at index 3
        /// go in, and one unit or nil comes back.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetEnemysNearestRoleByDistance(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    IUnitObject obj = (IUnitObject)translator.GetObject(L, 2, typeof(IUnitObject));
                    float r = (float)LuaAPI.lua_tonumber(L, 3);
                    
                        IUnitObject gen_ret = gen_to_be_invoked.GetEnemysNearestRoleByDistance( obj, r );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges GetEnemysInSector, which takes five arguments and returns a List of units.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetEnemysInSector(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    // The fixed order is a unit, a position Vector3, a forward Vector3, a radius
                    // and an angle. Both floats come from lua_tonumber, so a missing one becomes 0
                    // rather than an error.
                    IUnitObject obj = (IUnitObject)translator.GetObject(L, 2, typeof(IUnitObject));
                    UnityEngine.Vector3 position;translator.Get(L, 3, out position);
                    UnityEngine.Vector3 forward;translator.Get(L, 4, out forward);
                    float r = (float)LuaAPI.lua_tonumber(L, 5);
                    float angle = (float)LuaAPI.lua_tonumber(L, 6);
                    
                        System.Collections.Generic.List<IUnitObject> gen_ret = gen_to_be_invoked.GetEnemysInSector( obj, position, forward, r, angle );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges IsTaskEnemy. The ident comes from Lua as a 64-bit integer, not as an ObjID, and
        /// one boolean goes back.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsTaskEnemy(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    long _ident = LuaAPI.lua_toint64(L, 2);
                    
                        bool gen_ret = gen_to_be_invoked.IsTaskEnemy( _ident );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges GetTaskEnemysInCircle. It reads the same five slots as GetEnemysInSector,
        /// including an angle, even though the shape in its name is a circle.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetTaskEnemysInCircle(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    IUnitObject obj = (IUnitObject)translator.GetObject(L, 2, typeof(IUnitObject));
                    UnityEngine.Vector3 position;translator.Get(L, 3, out position);
                    UnityEngine.Vector3 forward;translator.Get(L, 4, out forward);
                    float r = (float)LuaAPI.lua_tonumber(L, 5);
                    float angle = (float)LuaAPI.lua_tonumber(L, 6);
                    
                        System.Collections.Generic.List<IUnitObject> gen_ret = gen_to_be_invoked.GetTaskEnemysInCircle( obj, position, forward, r, angle );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges the two-form GetEnemysInCircle. Unlike the other callbacks, it checks the stack
        /// height and each argument's Lua type before reading, and it picks the form from the
        /// count.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetEnemysInCircle(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
            
            
                // lua_gettop counts the receiver too, so 7 means six script arguments and 6 means
                // five.
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // The seven-slot form needs a boolean in slot 7. Passing nil there fails
                // LUA_TBOOLEAN, and because the count is still 7 the second test fails as well, so
                // the call ends in the invalid-arguments error instead of defaulting the flag.
                if(gen_param_count == 7
                    && translator.Assignable<IUnitObject>(L, 2)
                    && translator.Assignable<UnityEngine.Vector3>(L, 3)
                    && translator.Assignable<UnityEngine.Vector3>(L, 4)
                    && LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 5)
                    && LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 6)
                    && LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 7)) 
                {
                    IUnitObject obj = (IUnitObject)translator.GetObject(L, 2, typeof(IUnitObject));
                    UnityEngine.Vector3 position;translator.Get(L, 3, out position);
                    UnityEngine.Vector3 forward;translator.Get(L, 4, out forward);
                    float r = (float)LuaAPI.lua_tonumber(L, 5);
                    float hight = (float)LuaAPI.lua_tonumber(L, 6);
                    bool isLocal = LuaAPI.lua_toboolean(L, 7);
                    
                        System.Collections.Generic.List<IUnitObject> gen_ret = gen_to_be_invoked.GetEnemysInCircle( obj, position, forward, r, hight, isLocal );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                // The six-slot form has no isLocal argument, so the call below passes true for it.
                // For example, mgr:GetEnemysInCircle(u, pos, fwd, 5, 2) has a stack height of 6
                // and lands here with isLocal true.
                if(gen_param_count == 6
                    && translator.Assignable<IUnitObject>(L, 2)
                    && translator.Assignable<UnityEngine.Vector3>(L, 3)
                    && translator.Assignable<UnityEngine.Vector3>(L, 4)
                    && LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 5)
                    && LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 6)) 
                {
                    IUnitObject obj = (IUnitObject)translator.GetObject(L, 2, typeof(IUnitObject));
                    UnityEngine.Vector3 position;translator.Get(L, 3, out position);
                    UnityEngine.Vector3 forward;translator.Get(L, 4, out forward);
                    float r = (float)LuaAPI.lua_tonumber(L, 5);
                    float hight = (float)LuaAPI.lua_tonumber(L, 6);
                    
                        System.Collections.Generic.List<IUnitObject> gen_ret = gen_to_be_invoked.GetEnemysInCircle( obj, position, forward, r, hight, true );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached when neither form matches, for instance with a wrong count or a Vector3 slot
            // holding something the translator cannot assign to Vector3. It sits after the try, so
            // this error is not wrapped with the "c# exception:" prefix.
            return LuaAPI.luaL_error(L, "invalid arguments to UnitObjectManager.GetEnemysInCircle!");
            
        }
        
        /// <summary>
        /// Bridges GetEnemysInCircleContrainsEventNpc, with the same five-slot layout as
        /// GetEnemysInSector and a List result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetEnemysInCircleContrainsEventNpc(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    IUnitObject obj = (IUnitObject)translator.GetObject(L, 2, typeof(IUnitObject));
                    UnityEngine.Vector3 position;translator.Get(L, 3, out position);
                    UnityEngine.Vector3 forward;translator.Get(L, 4, out forward);
                    float r = (float)LuaAPI.lua_tonumber(L, 5);
                    float angle = (float)LuaAPI.lua_tonumber(L, 6);
                    
                        System.Collections.Generic.List<IUnitObject> gen_ret = gen_to_be_invoked.GetEnemysInCircleContrainsEventNpc( obj, position, forward, r, angle );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges GetEnemysInRing, the one area query with both an inner and an outer radius.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetEnemysInRing(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    IUnitObject obj = (IUnitObject)translator.GetObject(L, 2, typeof(IUnitObject));
                    UnityEngine.Vector3 position;translator.Get(L, 3, out position);
                    UnityEngine.Vector3 forward;translator.Get(L, 4, out forward);
                    // The order is inner radius at index 5, outer radius at index 6 and angle at
                    // index 7, each narrowed to float. Swapping the two radii in Lua is not
                    // detected here.
                    float inner_r = (float)LuaAPI.lua_tonumber(L, 5);
                    float outer_r = (float)LuaAPI.lua_tonumber(L, 6);
                    float angle = (float)LuaAPI.lua_tonumber(L, 7);
                    
                        System.Collections.Generic.List<IUnitObject> gen_ret = gen_to_be_invoked.GetEnemysInRing( obj, position, forward, inner_r, outer_r, angle );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges GetEnemysInBall: a unit, position, forward, radius and height go in, and a List
        /// of units comes out.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetEnemysInBall(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    IUnitObject obj = (IUnitObject)translator.GetObject(L, 2, typeof(IUnitObject));
                    UnityEngine.Vector3 position;translator.Get(L, 3, out position);
                    UnityEngine.Vector3 forward;translator.Get(L, 4, out forward);
                    float radius = (float)LuaAPI.lua_tonumber(L, 5);
                    float hight = (float)LuaAPI.lua_tonumber(L, 6);
                    
                        System.Collections.Generic.List<IUnitObject> gen_ret = gen_to_be_invoked.GetEnemysInBall( obj, position, forward, radius, hight );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges GetEnemysInRect. Unlike the other area queries, it takes no position Vector3,
        /// only a forward Vector3 at index 3 followed by width and height.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetEnemysInRect(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    IUnitObject obj = (IUnitObject)translator.GetObject(L, 2, typeof(IUnitObject));
                    UnityEngine.Vector3 forward;translator.Get(L, 3, out forward);
                    float width = (float)LuaAPI.lua_tonumber(L, 4);
                    float height = (float)LuaAPI.lua_tonumber(L, 5);
                    
                        System.Collections.Generic.List<IUnitObject> gen_ret = gen_to_be_invoked.GetEnemysInRect( obj, forward, width, height );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges GetEnemysInRectContrainsEventNpc, which takes a Unity Transform at index 3 in
        /// place of a position, then forward, width and height.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetEnemysInRectContrainsEventNpc(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    IUnitObject obj = (IUnitObject)translator.GetObject(L, 2, typeof(IUnitObject));
                    // The Transform is fetched and cast like any C# object, so index 3 must hold a
                    // Transform or a subclass of it.
                    UnityEngine.Transform t = (UnityEngine.Transform)translator.GetObject(L, 3, typeof(UnityEngine.Transform));
                    UnityEngine.Vector3 forward;translator.Get(L, 4, out forward);
                    float width = (float)LuaAPI.lua_tonumber(L, 5);
                    float height = (float)LuaAPI.lua_tonumber(L, 6);
                    
                        System.Collections.Generic.List<IUnitObject> gen_ret = gen_to_be_invoked.GetEnemysInRectContrainsEventNpc( obj, t, forward, width, height );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges IsTeam, which takes two units in the order myself, member and returns one
        /// boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsTeam(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    IUnitObject myself = (IUnitObject)translator.GetObject(L, 2, typeof(IUnitObject));
                    IUnitObject member = (IUnitObject)translator.GetObject(L, 3, typeof(IUnitObject));
                    
                        bool gen_ret = gen_to_be_invoked.IsTeam( myself, member );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges CheckCanAttack, which takes two units (me, then monster) and returns a boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CheckCanAttack(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    IUnitObject me = (IUnitObject)translator.GetObject(L, 2, typeof(IUnitObject));
                    IUnitObject monster = (IUnitObject)translator.GetObject(L, 3, typeof(IUnitObject));
                    
                        bool gen_ret = gen_to_be_invoked.CheckCanAttack( me, monster );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges IsFightBack. Its two arguments are typed as the scene-object interface rather
        /// than IUnitObject, so both casts target that interface.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsFightBack(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    BrilaNo.Interface.IGameSceneObj me = (BrilaNo.Interface.IGameSceneObj)translator.GetObject(L, 2, typeof(BrilaNo.Interface.IGameSceneObj));
                    BrilaNo.Interface.IGameSceneObj target = (BrilaNo.Interface.IGameSceneObj)translator.GetObject(L, 3, typeof(BrilaNo.Interface.IGameSceneObj));
                    
                        bool gen_ret = gen_to_be_invoked.IsFightBack( me, target );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges CheckIsEnemyGuild, which takes the same two-unit layout as CheckCanAttack and
        /// returns a boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CheckIsEnemyGuild(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    IUnitObject me = (IUnitObject)translator.GetObject(L, 2, typeof(IUnitObject));
                    IUnitObject monster = (IUnitObject)translator.GetObject(L, 3, typeof(IUnitObject));
                    
                        bool gen_ret = gen_to_be_invoked.CheckIsEnemyGuild( me, monster );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges CheckEnemyConvoyLord, which reads two units from indexes 2 and 3 and returns a
        /// boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CheckEnemyConvoyLord(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    IUnitObject me = (IUnitObject)translator.GetObject(L, 2, typeof(IUnitObject));
                    IUnitObject monster = (IUnitObject)translator.GetObject(L, 3, typeof(IUnitObject));
                    
                        bool gen_ret = gen_to_be_invoked.CheckEnemyConvoyLord( me, monster );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges CheckNorthArea, which reads two units from indexes 2 and 3 and returns a
        /// boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CheckNorthArea(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    IUnitObject me = (IUnitObject)translator.GetObject(L, 2, typeof(IUnitObject));
                    IUnitObject monster = (IUnitObject)translator.GetObject(L, 3, typeof(IUnitObject));
                    
                        bool gen_ret = gen_to_be_invoked.CheckNorthArea( me, monster );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges CheckRoleIsCarrier, which reads two units from indexes 2 and 3 and returns a
        /// boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CheckRoleIsCarrier(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    IUnitObject me = (IUnitObject)translator.GetObject(L, 2, typeof(IUnitObject));
                    IUnitObject monster = (IUnitObject)translator.GetObject(L, 3, typeof(IUnitObject));
                    
                        bool gen_ret = gen_to_be_invoked.CheckRoleIsCarrier( me, monster );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        /// <summary>
        /// Bridges CheckAllViewNpcCanGather, the last registered method, with no arguments and no
        /// results.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CheckAllViewNpcCanGather(RealStatePtr L)
        {
		    try {
            
			
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
            
                    gen_to_be_invoked.CheckAllViewNpcCanGather(  );
                    
                    
                    return 0;
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            
        }
        
        
        
		
		
		
        /// <summary>
        /// Static getter for the class-level Instance. It reads no receiver from the stack, because
        /// it is looked up on the class table rather than on an object.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Instance(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                    // UnitObjectManager.Instance is read again on each access, so a script always
                    // gets the current value rather than one captured when the type was
                    // registered.
                    translator.Push(L, UnitObjectManager.Instance);
			
			
			
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Getters return 1 after the try because the single pushed value is their result; the
            // catch path leaves through luaL_error instead.
            return 1;
        }
        
        /// <summary>
        /// Field getter called when a script reads mgr.QuestCanEnterChapter. The receiver is at
        /// index 1 and the value is pushed with the generic Push.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_QuestCanEnterChapter(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
			
                    translator.Push(L, gen_to_be_invoked.QuestCanEnterChapter);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for mRoleObject, pushed as a C# object; a null value reaches Lua as nil.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_mRoleObject(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
			
                    translator.Push(L, gen_to_be_invoked.mRoleObject);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for UnitObjects. The value goes through the generic Push, so Lua receives it as
        /// userdata, not as a table it can walk with pairs.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_UnitObjects(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
			
                    translator.Push(L, gen_to_be_invoked.UnitObjects);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for RoleMiniPositionX, which is pushed with lua_pushstring, so the property is a
        /// string and Lua gets a string.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_RoleMiniPositionX(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
			
                    // In standard Lua, arithmetic on a numeric string coerces it to a number, but
                    // comparing it with a number using < raises an error. Scripts should call
                    // tonumber on the value before comparing it.
                    LuaAPI.lua_pushstring(L, gen_to_be_invoked.RoleMiniPositionX);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for RoleMiniPositionZ. Like the X getter, it gives Lua a string, not a number.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_RoleMiniPositionZ(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
			
                    LuaAPI.lua_pushstring(L, gen_to_be_invoked.RoleMiniPositionZ);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for the addOrRemoveObj delegate field, pushed as a C# object; a null field
        /// reaches Lua as nil.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_addOrRemoveObj(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
			
                    translator.Push(L, gen_to_be_invoked.addOrRemoveObj);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
		
		
        /// <summary>
        /// Setter called when a script assigns mgr.addOrRemoveObj = f. The receiver is at index 1
        /// and the new value at index 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_addOrRemoveObj(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnitObjectManager gen_to_be_invoked = (UnitObjectManager)translator.FastGetCSObj(L, 1);
                // This plain assignment replaces the field's current value instead of combining
                // the new delegate with it. Use AddAddOrRemoveObjCall when the intent is to add
                // one more callback.
                gen_to_be_invoked.addOrRemoveObj = translator.GetDelegate<UnitObjectManager.AddOrRemoveObj>(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Setters push nothing, so they return 0.
            return 0;
        }
        
		
		
		
		
    }
}
