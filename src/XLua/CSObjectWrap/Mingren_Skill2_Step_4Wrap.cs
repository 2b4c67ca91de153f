/*
 * Binds Mingren_Skill2_Step_4 to Lua with the same layout as the Step_3 wrapper: three lifecycle
 * methods, a Vector3 field mPos with a getter and a setter, and a constructor that takes no
 * arguments. __Register has to run for a Lua state before Lua can reach any of these callbacks.
 * Each callback then resolves the translator, casts slot 1 to the target type and forwards the
 * remaining stack slots as arguments. Exceptions become Lua errors instead of escaping into native
 * code.
 */
using System;
using XLua.LuaDLL;
using XLua;
using UnityEngine;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua.CSObjectWrap
{
    public class Mingren_Skill2_Step_4Wrap
    {
        public Mingren_Skill2_Step_4Wrap()
        {
        }
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(Mingren_Skill2_Step_4);
            // The sizes 6, 1 and 1 count what is registered next: OnInit, OnUpdate, OnDestroy and
            // their three lazy proxies in the method table at -3, then one mPos getter at -2 and
            // one mPos setter at -1.
            Utils.BeginObjectRegister(type, L, translator, 0, 6, 1, 1, -1);
            Utils.RegisterFunc(L, -3, "OnInit", _m_OnInit);
            Utils.RegisterFunc(L, -3, "OnUpdate", _m_OnUpdate);
            Utils.RegisterFunc(L, -3, "OnDestroy", _m_OnDestroy);
            Utils.RegisterFunc(L, -2, "mPos", _g_get_mPos);
            Utils.RegisterFunc(L, -1, "mPos", _s_set_mPos);
            // Lazy entries store only the name and the type; the method behind each one is
            // resolved when Lua first accesses it.
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_OnInit", type, LazyMemberTypes.Method, false);
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_OnUpdate", type, LazyMemberTypes.Method, false);
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_OnDestroy", type, LazyMemberTypes.Method, false);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            // The class table's call goes to __CreateInstance.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallbackAttribute (typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance (System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int count = LuaAPI.lua_gettop(L);
                // A single stack value is the call with no constructor arguments; with any extra
                // argument this branch is skipped and the call ends in the error below.
                if (count == 1)
                {
                    Mingren_Skill2_Step_4 obj = new Mingren_Skill2_Step_4();
                    translator.Push(L, obj);
                    return 1;
                }
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            // Reached only when the argument count is wrong; luaL_error raises the error and does
            // not come back.
            return LuaAPI.luaL_error(L, "invalid arguments to Mingren_Skill2_Step_4 constructor!");
        }
        
        [MonoPInvokeCallbackAttribute (typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnInit (System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The target object comes from slot 1 and the casts of later slots happen inside
                // the try, so a wrong value at any position ends as a Lua error rather than a
                // crash.
                Mingren_Skill2_Step_4 gen_to_be_invoked = (Mingren_Skill2_Step_4)translator.FastGetCSObj(L, 1);
                    IUnitObject _mDrop = (IUnitObject)translator.GetObject(L, 2, typeof(IUnitObject));
                    System.Int64 _mStartTime = LuaAPI.lua_toint64(L, 3);
                    // The sub type is narrowed to Int32, while the start time in slot 3 keeps its
                    // 64-bit width.
                    System.Int32 _mSubType = LuaAPI.xlua_tointeger(L, 4);
                    
                    gen_to_be_invoked.OnInit( _mDrop, _mStartTime, _mSubType );
                    
                    
                    
                    return 0;
                } catch (System.Exception gen_e) {
                    return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
                }
        }
        
        
        [MonoPInvokeCallbackAttribute (typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnUpdate (System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Mingren_Skill2_Step_4 gen_to_be_invoked = (Mingren_Skill2_Step_4)translator.FastGetCSObj(L, 1);
                
                
                    // OnUpdate takes no arguments, so only slot 1 is read.
                    gen_to_be_invoked.OnUpdate(  );
                    
                    
                    
                    return 0;
                } catch (System.Exception gen_e) {
                    return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
                }
        }
        
        
        [MonoPInvokeCallbackAttribute (typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnDestroy (System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Mingren_Skill2_Step_4 gen_to_be_invoked = (Mingren_Skill2_Step_4)translator.FastGetCSObj(L, 1);
                
                
                    gen_to_be_invoked.OnDestroy(  );
                    
                    
                    
                    return 0;
                } catch (System.Exception gen_e) {
                    return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
                }
        }
        
        
        [MonoPInvokeCallbackAttribute (typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_mPos(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Mingren_Skill2_Step_4 gen_to_be_invoked = (Mingren_Skill2_Step_4)translator.FastGetCSObj(L, 1);
                
                    // The pushed Vector3 is a value copy, so Lua sees the position as it was when
                    // the getter ran.
                    translator.PushUnityEngineVector3(L, gen_to_be_invoked.mPos);
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute (typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_mPos(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Mingren_Skill2_Step_4 gen_to_be_invoked = (Mingren_Skill2_Step_4)translator.FastGetCSObj(L, 1);
                // The new position is read from slot 2 into a local and then assigned, which
                // replaces the whole Vector3 in one step.
                UnityEngine.Vector3 gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.mPos = gen_value;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Nothing is left on the stack for Lua, so the count is 0.
            return 0;
        }
    }
}
