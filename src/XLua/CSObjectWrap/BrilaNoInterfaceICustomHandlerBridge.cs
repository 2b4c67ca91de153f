/*
 * Lets a Lua table act as a C# BrilaNo.Interface.ICustomHandler. __Create wraps a registry
 * reference to the table. Process calls the table's Process function as a method with msg and
 * returns its result as a bool.
 */
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class BrilaNoInterfaceICustomHandlerBridge : LuaBase, BrilaNo.Interface.ICustomHandler
    {
        public BrilaNoInterfaceICustomHandlerBridge(int reference, LuaEnv luaenv) : base(reference, luaenv)
        {
        }

        public static LuaBase __Create(int reference, LuaEnv luaenv)
        {
            return new BrilaNoInterfaceICustomHandlerBridge(reference, luaenv);
        }

        public bool Process(SysUtils.VarList msg)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                int errorFunc = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushasciistring(L, "Process");

                if (0 != LuaAPI.xlua_pgettable(L, -2))
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);

                if (!LuaAPI.lua_isfunction(L, -1))
                {
                    LuaAPI.xlua_pushasciistring(L, "no such function Process");
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                }
                // The stack goes from handler, table, function to handler, function, table, so the
                // table becomes the self argument.
                LuaAPI.lua_pushvalue(L, -2);
                LuaAPI.lua_remove(L, -3);
                translator.Push(L, msg);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errorFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                
                    // The single result sits where the function was, one slot above the handler.
                    // settop then drops both. For example, with the handler at 5 and the result at
                    // 6, the top is reset to 4.
                    bool __gen_ret = LuaAPI.lua_toboolean(L, errorFunc + 1);
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
    }
}
