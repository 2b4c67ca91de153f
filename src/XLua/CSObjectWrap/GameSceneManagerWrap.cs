/*
 * Exposes GameSceneManager to Lua scripts through xLua. __Register fills the type's Lua tables
 * with 16 instance methods, 11 instance getters and 10 instance setters, then registers a
 * constructor, the static Instance getter, and the static mIsReconnect getter and setter. Each
 * instance callback follows the same pattern: it finds the ObjectTranslator bound to the Lua
 * state, reads self from stack slot 1 and any argument from slot 2, calls the C# member, pushes
 * any result, and returns how many values it pushed. Every callback catches exceptions and turns
 * them into Lua errors that carry the exception text, so scripts see an ordinary Lua error.
 */
using XLua;
using System;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    /// <summary>
    /// The wrapper has no fields. Every callback resolves its target object from the Lua stack on
    /// each call, so no state is carried from one call to the next.
    /// </summary>
    public class GameSceneManagerWrap
    {
        /// <summary>
        /// Registration runs in two halves. The object half (BeginObjectRegister to
        /// EndObjectRegister) defines what a GameSceneManager instance answers to in Lua. The class
        /// half (BeginClassRegister to EndClassRegister) defines what the type table itself offers:
        /// construction plus static members. A member missing from these lists cannot be reached
        /// from Lua, even if it is public in C#.
        /// </summary>
        public static void __Register(IntPtr L)
        {
			// The translator is looked up by the Lua state pointer. The callbacks below repeat the
			// same lookup on every call instead of capturing this instance.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(GameSceneManager);
			// The four trailing counts match the registrations that follow: 0 metamethods, 16
			// methods, 11 getters and 10 setters. If you add or remove a RegisterFunc call below,
			// update the matching count as well.
			Utils.BeginObjectRegister(type, L, translator, 0, 16, 11, 10);
			
			// These strings are the exact keys Lua indexes. A script calls them with colon syntax,
			// for example mgr:SceneReady(), which places mgr in slot 1, where each _m_ callback
			// reads its target.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SceneReady", _m_SceneReady);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ResLoaded", _m_ResLoaded);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "PreLoadProgress", _m_PreLoadProgress);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SceneModel", _m_SceneModel);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "PreLoadRes", _m_PreLoadRes);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Init", _m_Init);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GatherRoleEnterData", _m_GatherRoleEnterData);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GatherRoleLogoutData", _m_GatherRoleLogoutData);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "PlaySceneBgMusic", _m_PlaySceneBgMusic);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "DelayDestroyMaskPanel", _m_DelayDestroyMaskPanel);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "UnLoad", _m_UnLoad);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RegisterCallback", _m_RegisterCallback);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "UnregisterCallback", _m_UnregisterCallback);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "on_exit_scene", _m_on_exit_scene);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetSceneMainlight", _m_GetSceneMainlight);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Clear", _m_Clear);
			
			
			
			// IsFightScene gets a getter but no setter below, so Lua can read it but has no
			// registered way to assign it.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsFightScene", _g_get_IsFightScene);
            
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "OtherPlayerEffectLow", _g_get_OtherPlayerEffectLow);
            
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "SceneId", _g_get_SceneId);
            
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "SceneAutoFightDistance", _g_get_SceneAutoFightDistance);
            
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "SceneFindEnemyDistance", _g_get_SceneFindEnemyDistance);
            
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "SceneName", _g_get_SceneName);
            
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "SceneRes", _g_get_SceneRes);
            
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "SceneColliders", _g_get_SceneColliders);
            
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "MiniMap", _g_get_MiniMap);
            
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "mainLight", _g_get_mainLight);
            
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "mSceneModel", _g_get_mSceneModel);
            
			// Setters are registered only for the ten writable members. Each setter reads self
			// from slot 1 and the new value from slot 2.
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "OtherPlayerEffectLow", _s_set_OtherPlayerEffectLow);
            
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "SceneId", _s_set_SceneId);
            
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "SceneAutoFightDistance", _s_set_SceneAutoFightDistance);
            
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "SceneFindEnemyDistance", _s_set_SceneFindEnemyDistance);
            
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "SceneName", _s_set_SceneName);
            
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "SceneRes", _s_set_SceneRes);
            
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "SceneColliders", _s_set_SceneColliders);
            
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "MiniMap", _s_set_MiniMap);
            
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "mainLight", _s_set_mainLight);
            
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "mSceneModel", _s_set_mSceneModel);
            
			
			// This call closes the instance half. Everything registered since BeginObjectRegister
			// becomes the instance-side surface of GameSceneManager in Lua.
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // __CreateInstance is passed as the creator, so calling the type table from Lua builds
		    // a new object. The last two counts match the two static getters (Instance,
		    // mIsReconnect) and the one static setter (mIsReconnect).
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 2, 1);
			// Scripts usually reach the shared manager through this static getter rather than the
			// constructor. It pushes whatever GameSceneManager.Instance holds at the moment of the
			// read.
			Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "Instance", _g_get_Instance);
			Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "mIsReconnect", _g_get_mIsReconnect);
			// mIsReconnect is static, so it is registered on the class side and read or written
			// through the type table, not through an instance.
			Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "mIsReconnect", _s_set_mIsReconnect);
            Utils.EndClassRegister(type, L, translator);
        }
        
		
		/// <summary>
		/// Builds a new GameSceneManager when Lua calls the type table. Only the parameterless
		/// constructor is exposed. A call with any extra arguments fails the slot check and reaches
		/// the "invalid arguments" error.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// The single stack slot is the type table that the call itself supplies, so a top
				// of exactly 1 means the script passed no constructor arguments. With one argument
				// the top is 2 and the branch is skipped.
				if(LuaAPI.lua_gettop(L) == 1)
				{
					
					GameSceneManager gen_ret = new GameSceneManager();
					// The new object is pushed as a userdata, so the script receives a handle to
					// this C# instance. The return value 1 tells Lua there is one result.
					translator.Push(L, gen_ret);
                    
					return 1;
				}
				
            } catch(System.Exception e) {
                // luaL_error raises a Lua error with the full exception text appended after the
                // "c# exception:" prefix. Its return value is only there to satisfy the int
                // signature; control passes to the Lua error handler.
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            // This line is reached only when the argument count check failed and nothing threw.
            return LuaAPI.luaL_error(L, "invalid arguments to GameSceneManager constructor!");
        }
		
		/// <summary>
		/// Wraps SceneReady. It takes self only and returns its bool to Lua as a boolean.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
		static int _m_SceneReady(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
			        
				    // Slot 1 must hold a GameSceneManager. If another C# type is passed, the cast
				    // throws InvalidCastException. If the slot yields null, the member call below
				    // throws NullReferenceException. Either way, the catch turns the failure into
				    // a Lua error.
				    GameSceneManager gen_to_be_invoked = (GameSceneManager)translator.FastGetCSObj(L, 1);
                    
					
					{
						
						bool gen_ret = gen_to_be_invoked.SceneReady();
						// The bool becomes a real Lua boolean, so a script can test it directly in
						// an if statement.
						LuaAPI.lua_pushboolean(L, gen_ret);
						
						
						return 1;
					}
			        
                
			    
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
        
		/// <summary>
		/// Wraps ResLoaded. It takes self only and returns its bool as a Lua boolean, the same way
		/// SceneReady does.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
		static int _m_ResLoaded(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
			        
				    GameSceneManager gen_to_be_invoked = (GameSceneManager)translator.FastGetCSObj(L, 1);
                    
					
					{
						
						bool gen_ret = gen_to_be_invoked.ResLoaded();
						LuaAPI.lua_pushboolean(L, gen_ret);
						
						
						return 1;
					}
			        
                
			    
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
        
		/// <summary>
		/// Wraps PreLoadProgress. The float result is pushed as a Lua number, so a script sees it
		/// widened to double, for example 0.5f arrives as 0.5.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
		static int _m_PreLoadProgress(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
			        
				    GameSceneManager gen_to_be_invoked = (GameSceneManager)translator.FastGetCSObj(L, 1);
                    
					
					{
						
						float gen_ret = gen_to_be_invoked.PreLoadProgress(  );
						LuaAPI.lua_pushnumber(L, gen_ret);
						
						
						return 1;
					}
			        
                
			    
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
        
		/// <summary>
		/// Wraps SceneModel. The SceneMode result is pushed through the translator's dedicated
		/// PushSceneMode instead of the generic Push, the same route the mSceneModel getter uses.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
		static int _m_SceneModel(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
			        
				    GameSceneManager gen_to_be_invoked = (GameSceneManager)translator.FastGetCSObj(L, 1);
                    
					
					{
						
						SceneMode gen_ret = gen_to_be_invoked.SceneModel(  );
						
		translator.PushSceneMode(L, gen_ret);
	
						
						return 1;
					}
			        
                
			    
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
        
		/// <summary>
		/// Wraps PreLoadRes. The method returns nothing, so the callback returns 0 and the Lua call
		/// yields no values.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
		static int _m_PreLoadRes(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
			        
				    GameSceneManager gen_to_be_invoked = (GameSceneManager)translator.FastGetCSObj(L, 1);
                    
					
					{
						gen_to_be_invoked.PreLoadRes(  );

						
						return 0;
					}
			        
                
			    
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
        
		/// <summary>
		/// Wraps Init. It takes self only and pushes no result, so Lua gets nothing back.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
		static int _m_Init(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
			        
				    GameSceneManager gen_to_be_invoked = (GameSceneManager)translator.FastGetCSObj(L, 1);
                    
					
					{
						gen_to_be_invoked.Init(  );

						
						return 0;
					}
			        
                
			    
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
        
		/// <summary>
		/// Wraps GatherRoleEnterData. It takes self only, and any extra Lua arguments are ignored
		/// because only slot 1 is read.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
		static int _m_GatherRoleEnterData(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
			        
				    GameSceneManager gen_to_be_invoked = (GameSceneManager)translator.FastGetCSObj(L, 1);
                    
					
					{
						gen_to_be_invoked.GatherRoleEnterData(  );

						
						return 0;
					}
			        
                
			    
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
        
		/// <summary>
		/// Wraps GatherRoleLogoutData. It takes self only and returns no values to Lua.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
		static int _m_GatherRoleLogoutData(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
			        
				    GameSceneManager gen_to_be_invoked = (GameSceneManager)translator.FastGetCSObj(L, 1);
                    
					
					{
						gen_to_be_invoked.GatherRoleLogoutData(  );

						
						return 0;
					}
			        
                
			    
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
        
		/// <summary>
		/// Wraps PlaySceneBgMusic. It takes self only and returns no values to Lua.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
		static int _m_PlaySceneBgMusic(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
			        
				    GameSceneManager gen_to_be_invoked = (GameSceneManager)translator.FastGetCSObj(L, 1);
                    
					
					{
						gen_to_be_invoked.PlaySceneBgMusic(  );

						
						return 0;
					}
			        
                
			    
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
        
		/// <summary>
		/// Wraps DelayDestroyMaskPanel. It takes self only and returns no values to Lua.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
		static int _m_DelayDestroyMaskPanel(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
			        
				    GameSceneManager gen_to_be_invoked = (GameSceneManager)translator.FastGetCSObj(L, 1);
                    
					
					{
						gen_to_be_invoked.DelayDestroyMaskPanel(  );

						
						return 0;
					}
			        
                
			    
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
        
		/// <summary>
		/// Wraps UnLoad. It takes self only and returns no values to Lua.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
		static int _m_UnLoad(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
			        
				    GameSceneManager gen_to_be_invoked = (GameSceneManager)translator.FastGetCSObj(L, 1);
                    
					
					{
						gen_to_be_invoked.UnLoad(  );

						
						return 0;
					}
			        
                
			    
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
        
		/// <summary>
		/// Wraps RegisterCallback. Lua passes the receiver as the first argument after self, for
		/// example mgr:RegisterCallback(r), which places r in slot 2.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
		static int _m_RegisterCallback(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
			        
				    GameSceneManager gen_to_be_invoked = (GameSceneManager)translator.FastGetCSObj(L, 1);
                    
					
					{
						
						    // GetObject is asked for an IGameReceiver at slot 2, and its result is
						    // then cast. If the value it returns is not an IGameReceiver, the cast
						    // throws and the catch reports a Lua error.
						    BrilaNo.Interface.IGameReceiver _receiver = (BrilaNo.Interface.IGameReceiver)translator.GetObject(L, 2, typeof(BrilaNo.Interface.IGameReceiver));
						gen_to_be_invoked.RegisterCallback( _receiver );
						

						
						return 0;
					}
			        
                
			    
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
        
		/// <summary>
		/// Wraps UnregisterCallback. The receiver is read from slot 2 exactly as RegisterCallback
		/// reads it, so a script can pass back the same value it registered.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
		static int _m_UnregisterCallback(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
			        
				    GameSceneManager gen_to_be_invoked = (GameSceneManager)translator.FastGetCSObj(L, 1);
                    
					
					{
						
						    BrilaNo.Interface.IGameReceiver _receiver = (BrilaNo.Interface.IGameReceiver)translator.GetObject(L, 2, typeof(BrilaNo.Interface.IGameReceiver));
						gen_to_be_invoked.UnregisterCallback( _receiver );
						

						
						return 0;
					}
			        
                
			    
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
        
		/// <summary>
		/// Wraps on_exit_scene, which takes a SysUtils.VarList as its one argument from slot 2.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
		static int _m_on_exit_scene(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
			        
				    GameSceneManager gen_to_be_invoked = (GameSceneManager)translator.FastGetCSObj(L, 1);
                    
					
					{
						
						    // The local is named var, which is a contextual keyword in C#, not a
						    // reserved one, so the name compiles. The VarList is fetched through
						    // GetObject with its type and then cast.
						    SysUtils.VarList var = (SysUtils.VarList)translator.GetObject(L, 2, typeof(SysUtils.VarList));
						gen_to_be_invoked.on_exit_scene( var );
						

						
						return 0;
					}
			        
                
			    
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
        
		/// <summary>
		/// Wraps GetSceneMainlight. No value is pushed, so Lua receives nothing from the call. The
		/// mainLight property getter is the separate way to read a light object.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
		static int _m_GetSceneMainlight(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
			        
				    GameSceneManager gen_to_be_invoked = (GameSceneManager)translator.FastGetCSObj(L, 1);
                    
					
					{
						gen_to_be_invoked.GetSceneMainlight(  );

						
						return 0;
					}
			        
                
			    
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
        
		/// <summary>
		/// Wraps Clear. It takes self only and returns no values to Lua.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
		static int _m_Clear(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
			        
				    GameSceneManager gen_to_be_invoked = (GameSceneManager)translator.FastGetCSObj(L, 1);
                    
					
					{
						gen_to_be_invoked.Clear(  );

						
						return 0;
					}
			        
                
			    
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
        
		
		
		/// <summary>
		/// Static getter, so it reads no self from the stack. It only needs the translator to push
		/// the object.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
		static int _g_get_Instance(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, GameSceneManager.Instance);
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        
        /// <summary>
        /// Instance getters receive the object in slot 1 when a script reads mgr.IsFightScene. Each
        /// getter pushes exactly one value and returns 1.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_IsFightScene(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    GameSceneManager gen_to_be_invoked = (GameSceneManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsFightScene);
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_OtherPlayerEffectLow(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    GameSceneManager gen_to_be_invoked = (GameSceneManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.OtherPlayerEffectLow);
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        
        /// <summary>
        /// SceneId crosses as an integer through xlua_pushinteger, so Lua sees an integer value
        /// rather than a float.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_SceneId(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    GameSceneManager gen_to_be_invoked = (GameSceneManager)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.SceneId);
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        
        /// <summary>
        /// The float distance is pushed as a Lua number. SceneFindEnemyDistance below uses the same
        /// conversion.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_SceneAutoFightDistance(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    GameSceneManager gen_to_be_invoked = (GameSceneManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.SceneAutoFightDistance);
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_SceneFindEnemyDistance(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    GameSceneManager gen_to_be_invoked = (GameSceneManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.SceneFindEnemyDistance);
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushed as a Lua string. SceneRes, SceneColliders and MiniMap below use the same string
        /// path.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_SceneName(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    GameSceneManager gen_to_be_invoked = (GameSceneManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.SceneName);
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_SceneRes(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    GameSceneManager gen_to_be_invoked = (GameSceneManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.SceneRes);
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_SceneColliders(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    GameSceneManager gen_to_be_invoked = (GameSceneManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.SceneColliders);
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_MiniMap(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    GameSceneManager gen_to_be_invoked = (GameSceneManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.MiniMap);
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        
        /// <summary>
        /// mIsReconnect is static, so this getter needs no translator and no stack slot. It pushes
        /// the field's current value directly.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_mIsReconnect(IntPtr L)
        {
            try {
                
                LuaAPI.lua_pushboolean(L, GameSceneManager.mIsReconnect);
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        
        /// <summary>
        /// The GameObject is pushed through the translator as an object handle, not copied into a
        /// Lua table.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_mainLight(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    GameSceneManager gen_to_be_invoked = (GameSceneManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.mainLight);
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        
        /// <summary>
        /// Uses PushSceneMode, the same conversion the SceneModel method wrapper uses, so both
        /// routes hand Lua the same representation.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_mSceneModel(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    GameSceneManager gen_to_be_invoked = (GameSceneManager)translator.FastGetCSObj(L, 1);
                translator.PushSceneMode(L, gen_to_be_invoked.mSceneModel);
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        
        /// <summary>
        /// Setters receive self in slot 1 and the new value in slot 2, for example
        /// mgr.OtherPlayerEffectLow = x. lua_toboolean follows Lua truthiness: only nil and false
        /// give false, so assigning 0 or an empty string sets true.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_OtherPlayerEffectLow(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    GameSceneManager gen_to_be_invoked = (GameSceneManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.OtherPlayerEffectLow = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
        
        /// <summary>
        /// xlua_tointeger reads slot 2 as an integer for the SceneId field.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_SceneId(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    GameSceneManager gen_to_be_invoked = (GameSceneManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.SceneId = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
        
        /// <summary>
        /// lua_tonumber returns a double, and the cast narrows it to float. For example, 0.1 is
        /// stored as roughly 0.100000001. A value Lua cannot convert to a number reads as 0.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_SceneAutoFightDistance(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    GameSceneManager gen_to_be_invoked = (GameSceneManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.SceneAutoFightDistance = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_SceneFindEnemyDistance(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    GameSceneManager gen_to_be_invoked = (GameSceneManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.SceneFindEnemyDistance = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
        
        /// <summary>
        /// lua_tostring also accepts a Lua number and converts it, so assigning 5 stores the string
        /// "5". SceneRes, SceneColliders and MiniMap use the same read.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_SceneName(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    GameSceneManager gen_to_be_invoked = (GameSceneManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.SceneName = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_SceneRes(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    GameSceneManager gen_to_be_invoked = (GameSceneManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.SceneRes = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_SceneColliders(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    GameSceneManager gen_to_be_invoked = (GameSceneManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.SceneColliders = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_MiniMap(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    GameSceneManager gen_to_be_invoked = (GameSceneManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.MiniMap = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
        
        /// <summary>
        /// A static setter has no self, so the new value sits in slot 1, unlike the instance
        /// setters, which read slot 2. The same truthiness rule applies: only nil and false clear
        /// the flag.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_mIsReconnect(IntPtr L)
        {
            try {
                
                GameSceneManager.mIsReconnect = LuaAPI.lua_toboolean(L, 1);
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
        
        /// <summary>
        /// The value in slot 2 is fetched as a UnityEngine.GameObject and cast. A value that is not
        /// a GameObject makes the cast throw, and the catch raises a Lua error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_mainLight(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    GameSceneManager gen_to_be_invoked = (GameSceneManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.mainLight = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
        
        /// <summary>
        /// The mirror of the mSceneModel getter: the value is read back through the translator's
        /// SceneMode-typed Get overload, which pairs with PushSceneMode.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_mSceneModel(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    GameSceneManager gen_to_be_invoked = (GameSceneManager)translator.FastGetCSObj(L, 1);
                
					// The out parameter receives the converted SceneMode. The field is assigned
					// only after Get returns, so a throw inside Get leaves mSceneModel unchanged.
					SceneMode gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.mSceneModel = gen_value;
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
        
		
		
		
		
    }
}
