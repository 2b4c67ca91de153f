/*
 * Implements the socket interface for C# callers by forwarding each call to a function of the same
 * name on a Lua table held through a registry reference. Each method takes the environment lock
 * and pushes the error handler. It then looks up the function on the table, places the table
 * beneath the arguments as self, and calls it in protected mode. Finally it converts the first
 * result back to C# and trims the stack to its height before the call. Lookup failures, missing
 * functions and Lua runtime errors are rethrown as C# exceptions.
 */
using XLua;


namespace XLua.CSObjectWrap
{
    /// <summary>
    /// luaEnv and luaReference come from LuaBase, and luaReference names the Lua table that
    /// implements each interface method. Function names are resolved at every call, so a missing or
    /// non-function field fails only when that method is called, not when the bridge is built.
    /// </summary>
    public class BrilaNoInterfaceIGameSockBridge : LuaBase, BrilaNo.Interface.IGameSock
    {
        /// <summary>
        /// The reference and environment are handed to LuaBase unchanged; every method below reads
        /// them back through luaReference and luaEnv.
        /// </summary>
        public BrilaNoInterfaceIGameSockBridge(int reference, LuaEnv luaenv) : base(reference, luaenv)
        {
        }
        
        /// <summary>
        /// Static factory with the same (reference, env) shape as the constructor, so a bridge can
        /// be created through a delegate without naming this type.
        /// </summary>
        public static LuaBase __Create(int reference, LuaEnv luaenv)
        {
            return new BrilaNoInterfaceIGameSockBridge(reference, luaenv);
        }
        
        public bool Init(BrilaNo.Interface.ISockCallee sockcall)
        {
            // The lock serializes use of the one shared Lua stack; two threads interleaving pushes
            // would shift each other's stack indexes and read the wrong results.
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var translator = luaEnv.translator;
                // Pushes the error handler and returns its stack index. Example: with 3 values
                // already on the stack the handler lands at 4 and oldTop is 4, the table goes to
                // 5, the name key to 6.
                var oldTop = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushasciistring(L, "Init");
                // Reads table["Init"] in protected mode, replacing the key with the value; a
                // nonzero result means the lookup itself raised an error, whose message is left on
                // top for ThrowExceptionFromError.
                if (0 != LuaAPI.xlua_pgettable(L, -2))
                {
                    // Passing oldTop - 1 resets the stack below the error handler, so nothing
                    // pushed by this call is left behind when the exception is thrown.
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                
                // An absent field reads as nil rather than failing, so this check is what reports
                // a missing Lua implementation.
                if (!LuaAPI.lua_isfunction(L, -1))
                {
                    LuaAPI.xlua_pushasciistring(L, "no such function Init");
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                // Copying the table above the function and removing the original gives handler,
                // function, table, so the table becomes the implicit self, as in a Lua colon call.
                // Example: 4 handler, 5 function, 6 table.
                LuaAPI.lua_pushvalue(L, -2);
                LuaAPI.lua_remove(L, -3);
                // PushAny picks the Lua form from the callee's runtime type; in the example it
                // lands at 7.
                translator.PushAny(L, sockcall);
                
                // Two arguments counts self plus sockcall and one result is requested; on failure
                // the handler at oldTop has already processed the Lua error when a nonzero code
                // comes back.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, oldTop);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                
                // The single result replaces the function at oldTop + 1 (5 in the example). Lua
                // truthiness applies: only nil and false give false, so a Lua 0 or empty string
                // returns true, and a function returning nothing is padded with nil, giving false.
                bool __gen_ret = LuaAPI.lua_toboolean(L, oldTop + 1);
                // Dropping to oldTop - 1 removes both the result and the error handler, restoring
                // the caller's stack height (3 in the example).
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same call sequence as Init, but self is the only argument and no results are requested,
        /// so any Lua return values are discarded.
        /// </summary>
        public void InitUserSock()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var translator = luaEnv.translator;
                var oldTop = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushasciistring(L, "InitUserSock");
                if (0 != LuaAPI.xlua_pgettable(L, -2))
                {
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                
                if (!LuaAPI.lua_isfunction(L, -1))
                {
                    LuaAPI.xlua_pushasciistring(L, "no such function InitUserSock");
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                LuaAPI.lua_pushvalue(L, -2);
                LuaAPI.lua_remove(L, -3);
                
                // With nresults 0 the stack top is back at oldTop after the call; the settop below
                // then removes the handler as well.
                int __gen_error = LuaAPI.lua_pcall(L, 1, 0, oldTop);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                
                LuaAPI.lua_settop(L, oldTop - 1);
            }
        }
        
        /// <summary>
        /// Calls the Lua GetGameSender with only self and converts its one result to IGameSender.
        /// </summary>
        public BrilaNo.Interface.IGameSender GetGameSender()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var translator = luaEnv.translator;
                var oldTop = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushasciistring(L, "GetGameSender");
                if (0 != LuaAPI.xlua_pgettable(L, -2))
                {
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                
                if (!LuaAPI.lua_isfunction(L, -1))
                {
                    LuaAPI.xlua_pushasciistring(L, "no such function GetGameSender");
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                LuaAPI.lua_pushvalue(L, -2);
                LuaAPI.lua_remove(L, -3);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                
                // Conversion must happen before lua_settop, which discards the result slot; the
                // translator decides how the Lua value becomes the interface type.
                BrilaNo.Interface.IGameSender __gen_ret = (BrilaNo.Interface.IGameSender)translator.GetObject(L, oldTop + 1, typeof(BrilaNo.Interface.IGameSender));
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Mirrors GetGameSender; only the looked-up name and the target type differ.
        /// </summary>
        public BrilaNo.Interface.IGameReceiver GetGameReceiver()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var translator = luaEnv.translator;
                var oldTop = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushasciistring(L, "GetGameReceiver");
                if (0 != LuaAPI.xlua_pgettable(L, -2))
                {
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                
                if (!LuaAPI.lua_isfunction(L, -1))
                {
                    LuaAPI.xlua_pushasciistring(L, "no such function GetGameReceiver");
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                LuaAPI.lua_pushvalue(L, -2);
                LuaAPI.lua_remove(L, -3);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                
                BrilaNo.Interface.IGameReceiver __gen_ret = (BrilaNo.Interface.IGameReceiver)translator.GetObject(L, oldTop + 1, typeof(BrilaNo.Interface.IGameReceiver));
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Lua receives (self, addr, port), which is why three arguments are passed to lua_pcall.
        /// </summary>
        public bool Connect(string addr, int port)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var translator = luaEnv.translator;
                var oldTop = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushasciistring(L, "Connect");
                if (0 != LuaAPI.xlua_pgettable(L, -2))
                {
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                
                if (!LuaAPI.lua_isfunction(L, -1))
                {
                    LuaAPI.xlua_pushasciistring(L, "no such function Connect");
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                LuaAPI.lua_pushvalue(L, -2);
                LuaAPI.lua_remove(L, -3);
                // addr goes in as a Lua string and port as a Lua integer, at the two slots after
                // self.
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
        /// Only self is passed; the answer follows Lua truthiness, so any value other than nil or
        /// false counts as connected.
        /// </summary>
        public bool Connected()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var translator = luaEnv.translator;
                var oldTop = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushasciistring(L, "Connected");
                if (0 != LuaAPI.xlua_pgettable(L, -2))
                {
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                
                if (!LuaAPI.lua_isfunction(L, -1))
                {
                    LuaAPI.xlua_pushasciistring(L, "no such function Connected");
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                LuaAPI.lua_pushvalue(L, -2);
                LuaAPI.lua_remove(L, -3);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                
                bool __gen_ret = LuaAPI.lua_toboolean(L, oldTop + 1);
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Lua receives (self, bShutDown), with the flag pushed as a Lua boolean.
        /// </summary>
        public bool Disconnect(bool bShutDown)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var translator = luaEnv.translator;
                var oldTop = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushasciistring(L, "Disconnect");
                if (0 != LuaAPI.xlua_pgettable(L, -2))
                {
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                
                if (!LuaAPI.lua_isfunction(L, -1))
                {
                    LuaAPI.xlua_pushasciistring(L, "no such function Disconnect");
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                LuaAPI.lua_pushvalue(L, -2);
                LuaAPI.lua_remove(L, -3);
                LuaAPI.lua_pushboolean(L, bShutDown);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, oldTop);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                
                bool __gen_ret = LuaAPI.lua_toboolean(L, oldTop + 1);
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Only self is passed and the single result is converted to the SockState enum.
        /// </summary>
        public BrilaNo.SockState GetState()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var translator = luaEnv.translator;
                var oldTop = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushasciistring(L, "GetState");
                if (0 != LuaAPI.xlua_pgettable(L, -2))
                {
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                
                if (!LuaAPI.lua_isfunction(L, -1))
                {
                    LuaAPI.xlua_pushasciistring(L, "no such function GetState");
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                LuaAPI.lua_pushvalue(L, -2);
                LuaAPI.lua_remove(L, -3);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                
                // The out-parameter Get converts the Lua value at oldTop + 1 into SockState; it
                // runs before settop discards that slot.
                BrilaNo.SockState __gen_ret;translator.Get(L, oldTop + 1, out __gen_ret);
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Only self is passed; the result is read with Lua truthiness like Connected.
        /// </summary>
        public bool IsNetBlock()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var translator = luaEnv.translator;
                var oldTop = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushasciistring(L, "IsNetBlock");
                if (0 != LuaAPI.xlua_pgettable(L, -2))
                {
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                
                if (!LuaAPI.lua_isfunction(L, -1))
                {
                    LuaAPI.xlua_pushasciistring(L, "no such function IsNetBlock");
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                LuaAPI.lua_pushvalue(L, -2);
                LuaAPI.lua_remove(L, -3);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                
                bool __gen_ret = LuaAPI.lua_toboolean(L, oldTop + 1);
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Lua receives (self, e, callBack), hence three arguments to lua_pcall.
        /// </summary>
        public bool RegisterCallBack(BrilaNo.SocketEvent e, BrilaNo.Interface.CallBack callBack)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var translator = luaEnv.translator;
                var oldTop = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushasciistring(L, "RegisterCallBack");
                if (0 != LuaAPI.xlua_pgettable(L, -2))
                {
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                
                if (!LuaAPI.lua_isfunction(L, -1))
                {
                    LuaAPI.xlua_pushasciistring(L, "no such function RegisterCallBack");
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                LuaAPI.lua_pushvalue(L, -2);
                LuaAPI.lua_remove(L, -3);
                // Push order fixes the Lua parameter order: e becomes the second argument and
                // callBack the third, after self.
                translator.Push(L, e);
                translator.Push(L, callBack);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, oldTop);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                
                bool __gen_ret = LuaAPI.lua_toboolean(L, oldTop + 1);
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Counterpart of RegisterCallBack that passes only the event, so Lua receives (self, e).
        /// </summary>
        public bool RemoveCallBack(BrilaNo.SocketEvent e)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var translator = luaEnv.translator;
                var oldTop = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushasciistring(L, "RemoveCallBack");
                if (0 != LuaAPI.xlua_pgettable(L, -2))
                {
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                
                if (!LuaAPI.lua_isfunction(L, -1))
                {
                    LuaAPI.xlua_pushasciistring(L, "no such function RemoveCallBack");
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                LuaAPI.lua_pushvalue(L, -2);
                LuaAPI.lua_remove(L, -3);
                translator.Push(L, e);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, oldTop);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                
                bool __gen_ret = LuaAPI.lua_toboolean(L, oldTop + 1);
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
    }
}
