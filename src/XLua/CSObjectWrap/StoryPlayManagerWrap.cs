/*
 * Exposes StoryPlayManager to Lua scripts through xLua. __Register builds the per-object table of
 * eleven methods, seven property getters and five setters, then the class table with a constant, a
 * static Instance getter and a constructor. Every callback follows one shape: find the
 * ObjectTranslator for the Lua state, read the target object from stack slot 1 and any arguments
 * from the slots after it, call into StoryPlayManager, push any result, and return how many values
 * were pushed. A C# exception thrown along the way is caught and turned into a Lua error whose
 * message holds the exception text.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Static glue with no state of its own; each callback takes everything it needs from the Lua
    /// state it is handed.
    /// </summary>
    public class StoryPlayManagerWrap
    {
        /// <summary>
        /// Installs the bindings for one Lua state. The string names registered here are the exact
        /// keys Lua code uses, so renaming a C# member does not change what Lua sees unless these
        /// strings change too.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
			// The translator belongs to this Lua state and maps between Lua values and C# objects;
			// every registration and callback below needs it.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(StoryPlayManager);
			// The last three numbers match the registrations that follow: 11 methods, 7 getters
			// and 5 setters. Keep them in step when a binding is added or removed.
			Utils.BeginObjectRegister(type, L, translator, 0, 11, 7, 5);
			
			// METHOD_IDX entries are called on an instance with colon syntax, for example
			// mgr:Play(1), which is why every method callback finds the instance at stack slot 1.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Play", _m_Play);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "LoadModelComplete", _m_LoadModelComplete);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetCGModle", _m_GetCGModle);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetCurrCutScene", _m_GetCurrCutScene);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ManualPlay", _m_ManualPlay);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Stop", _m_Stop);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Pause", _m_Pause);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Resume", _m_Resume);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "PlayReverse", _m_PlayReverse);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "StoryLength", _m_StoryLength);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Clear", _m_Clear);
			
			
			// CGRole and RoleJob get a getter here but no setter below, so Lua can read them but
			// has no assignment binding for them.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "CGRole", _g_get_CGRole);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "RoleJob", _g_get_RoleJob);
            // PlayCGing and CGPausing appear in both lists, so Lua can read and write these flags.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "PlayCGing", _g_get_PlayCGing);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "CGPausing", _g_get_CGPausing);
            // The two delegate members are readable and writable, so Lua can both inspect and
            // install handlers.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onPlayStoryFinish", _g_get_onPlayStoryFinish);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onPrepareStory", _g_get_onPrepareStory);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mModleDic", _g_get_mModleDic);
            
			// Setter callbacks get the instance in slot 1 and the value being assigned in slot 2.
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "PlayCGing", _s_set_PlayCGing);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "CGPausing", _s_set_CGPausing);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onPlayStoryFinish", _s_set_onPlayStoryFinish);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onPrepareStory", _s_set_onPrepareStory);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mModleDic", _s_set_mModleDic);
            
			// The trailing nulls supply none of the optional extra handlers this call accepts.
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // __CreateInstance becomes the function run when Lua calls the class table as a
		    // constructor.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 2, 1, 0);
			// Puts the string "CGModleKey" into the class table under the name key, so Lua reads
			// StoryPlayManager.key as a plain value.
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "key", "CGModleKey");
			// Registered on the class table, so Lua reads it as StoryPlayManager.Instance, not
			// from an object.
			Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "Instance", _g_get_Instance);
			
			
			Utils.EndClassRegister(type, L, translator);
        }
        
        
        /// <summary>
        /// Marks the method as a native callback of the lua_CSFunction shape, which AOT builds need
        /// for functions handed to the Lua runtime.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Accepts only a call that leaves exactly one value on the stack, the one the
                // constructor call supplies. Passing any argument raises the stack size to two or
                // more, so the branch is skipped and the invalid-arguments error is raised.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    StoryPlayManager gen_ret = new StoryPlayManager();
                    // The new object is pushed for Lua, and returning 1 reports one result on the
                    // stack.
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(Exception gen_e) {
                // luaL_error raises a Lua error built from the exception text; its return value is
                // returned only to fit the callback signature.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached when the stack size did not match the accepted call.
            return LuaAPI.luaL_error(L, "invalid arguments to StoryPlayManager constructor!");
        }
        
        
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Play(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                // The receiver always comes from slot 1, so Lua code must use colon syntax for
                // these methods.
                StoryPlayManager gen_to_be_invoked = (StoryPlayManager)translator.FastGetCSObj(L, 1);
                
                // The stack size includes the receiver and picks the overload: 3 means index plus
                // autoclear, and 2 means index only.
                int gen_param_count = LuaAPI.lua_gettop(L);
                
                // Types are checked strictly. A numeric string such as "2" is LUA_TSTRING rather
                // than LUA_TNUMBER, and slot 3 must be an actual boolean, so nil fails. A failed
                // check falls through to the next branch or to the final error.
                if (gen_param_count == 3 && (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER) && (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN))
                {
                    int _index = LuaAPI.xlua_tointeger(L, 2);
                    bool _autoclear = LuaAPI.lua_toboolean(L, 3);
                    
                    gen_to_be_invoked.Play( _index, _autoclear );
                    
                    
                    
                    return 0;
                }
                // Example: mgr:Play(4) leaves stack size 2 and runs Play(4, true), so leaving out
                // the flag is the same as passing true.
                if (gen_param_count == 2 && (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER))
                {
                    int _index = LuaAPI.xlua_tointeger(L, 2);
                    
                    gen_to_be_invoked.Play( _index, true );
                    
                    
                    
                    // Play returns nothing, so no results are reported to Lua.
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to StoryPlayManager.Play!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_LoadModelComplete(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                // This callback checks neither the stack size nor the types before converting its
                // arguments.
                StoryPlayManager gen_to_be_invoked = (StoryPlayManager)translator.FastGetCSObj(L, 1);
                // Slots 2 and 3 are converted by the translator to a UnityEngine.Object and to an
                // arbitrary object, then passed straight to LoadModelComplete.
                UnityEngine.Object _obj = (UnityEngine.Object)translator.GetObject(L, 2, typeof(UnityEngine.Object));
                object _userData = translator.GetObject(L, 3, typeof(object));
                
                gen_to_be_invoked.LoadModelComplete( _obj, _userData );
                
                
                
                return 0;
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetCGModle(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                StoryPlayManager gen_to_be_invoked = (StoryPlayManager)translator.FastGetCSObj(L, 1);
                // Slot 2 is read with lua_tostring and no type check, so a Lua number there is
                // converted to its string form before the lookup.
                string cgName = LuaAPI.lua_tostring(L, 2);
                
                // The CGDataItem found for that name is pushed as the single result.
                CGDataItem gen_ret = gen_to_be_invoked.GetCGModle( cgName );
                translator.Push(L, gen_ret);
                    
                
                
                return 1;
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetCurrCutScene(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                // No arguments are read past the receiver, and the stack size is not checked, so
                // extra values are ignored.
                StoryPlayManager gen_to_be_invoked = (StoryPlayManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    
                    // The current Slate.Cutscene is pushed through the translator as one result.
                    Slate.Cutscene gen_ret = gen_to_be_invoked.GetCurrCutScene(  );
                    translator.Push(L, gen_ret);
                    
                    
                    return 1;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ManualPlay(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                StoryPlayManager gen_to_be_invoked = (StoryPlayManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    
                    // Like Stop, Pause, Resume, PlayReverse and Clear below, this takes no
                    // arguments and reports no results; extra Lua arguments are ignored.
                    gen_to_be_invoked.ManualPlay(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Stop(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                StoryPlayManager gen_to_be_invoked = (StoryPlayManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    
                    // Stop takes only the receiver; anything else passed from Lua is ignored.
                    gen_to_be_invoked.Stop(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Pause(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                StoryPlayManager gen_to_be_invoked = (StoryPlayManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    
                    // Pause only calls into the manager; it does not touch the CGPausing setter
                    // binding here.
                    gen_to_be_invoked.Pause(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Resume(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                StoryPlayManager gen_to_be_invoked = (StoryPlayManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    
                    // Resume reports zero results, so a Lua caller gets nothing back.
                    gen_to_be_invoked.Resume(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_PlayReverse(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                StoryPlayManager gen_to_be_invoked = (StoryPlayManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    
                    // PlayReverse takes no index, unlike Play, so there is no overload check.
                    gen_to_be_invoked.PlayReverse(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_StoryLength(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                StoryPlayManager gen_to_be_invoked = (StoryPlayManager)translator.FastGetCSObj(L, 1);
            
                    
                    // The float result is passed to lua_pushnumber, which takes a double, so Lua
                    // receives it as an ordinary number.
                    float gen_ret = gen_to_be_invoked.StoryLength(  );
                    LuaAPI.lua_pushnumber(L, gen_ret);
                    
                    
                    
                    return 1;
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Clear(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                StoryPlayManager gen_to_be_invoked = (StoryPlayManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    
                    // Clear is called with no arguments, whatever Lua passed.
                    gen_to_be_invoked.Clear(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Instance(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                // No receiver is read; the current value of the static Instance is pushed each
                // time Lua reads the field.
                translator.Push(L, StoryPlayManager.Instance);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reports one pushed value on success; the catch path returns through luaL_error
            // instead.
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_CGRole(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                StoryPlayManager gen_to_be_invoked = (StoryPlayManager)translator.FastGetCSObj(L, 1);
			
                // CGRole is pushed through the translator as an object value.
                translator.Push(L, gen_to_be_invoked.CGRole);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_RoleJob(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                StoryPlayManager gen_to_be_invoked = (StoryPlayManager)translator.FastGetCSObj(L, 1);
			
                // RoleJob is pushed with xlua_pushinteger, so Lua sees an integer.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.RoleJob);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_PlayCGing(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                StoryPlayManager gen_to_be_invoked = (StoryPlayManager)translator.FastGetCSObj(L, 1);
			
                // The flag is pushed as a Lua boolean.
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.PlayCGing);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_CGPausing(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                StoryPlayManager gen_to_be_invoked = (StoryPlayManager)translator.FastGetCSObj(L, 1);
			
                // CGPausing is read fresh on each access, so Lua always sees the current C# value.
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.CGPausing);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_onPlayStoryFinish(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                StoryPlayManager gen_to_be_invoked = (StoryPlayManager)translator.FastGetCSObj(L, 1);
			
                // Pushes the currently stored handler so Lua can read it.
                translator.Push(L, gen_to_be_invoked.onPlayStoryFinish);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_onPrepareStory(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                StoryPlayManager gen_to_be_invoked = (StoryPlayManager)translator.FastGetCSObj(L, 1);
			
                // Reads onPrepareStory the same way as onPlayStoryFinish.
                translator.Push(L, gen_to_be_invoked.onPrepareStory);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_mModleDic(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                StoryPlayManager gen_to_be_invoked = (StoryPlayManager)translator.FastGetCSObj(L, 1);
			
                // The dictionary object itself is pushed for Lua.
                translator.Push(L, gen_to_be_invoked.mModleDic);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_PlayCGing(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
				StoryPlayManager gen_to_be_invoked = (StoryPlayManager)translator.FastGetCSObj(L, 1);
                // lua_toboolean follows Lua truthiness: only nil and false become false, so
                // mgr.PlayCGing = 0 stores true.
                gen_to_be_invoked.PlayCGing = LuaAPI.lua_toboolean(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_CGPausing(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
				StoryPlayManager gen_to_be_invoked = (StoryPlayManager)translator.FastGetCSObj(L, 1);
                // The same truthiness rule applies, so assigning nil clears the flag.
                gen_to_be_invoked.CGPausing = LuaAPI.lua_toboolean(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_onPlayStoryFinish(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
				StoryPlayManager gen_to_be_invoked = (StoryPlayManager)translator.FastGetCSObj(L, 1);
                // GetDelegate turns the Lua value in slot 2, such as a Lua function, into a
                // StoryPlayManager.OnPlayStoryFinish delegate. The plain assignment replaces any
                // handler stored before and does not add to it.
                gen_to_be_invoked.onPlayStoryFinish = translator.GetDelegate<StoryPlayManager.OnPlayStoryFinish>(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_onPrepareStory(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
				StoryPlayManager gen_to_be_invoked = (StoryPlayManager)translator.FastGetCSObj(L, 1);
                // Converts slot 2 to the OnPrepareStory delegate type and replaces the stored
                // handler.
                gen_to_be_invoked.onPrepareStory = translator.GetDelegate<StoryPlayManager.OnPrepareStory>(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_mModleDic(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
				StoryPlayManager gen_to_be_invoked = (StoryPlayManager)translator.FastGetCSObj(L, 1);
                // Slot 2 is converted to Dictionary<string, CGDataItem> and cast, and that object
                // replaces the whole field rather than being merged into it.
                gen_to_be_invoked.mModleDic = (System.Collections.Generic.Dictionary<string, CGDataItem>)translator.GetObject(L, 2, typeof(System.Collections.Generic.Dictionary<string, CGDataItem>));
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
    }
}
