/*
 * Exposes SmartGridEx to Lua through xLua: __Register fills the per-object method, getter and
 * setter tables and a class table whose constructor is __CreateInstance. Each callback follows the
 * same path: it finds the ObjectTranslator for the Lua state, reads the target object from stack
 * slot 1, converts any argument from slot 2, calls or assigns the member, and pushes any result.
 * Any C# exception thrown inside a callback is caught and re-raised as a Lua error carrying the
 * exception text. __Register must run before Lua code uses the type, since the callbacks are
 * reachable only through the tables it builds.
 */
using System;
using UnityEngine;
using XLua;

namespace XLua.CSObjectWrap {
public class SmartGridExWrap {
	/// <summary>
	/// Registration order matters: member functions must be added between BeginObjectRegister and
	/// EndObjectRegister, and class-level entries between BeginClassRegister and EndClassRegister.
	/// </summary>
	public static void __Register(IntPtr L) {
		// The translator is tied to this Lua state and is used to build the tables below.
		ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		Type type = typeof(SmartGridEx);
		// The counts after translator (0, 6, 11, 11) size the tables it pushes and agree with what
		// follows: no metamethods, 6 methods, 11 getters and 11 setters. Adding or removing a
		// registration below should keep these numbers in step.
		Utils.BeginObjectRegister(type, L, translator, 0, 6, 11, 11, -1);
		// -3, -2 and -1 address the method, getter and setter tables that BeginObjectRegister left
		// on the stack, from deepest to top, so the index alone decides which table a name lands
		// in.
		Utils.RegisterFunc(L, -3, "RePosition", _m_RePosition);
		Utils.RegisterFunc(L, -3, "ResetPosition", _m_ResetPosition);
		Utils.RegisterFunc(L, -3, "ScrollTo", _m_ScrollTo);
		Utils.RegisterFunc(L, -3, "ResizeContent", _m_ResizeContent);
		Utils.RegisterFunc(L, -3, "ForceUpdateData", _m_ForceUpdateData);
		Utils.RegisterFunc(L, -3, "UpdateOffset", _m_UpdateOffset);
		// Getters receive the object in slot 1 and return one value to Lua.
		Utils.RegisterFunc(L, -2, "Length", _g_get_Length);
		Utils.RegisterFunc(L, -2, "cell_x", _g_get_cell_x);
		Utils.RegisterFunc(L, -2, "cell_y", _g_get_cell_y);
		Utils.RegisterFunc(L, -2, "minIndex", _g_get_minIndex);
		Utils.RegisterFunc(L, -2, "maxIndex", _g_get_maxIndex);
		Utils.RegisterFunc(L, -2, "arrangeType", _g_get_arrangeType);
		Utils.RegisterFunc(L, -2, "ConstraintCount", _g_get_ConstraintCount);
		Utils.RegisterFunc(L, -2, "onInitializeItem", _g_get_onInitializeItem);
		Utils.RegisterFunc(L, -2, "onUpdateIndex", _g_get_onUpdateIndex);
		Utils.RegisterFunc(L, -2, "updateOffset", _g_get_updateOffset);
		Utils.RegisterFunc(L, -2, "bfixed", _g_get_bfixed);
		// Setter names repeat the getter names without clashing because they go into a separate
		// table; a setter reads the object from slot 1 and the new value from slot 2.
		Utils.RegisterFunc(L, -1, "Length", _s_set_Length);
		Utils.RegisterFunc(L, -1, "cell_x", _s_set_cell_x);
		Utils.RegisterFunc(L, -1, "cell_y", _s_set_cell_y);
		Utils.RegisterFunc(L, -1, "minIndex", _s_set_minIndex);
		Utils.RegisterFunc(L, -1, "maxIndex", _s_set_maxIndex);
		Utils.RegisterFunc(L, -1, "arrangeType", _s_set_arrangeType);
		Utils.RegisterFunc(L, -1, "ConstraintCount", _s_set_ConstraintCount);
		Utils.RegisterFunc(L, -1, "onInitializeItem", _s_set_onInitializeItem);
		Utils.RegisterFunc(L, -1, "onUpdateIndex", _s_set_onUpdateIndex);
		Utils.RegisterFunc(L, -1, "updateOffset", _s_set_updateOffset);
		Utils.RegisterFunc(L, -1, "bfixed", _s_set_bfixed);
		// Closes the object tables, passing null for all five optional handler slots, so member
		// access relies only on the entries registered above.
		Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
		// Class side: __CreateInstance becomes the constructor Lua calls on the type. No static
		// members are registered between this call and EndClassRegister.
		Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);		
		Utils.EndClassRegister(type, L, translator);
	}
	
	/// <summary>
	/// Lua-callable constructor for SmartGridEx; it returns the count of values pushed, which is 1
	/// on success.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
	static int __CreateInstance(IntPtr L) {
		try {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Only a stack of exactly one value is accepted, meaning the call carried no
            // constructor arguments. With any other count, control skips past the try block to the
            // invalid-arguments error.
            if (LuaDLL.Lua.lua_gettop(L) == 1) 
            {
				SmartGridEx obj = new SmartGridEx();
				translator.Push(L, obj);
				return 1;
			}			
		}
		catch(Exception e) {
			// luaL_error raises a Lua error and does not return normally; the return only
			// satisfies the int signature.
			return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
		}
		return LuaDLL.Lua.luaL_error(L, "invalid arguments to SmartGridEx constructor!");
	}
	
	/// <summary>
	/// Each method wrapper returns 0 because the wrapped call has no result to push. If slot 1
	/// holds something other than a SmartGridEx, the cast or the call throws, and the catch turns
	/// that into a Lua error.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
	static int _m_RePosition(IntPtr L) {
		try {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// FastGetCSObj fetches the C# object behind the Lua userdata; the cast assumes the
			// method was invoked with colon syntax, so self is in slot 1.
			SmartGridEx obj = (SmartGridEx)translator.FastGetCSObj(L, 1);			
			obj.RePosition();
			return 0;
		} 
		catch(Exception e) {
			return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
		}
	}
	
	/// <summary>
	/// Same shape as RePosition: no arguments are read beyond self and nothing is pushed.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
	static int _m_ResetPosition(IntPtr L) {
		try {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			SmartGridEx obj = (SmartGridEx)translator.FastGetCSObj(L, 1);			
			obj.ResetPosition();
			return 0;
		} 
		catch(Exception e) {
			return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
		}
	}
	
	/// <summary>
	/// Takes one integer argument after self.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
	static int _m_ScrollTo(IntPtr L) {
		try {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			SmartGridEx obj = (SmartGridEx)translator.FastGetCSObj(L, 1);
			// Slot 2 is read as an integer, so a call like grid:ScrollTo(5) passes 5 to ScrollTo.
			int arg0 = LuaDLL.Lua.xlua_tointeger(L, 2);
			obj.ScrollTo(arg0);
			return 0;
		} 
		catch(Exception e) {
			return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
		}
	}
	
	/// <summary>
	/// Like ScrollTo, reads one integer from slot 2 and forwards it unchanged.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
	static int _m_ResizeContent(IntPtr L) {
		try {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			SmartGridEx obj = (SmartGridEx)translator.FastGetCSObj(L, 1);
			int arg0 = LuaDLL.Lua.xlua_tointeger(L, 2);
			obj.ResizeContent(arg0);
			return 0;
		} 
		catch(Exception e) {
			return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
		}
	}
	
	/// <summary>
	/// Takes no arguments beyond self and pushes no result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
	static int _m_ForceUpdateData(IntPtr L) {
		try {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			SmartGridEx obj = (SmartGridEx)translator.FastGetCSObj(L, 1);			
			obj.ForceUpdateData();
			return 0;
		} 
		catch(Exception e) {
			return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
		}
	}
	
	/// <summary>
	/// Takes no arguments beyond self. It shares its name, apart from case, with the boolean
	/// updateOffset member, but it sits in the method table rather than the getter/setter tables.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
	static int _m_UpdateOffset(IntPtr L) {
		try {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			SmartGridEx obj = (SmartGridEx)translator.FastGetCSObj(L, 1);			
			obj.UpdateOffset();
			return 0;
		} 
		catch(Exception e) {
			return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
		}
	}
	
	/// <summary>
	/// Integer getters such as this one push the member with xlua_pushinteger and return 1, the
	/// number of values left for Lua.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
	static int _g_get_Length(IntPtr L) {
		try {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			SmartGridEx obj = (SmartGridEx)translator.FastGetCSObj(L, 1);
			// A Length of 12 on the C# side arrives in Lua as the integer 12.
			LuaDLL.Lua.xlua_pushinteger(L, obj.Length);
			return 1;
		} 
		catch(Exception e) {
			return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
	static int _g_get_cell_x(IntPtr L) {
		try {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			SmartGridEx obj = (SmartGridEx)translator.FastGetCSObj(L, 1);
			LuaDLL.Lua.xlua_pushinteger(L, obj.cell_x);
			return 1;
		} 
		catch(Exception e) {
			return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
	static int _g_get_cell_y(IntPtr L) {
		try {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			SmartGridEx obj = (SmartGridEx)translator.FastGetCSObj(L, 1);
			LuaDLL.Lua.xlua_pushinteger(L, obj.cell_y);
			return 1;
		} 
		catch(Exception e) {
			return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
	static int _g_get_minIndex(IntPtr L) {
		try {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			SmartGridEx obj = (SmartGridEx)translator.FastGetCSObj(L, 1);
			LuaDLL.Lua.xlua_pushinteger(L, obj.minIndex);
			return 1;
		} 
		catch(Exception e) {
			return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
	static int _g_get_maxIndex(IntPtr L) {
		try {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			SmartGridEx obj = (SmartGridEx)translator.FastGetCSObj(L, 1);
			LuaDLL.Lua.xlua_pushinteger(L, obj.maxIndex);
			return 1;
		} 
		catch(Exception e) {
			return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
		}
	}
	
	/// <summary>
	/// arrangeType is a SmartGridEx.ArrangeType value, so it goes through translator.Push rather
	/// than a primitive push.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
	static int _g_get_arrangeType(IntPtr L) {
		try {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			SmartGridEx obj = (SmartGridEx)translator.FastGetCSObj(L, 1);
			// The translator decides how the enum value is represented on the Lua side.
			translator.Push(L, obj.arrangeType);
			return 1;
		} 
		catch(Exception e) {
			return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
	static int _g_get_ConstraintCount(IntPtr L) {
		try {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			SmartGridEx obj = (SmartGridEx)translator.FastGetCSObj(L, 1);
			LuaDLL.Lua.xlua_pushinteger(L, obj.ConstraintCount);
			return 1;
		} 
		catch(Exception e) {
			return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
		}
	}
	
	/// <summary>
	/// Delegate getters hand the current delegate back to Lua through the translator, whether or
	/// not it was set from Lua.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
	static int _g_get_onInitializeItem(IntPtr L) {
		try {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			SmartGridEx obj = (SmartGridEx)translator.FastGetCSObj(L, 1);
			// translator.Push is used because the value is a C# delegate, not a primitive.
			translator.Push(L, obj.onInitializeItem);
			return 1;
		} 
		catch(Exception e) {
			return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
	static int _g_get_onUpdateIndex(IntPtr L) {
		try {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			SmartGridEx obj = (SmartGridEx)translator.FastGetCSObj(L, 1);
			translator.Push(L, obj.onUpdateIndex);
			return 1;
		} 
		catch(Exception e) {
			return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
		}
	}
	
	/// <summary>
	/// Boolean getters use lua_pushboolean, so Lua sees a real true/false.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
	static int _g_get_updateOffset(IntPtr L) {
		try {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			SmartGridEx obj = (SmartGridEx)translator.FastGetCSObj(L, 1);
			// Pushes the field named updateOffset, which is separate from the UpdateOffset method
			// registered above.
			LuaDLL.Lua.lua_pushboolean(L, obj.updateOffset);
			return 1;
		} 
		catch(Exception e) {
			return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
	static int _g_get_bfixed(IntPtr L) {
		try {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			SmartGridEx obj = (SmartGridEx)translator.FastGetCSObj(L, 1);
			LuaDLL.Lua.lua_pushboolean(L, obj.bfixed);
			return 1;
		} 
		catch(Exception e) {
			return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
		}
	}
	
	/// <summary>
	/// Integer setters convert slot 2 with xlua_tointeger and assign it directly; no range check is
	/// made here.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
	static int _s_set_Length(IntPtr L) {
		try {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			SmartGridEx obj = (SmartGridEx)translator.FastGetCSObj(L, 1);
			// For example, grid.Length = 30 in Lua stores 30 in obj.Length.
			obj.Length = LuaDLL.Lua.xlua_tointeger(L, 2);
			return 0;
		} 
		catch(Exception e) {
			return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
	static int _s_set_cell_x(IntPtr L) {
		try {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			SmartGridEx obj = (SmartGridEx)translator.FastGetCSObj(L, 1);
			obj.cell_x = LuaDLL.Lua.xlua_tointeger(L, 2);
			return 0;
		} 
		catch(Exception e) {
			return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
	static int _s_set_cell_y(IntPtr L) {
		try {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			SmartGridEx obj = (SmartGridEx)translator.FastGetCSObj(L, 1);
			obj.cell_y = LuaDLL.Lua.xlua_tointeger(L, 2);
			return 0;
		} 
		catch(Exception e) {
			return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
	static int _s_set_minIndex(IntPtr L) {
		try {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			SmartGridEx obj = (SmartGridEx)translator.FastGetCSObj(L, 1);
			obj.minIndex = LuaDLL.Lua.xlua_tointeger(L, 2);
			return 0;
		} 
		catch(Exception e) {
			return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
	static int _s_set_maxIndex(IntPtr L) {
		try {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			SmartGridEx obj = (SmartGridEx)translator.FastGetCSObj(L, 1);
			obj.maxIndex = LuaDLL.Lua.xlua_tointeger(L, 2);
			return 0;
		} 
		catch(Exception e) {
			return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
		}
	}
	
	/// <summary>
	/// Enum setter: the value in slot 2 is converted by the translator rather than read as a raw
	/// integer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
	static int _s_set_arrangeType(IntPtr L) {
		try {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			SmartGridEx obj = (SmartGridEx)translator.FastGetCSObj(L, 1);
			SmartGridEx.ArrangeType arg0;
			// translator.Get fills arg0 from slot 2 as an ArrangeType before it is assigned.
			translator.Get(L, 2, out arg0);
			obj.arrangeType = arg0;
			return 0;
		} 
		catch(Exception e) {
			return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
	static int _s_set_ConstraintCount(IntPtr L) {
		try {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			SmartGridEx obj = (SmartGridEx)translator.FastGetCSObj(L, 1);
			obj.ConstraintCount = LuaDLL.Lua.xlua_tointeger(L, 2);
			return 0;
		} 
		catch(Exception e) {
			return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
		}
	}
	
	/// <summary>
	/// The Lua value in slot 2 is converted into an OnInitializeItem delegate so C# code can invoke
	/// it later.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
	static int _s_set_onInitializeItem(IntPtr L) {
		try {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			SmartGridEx obj = (SmartGridEx)translator.FastGetCSObj(L, 1);
			// GetDelegate<SmartGridEx.OnInitializeItem> performs the conversion; the assignment
			// replaces any earlier delegate rather than adding to it.
			obj.onInitializeItem = translator.GetDelegate<SmartGridEx.OnInitializeItem>(L, 2);
			return 0;
		} 
		catch(Exception e) {
			return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
	static int _s_set_onUpdateIndex(IntPtr L) {
		try {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			SmartGridEx obj = (SmartGridEx)translator.FastGetCSObj(L, 1);
			// Same conversion as onInitializeItem but for the OnUpdateIndex delegate type; the
			// assignment replaces the previous value.
			obj.onUpdateIndex = translator.GetDelegate<SmartGridEx.OnUpdateIndex>(L, 2);
			return 0;
		} 
		catch(Exception e) {
			return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
		}
	}
	
	/// <summary>
	/// Boolean setters read slot 2 with lua_toboolean, following Lua truthiness.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
	static int _s_set_updateOffset(IntPtr L) {
		try {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			SmartGridEx obj = (SmartGridEx)translator.FastGetCSObj(L, 1);
			// Only nil and false give false; any other value, including the number 0, sets
			// updateOffset to true.
			obj.updateOffset = LuaDLL.Lua.lua_toboolean(L, 2);
			return 0;
		} 
		catch(Exception e) {
			return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
		}
	}
	
	/// <summary>
	/// Same truthiness rule as updateOffset: only nil and false clear bfixed.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
	static int _s_set_bfixed(IntPtr L) {
		try {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			SmartGridEx obj = (SmartGridEx)translator.FastGetCSObj(L, 1);
			// Assigning 0 from Lua stores true here, because Lua treats 0 as a true value.
			obj.bfixed = LuaDLL.Lua.lua_toboolean(L, 2);
			return 0;
		} 
		catch(Exception e) {
			return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
		}
	}
}
}
