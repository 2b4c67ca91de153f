/*
 * Exposes GameQuestionDynamicItem to Lua through xLua: __Register installs a constructor plus a
 * getter and a setter for each of its six properties. Each callback finds the translator for the
 * Lua state, takes the C# object from stack slot 1, and converts values between Lua and C#. A C#
 * exception inside a callback becomes a Lua error carrying the exception text.
 */
using System;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap {
	public class GameQuestionDynamicItemWrap {
		public static void __Register(RealStatePtr L){
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Type type = typeof(GameQuestionDynamicItem);
			// The two sixes are the getter and setter counts and match the six getters and six
			// setters registered below, so adding a property means raising both.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 6, 6, -1);

			// Index -2 is the getter table that BeginObjectRegister left on the stack, so these
			// names become readable fields on the Lua object.
			Utils.RegisterFunc(L, -2, "ID", _g_get_ID);
			Utils.RegisterFunc(L, -2, "QuestionNO", _g_get_QuestionNO);
			Utils.RegisterFunc(L, -2, "AnswerType", _g_get_AnswerType);
			Utils.RegisterFunc(L, -2, "Des", _g_get_Des);
			Utils.RegisterFunc(L, -2, "Time1", _g_get_Time1);
			Utils.RegisterFunc(L, -2, "Time2", _g_get_Time2);

			// Index -1 is the setter table, so assigning these fields from Lua calls the setters
			// below.
			Utils.RegisterFunc(L, -1, "ID", _s_set_ID);
			Utils.RegisterFunc(L, -1, "QuestionNO", _s_set_QuestionNO);
			Utils.RegisterFunc(L, -1, "AnswerType", _s_set_AnswerType);
			Utils.RegisterFunc(L, -1, "Des", _s_set_Des);
			Utils.RegisterFunc(L, -1, "Time1", _s_set_Time1);
			Utils.RegisterFunc(L, -1, "Time2", _s_set_Time2);

			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

			// Registers the class table with __CreateInstance as its constructor and no static
			// getters or setters.
			Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			Utils.EndClassRegister(type, L, translator);
		}

		/// <summary>
		/// Lets native Lua code call this static method under AOT builds, where only methods marked
		/// this way can be used as native callbacks.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int __CreateInstance(RealStatePtr L){
			try{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// A call on the class table passes that table as the only argument, so a stack
				// height of one means the constructor got no arguments.
				if(LuaAPI.lua_gettop(L) == 1){
					GameQuestionDynamicItem item = new GameQuestionDynamicItem();
					translator.Push(L, item);
					return 1;
				}
			}catch(Exception e){
				// Reports the exception to Lua as an error, so Lua code sees a normal script
				// error.
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
			// Reached when the constructor gets any argument besides the class table.
			return LuaAPI.luaL_error(L, "invalid arguments to GameQuestionDynamicItem constructor!");
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int _g_get_ID(RealStatePtr L){
			try{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// Slot 1 holds the object whose field is read. If it is not a
				// GameQuestionDynamicItem, the cast throws and the catch turns it into a Lua
				// error.
				GameQuestionDynamicItem item = (GameQuestionDynamicItem)translator.FastGetCSObj(L, 1);
				LuaAPI.xlua_pushinteger(L, item.ID);
			}catch(Exception e){
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
			// Returning 1 tells Lua that one value, the pushed field, is the result.
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int _g_get_QuestionNO(RealStatePtr L){
			try{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				GameQuestionDynamicItem item = (GameQuestionDynamicItem)translator.FastGetCSObj(L, 1);
				LuaAPI.xlua_pushinteger(L, item.QuestionNO);
			}catch(Exception e){
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int _g_get_AnswerType(RealStatePtr L){
			try{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				GameQuestionDynamicItem item = (GameQuestionDynamicItem)translator.FastGetCSObj(L, 1);
				LuaAPI.xlua_pushinteger(L, item.AnswerType);
			}catch(Exception e){
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int _g_get_Des(RealStatePtr L){
			try{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				GameQuestionDynamicItem item = (GameQuestionDynamicItem)translator.FastGetCSObj(L, 1);
				// Des is the only string property, so it goes through lua_pushstring instead of
				// the integer push.
				LuaAPI.lua_pushstring(L, item.Des);
			}catch(Exception e){
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int _g_get_Time1(RealStatePtr L){
			try{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				GameQuestionDynamicItem item = (GameQuestionDynamicItem)translator.FastGetCSObj(L, 1);
				LuaAPI.xlua_pushinteger(L, item.Time1);
			}catch(Exception e){
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int _g_get_Time2(RealStatePtr L){
			try{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				GameQuestionDynamicItem item = (GameQuestionDynamicItem)translator.FastGetCSObj(L, 1);
				LuaAPI.xlua_pushinteger(L, item.Time2);
			}catch(Exception e){
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int _s_set_ID(RealStatePtr L){
			try{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				GameQuestionDynamicItem item = (GameQuestionDynamicItem)translator.FastGetCSObj(L, 1);
				// For a field assignment, slot 1 is the object and slot 2 is the assigned value.
				item.ID = LuaAPI.xlua_tointeger(L, 2);
			}catch(Exception e){
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
			// Returning 0 means the assignment leaves no result values for Lua.
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int _s_set_QuestionNO(RealStatePtr L){
			try{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				GameQuestionDynamicItem item = (GameQuestionDynamicItem)translator.FastGetCSObj(L, 1);
				item.QuestionNO = LuaAPI.xlua_tointeger(L, 2);
			}catch(Exception e){
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int _s_set_AnswerType(RealStatePtr L){
			try{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				GameQuestionDynamicItem item = (GameQuestionDynamicItem)translator.FastGetCSObj(L, 1);
				item.AnswerType = LuaAPI.xlua_tointeger(L, 2);
			}catch(Exception e){
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int _s_set_Des(RealStatePtr L){
			try{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				GameQuestionDynamicItem item = (GameQuestionDynamicItem)translator.FastGetCSObj(L, 1);
				// The string setter reads slot 2 as a Lua string instead of an integer.
				item.Des = LuaAPI.lua_tostring(L, 2);
			}catch(Exception e){
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int _s_set_Time1(RealStatePtr L){
			try{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				GameQuestionDynamicItem item = (GameQuestionDynamicItem)translator.FastGetCSObj(L, 1);
				item.Time1 = LuaAPI.xlua_tointeger(L, 2);
			}catch(Exception e){
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int _s_set_Time2(RealStatePtr L){
			try{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				GameQuestionDynamicItem item = (GameQuestionDynamicItem)translator.FastGetCSObj(L, 1);
				// Like the other integer setters, this writes the value straight to the property
				// with no range or ID check.
				item.Time2 = LuaAPI.xlua_tointeger(L, 2);
			}catch(Exception e){
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
			return 0;
		}
	}
}
