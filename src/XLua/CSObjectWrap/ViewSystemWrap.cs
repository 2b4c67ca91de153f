/*
 * Exposes the static members of ViewSystem to Lua through xLua. __Register fills the type's Lua
 * tables with one C# function per static method. Each of those functions reads its arguments from
 * the Lua stack and converts them with the state's ObjectTranslator. It then calls ViewSystem and
 * returns how many values it left on the stack. No instance members are bound, so a ViewSystem
 * created from Lua has no callable methods of its own, and every handler turns a thrown C#
 * exception into a Lua error.
 */
using System;
using XLua;
using UnityEngine;
using BrilaNo.Interface;


namespace XLua.CSObjectWrap
{
    public class ViewSystemWrap 
    {
        public ViewSystemWrap()
        {
        }
        
        /// <summary>
        /// Must run on a Lua state before Lua code uses ViewSystem. The object-side call declares
        /// zero metamethods, methods, getters and setters. The class-side call supplies
        /// __CreateInstance as the constructor and a size hint for the class table. Each Begin call
        /// leaves working tables on the Lua stack for its matching End call to consume, so the
        /// fixed negative stack indices below are valid only between the two.
        /// </summary>
        public static void __Register(System.IntPtr L)
        {
            // The translator belongs to this Lua state L and does every conversion between Lua
            // values and C# objects for it.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(ViewSystem);
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(type, L, translator, (XLua.LuaDLL.lua_CSFunction)null, (XLua.LuaDLL.lua_CSFunction)null, (XLua.LuaDLL.lua_CSFunction)null, (XLua.LuaDLL.lua_CSFunction)null, (XLua.LuaDLL.lua_CSFunction)null);
            Utils.BeginClassRegister(type, L, new XLua.LuaDLL.lua_CSFunction(__CreateInstance), 13, 0, 0);
            // Slot -4 is the class function table prepared by BeginClassRegister. The Lua names
            // equal the C# names, so Lua calls these as ViewSystem.RegistCallback(...) and so on.
            Utils.RegisterFunc(L, -4, "RegistCallback", _m_RegistCallback_xlua_st_);
            Utils.RegisterFunc(L, -4, "UnregistCallback", _m_UnregistCallback_xlua_st_);
            Utils.RegisterFunc(L, -4, "Clear", _m_Clear_xlua_st_);
            Utils.RegisterFunc(L, -4, "RegistViewCallback", _m_RegistViewCallback_xlua_st_);
            Utils.RegisterFunc(L, -4, "UnRegistViewCallback", _m_UnRegistViewCallback_xlua_st_);
            Utils.RegisterFunc(L, -4, "on_create_view", _m_on_create_view_xlua_st_);
            Utils.RegisterFunc(L, -4, "on_delete_view", _m_on_delete_view_xlua_st_);
            Utils.RegisterFunc(L, -4, "on_view_property", _m_on_view_property_xlua_st_);
            Utils.RegisterFunc(L, -4, "on_view_add", _m_on_view_add_xlua_st_);
            Utils.RegisterFunc(L, -4, "on_view_remove", _m_on_view_remove_xlua_st_);
            Utils.RegisterFunc(L, -4, "on_view_object_property", _m_on_view_object_property_xlua_st_);
            Utils.RegisterFunc(L, -4, "on_view_object_property_change", _m_on_view_object_property_change_xlua_st_);
            Utils.EndClassRegister(type, L, translator);
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // A single stack value means ViewSystem() was called with no constructor
                // arguments. Any other count skips this block and ends in the invalid-arguments
                // error below.
                if (XLua.LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    ViewSystem instance = new ViewSystem();
                    // The pushed instance is the one result left on the stack, hence the return of
                    // 1.
                    translator.Push(L, instance);
                    
                    return 1;
                }
                
            }
            catch(System.Exception ex)
            {
                // luaL_error raises a Lua error carrying the exception text; its return value is
                // only passed through to satisfy the function type.
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
            }
            
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to ViewSystem constructor!");
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_RegistCallback_xlua_st_(System.IntPtr L)
        {
            try {
			
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                int argCount = XLua.LuaDLL.Lua.lua_gettop(L);
            
                // Two overloads are resolved by hand. With two arguments the second must be a real
                // Lua boolean, so RegistCallback(r, 1) or RegistCallback(r, nil) matches neither
                // branch and ends in the invalid-arguments error. Assignable checks that slot 1
                // can become an IGameReceiver before GetObject is used.
                if(argCount == 2 && translator.Assignable<BrilaNo.Interface.IGameReceiver>(L, 1) && XLua.LuaDLL.Lua.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN) 
                {
                    BrilaNo.Interface.IGameReceiver receiver = (BrilaNo.Interface.IGameReceiver)translator.GetObject(L, 1, typeof(BrilaNo.Interface.IGameReceiver));
                    bool flag = XLua.LuaDLL.Lua.lua_toboolean(L, 2);
                    
                    ViewSystem.RegistCallback( receiver, flag );
                    
                    // Zero Lua results are returned.
                    return 0;
                }
                else if(argCount == 1 && translator.Assignable<BrilaNo.Interface.IGameReceiver>(L, 1)) 
                {
                    BrilaNo.Interface.IGameReceiver receiver = (BrilaNo.Interface.IGameReceiver)translator.GetObject(L, 1, typeof(BrilaNo.Interface.IGameReceiver));
                    
                    // One-argument form: the flag defaults to true, so RegistCallback(r) behaves
                    // like RegistCallback(r, true).
                    ViewSystem.RegistCallback( receiver, true );
                    
                    return 0;
                }
                
            }
            catch(System.Exception ex)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
            }
            
            // Reached for an argument count other than one or two, or when the type checks above
            // fail.
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to ViewSystem.RegistCallback!");
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_UnregistCallback_xlua_st_(System.IntPtr L)
        {
            try {
			
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Unlike RegistCallback, no count or type check is made here. The value in slot 1
                // is cast directly, a cast failure is caught below and reported as a Lua error,
                // and extra arguments are ignored.
                BrilaNo.Interface.IGameReceiver receiver = (BrilaNo.Interface.IGameReceiver)translator.GetObject(L, 1, typeof(BrilaNo.Interface.IGameReceiver));

                ViewSystem.UnregistCallback( receiver );
                
                return 0;
            }
            catch(System.Exception ex)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Clear_xlua_st_(System.IntPtr L)
        {
            try {
			    
                // Takes no arguments, so no translator is needed and anything passed from Lua is
                // ignored.
                ViewSystem.Clear(  );
                
                return 0;
            }
            catch(System.Exception ex)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_RegistViewCallback_xlua_st_(System.IntPtr L)
        {
            try {
			
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 is read as the name string and slot 2 is converted to IDataView; neither
                // is type-checked first.
                string name = XLua.LuaDLL.Lua.lua_tostring(L, 1);
                IDataView view = (IDataView)translator.GetObject(L, 2, typeof(IDataView));

                ViewSystem.RegistViewCallback( name, view );
                
                return 0;
            }
            catch(System.Exception ex)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_UnRegistViewCallback_xlua_st_(System.IntPtr L)
        {
            try {
			
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Reads the same name-and-view pair, in the same slots, as RegistViewCallback.
                string name = XLua.LuaDLL.Lua.lua_tostring(L, 1);
                IDataView view = (IDataView)translator.GetObject(L, 2, typeof(IDataView));

                ViewSystem.UnRegistViewCallback( name, view );
                
                return 0;
            }
            catch(System.Exception ex)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_on_create_view_xlua_st_(System.IntPtr L)
        {
            try {
			
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Each on_* handler takes one SysUtils.VarList from slot 1 and forwards it to the
                // ViewSystem method of the same name. Zero is returned, so Lua receives no
                // results.
                SysUtils.VarList args = (SysUtils.VarList)translator.GetObject(L, 1, typeof(SysUtils.VarList));

                ViewSystem.on_create_view( args );
                
                return 0;
            }
            catch(System.Exception ex)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_on_delete_view_xlua_st_(System.IntPtr L)
        {
            try {
			
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SysUtils.VarList args = (SysUtils.VarList)translator.GetObject(L, 1, typeof(SysUtils.VarList));

                // Same single-VarList forwarding as on_create_view.
                ViewSystem.on_delete_view( args );
                
                return 0;
            }
            catch(System.Exception ex)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_on_view_property_xlua_st_(System.IntPtr L)
        {
            try {
			
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SysUtils.VarList args = (SysUtils.VarList)translator.GetObject(L, 1, typeof(SysUtils.VarList));

                // A failed conversion or an exception inside on_view_property surfaces in Lua as
                // an error from this call.
                ViewSystem.on_view_property( args );
                
                return 0;
            }
            catch(System.Exception ex)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_on_view_add_xlua_st_(System.IntPtr L)
        {
            try {
			
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SysUtils.VarList args = (SysUtils.VarList)translator.GetObject(L, 1, typeof(SysUtils.VarList));

                // Arguments after the first are ignored.
                ViewSystem.on_view_add( args );
                
                return 0;
            }
            catch(System.Exception ex)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_on_view_remove_xlua_st_(System.IntPtr L)
        {
            try {
			
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SysUtils.VarList args = (SysUtils.VarList)translator.GetObject(L, 1, typeof(SysUtils.VarList));

                // The VarList is handed on as converted, with no check of its contents here.
                ViewSystem.on_view_remove( args );
                
                return 0;
            }
            catch(System.Exception ex)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_on_view_object_property_xlua_st_(System.IntPtr L)
        {
            try {
			
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SysUtils.VarList args = (SysUtils.VarList)translator.GetObject(L, 1, typeof(SysUtils.VarList));

                // Same pattern: convert slot 1, call, return no results.
                ViewSystem.on_view_object_property( args );
                
                return 0;
            }
            catch(System.Exception ex)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_on_view_object_property_change_xlua_st_(System.IntPtr L)
        {
            try {
			
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SysUtils.VarList args = (SysUtils.VarList)translator.GetObject(L, 1, typeof(SysUtils.VarList));

                // Last of the forwarded handlers. A new handler needs both a method of this shape
                // and a matching RegisterFunc line in __Register.
                ViewSystem.on_view_object_property_change( args );
                
                return 0;
            }
            catch(System.Exception ex)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
            }
            
        }
    }
}
