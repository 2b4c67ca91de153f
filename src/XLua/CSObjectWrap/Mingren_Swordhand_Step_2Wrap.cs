/*
 * Registers Mingren_Swordhand_Step_2 with xLua so Lua scripts can construct it and call its three
 * lifecycle methods. __Register writes the method table and class table for one Lua state,
 * pointing them at the static callbacks in this class. Each callback resolves the ObjectTranslator
 * for the state, converts stack slots to C# values, calls the real method and converts any C#
 * exception into a Lua error. Nothing here is reachable from Lua in a state until __Register has
 * been called for it.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using XLua;

    
    public class Mingren_Swordhand_Step_2Wrap
    {
        
        /// <summary>
        /// Each field keeps its callback delegate alive and shared after first use, because native
        /// Lua stores only the function pointer.
        /// </summary>
        private static XLua.LuaDLL.lua_CSFunction onInitFunc = null;
        private static XLua.LuaDLL.lua_CSFunction onUpdateFunc = null;
        private static XLua.LuaDLL.lua_CSFunction onDestroyFunc = null;
        private static XLua.LuaDLL.lua_CSFunction createInstanceFunc = null;
        
        public Mingren_Swordhand_Step_2Wrap()
        {
        }
        
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(Mingren_Swordhand_Step_2);
            // Reserves room for 6 instance methods, the three bound and three lazy ones that
            // follow, with zero metamethods, getters and setters.
            Utils.BeginObjectRegister(type, L, translator, 0, 6, 0, 0, -1);
            // -3 points at the method table that BeginObjectRegister left on the stack.
            Utils.RegisterFunc(L, -3, "OnInit", onInitFunc ?? (onInitFunc = new XLua.LuaDLL.lua_CSFunction(_m_OnInit)));
            Utils.RegisterFunc(L, -3, "OnUpdate", onUpdateFunc ?? (onUpdateFunc = new XLua.LuaDLL.lua_CSFunction(_m_OnUpdate)));
            Utils.RegisterFunc(L, -3, "OnDestroy", onDestroyFunc ?? (onDestroyFunc = new XLua.LuaDLL.lua_CSFunction(_m_OnDestroy)));
            // These proxy entries are looked up on the type lazily, only when Lua first asks for
            // them.
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_OnInit", type, LazyMemberTypes.Method, false);
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_OnUpdate", type, LazyMemberTypes.Method, false);
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_OnDestroy", type, LazyMemberTypes.Method, false);
            // Ends instance registration without custom indexers or base type handlers.
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            // __CreateInstance becomes the handler for calling the class table, with no static
            // getters or setters.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L)
        {
            try 
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                // When the class table is called, it is itself argument 1, so top 1 means an empty
                // call: Class() builds an object, and Class(1) has top 2 and ends at the error
                // below.
                if (XLua.LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    Mingren_Swordhand_Step_2 __cl_gen_ret = new Mingren_Swordhand_Step_2();
                    // Pushes the new instance as userdata, and the 1 reports a single return value
                    // to Lua.
                    translator.Push(L, __cl_gen_ret);
                    return 1;
                }
            } 
            
            catch(System.Exception __gen_e) 
            {
                // luaL_error raises the exception text as a Lua error; its result is returned
                // because lua_CSFunction callbacks return a count.
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to Mingren_Swordhand_Step_2 constructor!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnInit(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                    // Slot 1 holds the instance from a colon call; slots 2 to 4 supply the unit,
                    // role id and skill id in that order.
                    Mingren_Swordhand_Step_2 gen_to_be_invoked = (Mingren_Swordhand_Step_2)translator.FastGetCSObj(L, 1);
                    IUnitObject _unit = (IUnitObject)translator.GetObject(L, 2, typeof(IUnitObject));
                    long _roleId = XLua.LuaDLL.Lua.lua_toint64(L, 3);
                    // The 64-bit integer is cast down, keeping only its low 32 bits: 4294967297
                    // becomes 1.
                    int _skillID = (int)XLua.LuaDLL.Lua.xlua_tointeger(L, 4);
                    {
                        
                            gen_to_be_invoked.OnInit( _unit, _roleId, _skillID );
                            
                        // Zero results are handed back to Lua.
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
                
                    // Only the receiver in slot 1 is used; extra arguments have no effect.
                    Mingren_Swordhand_Step_2 gen_to_be_invoked = (Mingren_Swordhand_Step_2)translator.FastGetCSObj(L, 1);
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
                
                    // Follows OnUpdate: the receiver comes from slot 1 and no values are returned.
                    Mingren_Swordhand_Step_2 gen_to_be_invoked = (Mingren_Swordhand_Step_2)translator.FastGetCSObj(L, 1);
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
