#if USE_UNI_LUA
using LuaAPI = UniLua.Lua;
using RealStatePtr = UniLua.ILuaState;
using LuaCSFunction = UniLua.CsHelper.CSharpFunctionDelegate;
#else
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
#endif

using System;
using XLua;

namespace XLua.CSObjectWrap
{
    public class IDataViewBridge : LuaBase, IDataView 
    {
        public IDataViewBridge(int reference, LuaEnv luaenv) : base(reference, luaenv)
        {
        
        }
        
        public static LuaBase __Create(int reference, LuaEnv luaenv)
        {
            return new IDataViewBridge(reference, luaenv);
        }
        public void on_create_view(string view_id, int capacity)
		{
			lock (luaEnv.luaEnvLock)
			{
                RealStatePtr L = luaEnv.L;
                int oldTop = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushasciistring(L, "on_create_view");
                
                if (0 != LuaAPI.xlua_pgettable(L, -2))
                {
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                
                if (!LuaAPI.lua_isfunction(L, -1))
                {
                    LuaAPI.xlua_pushasciistring(L, "no such function on_create_view");
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                LuaAPI.lua_pushvalue(L, -2);
				LuaAPI.lua_remove(L, -3);
                LuaAPI.lua_pushstring(L, view_id);
				LuaAPI.xlua_pushinteger(L, capacity);
				
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, oldTop);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
				LuaAPI.lua_settop(L, oldTop - 1);
			}
		}
        public void on_delete_view(string view_id)
		{
			lock (luaEnv.luaEnvLock)
			{
                RealStatePtr L = luaEnv.L;
                int oldTop = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushasciistring(L, "on_delete_view");
                
                if (0 != LuaAPI.xlua_pgettable(L, -2))
                {
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                
                if (!LuaAPI.lua_isfunction(L, -1))
                {
                    LuaAPI.xlua_pushasciistring(L, "no such function on_delete_view");
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                LuaAPI.lua_pushvalue(L, -2);
				LuaAPI.lua_remove(L, -3);
                LuaAPI.lua_pushstring(L, view_id);
				
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, oldTop);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
				LuaAPI.lua_settop(L, oldTop - 1);
			}
		}
        public void on_view_property(string view_id, int count)
		{
			lock (luaEnv.luaEnvLock)
			{
                RealStatePtr L = luaEnv.L;
                int oldTop = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushasciistring(L, "on_view_property");
                
                if (0 != LuaAPI.xlua_pgettable(L, -2))
                {
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                
                if (!LuaAPI.lua_isfunction(L, -1))
                {
                    LuaAPI.xlua_pushasciistring(L, "no such function on_view_property");
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                LuaAPI.lua_pushvalue(L, -2);
				LuaAPI.lua_remove(L, -3);
                LuaAPI.lua_pushstring(L, view_id);
				LuaAPI.xlua_pushinteger(L, count);
				
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, oldTop);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
				LuaAPI.lua_settop(L, oldTop - 1);
			}
		}
        public void on_view_add(string view_id, string obj_index)
		{
			lock (luaEnv.luaEnvLock)
			{
                RealStatePtr L = luaEnv.L;
                int oldTop = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushasciistring(L, "on_view_add");
                
                if (0 != LuaAPI.xlua_pgettable(L, -2))
                {
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                
                if (!LuaAPI.lua_isfunction(L, -1))
                {
                    LuaAPI.xlua_pushasciistring(L, "no such function on_view_add");
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                LuaAPI.lua_pushvalue(L, -2);
				LuaAPI.lua_remove(L, -3);
                LuaAPI.lua_pushstring(L, view_id);
				LuaAPI.lua_pushstring(L, obj_index);
				
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, oldTop);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
				LuaAPI.lua_settop(L, oldTop - 1);
			}
		}
        public void on_view_remove(string view_id, string obj_index)
		{
			lock (luaEnv.luaEnvLock)
			{
                RealStatePtr L = luaEnv.L;
                int oldTop = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushasciistring(L, "on_view_remove");
                
                if (0 != LuaAPI.xlua_pgettable(L, -2))
                {
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                
                if (!LuaAPI.lua_isfunction(L, -1))
                {
                    LuaAPI.xlua_pushasciistring(L, "no such function on_view_remove");
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                LuaAPI.lua_pushvalue(L, -2);
				LuaAPI.lua_remove(L, -3);
                LuaAPI.lua_pushstring(L, view_id);
				LuaAPI.lua_pushstring(L, obj_index);
				
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, oldTop);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
				LuaAPI.lua_settop(L, oldTop - 1);
			}
		}
        public void on_view_object_property(string view_id, string obj_index, int count)
		{
			lock (luaEnv.luaEnvLock)
			{
                RealStatePtr L = luaEnv.L;
                int oldTop = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushasciistring(L, "on_view_object_property");
                
                if (0 != LuaAPI.xlua_pgettable(L, -2))
                {
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                
                if (!LuaAPI.lua_isfunction(L, -1))
                {
                    LuaAPI.xlua_pushasciistring(L, "no such function on_view_object_property");
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                LuaAPI.lua_pushvalue(L, -2);
				LuaAPI.lua_remove(L, -3);
                LuaAPI.lua_pushstring(L, view_id);
				LuaAPI.lua_pushstring(L, obj_index);
				LuaAPI.xlua_pushinteger(L, count);
				
                int __gen_error = LuaAPI.lua_pcall(L, 4, 0, oldTop);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
				LuaAPI.lua_settop(L, oldTop - 1);
			}
		}
        public void on_view_object_property_change(string view_id, string obj_index, string name)
		{
			lock (luaEnv.luaEnvLock)
			{
                RealStatePtr L = luaEnv.L;
                int oldTop = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushasciistring(L, "on_view_object_property_change");
                
                if (0 != LuaAPI.xlua_pgettable(L, -2))
                {
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                
                if (!LuaAPI.lua_isfunction(L, -1))
                {
                    LuaAPI.xlua_pushasciistring(L, "no such function on_view_object_property_change");
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                LuaAPI.lua_pushvalue(L, -2);
				LuaAPI.lua_remove(L, -3);
                LuaAPI.lua_pushstring(L, view_id);
				LuaAPI.lua_pushstring(L, obj_index);
				LuaAPI.lua_pushstring(L, name);
				
                int __gen_error = LuaAPI.lua_pcall(L, 4, 0, oldTop);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
				LuaAPI.lua_settop(L, oldTop - 1);
			}
		}
	}
	
}
