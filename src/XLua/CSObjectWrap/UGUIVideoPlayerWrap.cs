/*
 * Exposes UGUIVideoPlayer to Lua through xLua: __Register adds six instance methods and a
 * constructor and registers no getters or setters, so Lua can only call methods on it. Each
 * callback takes the target object from stack slot 1, reads arguments from slot 2 onward and calls
 * the matching C# method. All of them return 0 because none pushes a result. Overloads are chosen
 * by exact argument count and Lua type, and C# exceptions or calls that match nothing become Lua
 * errors.
 */
namespace XLua.CSObjectWrap
{
    using XLua;
    using System;
    using LuaAPI = XLua.LuaDLL.Lua;
	

    public class UGUIVideoPlayerWrap
    {
		public UGUIVideoPlayerWrap()
		{
		}

        /// <summary>
        /// The zeros in BeginObjectRegister are the getter and setter counts. The 6 matches the six
        /// RegisterFunc calls on the method table at -3, so the two must change together.
        /// </summary>
        public static void __Register(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(UGUIVideoPlayer);
			Utils.BeginObjectRegister(type, L, translator, 0, 6, 0, 0, -1);
			
			
			Utils.RegisterFunc(L, -3, "SetClip", _m_SetClip);
			Utils.RegisterFunc(L, -3, "SetURL", _m_SetURL);
			Utils.RegisterFunc(L, -3, "SetUIClip", _m_SetUIClip);
			Utils.RegisterFunc(L, -3, "SetComplete", _m_SetComplete);
			Utils.RegisterFunc(L, -3, "SetloopPointReached", _m_SetloopPointReached);
			Utils.RegisterFunc(L, -3, "Stop", _m_Stop);
            
			Utils.EndObjectRegister(type, L, translator, null, null, null,
                    null, null);

			Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			Utils.EndClassRegister(type, L, translator);
        }

        /// <summary>
        /// Accepts exactly one stack value, the type being called, so any constructor argument
        /// leads to the invalid-arguments error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
            
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				if(LuaAPI.lua_gettop(L) == 1)
				{
					
					UGUIVideoPlayer gen_ret = new UGUIVideoPlayer();
					translator.Push(L, gen_ret);
                    
					return 1;
				}
				
			}
			catch(Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return LuaAPI.luaL_error(L, "invalid arguments to UGUIVideoPlayer constructor!");
            
        }
		
		
		
		/// <summary>
		/// Chooses between the two SetClip overloads. Slot 2 must be nil or a string, so a nil file
		/// name passes the check, while a number in slot 2 matches neither branch.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetClip(IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UGUIVideoPlayer gen_to_be_invoked = (UGUIVideoPlayer)translator.FastGetCSObj(L, 1);
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Three values mean a playOver callback follows the file name. If slot 3 is not a
                // VoidDelegate this branch fails, and with a count of 3 the next branch is missed
                // too.
                if(gen_param_count == 3&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& translator.Assignable<VoidDelegate>(L, 3)) 
                {
                    string _fileName = LuaAPI.lua_tostring(L, 2);
                    VoidDelegate _playOver = translator.GetDelegate<VoidDelegate>(L, 3);
                    
                    gen_to_be_invoked.SetClip( _fileName, _playOver );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 2&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)) 
                {
                    string _fileName = LuaAPI.lua_tostring(L, 2);
                    
                    gen_to_be_invoked.SetClip( _fileName );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to UGUIVideoPlayer.SetClip!");
            
        }
        
        /// <summary>
        /// Unlike SetClip, reads slot 2 as a string without checking its type or the argument
        /// count, so extra arguments are ignored.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetURL(IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UGUIVideoPlayer gen_to_be_invoked = (UGUIVideoPlayer)translator.FastGetCSObj(L, 1);
            
            
            
                
                {
                    string _url = LuaAPI.lua_tostring(L, 2);
                    
                    gen_to_be_invoked.SetURL( _url );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Handles nil-or-string file names and the optional playOver callback the same way SetClip
        /// does, forwarding to SetUIClip.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetUIClip(IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UGUIVideoPlayer gen_to_be_invoked = (UGUIVideoPlayer)translator.FastGetCSObj(L, 1);
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 3&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& translator.Assignable<VoidDelegate>(L, 3)) 
                {
                    string _fileName = LuaAPI.lua_tostring(L, 2);
                    VoidDelegate _playOver = translator.GetDelegate<VoidDelegate>(L, 3);
                    
                    gen_to_be_invoked.SetUIClip( _fileName, _playOver );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 2&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)) 
                {
                    string _fileName = LuaAPI.lua_tostring(L, 2);
                    
                    gen_to_be_invoked.SetUIClip( _fileName );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to UGUIVideoPlayer.SetUIClip!");
            
        }
        
        /// <summary>
        /// Forwards a call with no arguments beyond self; any extra arguments are ignored.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetComplete(IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UGUIVideoPlayer gen_to_be_invoked = (UGUIVideoPlayer)translator.FastGetCSObj(L, 1);
            
            
            
                
                {
                    
                    gen_to_be_invoked.SetComplete(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Slot 2 must convert to Unity's UnityEngine.Video.VideoPlayer.EventHandler delegate,
        /// which receives the VideoPlayer that raised the event.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetloopPointReached(IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UGUIVideoPlayer gen_to_be_invoked = (UGUIVideoPlayer)translator.FastGetCSObj(L, 1);
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // The loop flag must be a real Lua boolean. obj:SetloopPointReached(fn, 1) has 3
                // values but a number in slot 3, so it fails here, misses the 2-value branch and
                // raises the invalid-arguments error.
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.Video.VideoPlayer.EventHandler>(L, 2)&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN)) 
                {
                    UnityEngine.Video.VideoPlayer.EventHandler _value = translator.GetDelegate<UnityEngine.Video.VideoPlayer.EventHandler>(L, 2);
                    bool _isLoop = LuaAPI.lua_toboolean(L, 3);
                    
                    gen_to_be_invoked.SetloopPointReached( _value, _isLoop );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.Video.VideoPlayer.EventHandler>(L, 2)) 
                {
                    UnityEngine.Video.VideoPlayer.EventHandler _value = translator.GetDelegate<UnityEngine.Video.VideoPlayer.EventHandler>(L, 2);
                    
                    gen_to_be_invoked.SetloopPointReached( _value );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to UGUIVideoPlayer.SetloopPointReached!");
            
        }
        
        /// <summary>
        /// Like SetComplete, forwards a call with no arguments and pushes nothing back to Lua.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Stop(IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UGUIVideoPlayer gen_to_be_invoked = (UGUIVideoPlayer)translator.FastGetCSObj(L, 1);
            
            
            
                
                {
                    
                    gen_to_be_invoked.Stop(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		
		
		
		
    }
}
