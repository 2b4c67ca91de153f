/*
 * Binds Mingren_Swordhand_Step_1 into a Lua state with xLua. __Register builds the instance method
 * table and the class table, and the static callbacks below are what Lua invokes for construction
 * and for OnInit, OnUpdate and OnDestroy. Every callback looks up the state's ObjectTranslator,
 * pulls its arguments from fixed stack slots, forwards them to the C# object and reports any C#
 * exception to Lua as an error. Lua code can only create or drive the type after __Register has
 * run for that state.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using XLua;

    
    public class Mingren_Swordhand_Step_1Wrap
    {
        
        /// <summary>
        /// The ?? assignments in __Register fill these fields once, so a delegate is reused on
        /// later registrations and stays reachable while native code holds it.
        /// </summary>
        private static XLua.LuaDLL.lua_CSFunction onInitFunc = null;
        private static XLua.LuaDLL.lua_CSFunction onUpdateFunc = null;
        private static XLua.LuaDLL.lua_CSFunction onDestroyFunc = null;
        private static XLua.LuaDLL.lua_CSFunction createInstanceFunc = null;
        
        public Mingren_Swordhand_Step_1Wrap()
        {
        }
        
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(Mingren_Swordhand_Step_1);
            // The 6 is three bound methods plus three lazy entries; no metamethods, getters or
            // setters are declared.
            Utils.BeginObjectRegister(type, L, translator, 0, 6, 0, 0, -1);
            // Index -3 is the method table that BeginObjectRegister pushed.
            Utils.RegisterFunc(L, -3, "OnInit", onInitFunc ?? (onInitFunc = new XLua.LuaDLL.lua_CSFunction(_m_OnInit)));
            Utils.RegisterFunc(L, -3, "OnUpdate", onUpdateFunc ?? (onUpdateFunc = new XLua.LuaDLL.lua_CSFunction(_m_OnUpdate)));
            Utils.RegisterFunc(L, -3, "OnDestroy", onDestroyFunc ?? (onDestroyFunc = new XLua.LuaDLL.lua_CSFunction(_m_OnDestroy)));
            // These base proxy names are resolved by reflection on first lookup rather than
            // through a generated callback.
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_OnInit", type, LazyMemberTypes.Method, false);
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_OnUpdate", type, LazyMemberTypes.Method, false);
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_OnDestroy", type, LazyMemberTypes.Method, false);
            // Finishes the instance tables with no custom indexers or base type hooks.
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            // Lua reaches __CreateInstance when it calls the class table; no static getters or
            // setters are added.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L)
        {
            try 
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                // The class table counts as the first stack value, so a top of exactly 1 is the
                // no-argument call: Class() succeeds, and Class(x) leaves top 2 and reaches the
                // error at the end.
                if (XLua.LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    Mingren_Swordhand_Step_1 __cl_gen_ret = new Mingren_Swordhand_Step_1();
                    // The object is pushed as userdata, and the 1 tells Lua to take one return
                    // value.
                    translator.Push(L, __cl_gen_ret);
                    return 1;
                }
            } 
            
            catch(System.Exception __gen_e) 
            {
                // luaL_error raises the exception text as a Lua error; its return value is passed
                // back as the lua_CSFunction convention expects.
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to Mingren_Swordhand_Step_1 constructor!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnInit(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                    // A colon call puts the instance in slot 1, followed by the unit, role id and
                    // skill id in slots 2 to 4.
                    Mingren_Swordhand_Step_1 gen_to_be_invoked = (Mingren_Swordhand_Step_1)translator.FastGetCSObj(L, 1);
                    IUnitObject _unit = (IUnitObject)translator.GetObject(L, 2, typeof(IUnitObject));
                    long _roleId = XLua.LuaDLL.Lua.lua_toint64(L, 3);
                    // xlua_tointeger yields a 64-bit value and the cast keeps only its low 32
                    // bits: 4294967297 becomes 1.
                    int _skillID = (int)XLua.LuaDLL.Lua.xlua_tointeger(L, 4);
                    {
                        
                            gen_to_be_invoked.OnInit( _unit, _roleId, _skillID );
                            
                        // No values are returned to Lua.
                        return 0;
                    }
                    
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnUpdate(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                    // Reads only the receiver; anything passed after it is ignored.
                    Mingren_Swordhand_Step_1 gen_to_be_invoked = (Mingren_Swordhand_Step_1)translator.FastGetCSObj(L, 1);
                    {
                        
                            gen_to_be_invoked.OnUpdate(  );
                            
                        return 0;
                    }
                    
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnDestroy(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                    // Like OnUpdate, it uses slot 1 alone and returns no results.
                    Mingren_Swordhand_Step_1 gen_to_be_invoked = (Mingren_Swordhand_Step_1)translator.FastGetCSObj(L, 1);
                    {
                        
                            gen_to_be_invoked.OnDestroy(  );
                            
                        return 0;
                    }
                    
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
    }
}
