/*
 * Exposes SysUtils.VarType to Lua through xLua. __Register builds an instance metatable with no
 * members and a class table that holds a constructor, two static functions and thirteen named
 * VarType values. Each callback reads its arguments from the Lua stack, calls the C# member and
 * pushes one result. Any C# exception is turned into a Lua error through luaL_error. The
 * translator is looked up from the state pointer on each call, so nothing in this class holds
 * per-state data.
 */
using LuaAPI = XLua.LuaDLL.Lua;
using RuntimeStateT = System.IntPtr;
using System;
using UnityEngine;
using XLua;


namespace XLua.CSObjectWrap
{
    public class SysUtilsVarTypeWrap 
    {
        private static XLua.LuaDLL.lua_CSFunction cachedFunction1 = null;
        private static XLua.LuaDLL.lua_CSFunction cachedFunction2 = null;
        private static XLua.LuaDLL.lua_CSFunction cachedFunction3 = null;
        	public SysUtilsVarTypeWrap() { }
	public static void __Register(RuntimeStateT L) {
		ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		System.Type type = typeof(SysUtils.VarType);
		// The zero counts match the empty member set given to EndObjectRegister, so VarType
		// instances expose no methods, getters or setters to Lua.
		Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
		Utils.EndObjectRegister(type, L, translator, null, null,
		    null, null, null);

		// __CreateInstance becomes the constructor that Lua calls on the class table.
		Utils.BeginClassRegister(type, L, __CreateInstance, 16, 0, 0);
		
		
        
		
		
		
		
        Utils.RegisterFunc(L, Utils.CLS_IDX, "IsValid", _m_IsValid_xlua_st_);
        Utils.RegisterFunc(L, Utils.CLS_IDX, "GetString", _m_GetString_xlua_st_);
        
		
        // Each value is pushed through the translator and stored under its own name in the class
        // table, so Lua code can read VarType.Int and so on as fields.
        Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Unknown", SysUtils.VarType.Unknown);
        Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Bool", SysUtils.VarType.Bool);
        Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Byte", SysUtils.VarType.Byte);
        Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Word", SysUtils.VarType.Word);
        Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Int", SysUtils.VarType.Int);
        Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Int64", SysUtils.VarType.Int64);
        Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Float", SysUtils.VarType.Float);
        Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Double", SysUtils.VarType.Double);
        Utils.RegisterObject(L, translator, Utils.CLS_IDX, "String", SysUtils.VarType.String);
        Utils.RegisterObject(L, translator, Utils.CLS_IDX, "_WideStr", SysUtils.VarType._WideStr);
        Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Object", SysUtils.VarType.Object);
        Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Pointer", SysUtils.VarType.Pointer);
        Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UserData", SysUtils.VarType.UserData);
        
		Utils.EndClassRegister(type, L, translator);
        
        
        
        
	}
	
	
    [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]	
	private static int __CreateInstance(RuntimeStateT L) {
		
		try {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// A count of exactly one means the call passed no constructor arguments. Any other
			// count falls through to the error below.
			if(LuaAPI.lua_gettop(L) == 1)
			{
				
				SysUtils.VarType gen_ret = new SysUtils.VarType();
				translator.Push(L, gen_ret);
			    
			    
				
				return 1;
			}
			
		} catch(System.Exception gen_e) {
			// The message appends the exception's full text, so the C# details show up in the Lua
			// error.
			return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
		}
		return LuaAPI.luaL_error(L, "invalid arguments to SysUtils.VarType constructor!");
		
	}
	
	
	
	
	
	
	
	
	
	
	
	
	[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
	private static int _m_IsValid_xlua_st_(RuntimeStateT L) {
		try {
		    
			{
				// The argument count is not checked here: argument 1 is read as an integer, so
				// IsValid(3) passes 3 to VarType.IsValid.
				int vType = LuaAPI.xlua_tointeger(L, 1);
				
                bool __cl_gen_ret = SysUtils.VarType.IsValid( vType );
                LuaAPI.lua_pushboolean(L, __cl_gen_ret);
            
            
            
				return 1;
			}
			
		} catch(System.Exception gen_e) {
			return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
		}
        
	}
	
	[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
	private static int _m_GetString_xlua_st_(RuntimeStateT L) {
		try {
		    
			{
				int vType = LuaAPI.xlua_tointeger(L, 1);
				
                // Same integer read as IsValid; the C# string comes back to Lua as a Lua string.
                string __cl_gen_ret = SysUtils.VarType.GetString( vType );
                LuaAPI.lua_pushstring(L, __cl_gen_ret);
            
            
            
				return 1;
			}
			
		} catch(System.Exception gen_e) {
			return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
		}
        
	}
}
}
