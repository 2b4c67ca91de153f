/*
 * Exposes VisualObjectManager to Lua through xLua. __Register installs four instance methods, a
 * getter and a setter for mClictCreatVisualObjects, a static Instance getter and a constructor
 * callback into the Lua state. Each callback first finds the ObjectTranslator for the calling
 * state. It then reads its arguments from the Lua stack, where index 1 is the manager for instance
 * members, calls the matching C# member and pushes any result. A C# exception inside a callback is
 * caught and raised again as a Lua error carrying the exception text, so Lua code can handle it
 * with pcall like any other error.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class VisualObjectManagerWrap
    {
        private static XLua.LuaDLL.lua_CSFunction createVisualObjectCallback;
        private static XLua.LuaDLL.lua_CSFunction findVisualObjectCallback;
        private static XLua.LuaDLL.lua_CSFunction deleteVisualObjectCallback;
        private static XLua.LuaDLL.lua_CSFunction clearVisualObjectCallback;
        private static XLua.LuaDLL.lua_CSFunction getClictCreatVisualObjectsCallback;
        private static XLua.LuaDLL.lua_CSFunction setClictCreatVisualObjectsCallback;
        private static XLua.LuaDLL.lua_CSFunction getInstanceCallback;
        private static XLua.LuaDLL.lua_CSFunction createInstanceCallback;
        
        public VisualObjectManagerWrap(){
        }
        public static void __Register(System.IntPtr L){
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(VisualObjectManager);
            // The counts passed here are 0 metamethods, 4 methods, 1 getter and 1 setter, matching
            // the RegisterFunc calls below, so keep them in step when members are added.
            // BeginObjectRegister leaves the method, getter and setter tables on the stack at -3,
            // -2 and -1. The registrations fill those tables, and EndObjectRegister then consumes
            // them, so this order must hold.
            Utils.BeginObjectRegister(type, L,translator, 0, 4, 1, 1, -1);
            
            Utils.RegisterFunc(L, -3, "CreateVisualObject", _m_CreateVisualObject);
            Utils.RegisterFunc(L, -3, "FindVisualObject", _m_FindVisualObject);
            Utils.RegisterFunc(L, -3, "DeleteVisualObject", _m_DeleteVisualObject);
            Utils.RegisterFunc(L, -3, "ClearVisualObject", _m_ClearVisualObject);
			
            
            // The same name goes into both the getter and the setter table, so reading
            // manager.mClictCreatVisualObjects in Lua calls the getter and assigning to it calls
            // the setter.
            Utils.RegisterFunc(L, -2, "mClictCreatVisualObjects", _g_get_mClictCreatVisualObjects);
            
			Utils.RegisterFunc(L, -1, "mClictCreatVisualObjects", _s_set_mClictCreatVisualObjects);
            
            Utils.EndObjectRegister(type, L, translator, null, null,
                null, null, null);

            // __CreateInstance becomes the callback for calling the class table. The counts 1, 1,
            // 0 give one static getter and no static setters. Here -2 is the static getter table,
            // so Lua reads VisualObjectManager.Instance as a field, without a call.
            Utils.BeginClassRegister(type, L, __CreateInstance,1, 1, 0);
			Utils.RegisterFunc(L, -2 , "Instance", _g_get_Instance);
            Utils.EndClassRegister(type, L, translator);
        }
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int argCount = LuaAPI.lua_gettop(L);
                
                if(argCount == 1)
                {
					VisualObjectManager manager = new VisualObjectManager();
					translator.Push(L, manager);
                    
                    return 1;
                }
				
            }
            catch(Exception e) 
            {
				// luaL_error raises the Lua error; the return is there only to fit the int result
				// that lua_CSFunction requires.
				return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to VisualObjectManager constructor!");
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_CreateVisualObject(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                // If stack 1 is not a VisualObjectManager, the cast throws. If the cast yields
                // null, the method call that follows throws. In either case the catch turns the
                // exception into a Lua error, and every instance callback here works the same way.
                VisualObjectManager manager = (VisualObjectManager)translator.FastGetCSObj(L, 1);
                UnityEngine.Vector3 position;translator.Get(L, 2, out position);
                UnityEngine.Quaternion rotation;translator.Get(L, 3, out rotation);
                VisualObject result = manager.CreateVisualObject( position, rotation );
				translator.Push(L, result);
            
            
                
                return 1;
            }
            catch(Exception e) 
            {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_FindVisualObject(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                VisualObjectManager manager = (VisualObjectManager)translator.FastGetCSObj(L, 1);
                // The index goes unchecked to FindVisualObject, so the manager decides what an
                // unknown index returns, and that result is pushed as it is.
                int index = LuaAPI.xlua_tointeger(L, 2);
                VisualObject result = manager.FindVisualObject( index );
				translator.Push(L, result);
            
            
                
                return 1;
            }
            catch(Exception e) 
            {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_DeleteVisualObject(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                VisualObjectManager manager = (VisualObjectManager)translator.FastGetCSObj(L, 1);
                int index = LuaAPI.xlua_tointeger(L, 2);
                manager.DeleteVisualObject( index );
                
                
                
                return 0;
            }
            catch(Exception e) 
            {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ClearVisualObject(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                VisualObjectManager manager = (VisualObjectManager)translator.FastGetCSObj(L, 1);
                manager.ClearVisualObject(  );
                
                
                
                return 0;
            }
            catch(Exception e) 
            {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
        
        
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Instance(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                translator.Push(L, VisualObjectManager.Instance);
            } catch(Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_mClictCreatVisualObjects(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                VisualObjectManager manager = (VisualObjectManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, manager.mClictCreatVisualObjects);
            } catch(Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_mClictCreatVisualObjects(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                VisualObjectManager manager = (VisualObjectManager)translator.FastGetCSObj(L, 1);
                manager.mClictCreatVisualObjects = (System.Collections.Generic.List<VisualObject>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<VisualObject>));
            } catch(Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
    }
}
