/*
 * Exposes ServerStatusManager to Lua through xLua. __Register puts two instance methods on the
 * type's metatable, and a parameterless constructor plus the Instance accessor on the class table.
 * Each callback looks up the ObjectTranslator for the calling Lua state and reads arguments from
 * the Lua stack by position. It converts them to C# values, calls the real member and pushes any
 * result back. Stack height and argument types pick the overload to call. A mismatch, or any C#
 * exception, is reported to Lua through luaL_error.
 */
using System;
using UnityEngine;
using XLua;
using RealStatePtr = System.IntPtr;
namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class ServerStatusManagerWrap 
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(ServerStatusManager);
            // The four counts are preallocation sizes for meta, method, getter and setter entries;
            // the 2 matches the two methods registered just below.
            Utils.BeginObjectRegister(type, L, translator, 0, 2, 0, 0);
			
			
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "PullServerStatus", _m_PullServerStatus);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "PullServerStatusWithAccount", _m_PullServerStatusWithAccount);
			
			
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

		    // Instance is registered under CLS_GETTER_IDX, so scripts read it as a field and
		    // receive the manager object.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 1, 0);
			Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "Instance", _g_get_Instance);
            
			
			Utils.EndClassRegister(type, L, translator);
        }

		/// <summary>
		/// Runs when Lua calls the class table as a function, and slot 1 then holds that table. A
		/// stack height of exactly 1 therefore means the script passed no arguments, and the
		/// parameterless constructor is used. Any other height falls through to the
		/// invalid-arguments error at the end.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
			
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				if(LuaAPI.lua_gettop(L) == 1)
				{
					
					ServerStatusManager gen_ret = new ServerStatusManager();
					translator.Push(L, gen_ret);
			        return 1;
				}
				
			}
			catch(System.Exception gen_e) {
				// A constructor that throws is reported to Lua as an error carrying the exception
				// text, so the failure surfaces in the script.
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return LuaAPI.luaL_error(L, "invalid arguments to ServerStatusManager constructor!");
        }
        
		
        
		
        
        
        
        
        
        
        
        /// <summary>
        /// Slot 1 holds the target manager, so with colon syntax the script's own arguments start
        /// at slot 2. Overloads are told apart by total stack height. A height of 6 carries url,
        /// gameid, appname, callback and an extra object. A height of 5 omits the object.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_PullServerStatus(RealStatePtr L)
        {
		    try {
            
            
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            // If slot 1 holds an object of another type, the cast throws and the catch below turns
            // it into a Lua error.
            ServerStatusManager gen_to_be_invoked = (ServerStatusManager)translator.FastGetCSObj(L, 1);
            
            
            
            int gen_param_count = LuaAPI.lua_gettop(L);
            
            if(gen_param_count == 6) 
            {
                // The string slots also accept nil, which reaches the method as a null string.
                // gameid must be an actual Lua number, so a numeric string such as "7" fails this
                // test.
                if((LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2) || LuaAPI.lua_isnil(L, 2)) && 
                    LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3) && 
                    (LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 4) || LuaAPI.lua_isnil(L, 4)) && 
                    translator.Assignable<ServerStatusManager.complete>(L, 5)&& translator.Assignable<System.Object>(L, 6))
                {
                    string _url = LuaAPI.lua_tostring(L, 2);
                    int _gameid = LuaAPI.xlua_tointeger(L, 3);
                    string _appname = LuaAPI.lua_tostring(L, 4);
                    // The Assignable check above has already confirmed that slot 5 can become a
                    // complete delegate. GetDelegate performs that conversion, usually from a Lua
                    // function.
                    ServerStatusManager.complete _cb = translator.GetDelegate<ServerStatusManager.complete>(L, 5);
                    System.Object _obj = (System.Object)translator.GetObject(L, 6, typeof(System.Object));
                    
                    gen_to_be_invoked.PullServerStatus( _url, _gameid, _appname, _cb, _obj );
                    
                    
                    
                    // Returning 0 tells Lua that no values were pushed as results.
                    return 0;
                }
            }
            if(gen_param_count == 5) 
            {
                if((LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2) || LuaAPI.lua_isnil(L, 2)) && 
                    LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3) && 
                    (LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 4) || LuaAPI.lua_isnil(L, 4)) && 
                    translator.Assignable<ServerStatusManager.complete>(L, 5))
                {
                    string _url = LuaAPI.lua_tostring(L, 2);
                    int _gameid = LuaAPI.xlua_tointeger(L, 3);
                    string _appname = LuaAPI.lua_tostring(L, 4);
                    ServerStatusManager.complete _cb = translator.GetDelegate<ServerStatusManager.complete>(L, 5);
                    
                    // Without a sixth value the trailing object argument is passed as null.
                    gen_to_be_invoked.PullServerStatus( _url, _gameid, _appname, _cb, null );
                    
                    
                    
                    return 0;
                }
            }
            
            
            
            // Reached when the height is neither 5 nor 6 or a type test fails. For example, a call
            // with only url and gameid gives height 3 and ends here.
            return LuaAPI.luaL_error(L, "invalid arguments to ServerStatusManager.PullServerStatus!");
            
        }
        catch (System.Exception gen_e) 
        {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
        }
        
        
        
        /// <summary>
        /// Follows the same pattern as PullServerStatus, with an account string (or nil) inserted
        /// at slot 5. That shifts the callback to slot 6 and the optional object to slot 7. Height
        /// 7 passes the object, and height 6 passes null in its place.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_PullServerStatusWithAccount(RealStatePtr L)
        {
		    try {
            
            
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            ServerStatusManager gen_to_be_invoked = (ServerStatusManager)translator.FastGetCSObj(L, 1);
            
            
            
            int gen_param_count = LuaAPI.lua_gettop(L);
            
            if(gen_param_count == 7) 
            {
                if((LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2) || LuaAPI.lua_isnil(L, 2)) && 
                    LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3) && 
                    (LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 4) || LuaAPI.lua_isnil(L, 4)) && 
                    (LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 5) || LuaAPI.lua_isnil(L, 5)) && 
                    translator.Assignable<ServerStatusManager.complete>(L, 6)&& translator.Assignable<System.Object>(L, 7))
                {
                    string _url = LuaAPI.lua_tostring(L, 2);
                    int _gameid = LuaAPI.xlua_tointeger(L, 3);
                    string _appname = LuaAPI.lua_tostring(L, 4);
                    string _account = LuaAPI.lua_tostring(L, 5);
                    ServerStatusManager.complete _cb = translator.GetDelegate<ServerStatusManager.complete>(L, 6);
                    System.Object _obj = (System.Object)translator.GetObject(L, 7, typeof(System.Object));
                    
                    gen_to_be_invoked.PullServerStatusWithAccount( _url, _gameid, _appname, _account, _cb, _obj );
                    
                    
                    
                    return 0;
                }
            }
            if(gen_param_count == 6) 
            {
                if((LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2) || LuaAPI.lua_isnil(L, 2)) && 
                    LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3) && 
                    (LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 4) || LuaAPI.lua_isnil(L, 4)) && 
                    (LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 5) || LuaAPI.lua_isnil(L, 5)) && 
                    translator.Assignable<ServerStatusManager.complete>(L, 6))
                {
                    string _url = LuaAPI.lua_tostring(L, 2);
                    int _gameid = LuaAPI.xlua_tointeger(L, 3);
                    string _appname = LuaAPI.lua_tostring(L, 4);
                    string _account = LuaAPI.lua_tostring(L, 5);
                    ServerStatusManager.complete _cb = translator.GetDelegate<ServerStatusManager.complete>(L, 6);
                    
                    gen_to_be_invoked.PullServerStatusWithAccount( _url, _gameid, _appname, _account, _cb, null );
                    
                    
                    
                    return 0;
                }
            }
            
            
            
            return LuaAPI.luaL_error(L, "invalid arguments to ServerStatusManager.PullServerStatusWithAccount!");
            
        }
        catch (System.Exception gen_e) 
        {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
        }
        
		
        
        
        /// <summary>
        /// Reads the static ServerStatusManager.Instance afresh on every access and pushes it. The
        /// getter consumes no arguments.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Instance(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                translator.Push(L, ServerStatusManager.Instance);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Exactly one value, the pushed instance, is returned to Lua. On an exception the
            // luaL_error return inside the catch is used instead.
            return 1;
        }
        
        
        
        
        
		
		
    }
}
