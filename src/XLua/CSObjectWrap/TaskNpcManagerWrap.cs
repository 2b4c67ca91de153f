/*
 * Binds TaskNpcManager to Lua: its calls to add, remove, update and clear NPCs, its OnUpdate call
 * and its NeedToUpdate flag. The static Instance getter hands Lua a manager object. Each instance
 * method then reads that object from slot 1 and its arguments from slot 2 onward. The static
 * GetTaskFlag uses no translator, since both its argument and its result are plain Lua values.
 * Every callback returns the number of values it pushed and converts C# exceptions into Lua
 * errors.
 */
using System;
using XLua.LuaDLL;

namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    using LuaAPI = XLua.LuaDLL.Lua;
    public class TaskNpcManagerWrap
    {
        public TaskNpcManagerWrap () { }

        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(TaskNpcManager);
            // Counts: five instance methods, one getter and one setter (both for NeedToUpdate),
            // matching the registrations at -3, -2 and -1 below.
            Utils.BeginObjectRegister(type, L, translator, 0, 5, 1, 1, -1);
            Utils.RegisterFunc(L, -3, "OnUpdate", _m_OnUpdate);
            Utils.RegisterFunc(L, -3, "AddNpc", _m_AddNpc);
            Utils.RegisterFunc(L, -3, "RemoveNpc", _m_RemoveNpc);
            Utils.RegisterFunc(L, -3, "UpdateTaskNpc", _m_UpdateTaskNpc);
            Utils.RegisterFunc(L, -3, "Clear", _m_Clear);
            Utils.RegisterFunc(L, -2, "NeedToUpdate", _g_get_NeedToUpdate);
            Utils.RegisterFunc(L, -1, "NeedToUpdate", _s_set_NeedToUpdate);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            // Class table: GetTaskFlag at -4 and one static getter, Instance, at -2; the setter
            // count is zero and no static setter is registered.
            Utils.BeginClassRegister(type, L, __CreateInstance, 2, 1, 0);
            Utils.RegisterFunc(L, -4, "GetTaskFlag", _m_GetTaskFlag_xlua_st_);
            Utils.RegisterFunc(L, -2, "Instance", _g_get_Instance);
            Utils.EndClassRegister(type, L, translator);
        }
        [MonoPInvokeCallbackAttribute(typeof(lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // As with the other wrappers, only a call with a single stack value constructs a
                // new manager; any argument leads to the error below.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    TaskNpcManager gen_ret = new TaskNpcManager();
                    translator.Push(L, gen_ret);
                    return 1;
                }
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to TaskNpcManager constructor!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(lua_CSFunction))]
        static int _m_OnUpdate(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TaskNpcManager gen_to_be_invoked = (TaskNpcManager)translator.FastGetCSObj(L, 1);
                    
                
                {
                    // OnUpdate runs on the manager passed in slot 1, not implicitly on Instance,
                    // so Lua must supply the receiver, e.g. TaskNpcManager.Instance:OnUpdate().
                    gen_to_be_invoked.OnUpdate(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(lua_CSFunction))]
        static int _m_AddNpc(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TaskNpcManager gen_to_be_invoked = (TaskNpcManager)translator.FastGetCSObj(L, 1);
                    
                
                {
                    // The instance id is read with lua_toint64 so its full 64-bit value is kept,
                    // while npcId and mapId are read as ints. For example, mgr:AddNpc(id, 7, 3)
                    // puts mgr in slot 1, id in slot 2, 7 in slot 3 and 3 in slot 4.
                    long _instanceId = LuaAPI.lua_toint64(L, 2);
                    int _npcId = LuaAPI.xlua_tointeger(L, 3);
                    int _mapId = LuaAPI.xlua_tointeger(L, 4);
                    
                    gen_to_be_invoked.AddNpc( _instanceId, _npcId, _mapId );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                // Any exception from the conversions or from AddNpc surfaces in Lua as an error
                // carrying the exception text.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(lua_CSFunction))]
        static int _m_RemoveNpc(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TaskNpcManager gen_to_be_invoked = (TaskNpcManager)translator.FastGetCSObj(L, 1);
                    
                
                {
                    // Uses the same 64-bit conversion as AddNpc, so an id read here compares at
                    // full width with the one passed when adding.
                    long _instanceId = LuaAPI.lua_toint64(L, 2);
                    
                    gen_to_be_invoked.RemoveNpc( _instanceId );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(lua_CSFunction))]
        static int _m_GetTaskFlag_xlua_st_(IntPtr L)
        {
            // No translator is fetched: the argument and the result are primitive values that
            // LuaAPI converts directly.
            try {
                
                {
                    // Static call, so the id sits in slot 1 rather than after a receiver.
                    long _instance = LuaAPI.lua_toint64(L, 1);
                    
                        string gen_ret = TaskNpcManager.GetTaskFlag( _instance );
                        // The returned string is pushed as the single result.
                        LuaAPI.lua_pushstring(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(lua_CSFunction))]
        static int _m_UpdateTaskNpc(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TaskNpcManager gen_to_be_invoked = (TaskNpcManager)translator.FastGetCSObj(L, 1);
                    
                
                {
                    // The unit in slot 2 is fetched through the translator and cast to
                    // IUnitObject; a non-null object that does not implement it makes the cast
                    // throw into the catch.
                    IUnitObject _obj = (IUnitObject)translator.GetObject(L, 2, typeof(IUnitObject));
                    
                    gen_to_be_invoked.UpdateTaskNpc( _obj );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(lua_CSFunction))]
        static int _m_Clear(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TaskNpcManager gen_to_be_invoked = (TaskNpcManager)translator.FastGetCSObj(L, 1);
                    
                
                {
                    // Clear takes no argument beyond the manager in slot 1 and returns nothing to
                    // Lua.
                    gen_to_be_invoked.Clear(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        
        [MonoPInvokeCallbackAttribute(typeof(lua_CSFunction))]
        static int _g_get_Instance(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                    // Static getter: there is no receiver, and whatever TaskNpcManager.Instance
                    // holds is pushed as the single result.
                    translator.Push(L, TaskNpcManager.Instance);
                } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(lua_CSFunction))]
        static int _g_get_NeedToUpdate(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TaskNpcManager gen_to_be_invoked = (TaskNpcManager)translator.FastGetCSObj(L, 1);
                // The flag is passed to Lua as a Lua boolean.
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.NeedToUpdate);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(lua_CSFunction))]
        static int _s_set_NeedToUpdate(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TaskNpcManager gen_to_be_invoked = (TaskNpcManager)translator.FastGetCSObj(L, 1);
                // lua_toboolean follows Lua truthiness: only nil and false read as false, so
                // setting NeedToUpdate to 0 from Lua stores true.
                gen_to_be_invoked.NeedToUpdate = LuaAPI.lua_toboolean(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
    }
}
