/*
 * Binds VipRightData to Lua through xLua. The instance method Init goes into the object method
 * table. The static lookups and the static mItemDic field go into the class tables. The static
 * wrappers read plain integers from the Lua stack, call VipRightData, and push integers or a
 * boolean back, with the returned count telling Lua how many results there are. Exceptions become
 * Lua errors.
 */
using System;
using XLua;
using System.Collections.Generic;
using UnityEngine;
using BrilaNo.Interface;


namespace XLua.CSObjectWrap
{
    public class VipRightDataWrap 
    {
        public VipRightDataWrap()
        {
        }
        
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(VipRightData);
            // The object side declares two methods, Init and its lazily registered proxy entry,
            // both stored in the method table at slot -3.
            Utils.BeginObjectRegister(type, L, translator, 0, 2, 0, 0, -1);
            Utils.RegisterFunc(L, -3, "Init", _m_Init);
			
			
            // Registered lazily, so the member is resolved only when Lua first reads it rather
            // than during registration.
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_Init", type, LazyMemberTypes.Method, false);
            
			
            Utils.EndObjectRegister(type, L, translator, (XLua.LuaDLL.lua_CSFunction)null, (XLua.LuaDLL.lua_CSFunction)null, (XLua.LuaDLL.lua_CSFunction)null, (XLua.LuaDLL.lua_CSFunction)null, (XLua.LuaDLL.lua_CSFunction)null);
            // Class side: one static getter and one static setter, both for mItemDic.
            Utils.BeginClassRegister(type, L, new XLua.LuaDLL.lua_CSFunction(__CreateInstance), 5, 1, 1);
            Utils.RegisterFunc(L, -4, "GetCost", _m_GetCost_xlua_st_);
            Utils.RegisterFunc(L, -4, "GetBuyMaxCount", _m_GetBuyMaxCount_xlua_st_);
            Utils.RegisterFunc(L, -4, "GetBuyCostType", _m_GetBuyCostType_xlua_st_);
            Utils.RegisterFunc(L, -4, "GetVipItemInfo", _m_GetVipItemInfo_xlua_st_);
            
			// Slot -2 is the static getter table and -1 the setter table. Reading
			// VipRightData.mItemDic from Lua calls the getter, and assigning to it calls the
			// setter.
			Utils.RegisterFunc(L, -2, "mItemDic", _g_get_mItemDic);
            Utils.RegisterFunc(L, -1, "mItemDic", _s_set_mItemDic);
            
			Utils.EndClassRegister(type, L, translator);
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if (XLua.LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    VipRightData instance = new VipRightData();
                    translator.Push(L, instance);
                    
                    return 1;
                }
                
            }
            catch(System.Exception ex)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
            }
            
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to VipRightData constructor!");
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Init(System.IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 holds the object the method is called on, as in obj:Init().
                VipRightData instance = (VipRightData)translator.FastGetCSObj(L, 1);
                
                instance.Init(  );
                
                
                
                return 0;
            } 
            catch(System.Exception ex) 
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetCost_xlua_st_(System.IntPtr L)
        {
            try {
			    // Both arguments are read as integers without a type check. The result goes back
			    // as one Lua integer.
			    int arg1 = XLua.LuaDLL.Lua.xlua_tointeger(L, 1);
			    
                int arg2 = XLua.LuaDLL.Lua.xlua_tointeger(L, 2);
                
                int result = VipRightData.GetCost( arg1, arg2 );
                XLua.LuaDLL.Lua.xlua_pushinteger(L, result);
                
                
                
                
                return 1;
            }
            catch(System.Exception ex)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetBuyMaxCount_xlua_st_(System.IntPtr L)
        {
            try {
			    int arg1 = XLua.LuaDLL.Lua.xlua_tointeger(L, 1);
			    
                int arg2 = XLua.LuaDLL.Lua.xlua_tointeger(L, 2);
                
                int result = VipRightData.GetBuyMaxCount( arg1, arg2 );
                XLua.LuaDLL.Lua.xlua_pushinteger(L, result);
                
                
                
                
                return 1;
            }
            catch(System.Exception ex)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetBuyCostType_xlua_st_(System.IntPtr L)
        {
            try {
			    int arg1 = XLua.LuaDLL.Lua.xlua_tointeger(L, 1);
			    
                // Takes a single integer argument and returns one integer.
                int result = VipRightData.GetBuyCostType( arg1 );
                XLua.LuaDLL.Lua.xlua_pushinteger(L, result);
                
                
                
                
                return 1;
            }
            catch(System.Exception ex)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetVipItemInfo_xlua_st_(System.IntPtr L)
        {
            try {
			    int arg1 = XLua.LuaDLL.Lua.xlua_tointeger(L, 1);
			    
                int arg2 = XLua.LuaDLL.Lua.xlua_tointeger(L, 2);
                
			    int arg3 = XLua.LuaDLL.Lua.xlua_tointeger(L, 3);
			    
                int out1;
                int out2;
                int out3;
                int out4;
                // The four out parameters become extra Lua results after the boolean, in
                // declaration order. Lua therefore writes local ok, a, b, c, d =
                // VipRightData.GetVipItemInfo(x, y, z), and the 5 returned counts those values.
                bool result = VipRightData.GetVipItemInfo( arg1, arg2, arg3, out out1, out out2, out out3, out out4 );
                XLua.LuaDLL.Lua.lua_pushboolean(L, result);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, out1);
                
                XLua.LuaDLL.Lua.xlua_pushinteger(L, out2);
                
                XLua.LuaDLL.Lua.xlua_pushinteger(L, out3);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, out4);
                
                
                
                
                return 5;
            }
            catch(System.Exception ex)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
            }
            
        }
        
        
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_mItemDic(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The return of 1 sits after the try block and counts the value pushed here.
                translator.Push(L, VipRightData.mItemDic);
            }
            catch(System.Exception ex)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
            }
            
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_mItemDic(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Replaces the whole static dictionary with the value converted from slot 1.
                // Because the field is static, every later read through the getter or from C# sees
                // the replacement.
                VipRightData.mItemDic = (System.Collections.Generic.Dictionary<int, VipRightItem>)translator.GetObject(L, 1, typeof(System.Collections.Generic.Dictionary<int, VipRightItem>));
                
            }
            catch(System.Exception ex)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }
    }
}
