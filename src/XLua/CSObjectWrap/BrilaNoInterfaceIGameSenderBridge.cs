/*
 * Implements the game-sender interface by forwarding each call to a function stored in a Lua
 * table, so Lua script supplies the behavior that C# callers invoke. Every method runs the same
 * sequence under the environment's lock. It pushes the error handler, fetches the named field from
 * the table referenced by luaReference, and checks that the field is a function. It then calls
 * that function with the table as the first argument, followed by the converted C# arguments, and
 * restores the stack afterwards. Each method returns the Lua function's first result read as a
 * boolean. Methods with ref VarList parameters also copy later results back into those parameters.
 * A failed lookup, a wrong type or an error during the call surfaces as an exception raised
 * through the environment.
 */
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua.CSObjectWrap
{
    public class BrilaNoInterfaceIGameSenderBridge : LuaBase, BrilaNo.Interface.IGameSender
    {
		/// <summary>
		/// The reference identifies the Lua table whose fields implement the interface methods. The
		/// base class keeps it as luaReference and the environment as luaEnv, and every method
		/// below reads both.
		/// </summary>
		public BrilaNoInterfaceIGameSenderBridge(int reference, LuaEnv luaenv) : base(reference, luaenv)
		{
		}

		/// <summary>
		/// Builds a bridge from the same two values the constructor takes and returns it typed as
		/// LuaBase.
		/// </summary>
		public static LuaBase __Create(int reference, LuaEnv luaenv)
		{
			return new BrilaNoInterfaceIGameSenderBridge(reference, luaenv);
		}

		public bool ClientReady()
		{
		    // The Lua state belongs to the whole environment, so the full push, call and pop
		    // sequence runs under its lock. An exception thrown inside still releases the lock,
		    // because a C# lock block exits through a finally.
		    lock (luaEnv.luaEnvLock)
		    {
                var L = luaEnv.L;
                // load_error_func pushes the error handler, and oldTop is that handler's stack
                // slot. The same index is later given to lua_pcall as the handler, results start
                // at oldTop + 1, and oldTop - 1 is the stack height before this method began,
                // which every reset uses.
                int oldTop = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
                // After this push the stack holds the handler and then the table; the name pushed
                // next becomes the lookup key.
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushasciistring(L, "ClientReady");
                // xlua_pgettable replaces the key on top with table[key] in protected mode. A
                // nonzero result means the lookup itself raised an error, for example from a
                // metatable, and the message left on the stack is turned into an exception.
                if (0 != LuaAPI.xlua_pgettable(L, -2))
                {
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
    
                // A missing field reads as nil and fails this check, so the caller gets the "no
                // such function" message rather than an error from calling nil.
                if (!LuaAPI.lua_isfunction(L, -1))
                {
					LuaAPI.xlua_pushasciistring(L, "no such function ClientReady");
					luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                // Reorders the stack so the table becomes the first argument, as in a Lua colon
                // call. Trace: handler (oldTop), table (+1), function (+2); the push gives
                // handler, table, function, table; removing slot -3 leaves handler, function (+1),
                // table (+2).
                LuaAPI.lua_pushvalue(L, -2);
                LuaAPI.lua_remove(L, -3);

                // One argument (the table) and one result are requested. On success the function
                // and its arguments are replaced by exactly one value at oldTop + 1, and that
                // value is nil if the Lua function returned nothing.
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                // lua_toboolean gives false only for nil and false. A Lua function that returns
                // nothing therefore yields false, while a return of 0 or an empty string yields
                // true.
                var __gen_ret = LuaAPI.lua_toboolean(L, oldTop + 1);
                // Drops both the result and the error handler, so the stack is back to the height
                // it had on entry. Every result must be read before this line.
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret ;
		    }
		}
		/// <summary>
		/// Same shape as ClientReady, with no arguments beyond the table; only the field name
		/// looked up differs.
		/// </summary>
		public bool ClientRetEncode()
		{
		    lock (luaEnv.luaEnvLock)
		    {
                var L = luaEnv.L;
                int oldTop = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushasciistring(L, "ClientRetEncode");
                if (0 != LuaAPI.xlua_pgettable(L, -2))
                {
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
    
                if (!LuaAPI.lua_isfunction(L, -1))
                {
					LuaAPI.xlua_pushasciistring(L, "no such function ClientRetEncode");
					luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                LuaAPI.lua_pushvalue(L, -2);
                LuaAPI.lua_remove(L, -3);

                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                var __gen_ret = LuaAPI.lua_toboolean(L, oldTop + 1);
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret ;
		    }
		}
		/// <summary>
		/// Speech passes info as one string argument after the table.
		/// </summary>
		public bool Speech(string info)
		{
		    lock (luaEnv.luaEnvLock)
		    {
                var L = luaEnv.L;
                int oldTop = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushasciistring(L, "Speech");
                if (0 != LuaAPI.xlua_pgettable(L, -2))
                {
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
    
                if (!LuaAPI.lua_isfunction(L, -1))
                {
					LuaAPI.xlua_pushasciistring(L, "no such function Speech");
					luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                LuaAPI.lua_pushvalue(L, -2);
                LuaAPI.lua_remove(L, -3);
                // info is pushed after the reorder, so it lands above the table and the Lua
                // function receives (table, info).
                LuaAPI.lua_pushstring(L, info);
                
                // The argument count is 2, for the table and info. Any added push needs a matching
                // increase here; otherwise the call takes the wrong stack slots as its function
                // and arguments.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, oldTop);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                var __gen_ret = LuaAPI.lua_toboolean(L, oldTop + 1);
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret ;
		    }
		}
		/// <summary>
		/// GetWorldInfo passes type to Lua as an integer, so the call is (table, type) with 2
		/// arguments.
		/// </summary>
		public bool GetWorldInfo(int type)
		{
		    lock (luaEnv.luaEnvLock)
		    {
                var L = luaEnv.L;
                int oldTop = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushasciistring(L, "GetWorldInfo");
                if (0 != LuaAPI.xlua_pgettable(L, -2))
                {
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
    
                if (!LuaAPI.lua_isfunction(L, -1))
                {
					LuaAPI.xlua_pushasciistring(L, "no such function GetWorldInfo");
					luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                LuaAPI.lua_pushvalue(L, -2);
                LuaAPI.lua_remove(L, -3);
                LuaAPI.xlua_pushinteger(L, type);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, oldTop);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                var __gen_ret = LuaAPI.lua_toboolean(L, oldTop + 1);
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret ;
		    }
		}
		/// <summary>
		/// ChooseRole passes role_name as a string, so the call is (table, role_name) with 2
		/// arguments.
		/// </summary>
		public bool ChooseRole(string role_name)
		{
		    lock (luaEnv.luaEnvLock)
		    {
                var L = luaEnv.L;
                int oldTop = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushasciistring(L, "ChooseRole");
                if (0 != LuaAPI.xlua_pgettable(L, -2))
                {
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
    
                if (!LuaAPI.lua_isfunction(L, -1))
                {
					LuaAPI.xlua_pushasciistring(L, "no such function ChooseRole");
					luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                LuaAPI.lua_pushvalue(L, -2);
                LuaAPI.lua_remove(L, -3);
                LuaAPI.lua_pushstring(L, role_name);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, oldTop);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                var __gen_ret = LuaAPI.lua_toboolean(L, oldTop + 1);
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret ;
		    }
		}
		/// <summary>
		/// CheckedRole passes only the table, so 1 argument and 1 result.
		/// </summary>
		public bool CheckedRole()
		{
		    lock (luaEnv.luaEnvLock)
		    {
                var L = luaEnv.L;
                int oldTop = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushasciistring(L, "CheckedRole");
                if (0 != LuaAPI.xlua_pgettable(L, -2))
                {
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
    
                if (!LuaAPI.lua_isfunction(L, -1))
                {
					LuaAPI.xlua_pushasciistring(L, "no such function CheckedRole");
					luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                LuaAPI.lua_pushvalue(L, -2);
                LuaAPI.lua_remove(L, -3);

                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                var __gen_ret = LuaAPI.lua_toboolean(L, oldTop + 1);
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret ;
		    }
		}
		/// <summary>
		/// Same shape as ChooseRole, with a single string argument and a different field name.
		/// </summary>
		public bool ReviveRole(string role_name)
		{
		    lock (luaEnv.luaEnvLock)
		    {
                var L = luaEnv.L;
                int oldTop = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushasciistring(L, "ReviveRole");
                if (0 != LuaAPI.xlua_pgettable(L, -2))
                {
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
    
                if (!LuaAPI.lua_isfunction(L, -1))
                {
					LuaAPI.xlua_pushasciistring(L, "no such function ReviveRole");
					luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                LuaAPI.lua_pushvalue(L, -2);
                LuaAPI.lua_remove(L, -3);
                LuaAPI.lua_pushstring(L, role_name);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, oldTop);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                var __gen_ret = LuaAPI.lua_toboolean(L, oldTop + 1);
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret ;
		    }
		}
		/// <summary>
		/// Same shape as ChooseRole and ReviveRole, looking up the DeleteRole field.
		/// </summary>
		public bool DeleteRole(string role_name)
		{
		    lock (luaEnv.luaEnvLock)
		    {
                var L = luaEnv.L;
                int oldTop = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushasciistring(L, "DeleteRole");
                if (0 != LuaAPI.xlua_pgettable(L, -2))
                {
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
    
                if (!LuaAPI.lua_isfunction(L, -1))
                {
					LuaAPI.xlua_pushasciistring(L, "no such function DeleteRole");
					luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                LuaAPI.lua_pushvalue(L, -2);
                LuaAPI.lua_remove(L, -3);
                LuaAPI.lua_pushstring(L, role_name);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, oldTop);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                var __gen_ret = LuaAPI.lua_toboolean(L, oldTop + 1);
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret ;
		    }
		}
		/// <summary>
		/// Select passes an ObjID and an integer, so the call is (table, object_ident, func_id)
		/// with 3 arguments.
		/// </summary>
		public bool Select(SysUtils.ObjID object_ident, int func_id)
		{
		    lock (luaEnv.luaEnvLock)
		    {
                var L = luaEnv.L;
                int oldTop = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
                // The translator is needed here only to push the ObjID value, which has its own
                // dedicated push method.
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushasciistring(L, "Select");
                if (0 != LuaAPI.xlua_pgettable(L, -2))
                {
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
    
                if (!LuaAPI.lua_isfunction(L, -1))
                {
					LuaAPI.xlua_pushasciistring(L, "no such function Select");
					luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                LuaAPI.lua_pushvalue(L, -2);
                LuaAPI.lua_remove(L, -3);
                // The ObjID is pushed before func_id, so the Lua function sees it as the argument
                // right after the table.
                translator.PushSysUtilsObjID(L, object_ident);
                LuaAPI.xlua_pushinteger(L, func_id);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, oldTop);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                var __gen_ret = LuaAPI.lua_toboolean(L, oldTop + 1);
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret ;
		    }
		}
		/// <summary>
		/// GetWorldInfo2 pushes the integer and then the string in parameter order, so the call has
		/// 3 arguments.
		/// </summary>
		public bool GetWorldInfo2(int type, string info)
		{
		    lock (luaEnv.luaEnvLock)
		    {
                var L = luaEnv.L;
                int oldTop = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushasciistring(L, "GetWorldInfo2");
                if (0 != LuaAPI.xlua_pgettable(L, -2))
                {
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
    
                if (!LuaAPI.lua_isfunction(L, -1))
                {
					LuaAPI.xlua_pushasciistring(L, "no such function GetWorldInfo2");
					luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                LuaAPI.lua_pushvalue(L, -2);
                LuaAPI.lua_remove(L, -3);
                LuaAPI.xlua_pushinteger(L, type);
                LuaAPI.lua_pushstring(L, info);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, oldTop);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                var __gen_ret = LuaAPI.lua_toboolean(L, oldTop + 1);
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret ;
		    }
		}
		/// <summary>
		/// Pushes three strings in parameter order, so the Lua function receives (table, account,
		/// login_string, device_uid) and pcall gets 4 arguments.
		/// </summary>
		public bool LoginByString(string account, string login_string, string device_uid)
		{
		    lock (luaEnv.luaEnvLock)
		    {
                var L = luaEnv.L;
                int oldTop = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushasciistring(L, "LoginByString");
                if (0 != LuaAPI.xlua_pgettable(L, -2))
                {
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
    
                if (!LuaAPI.lua_isfunction(L, -1))
                {
					LuaAPI.xlua_pushasciistring(L, "no such function LoginByString");
					luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                LuaAPI.lua_pushvalue(L, -2);
                LuaAPI.lua_remove(L, -3);
                LuaAPI.lua_pushstring(L, account);
                LuaAPI.lua_pushstring(L, login_string);
                LuaAPI.lua_pushstring(L, device_uid);
                
                int __gen_error = LuaAPI.lua_pcall(L, 4, 1, oldTop);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                var __gen_ret = LuaAPI.lua_toboolean(L, oldTop + 1);
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret ;
		    }
		}
		/// <summary>
		/// Same shape as LoginByString: three strings, 4 arguments with the table, and one boolean
		/// result.
		/// </summary>
		public bool Login(string account, string password, string device_uid)
		{
		    lock (luaEnv.luaEnvLock)
		    {
                var L = luaEnv.L;
                int oldTop = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushasciistring(L, "Login");
                if (0 != LuaAPI.xlua_pgettable(L, -2))
                {
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
    
                if (!LuaAPI.lua_isfunction(L, -1))
                {
					LuaAPI.xlua_pushasciistring(L, "no such function Login");
					luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                LuaAPI.lua_pushvalue(L, -2);
                LuaAPI.lua_remove(L, -3);
                LuaAPI.lua_pushstring(L, account);
                LuaAPI.lua_pushstring(L, password);
                LuaAPI.lua_pushstring(L, device_uid);
                
                int __gen_error = LuaAPI.lua_pcall(L, 4, 1, oldTop);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                var __gen_ret = LuaAPI.lua_toboolean(L, oldTop + 1);
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret ;
		    }
		}
		/// <summary>
		/// CreateRole sends args to Lua and replaces it with what Lua hands back. The Lua function
		/// is expected to return a boolean followed by a VarList.
		/// </summary>
		public bool CreateRole(ref SysUtils.VarList args)
		{
		    lock (luaEnv.luaEnvLock)
		    {
                var L = luaEnv.L;
                int oldTop = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
                // The translator is taken once and used for both directions: pushing args in and
                // converting the second result back out.
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushasciistring(L, "CreateRole");
                if (0 != LuaAPI.xlua_pgettable(L, -2))
                {
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
    
                if (!LuaAPI.lua_isfunction(L, -1))
                {
					LuaAPI.xlua_pushasciistring(L, "no such function CreateRole");
					luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                LuaAPI.lua_pushvalue(L, -2);
                LuaAPI.lua_remove(L, -3);
                translator.Push(L, args);
                
                // Asks for 2 results: the boolean lands at oldTop + 1 and the VarList at oldTop +
                // 2. Results the Lua function did not return are filled with nil.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 2, oldTop);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                // The caller's args variable is overwritten with the converted second result. This
                // must happen before lua_settop discards that slot.
                args = (SysUtils.VarList)translator.GetObject(L, oldTop + 2, typeof(SysUtils.VarList));
                var __gen_ret = LuaAPI.lua_toboolean(L, oldTop + 1);
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret ;
		    }
		}
		/// <summary>
		/// Same shape as CreateRole: one VarList in, then a boolean and a replacement VarList out.
		/// </summary>
		public bool CreateTempRole(ref SysUtils.VarList args)
		{
		    lock (luaEnv.luaEnvLock)
		    {
                var L = luaEnv.L;
                int oldTop = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushasciistring(L, "CreateTempRole");
                if (0 != LuaAPI.xlua_pgettable(L, -2))
                {
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
    
                if (!LuaAPI.lua_isfunction(L, -1))
                {
					LuaAPI.xlua_pushasciistring(L, "no such function CreateTempRole");
					luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                LuaAPI.lua_pushvalue(L, -2);
                LuaAPI.lua_remove(L, -3);
                translator.Push(L, args);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 2, oldTop);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                args = (SysUtils.VarList)translator.GetObject(L, oldTop + 2, typeof(SysUtils.VarList));
                var __gen_ret = LuaAPI.lua_toboolean(L, oldTop + 1);
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret ;
		    }
		}
		/// <summary>
		/// LoginByShield pushes four strings in parameter order, so the call has 5 arguments
		/// including the table.
		/// </summary>
		public bool LoginByShield(string account, string password, string login_string, string device_uid)
		{
		    lock (luaEnv.luaEnvLock)
		    {
                var L = luaEnv.L;
                int oldTop = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushasciistring(L, "LoginByShield");
                if (0 != LuaAPI.xlua_pgettable(L, -2))
                {
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
    
                if (!LuaAPI.lua_isfunction(L, -1))
                {
					LuaAPI.xlua_pushasciistring(L, "no such function LoginByShield");
					luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                LuaAPI.lua_pushvalue(L, -2);
                LuaAPI.lua_remove(L, -3);
                LuaAPI.lua_pushstring(L, account);
                LuaAPI.lua_pushstring(L, password);
                LuaAPI.lua_pushstring(L, login_string);
                LuaAPI.lua_pushstring(L, device_uid);
                
                int __gen_error = LuaAPI.lua_pcall(L, 5, 1, oldTop);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                var __gen_ret = LuaAPI.lua_toboolean(L, oldTop + 1);
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret ;
		    }
		}
		/// <summary>
		/// LoginVerify pushes four strings in the order account, password, verify, device_uid, so
		/// the call has 5 arguments.
		/// </summary>
		public bool LoginVerify(string account, string password, string verify, string device_uid)
		{
		    lock (luaEnv.luaEnvLock)
		    {
                var L = luaEnv.L;
                int oldTop = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushasciistring(L, "LoginVerify");
                if (0 != LuaAPI.xlua_pgettable(L, -2))
                {
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
    
                if (!LuaAPI.lua_isfunction(L, -1))
                {
					LuaAPI.xlua_pushasciistring(L, "no such function LoginVerify");
					luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                LuaAPI.lua_pushvalue(L, -2);
                LuaAPI.lua_remove(L, -3);
                LuaAPI.lua_pushstring(L, account);
                LuaAPI.lua_pushstring(L, password);
                LuaAPI.lua_pushstring(L, verify);
                LuaAPI.lua_pushstring(L, device_uid);
                
                int __gen_error = LuaAPI.lua_pcall(L, 5, 1, oldTop);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                var __gen_ret = LuaAPI.lua_toboolean(L, oldTop + 1);
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret ;
		    }
		}
		/// <summary>
		/// LoginByQR pushes a single string, so the call is (table, device_uid) with 2 arguments.
		/// </summary>
		public bool LoginByQR(string device_uid)
		{
		    lock (luaEnv.luaEnvLock)
		    {
                var L = luaEnv.L;
                int oldTop = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushasciistring(L, "LoginByQR");
                if (0 != LuaAPI.xlua_pgettable(L, -2))
                {
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
    
                if (!LuaAPI.lua_isfunction(L, -1))
                {
					LuaAPI.xlua_pushasciistring(L, "no such function LoginByQR");
					luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                LuaAPI.lua_pushvalue(L, -2);
                LuaAPI.lua_remove(L, -3);
                LuaAPI.lua_pushstring(L, device_uid);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, oldTop);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                var __gen_ret = LuaAPI.lua_toboolean(L, oldTop + 1);
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret ;
		    }
		}
		/// <summary>
		/// LoginReconnect pushes three strings, so the call has 4 arguments.
		/// </summary>
		public bool LoginReconnect(string account, string token, string device_uid)
		{
		    lock (luaEnv.luaEnvLock)
		    {
                var L = luaEnv.L;
                int oldTop = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushasciistring(L, "LoginReconnect");
                if (0 != LuaAPI.xlua_pgettable(L, -2))
                {
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
    
                if (!LuaAPI.lua_isfunction(L, -1))
                {
					LuaAPI.xlua_pushasciistring(L, "no such function LoginReconnect");
					luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                LuaAPI.lua_pushvalue(L, -2);
                LuaAPI.lua_remove(L, -3);
                LuaAPI.lua_pushstring(L, account);
                LuaAPI.lua_pushstring(L, token);
                LuaAPI.lua_pushstring(L, device_uid);
                
                int __gen_error = LuaAPI.lua_pcall(L, 4, 1, oldTop);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                var __gen_ret = LuaAPI.lua_toboolean(L, oldTop + 1);
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret ;
		    }
		}
		/// <summary>
		/// LoginFightServer pushes four strings, ending with regionalSymbol, so the call has 5
		/// arguments.
		/// </summary>
		public bool LoginFightServer(string account, string token, string device_uid, string regionalSymbol)
		{
		    lock (luaEnv.luaEnvLock)
		    {
                var L = luaEnv.L;
                int oldTop = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushasciistring(L, "LoginFightServer");
                if (0 != LuaAPI.xlua_pgettable(L, -2))
                {
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
    
                if (!LuaAPI.lua_isfunction(L, -1))
                {
					LuaAPI.xlua_pushasciistring(L, "no such function LoginFightServer");
					luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                LuaAPI.lua_pushvalue(L, -2);
                LuaAPI.lua_remove(L, -3);
                LuaAPI.lua_pushstring(L, account);
                LuaAPI.lua_pushstring(L, token);
                LuaAPI.lua_pushstring(L, device_uid);
                LuaAPI.lua_pushstring(L, regionalSymbol);
                
                int __gen_error = LuaAPI.lua_pcall(L, 5, 1, oldTop);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                var __gen_ret = LuaAPI.lua_toboolean(L, oldTop + 1);
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret ;
		    }
		}
		/// <summary>
		/// RequestMove sends both VarLists to Lua and takes both back. The Lua function is expected
		/// to return a boolean, a new args and a new ret, in that order.
		/// </summary>
		public bool RequestMove(ref SysUtils.VarList args, ref SysUtils.VarList ret)
		{
		    lock (luaEnv.luaEnvLock)
		    {
                var L = luaEnv.L;
                int oldTop = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushasciistring(L, "RequestMove");
                if (0 != LuaAPI.xlua_pgettable(L, -2))
                {
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
    
                if (!LuaAPI.lua_isfunction(L, -1))
                {
					LuaAPI.xlua_pushasciistring(L, "no such function RequestMove");
					luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                LuaAPI.lua_pushvalue(L, -2);
                LuaAPI.lua_remove(L, -3);
                translator.Push(L, args);
                translator.Push(L, ret);
                
                // Passes 3 arguments (table, args, ret) and requests 3 results: the boolean at
                // oldTop + 1, args at oldTop + 2 and ret at oldTop + 3.
                int __gen_error = LuaAPI.lua_pcall(L, 3, 3, oldTop);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                // Both ref parameters are replaced from their result slots before the stack reset;
                // reading them after lua_settop would find those slots gone.
                args = (SysUtils.VarList)translator.GetObject(L, oldTop + 2, typeof(SysUtils.VarList));
                ret = (SysUtils.VarList)translator.GetObject(L, oldTop + 3, typeof(SysUtils.VarList));
                var __gen_ret = LuaAPI.lua_toboolean(L, oldTop + 1);
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret ;
		    }
		}
		/// <summary>
		/// Looks up the same Lua field, "Custom", as the overload below. One Lua function therefore
		/// receives both call shapes and has to tell them apart by its arguments.
		/// </summary>
		public bool Custom(ref SysUtils.VarList args)
		{
		    lock (luaEnv.luaEnvLock)
		    {
                var L = luaEnv.L;
                int oldTop = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushasciistring(L, "Custom");
                if (0 != LuaAPI.xlua_pgettable(L, -2))
                {
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
    
                if (!LuaAPI.lua_isfunction(L, -1))
                {
					LuaAPI.xlua_pushasciistring(L, "no such function Custom");
					luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                LuaAPI.lua_pushvalue(L, -2);
                LuaAPI.lua_remove(L, -3);
                translator.Push(L, args);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 2, oldTop);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                // The second result replaces args, just as in CreateRole.
                args = (SysUtils.VarList)translator.GetObject(L, oldTop + 2, typeof(SysUtils.VarList));
                var __gen_ret = LuaAPI.lua_toboolean(L, oldTop + 1);
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret ;
		    }
		}
		/// <summary>
		/// Sends a message number followed by any number of values to the same Lua "Custom"
		/// function; only the boolean result comes back.
		/// </summary>
		public bool Custom(int iMsg, object[] objects)
		{
		    lock (luaEnv.luaEnvLock)
		    {
                var L = luaEnv.L;
                int oldTop = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushasciistring(L, "Custom");
                if (0 != LuaAPI.xlua_pgettable(L, -2))
                {
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
    
                if (!LuaAPI.lua_isfunction(L, -1))
                {
					LuaAPI.xlua_pushasciistring(L, "no such function Custom");
					luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                LuaAPI.lua_pushvalue(L, -2);
                LuaAPI.lua_remove(L, -3);
                LuaAPI.xlua_pushinteger(L, iMsg);
                // A null array pushes nothing, so Lua receives only (table, iMsg). Otherwise each
                // element is pushed through PushAny as its own argument, so the array is spread
                // out rather than passed as one value.
                if (objects != null) {
                    for (int __gen_i = 0; __gen_i < objects.Length; __gen_i++) {
                        translator.PushAny(L, objects[__gen_i]);
                    }
                }
                
                // The count is the table and iMsg plus one per element. With an array of length 3
                // that is 2 + 3 = 5; with null it is 2. This count must match the pushes above.
                int __gen_error = LuaAPI.lua_pcall(L, 2 + (objects == null ? 0 : objects.Length), 1, oldTop);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                var __gen_ret = LuaAPI.lua_toboolean(L, oldTop + 1);
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret ;
		    }
		}
		/// <summary>
		/// SendTracert pushes uType as an unsigned integer through xlua_pushuint, so the call is
		/// (table, uType) with 2 arguments.
		/// </summary>
		public bool SendTracert(uint uType)
		{
		    lock (luaEnv.luaEnvLock)
		    {
                var L = luaEnv.L;
                int oldTop = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushasciistring(L, "SendTracert");
                if (0 != LuaAPI.xlua_pgettable(L, -2))
                {
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
    
                if (!LuaAPI.lua_isfunction(L, -1))
                {
					LuaAPI.xlua_pushasciistring(L, "no such function SendTracert");
					luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                LuaAPI.lua_pushvalue(L, -2);
                LuaAPI.lua_remove(L, -3);
                LuaAPI.xlua_pushuint(L, uType);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, oldTop);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                var __gen_ret = LuaAPI.lua_toboolean(L, oldTop + 1);
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret ;
		    }
		}
	}
}
