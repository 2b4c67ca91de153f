/*
 * Exposes UGUITweenTop to Lua through xLua. __Register fills the instance method, getter and
 * setter tables and installs a constructor. Each static callback then moves values between the Lua
 * stack and one C# member: it finds the ObjectTranslator for the Lua state, takes the target
 * object from stack slot 1 (the self of a colon call), reads further arguments from slot 2 onward,
 * invokes the member, and returns how many values it pushed. Overloaded methods are matched by
 * exact argument count and Lua type, longest signature first. C# exceptions and calls that match
 * no overload become Lua errors rather than escaping into native code.
 */
namespace XLua.CSObjectWrap
{
    using XLua;
    using System;
    using LuaAPI = XLua.LuaDLL.Lua;
	

    /// <summary>
    /// Holds only static callbacks plus an empty instance constructor, so no state is kept between
    /// calls.
    /// </summary>
    public class UGUITweenTopWrap
    {
		public UGUITweenTopWrap()
		{
		}

        /// <summary>
        /// Must run on a Lua state before Lua code can reach UGUITweenTop members. The counts given
        /// to BeginObjectRegister (4 methods, 7 getters, 7 setters) match the RegisterFunc calls
        /// below, so adding or removing a member means changing both.
        /// </summary>
        public static void __Register(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(UGUITweenTop);
			Utils.BeginObjectRegister(type, L, translator, 0, 4, 7, 7, -1);
			
			
			// Index -3 is the method table, -2 the getter table and -1 the setter table set up by
			// BeginObjectRegister. Every field here is registered in both -2 and -1, which makes
			// it readable and writable from Lua.
			Utils.RegisterFunc(L, -3, "isPlaying", _m_isPlaying);
			Utils.RegisterFunc(L, -3, "TweenTop", _m_TweenTop);
			Utils.RegisterFunc(L, -3, "Play", _m_Play);
			Utils.RegisterFunc(L, -3, "PlayBack", _m_PlayBack);
			Utils.RegisterFunc(L, -2, "looptype", _g_get_looptype);
			Utils.RegisterFunc(L, -2, "easeType", _g_get_easeType);
			Utils.RegisterFunc(L, -2, "from", _g_get_from);
			Utils.RegisterFunc(L, -2, "to", _g_get_to);
			Utils.RegisterFunc(L, -2, "PlayAwake", _g_get_PlayAwake);
			Utils.RegisterFunc(L, -2, "Delay", _g_get_Delay);
			Utils.RegisterFunc(L, -2, "duration", _g_get_duration);
			Utils.RegisterFunc(L, -1, "looptype", _s_set_looptype);
			Utils.RegisterFunc(L, -1, "easeType", _s_set_easeType);
			Utils.RegisterFunc(L, -1, "from", _s_set_from);
			Utils.RegisterFunc(L, -1, "to", _s_set_to);
			Utils.RegisterFunc(L, -1, "PlayAwake", _s_set_PlayAwake);
			Utils.RegisterFunc(L, -1, "Delay", _s_set_Delay);
			Utils.RegisterFunc(L, -1, "duration", _s_set_duration);
            
			// Pairs with BeginObjectRegister and has to come after every RegisterFunc call on its
			// three tables.
			Utils.EndObjectRegister(type, L, translator, null, null, null,
                    null, null);

			// Class-level registration wires __CreateInstance as the constructor Lua reaches by
			// calling the type; no static methods or fields are added before EndClassRegister.
			Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			Utils.EndClassRegister(type, L, translator);
        }

        /// <summary>
        /// MonoPInvokeCallback marks each of these methods as a native callback target, which
        /// ahead-of-time platforms such as IL2CPP need. This one builds a new UGUITweenTop for Lua.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
            
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// A call with no constructor arguments leaves only the called type on the stack,
				// so a count of exactly 1 is the only accepted form. UGUITweenTop(5) leaves 2
				// values and falls through to the invalid-arguments error.
				if(LuaAPI.lua_gettop(L) == 1)
				{
					
					UGUITweenTop gen_ret = new UGUITweenTop();
					// Push hands the new object to Lua, and returning 1 tells Lua that one result
					// is on the stack.
					translator.Push(L, gen_ret);
                    
					return 1;
				}
				
			}
			catch(Exception gen_e) {
				// luaL_error raises a Lua error instead of returning normally, so this return only
				// satisfies the C# signature. The message carries the full exception text, stack
				// trace included.
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return LuaAPI.luaL_error(L, "invalid arguments to UGUITweenTop constructor!");
            
        }
		
		
		
		/// <summary>
		/// Takes no arguments and never checks the stack size, so Lua can pass extra arguments and
		/// they are ignored. The result comes back as a Lua boolean.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_isPlaying(IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // FastGetCSObj fetches the C# object behind slot 1. If that object is of another
                // type, the cast throws and the catch below reports it as a Lua error.
                UGUITweenTop gen_to_be_invoked = (UGUITweenTop)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    
                        bool gen_ret = gen_to_be_invoked.isPlaying(  );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Chooses among three TweenTop overloads by stack size, which includes self: 5 values pass
        /// both onStart and onFinish, 4 pass only onStart, and 3 pass just toPos and duration.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_TweenTop(IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UGUITweenTop gen_to_be_invoked = (UGUITweenTop)translator.FastGetCSObj(L, 1);
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Both numeric slots must hold real Lua numbers (LUA_TNUMBER). A numeric string
                // such as "10" fails this test even though lua_tonumber could convert it.
                if(gen_param_count == 5&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER)&& translator.Assignable<VoidDelegate>(L, 4)&& translator.Assignable<VoidDelegate>(L, 5)) 
                {
                    // Lua numbers are doubles and are narrowed to float here, so 0.1 becomes the
                    // nearest float, about 0.100000001.
                    float _toPos = (float)LuaAPI.lua_tonumber(L, 2);
                    float _duration = (float)LuaAPI.lua_tonumber(L, 3);
                    VoidDelegate _onStart = translator.GetDelegate<VoidDelegate>(L, 4);
                    VoidDelegate _onFinish = translator.GetDelegate<VoidDelegate>(L, 5);
                    
                    gen_to_be_invoked.TweenTop( _toPos, _duration, _onStart, _onFinish );
                    
                    
                    
                    return 0;
                }
                // Each branch demands an exact count, so a 4-value call whose slot 4 is not
                // assignable to VoidDelegate matches nothing and ends in the invalid-arguments
                // error.
                if(gen_param_count == 4&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER)&& translator.Assignable<VoidDelegate>(L, 4)) 
                {
                    float _toPos = (float)LuaAPI.lua_tonumber(L, 2);
                    float _duration = (float)LuaAPI.lua_tonumber(L, 3);
                    VoidDelegate _onStart = translator.GetDelegate<VoidDelegate>(L, 4);
                    
                    gen_to_be_invoked.TweenTop( _toPos, _duration, _onStart );
                    
                    
                    
                    return 0;
                }
                // obj:TweenTop(100, 0.5) leaves self, 100 and 0.5 on the stack, giving a count of
                // 3, so this branch calls TweenTop(100f, 0.5f).
                if(gen_param_count == 3&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER)) 
                {
                    float _toPos = (float)LuaAPI.lua_tonumber(L, 2);
                    float _duration = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    gen_to_be_invoked.TweenTop( _toPos, _duration );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when no overload matched; an exception thrown inside TweenTop itself
            // goes to the catch above instead.
            return LuaAPI.luaL_error(L, "invalid arguments to UGUITweenTop.TweenTop!");
            
        }
        
        /// <summary>
        /// Uses the same count-based matching as TweenTop, with the callbacks starting at slot 2.
        /// Three values give onStart and onFinish, two give onStart, and self alone calls Play with
        /// no arguments.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Play(IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UGUITweenTop gen_to_be_invoked = (UGUITweenTop)translator.FastGetCSObj(L, 1);
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 3&& translator.Assignable<VoidDelegate>(L, 2)&& translator.Assignable<VoidDelegate>(L, 3)) 
                {
                    VoidDelegate _onStart = translator.GetDelegate<VoidDelegate>(L, 2);
                    VoidDelegate _onFinish = translator.GetDelegate<VoidDelegate>(L, 3);
                    
                    gen_to_be_invoked.Play( _onStart, _onFinish );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 2&& translator.Assignable<VoidDelegate>(L, 2)) 
                {
                    VoidDelegate _onStart = translator.GetDelegate<VoidDelegate>(L, 2);
                    
                    gen_to_be_invoked.Play( _onStart );
                    
                    
                    
                    return 0;
                }
                // With only self on the stack there is nothing to type-check.
                if(gen_param_count == 1) 
                {
                    
                    gen_to_be_invoked.Play(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to UGUITweenTop.Play!");
            
        }
        
        /// <summary>
        /// Handles arguments slot for slot exactly as Play does, forwarding to PlayBack.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_PlayBack(IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UGUITweenTop gen_to_be_invoked = (UGUITweenTop)translator.FastGetCSObj(L, 1);
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 3&& translator.Assignable<VoidDelegate>(L, 2)&& translator.Assignable<VoidDelegate>(L, 3)) 
                {
                    VoidDelegate _onStart = translator.GetDelegate<VoidDelegate>(L, 2);
                    VoidDelegate _onFinish = translator.GetDelegate<VoidDelegate>(L, 3);
                    
                    gen_to_be_invoked.PlayBack( _onStart, _onFinish );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 2&& translator.Assignable<VoidDelegate>(L, 2)) 
                {
                    VoidDelegate _onStart = translator.GetDelegate<VoidDelegate>(L, 2);
                    
                    gen_to_be_invoked.PlayBack( _onStart );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 1) 
                {
                    
                    gen_to_be_invoked.PlayBack(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to UGUITweenTop.PlayBack!");
            
        }
        
        
        /// <summary>
        /// Every getter reads the object from slot 1 and pushes one value, hence the return of 1
        /// after the try block. The looptype setter reads its value as UGUITweenTop.LoopType, and
        /// this getter passes it through the generic Push.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_looptype(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UGUITweenTop gen_to_be_invoked = (UGUITweenTop)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.looptype);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// easeType uses the translator's own PushDGTweeningEase for the DG.Tweening.Ease enum
        /// instead of the generic Push.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_easeType(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UGUITweenTop gen_to_be_invoked = (UGUITweenTop)translator.FastGetCSObj(L, 1);
                translator.PushDGTweeningEase(L, gen_to_be_invoked.easeType);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// The float fields from, to, Delay and duration widen to Lua doubles without loss.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_from(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UGUITweenTop gen_to_be_invoked = (UGUITweenTop)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.from);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_to(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UGUITweenTop gen_to_be_invoked = (UGUITweenTop)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.to);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_PlayAwake(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UGUITweenTop gen_to_be_invoked = (UGUITweenTop)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.PlayAwake);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Delay(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UGUITweenTop gen_to_be_invoked = (UGUITweenTop)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.Delay);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_duration(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UGUITweenTop gen_to_be_invoked = (UGUITweenTop)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.duration);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Every setter reads the object from slot 1 and the new value from slot 2, pushes nothing
        /// and returns 0. The enum is converted by translator.Get into a typed local before it is
        /// assigned.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_looptype(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				UGUITweenTop gen_to_be_invoked = (UGUITweenTop)translator.FastGetCSObj(L, 1);
                UGUITweenTop.LoopType gen_value;
                translator.Get(L, 2, out gen_value);
                gen_to_be_invoked.looptype = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Uses the same Get pattern as looptype, here targeting DG.Tweening.Ease, which matches
        /// what the PushDGTweeningEase getter produces.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_easeType(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				UGUITweenTop gen_to_be_invoked = (UGUITweenTop)translator.FastGetCSObj(L, 1);
                DG.Tweening.Ease gen_value;
                translator.Get(L, 2, out gen_value);
                gen_to_be_invoked.easeType = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Slot 2 is not type-checked. lua_tonumber yields 0 for a value that is neither a number
        /// nor a numeric string, so from = "abc" stores 0.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_from(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				UGUITweenTop gen_to_be_invoked = (UGUITweenTop)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.from = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_to(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				UGUITweenTop gen_to_be_invoked = (UGUITweenTop)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.to = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// lua_toboolean follows Lua truthiness, where only nil and false are false, so PlayAwake =
        /// 0 stores true.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_PlayAwake(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				UGUITweenTop gen_to_be_invoked = (UGUITweenTop)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.PlayAwake = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Uses the same unchecked numeric conversion as from, narrowing the double to float.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_Delay(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				UGUITweenTop gen_to_be_invoked = (UGUITweenTop)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.Delay = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Uses the same unchecked conversion as Delay; a Lua duration of 2 stores 2f.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_duration(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				UGUITweenTop gen_to_be_invoked = (UGUITweenTop)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.duration = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		
		
		
    }
}
