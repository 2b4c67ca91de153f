/*
 * Exposes GameQuestionDynamic to Lua through xLua: an instance method Init, a static GetItemByID,
 * and a static getter and setter for mConfigDic. Lua can build the table object, call Init on it
 * to fill the shared dictionary, then look up rows by ID or replace the whole dictionary.
 */
using System;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap {
	public class GameQuestionDynamicWrap {
		public static void __Register(RealStatePtr L){
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Type type = typeof(GameQuestionDynamic);
			// The 2 is the method count and covers Init and its lazy base proxy entry. There are
			// no instance getters or setters.
			Utils.BeginObjectRegister(type, L, translator, 0, 2, 0, 0, -1);

			Utils.RegisterFunc(L, -3, "Init", _m_Init);
			Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_Init", type, LazyMemberTypes.Method, false);

			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

			// The static getter and setter counts of one each match the single mConfigDic field
			// registered below.
			Utils.BeginClassRegister(type, L, __CreateInstance, 2, 1, 1);
			// Index -4 is the class table, so GetItemByID is called on the class itself rather
			// than on an instance.
			Utils.RegisterFunc(L, -4, "GetItemByID", _m_GetItemByID_xlua_st_);

			Utils.RegisterFunc(L, -2, "mConfigDic", _g_get_mConfigDic);

			Utils.RegisterFunc(L, -1, "mConfigDic", _s_set_mConfigDic);

			Utils.EndClassRegister(type, L, translator);
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int __CreateInstance(RealStatePtr L){
			try{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				if(LuaAPI.lua_gettop(L) == 1){
					GameQuestionDynamic table = new GameQuestionDynamic();
					translator.Push(L, table);
					return 1;
				}
			}catch(Exception e){
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
			return LuaAPI.luaL_error(L, "invalid arguments to GameQuestionDynamic constructor!");
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int _m_Init(RealStatePtr L){
			try{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// Slot 1 is the instance on which Init was called. Init then rebuilds the static
				// dictionary that all instances share.
				GameQuestionDynamic table = (GameQuestionDynamic)translator.FastGetCSObj(L, 1);
				table.Init();
				return 0;
			}catch(Exception e){
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int _m_GetItemByID_xlua_st_(RealStatePtr L){
			try{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// A static call has no self argument, so the ID is in slot 1.
				int id = LuaAPI.xlua_tointeger(L, 1);
				GameQuestionDynamicItem item = GameQuestionDynamic.GetItemByID(id);
				// A missing ID gives null here, so Lua receives nil.
				translator.Push(L, item);
				return 1;
			}catch(Exception e){
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int _g_get_mConfigDic(RealStatePtr L){
			try{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				translator.Push(L, GameQuestionDynamic.mConfigDic);
			}catch(Exception e){
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int _s_set_mConfigDic(RealStatePtr L){
			try{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// Converts the Lua value in slot 1 to the dictionary type and replaces the static
				// dictionary that GetItemByID reads.
				GameQuestionDynamic.mConfigDic = (Dictionary<int, GameQuestionDynamicItem>)translator.GetObject(L, 1, typeof(Dictionary<int, GameQuestionDynamicItem>));
			}catch(Exception e){
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
			return 0;
		}
	}
}
