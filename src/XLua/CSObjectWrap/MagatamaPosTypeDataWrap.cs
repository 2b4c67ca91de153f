/*
 * Binds MagatamaPosTypeData to Lua through xLua: ID, Select and SelectList each get a getter and a
 * setter keyed by those names, and the class table gets a constructor that accepts no arguments.
 * Every callback looks up the ObjectTranslator for the state and takes the target object from slot
 * 1. It then either pushes one value or stores the value in slot 2. ID travels as a 64-bit
 * integer, Select as a string, and SelectList as a List<int> object handed through the translator.
 * C# exceptions surface in Lua as errors.
 */
using System;
using System.Collections.Generic;
using XLua;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    using LuaDLL = XLua.LuaDLL.Lua;

    public class MagatamaPosTypeDataWrap 
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(MagatamaPosTypeData);
			// The 3, 3 counts pair with the three getters and three setters registered below and
			// must change with them.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 3, 3, -1);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "ID", _g_get_ID);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Select", _g_get_Select);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "SelectList", _g_get_SelectList);
            
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "ID", _s_set_ID);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Select", _s_set_Select);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "SelectList", _s_set_SelectList);
            
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Only a call with no arguments leaves just the class table on the stack;
                // MagatamaPosTypeData(x) fails this test and reaches the error after the try
                // block.
                if(LuaDLL.lua_gettop(L) == 1)
                {
                    
                    MagatamaPosTypeData gen_ret = new MagatamaPosTypeData();
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaDLL.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.luaL_error(L, "invalid arguments to MagatamaPosTypeData constructor!");
            
        }
        
        
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_ID(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagatamaPosTypeData gen_to_be_invoked = (MagatamaPosTypeData)translator.FastGetCSObj(L, 1);
                // ID uses the 64-bit push here, unlike MagatamaPosItem, whose ID uses the
                // int-sized calls.
                LuaDLL.lua_pushint64(L, gen_to_be_invoked.ID);
            } catch(System.Exception gen_e) {
                return LuaDLL.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Select(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagatamaPosTypeData gen_to_be_invoked = (MagatamaPosTypeData)translator.FastGetCSObj(L, 1);
                // Select is pushed as a string, and its setter reads it back with lua_tostring.
                LuaDLL.lua_pushstring(L, gen_to_be_invoked.Select);
            } catch(System.Exception gen_e) {
                return LuaDLL.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_SelectList(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagatamaPosTypeData gen_to_be_invoked = (MagatamaPosTypeData)translator.FastGetCSObj(L, 1);
                // SelectList is handed to Lua as a C# object through the translator, like the
                // lists in MagatamaPosItem.
                translator.Push(L, gen_to_be_invoked.SelectList);
            } catch(System.Exception gen_e) {
                return LuaDLL.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_ID(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagatamaPosTypeData gen_to_be_invoked = (MagatamaPosTypeData)translator.FastGetCSObj(L, 1);
                // Reads slot 2 as a 64-bit integer to mirror the getter.
                gen_to_be_invoked.ID = LuaDLL.lua_toint64(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_Select(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagatamaPosTypeData gen_to_be_invoked = (MagatamaPosTypeData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.Select = LuaDLL.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_SelectList(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagatamaPosTypeData gen_to_be_invoked = (MagatamaPosTypeData)translator.FastGetCSObj(L, 1);
                // Slot 2 is fetched with List<int> as the target type and cast before it replaces
                // SelectList; the setter then returns 0 because an assignment gives Lua no values.
                gen_to_be_invoked.SelectList = (System.Collections.Generic.List<int>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<int>));
            } catch(System.Exception gen_e) {
                return LuaDLL.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		
		
		
    }
}
