/*
 * Exposes VisualObject to Lua through xLua as a plain data holder. Its three fields mActive,
 * mVisualObject and mIndex each get a getter and a setter, there is a constructor callback, and no
 * methods are registered. Getters read the object from stack index 1 and push the field, while
 * setters take the new value from index 2. The bool and int fields go through direct Lua API
 * calls, and the GameObject field goes through the translator. Any C# exception is caught and
 * raised again as a Lua error.
 */
using System;
using UnityEngine;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class VisualObjectWrap
    {
        private static XLua.LuaDLL.lua_CSFunction getActiveCallback;
        private static XLua.LuaDLL.lua_CSFunction getVisualObjectCallback;
        private static XLua.LuaDLL.lua_CSFunction getIndexCallback;
        private static XLua.LuaDLL.lua_CSFunction setActiveCallback;
        private static XLua.LuaDLL.lua_CSFunction setVisualObjectCallback;
        private static XLua.LuaDLL.lua_CSFunction setIndexCallback;
        private static XLua.LuaDLL.lua_CSFunction createInstanceCallback;
        
        public VisualObjectWrap(){
        }
        public static void __Register(System.IntPtr L){
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(VisualObject);
            // The counts are 0 metamethods, 0 methods, 3 getters and 3 setters, which match the
            // registrations below. Only the getter table at -2 and the setter table at -1 receive
            // entries.
            Utils.BeginObjectRegister(type, L,translator, 0, 0, 3, 3, -1);
            
            
            
            Utils.RegisterFunc(L, -2, "mActive", _g_get_mActive);
            Utils.RegisterFunc(L, -2, "mVisualObject", _g_get_mVisualObject);
            Utils.RegisterFunc(L, -2, "mIndex", _g_get_mIndex);
            
			Utils.RegisterFunc(L, -1, "mActive", _s_set_mActive);
            Utils.RegisterFunc(L, -1, "mVisualObject", _s_set_mVisualObject);
            Utils.RegisterFunc(L, -1, "mIndex", _s_set_mIndex);
            
            Utils.EndObjectRegister(type, L, translator, null, null,
                null, null, null);

            // The counts 1, 0, 0 register no static getters or setters, so the class table only
            // acts as a constructor.
            Utils.BeginClassRegister(type, L, __CreateInstance,1, 0, 0);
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
					VisualObject visualObject = new VisualObject();
					translator.Push(L, visualObject);
                    
                    return 1;
                }
				
            }
            catch(Exception e) 
            {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to VisualObject constructor!");
        }
        
        
        
        
        
        
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_mActive(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                VisualObject visualObject = (VisualObject)translator.FastGetCSObj(L, 1);
                // The C# bool is pushed as a native Lua boolean, not as a wrapped object.
                LuaAPI.lua_pushboolean(L, visualObject.mActive);
            } catch(Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_mVisualObject(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                VisualObject visualObject = (VisualObject)translator.FastGetCSObj(L, 1);
                // The GameObject field is pushed through the translator because it is a reference
                // type rather than a Lua primitive.
                translator.Push(L, visualObject.mVisualObject);
            } catch(Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_mIndex(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                VisualObject visualObject = (VisualObject)translator.FastGetCSObj(L, 1);
                // The int field is pushed as a Lua integer through xlua_pushinteger.
                LuaAPI.xlua_pushinteger(L, visualObject.mIndex);
            } catch(Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_mActive(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                VisualObject visualObject = (VisualObject)translator.FastGetCSObj(L, 1);
                // lua_toboolean follows Lua truthiness, where only nil and false are false. For
                // example, obj.mActive = 0 sets the field to true, and obj.mActive = nil sets it
                // to false.
                visualObject.mActive = LuaAPI.lua_toboolean(L, 2);
            } catch(Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_mVisualObject(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                VisualObject visualObject = (VisualObject)translator.FastGetCSObj(L, 1);
                // GetObject converts the Lua value at stack 2 to a GameObject, and the result is
                // then cast before it is stored.
                visualObject.mVisualObject = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
            } catch(Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_mIndex(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                VisualObject visualObject = (VisualObject)translator.FastGetCSObj(L, 1);
                // The value at stack 2 is read as an integer through xlua_tointeger and stored in
                // mIndex.
                visualObject.mIndex = LuaAPI.xlua_tointeger(L, 2);
            } catch(Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
    }
}
