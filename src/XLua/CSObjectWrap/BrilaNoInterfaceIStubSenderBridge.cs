/*
 * Lets C# code call a Lua table through the IStubSender interface. Each method looks up the
 * function of the same name on the referenced table and calls it with the table as self, so the
 * Lua side runs like a method call. Both methods hold the environment lock and push an error
 * handler first. They take the call's first result as the bool return value and its second as the
 * new ref VarList, then restore the stack to its height before the handler was pushed.
 */
using LuaAPI = XLua.LuaDLL.Lua;

using UnityEngine;

namespace XLua.CSObjectWrap
{
    public class BrilaNoInterfaceIStubSenderBridge : LuaBase, BrilaNo.Interface.IStubSender
    {
        public BrilaNoInterfaceIStubSenderBridge(int reference, LuaEnv luaenv) : base(reference, luaenv)
        {
        }

        /// <summary>
        /// Factory that takes the same arguments as the constructor and returns the bridge as a
        /// LuaBase.
        /// </summary>
        public static LuaBase __Create(int reference, LuaEnv luaenv)
        {
            return new BrilaNoInterfaceIStubSenderBridge(reference, luaenv);
        }
        public bool SendMsgToMember(int msg_type, ref SysUtils.VarList args, bool isSafe, bool isResend)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				LuaAPI.xlua_pushasciistring(L, "SendMsgToMember");

                // The stack holds the error handler, the table and the key. The lookup replaces
                // the key with the field's value, and a nonzero status means the lookup raised a
                // Lua error.
                if (0 != LuaAPI.xlua_pgettable(L, -2))
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                if (!LuaAPI.lua_isfunction(L, -1))
                {
                    LuaAPI.xlua_pushasciistring(L, "no such function SendMsgToMember");
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                // Copies the table above the function and removes the original, leaving handler,
                // function, self, so the table is passed as the first argument.
                LuaAPI.lua_pushvalue(L, -2);
                LuaAPI.lua_remove(L, -3);
                LuaAPI.xlua_pushinteger(L, msg_type);
                translator.Push(L, args);
                LuaAPI.lua_pushboolean(L, isSafe);
                LuaAPI.lua_pushboolean(L, isResend);
                
                // Five arguments: self plus the four parameters. With two results, the bool lands
                // at errFunc + 1 and the returned VarList at errFunc + 2.
                var __gen_error = LuaAPI.lua_pcall(L, 5, 2, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                args = (SysUtils.VarList)translator.GetObject(L, errFunc + 2, typeof(SysUtils.VarList));
                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                // Drops the handler and both results, restoring the stack height from before
                // load_error_func.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public bool LoginLocalService(int prop_sceneid, string role_name, string role_uid, string token, ref SysUtils.VarList args)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				LuaAPI.xlua_pushasciistring(L, "LoginLocalService");

                if (0 != LuaAPI.xlua_pgettable(L, -2))
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                if (!LuaAPI.lua_isfunction(L, -1))
                {
                    LuaAPI.xlua_pushasciistring(L, "no such function LoginLocalService");
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                LuaAPI.lua_pushvalue(L, -2);
                LuaAPI.lua_remove(L, -3);
                LuaAPI.xlua_pushinteger(L, prop_sceneid);
                LuaAPI.lua_pushstring(L, role_name);
                LuaAPI.lua_pushstring(L, role_uid);
                LuaAPI.lua_pushstring(L, token);
                translator.Push(L, args);
                
                // Six arguments: self, the scene id, the three strings and args. The results are
                // read back the same way as in SendMsgToMember.
                var __gen_error = LuaAPI.lua_pcall(L, 6, 2, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                args = (SysUtils.VarList)translator.GetObject(L, errFunc + 2, typeof(SysUtils.VarList));
                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
    }
}
