/*
 * Exposes Mingren_Stunt_Step_2 to Lua through xLua. __Register fills the type's instance method
 * table and class table for one Lua state, and the private static callbacks are what Lua actually
 * runs. Each callback finds the ObjectTranslator for the state, reads its arguments by stack
 * position, calls the matching C# member and turns any thrown exception into a Lua error.
 * __Register has to run for a state before Lua code there can construct the type or call OnInit,
 * OnUpdate or OnDestroy.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using XLua;

    
    public class Mingren_Stunt_Step_2Wrap
    {
        
        /// <summary>
        /// Each callback delegate is created on first registration and kept in a static field, so
        /// it is built once and stays referenced while native Lua holds its function pointer.
        /// </summary>
        private static XLua.LuaDLL.lua_CSFunction onInitFunc = null;
        private static XLua.LuaDLL.lua_CSFunction onUpdateFunc = null;
        private static XLua.LuaDLL.lua_CSFunction onDestroyFunc = null;
        private static XLua.LuaDLL.lua_CSFunction createInstanceFunc = null;
        
        public Mingren_Stunt_Step_2Wrap()
        {
        }
        
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(Mingren_Stunt_Step_2);
            // Sizes the tables for 6 instance methods (three bound now, three lazy) and for no
            // metamethods, getters or setters, matching the registrations that follow.
            Utils.BeginObjectRegister(type, L, translator, 0, 6, 0, 0, -1);
            // Index -3 addresses the method table that BeginObjectRegister left on the stack.
            Utils.RegisterFunc(L, -3, "OnInit", onInitFunc ?? (onInitFunc = new XLua.LuaDLL.lua_CSFunction(_m_OnInit)));
            Utils.RegisterFunc(L, -3, "OnUpdate", onUpdateFunc ?? (onUpdateFunc = new XLua.LuaDLL.lua_CSFunction(_m_OnUpdate)));
            Utils.RegisterFunc(L, -3, "OnDestroy", onDestroyFunc ?? (onDestroyFunc = new XLua.LuaDLL.lua_CSFunction(_m_OnDestroy)));
            // These proxy entries are not bound to a callback now; they are resolved from the type
            // only when Lua first looks them up.
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_OnInit", type, LazyMemberTypes.Method, false);
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_OnUpdate", type, LazyMemberTypes.Method, false);
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_OnDestroy", type, LazyMemberTypes.Method, false);
            // Closes instance registration with no custom indexers or base type handlers.
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            // __CreateInstance becomes the constructor that Lua runs when the class table is
            // called.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L)
        {
            try 
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                // Calling the class table passes the table itself as argument 1, so a top of 1
                // means no user arguments: Class() gives top 1 and builds an instance, while
                // Class(5) gives top 2 and falls through to the error below.
                if (XLua.LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    Mingren_Stunt_Step_2 __cl_gen_ret = new Mingren_Stunt_Step_2();
                    // The new object goes to Lua as userdata, and returning 1 tells Lua that one
                    // value was left on the stack.
                    translator.Push(L, __cl_gen_ret);
                    return 1;
                }
            } 
            
            catch(System.Exception __gen_e) 
            {
                // luaL_error raises a Lua error that carries the exception text; its result is
                // returned to follow the lua_CSFunction convention.
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to Mingren_Stunt_Step_2 constructor!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnInit(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                    // Slot 1 is the receiver of a colon call, and slots 2 to 4 map in order to the
                    // unit, role id and skill id.
                    Mingren_Stunt_Step_2 gen_to_be_invoked = (Mingren_Stunt_Step_2)translator.FastGetCSObj(L, 1);
                    IUnitObject _unit = (IUnitObject)translator.GetObject(L, 2, typeof(IUnitObject));
                    long _roleId = XLua.LuaDLL.Lua.lua_toint64(L, 3);
                    // The value is read as a 64-bit integer and then cast, so only the low 32 bits
                    // are kept: 4294967297 becomes 1.
                    int _skillID = (int)XLua.LuaDLL.Lua.xlua_tointeger(L, 4);
                    {
                        
                            gen_to_be_invoked.OnInit( _unit, _roleId, _skillID );
                            
                        // OnInit returns nothing, so zero results are reported.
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
                
                    // Only the receiver is read, and any extra Lua arguments are ignored.
                    Mingren_Stunt_Step_2 gen_to_be_invoked = (Mingren_Stunt_Step_2)translator.FastGetCSObj(L, 1);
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
                
                    // Same shape as OnUpdate: the receiver is in slot 1 and zero values are
                    // returned.
                    Mingren_Stunt_Step_2 gen_to_be_invoked = (Mingren_Stunt_Step_2)translator.FastGetCSObj(L, 1);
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
