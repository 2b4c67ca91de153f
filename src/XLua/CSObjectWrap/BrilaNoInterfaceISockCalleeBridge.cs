/*
 * Implements the socket-callee interface by forwarding each notification to the function of the
 * same name on a Lua table held through a registry reference. Each method locks the environment
 * and looks up the function. It calls the function under the error handler with the table as self
 * plus any arguments, and returns the truthiness of the first result as a bool. Lookup failures,
 * missing functions and Lua errors are rethrown as C# exceptions after the stack is reset.
 */
using XLua;


namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Names are looked up at each call, so if the Lua table gains or replaces on_connected,
    /// on_connect_failed or on_close after the bridge exists, later calls use the new function.
    /// </summary>
    public class BrilaNoInterfaceISockCalleeBridge : LuaBase, BrilaNo.Interface.ISockCallee
    {
        public BrilaNoInterfaceISockCalleeBridge(int reference, LuaEnv luaenv) : base(reference, luaenv)
        {
        }
        
        /// <summary>
        /// Factory with the constructor's (reference, env) shape, so a bridge can be created
        /// through a delegate without naming this type.
        /// </summary>
        public static LuaBase __Create(int reference, LuaEnv luaenv)
        {
            return new BrilaNoInterfaceISockCalleeBridge(reference, luaenv);
        }
        
        /// <summary>
        /// Lua receives (self, addr, port); addr is pushed as a string and port as an integer.
        /// </summary>
        public bool on_connected(string addr, int port)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var translator = luaEnv.translator;
                // oldTop is the handler's index. Example on an empty stack: handler at 1, function
                // at 2, self at 3, addr at 4, port at 5, and the result comes back at 2.
                var oldTop = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushasciistring(L, "on_connected");
                if (0 != LuaAPI.xlua_pgettable(L, -2))
                {
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                
                if (!LuaAPI.lua_isfunction(L, -1))
                {
                    LuaAPI.xlua_pushasciistring(L, "no such function on_connected");
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                LuaAPI.lua_pushvalue(L, -2);
                LuaAPI.lua_remove(L, -3);
                LuaAPI.lua_pushstring(L, addr);
                LuaAPI.xlua_pushinteger(L, port);
                
                // Three arguments counting self and one result; a Lua function that returns
                // nothing still leaves nil in the result slot, which reads as false.
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, oldTop);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                
                bool __gen_ret = LuaAPI.lua_toboolean(L, oldTop + 1);
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same marshalling as on_connected; only the looked-up name differs.
        /// </summary>
        public bool on_connect_failed(string addr, int port)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var translator = luaEnv.translator;
                var oldTop = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushasciistring(L, "on_connect_failed");
                if (0 != LuaAPI.xlua_pgettable(L, -2))
                {
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                
                if (!LuaAPI.lua_isfunction(L, -1))
                {
                    LuaAPI.xlua_pushasciistring(L, "no such function on_connect_failed");
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                LuaAPI.lua_pushvalue(L, -2);
                LuaAPI.lua_remove(L, -3);
                LuaAPI.lua_pushstring(L, addr);
                LuaAPI.xlua_pushinteger(L, port);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, oldTop);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                
                bool __gen_ret = LuaAPI.lua_toboolean(L, oldTop + 1);
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes only self, so the Lua function gets no further parameters.
        /// </summary>
        public bool on_close()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var translator = luaEnv.translator;
                var oldTop = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushasciistring(L, "on_close");
                if (0 != LuaAPI.xlua_pgettable(L, -2))
                {
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                
                if (!LuaAPI.lua_isfunction(L, -1))
                {
                    LuaAPI.xlua_pushasciistring(L, "no such function on_close");
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                LuaAPI.lua_pushvalue(L, -2);
                LuaAPI.lua_remove(L, -3);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                
                bool __gen_ret = LuaAPI.lua_toboolean(L, oldTop + 1);
                // Resetting to oldTop - 1 removes the result and the handler, leaving the stack as
                // it was on entry.
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
    }
}
