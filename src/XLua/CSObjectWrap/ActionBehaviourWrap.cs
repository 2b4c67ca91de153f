/*
 * Exposes the ActionBehaviour enum to Lua through xLua. __Register builds a class table that holds
 * each named member as a constant, plus a __CastFrom function. __CastFrom turns a Lua number or
 * member name back into an ActionBehaviour. Both methods look up the ObjectTranslator from the
 * state pointer, so the state's translator must already be in ObjectTranslatorPool.
 */
using System;
using UnityEngine;
using XLua;

namespace XLua.CSObjectWrap
{
    public class ActionBehaviourWrap
    {
        public ActionBehaviourWrap()
        {
		}
		
		public static void __Register(System.IntPtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// The object half of the registration is opened and closed with zero counts and null
			// tables, so no instance methods, getters or setters are added.
			Utils.BeginObjectRegister(typeof(ActionBehaviour), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(ActionBehaviour), L, translator, null, null, null, null, null);

            // The 10 counts the class fields registered below: nine constants plus __CastFrom.
            // Keep it in step when members are added or removed.
            Utils.BeginClassRegister(typeof(ActionBehaviour), L, null, 10, 0, 0);
			
			
			// Each call writes into the class table at stack index -4, counted from the top as
			// left by BeginClassRegister. These calls must therefore stay between Begin and
			// EndClassRegister, with nothing else pushed in between.
			Utils.RegisterObject(L, translator, -4, "NONE", ActionBehaviour.NONE);
			Utils.RegisterObject(L, translator, -4, "TASK", ActionBehaviour.TASK);
			Utils.RegisterObject(L, translator, -4, "LOOK_FOR_MAP_ITEM", ActionBehaviour.LOOK_FOR_MAP_ITEM);
			Utils.RegisterObject(L, translator, -4, "TEAM_FOLLOW", ActionBehaviour.TEAM_FOLLOW);
			Utils.RegisterObject(L, translator, -4, "AUTO_FIGHT", ActionBehaviour.AUTO_FIGHT);
			Utils.RegisterObject(L, translator, -4, "NPC_FOLLOW", ActionBehaviour.NPC_FOLLOW);
			Utils.RegisterObject(L, translator, -4, "P2P_PATH", ActionBehaviour.P2P_PATH);
			Utils.RegisterObject(L, translator, -4, "LORD_FOLLOW", ActionBehaviour.LORD_FOLLOW);
			Utils.RegisterObject(L, translator, -4, "BASE_AERE", ActionBehaviour.BASE_AERE);
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
			Utils.EndClassRegister(typeof(ActionBehaviour), L, translator);
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CastFrom(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaDLL.Lua.lua_type(L, 1);

            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The integer is cast to the enum without a range check, so 99 becomes
                // ActionBehaviour 99 even if no member has that value.
                translator.PushActionBehaviour(L, (ActionBehaviour)LuaDLL.Lua.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // The first argument is compared with each member name in turn, and the first
                // match is pushed.
                if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "NONE")) {
				translator.PushActionBehaviour(L, ActionBehaviour.NONE);
			} else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "TASK")) {
				translator.PushActionBehaviour(L, ActionBehaviour.TASK);
			} else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "LOOK_FOR_MAP_ITEM")) {
				translator.PushActionBehaviour(L, ActionBehaviour.LOOK_FOR_MAP_ITEM);
			} else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "TEAM_FOLLOW")) {
				translator.PushActionBehaviour(L, ActionBehaviour.TEAM_FOLLOW);
			} else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "AUTO_FIGHT")) {
				translator.PushActionBehaviour(L, ActionBehaviour.AUTO_FIGHT);
			} else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "NPC_FOLLOW")) {
				translator.PushActionBehaviour(L, ActionBehaviour.NPC_FOLLOW);
			} else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "P2P_PATH")) {
				translator.PushActionBehaviour(L, ActionBehaviour.P2P_PATH);
			} else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "LORD_FOLLOW")) {
				translator.PushActionBehaviour(L, ActionBehaviour.LORD_FOLLOW);
			} else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "BASE_AERE")) {
				translator.PushActionBehaviour(L, ActionBehaviour.BASE_AERE);
			} else {
				return LuaDLL.Lua.luaL_error(L, "invalid string for ActionBehaviour!");
			}
            }
            else
            {
                // nil, booleans, tables and every other non-number, non-string type end here with
                // a Lua error.
                return LuaDLL.Lua.luaL_error(L, "invalid lua type for ActionBehaviour! Expect number or string, got + " + lua_type);
            }

            // One result, the pushed enum value, goes back to the Lua caller.
            return 1;
        }
	}
}
