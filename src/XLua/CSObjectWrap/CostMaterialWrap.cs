/*
 * Exposes CostMaterial to Lua through xLua. __Register fills the instance getter and setter tables
 * for the id and count fields, then installs a no-argument constructor on the class table. Each
 * callback first finds the ObjectTranslator for the Lua state. Accessors take the target object
 * from stack slot 1. Any C# exception becomes a Lua error that carries the exception text. Getters
 * return one value and setters return none.
 */
using System;
using UnityEngine;

namespace XLua.CSObjectWrap
{
    public class CostMaterialWrap
    {
        public CostMaterialWrap()
        {
        }

        public static void __Register( System.IntPtr L )
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(CostMaterial);
            // The counts 0, 0, 2, 2 mean no metamethods, no methods, two getters and two setters,
            // which matches the four RegisterFunc calls below. Adding or removing a field means
            // changing these counts as well.
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 2, 2, -1);
            // Index -2 is the getter table and -1 is the setter table left open by
            // BeginObjectRegister, so each field name appears once in each table.
            Utils.RegisterFunc(L, -2, "id", _g_get_id);
            Utils.RegisterFunc(L, -2, "count", _g_get_count);
            Utils.RegisterFunc(L, -1, "id", _s_set_id);
            Utils.RegisterFunc(L, -1, "count", _s_set_count);

            Utils.EndObjectRegister(type, L, translator, null, null,
                null, null, null);
            // The class table holds only the constructor, because no static getters or setters are
            // registered.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);

            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // An object is built only when the stack holds exactly one value. Any other count
                // skips this block and reaches the invalid-arguments error below.
                if(LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    
                    CostMaterial gen_ret = new CostMaterial();
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to CostMaterial constructor!");
        }

        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_id(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CostMaterial gen_to_be_invoked = (CostMaterial)translator.FastGetCSObj(L, 1);
                // id is pushed with the 64-bit call, while count below uses xlua_pushinteger.
                LuaDLL.Lua.lua_pushint64(L, gen_to_be_invoked.id);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_count(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CostMaterial gen_to_be_invoked = (CostMaterial)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.xlua_pushinteger(L, gen_to_be_invoked.count);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_id(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CostMaterial gen_to_be_invoked = (CostMaterial)translator.FastGetCSObj(L, 1);
                // The new value is read from slot 2 as a 64-bit integer, since slot 1 holds the
                // target object.
                gen_to_be_invoked.id = LuaDLL.Lua.lua_toint64(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Returning zero tells Lua that a setter leaves no results on the stack.
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_count(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CostMaterial gen_to_be_invoked = (CostMaterial)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.count = LuaDLL.Lua.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
    }
}
