/*
 * Exposes the C# DelayCall type to Lua: __Register registers five instance methods, an onTick
 * getter and setter, and a constructor. The constructor callback chooses among DelayCall
 * constructor overloads by testing argument count and Lua types. Tests run from the most specific
 * form to the least. The instance methods take the DelayCall from stack slot 1 and forward the
 * call. onTick carries a DelayCall.OnTick delegate, and Lua functions are converted into that
 * delegate type on the way in. Each callback turns a C# exception into a Lua error.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua.CSObjectWrap
{
    public class DelayCallWrap
    {
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(DelayCall);
            // Counts: no metamethods, five methods, one getter and one setter, matching the
            // registrations below.
            Utils.BeginObjectRegister(type, L, translator, 0, 5, 1, 1, -1);
            // Slot -3 is the method table, so obj:SetCall(f) in Lua runs _m_SetCall.
            Utils.RegisterFunc(L, -3, "SetCall", (XLua.LuaDLL.lua_CSFunction)_m_SetCall);
            Utils.RegisterFunc(L, -3, "Destroy", (XLua.LuaDLL.lua_CSFunction)_m_Destroy);
            Utils.RegisterFunc(L, -3, "Play", (XLua.LuaDLL.lua_CSFunction)_m_Play);
            Utils.RegisterFunc(L, -3, "Stop", (XLua.LuaDLL.lua_CSFunction)_m_Stop);
            Utils.RegisterFunc(L, -3, "OnUpdate", (XLua.LuaDLL.lua_CSFunction)_m_OnUpdate);
            // Getter at -2 and setter at -1 share the field name onTick.
            Utils.RegisterFunc(L, -2, "onTick", (XLua.LuaDLL.lua_CSFunction)_g_get_onTick);

			Utils.RegisterFunc(L, -1, "onTick", (XLua.LuaDLL.lua_CSFunction)_s_set_onTick);

			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

			// Lua creates instances by calling the class table, which runs _CreateDelayCall.
			Utils.BeginClassRegister(type, L, _CreateDelayCall, 1, 0, 0);
			
			Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _CreateDelayCall(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 is the class table, so arguments start at slot 2. This branch takes a
                // callback, time, loop, isActivate and optional trailing values gathered from slot
                // 6 onward. DelayCall(f, 1.5, true, false) has top 5 and slot 6 is none, so it
                // lands here.
                if (LuaAPI.lua_gettop(L) >= 5 && translator.Assignable<DelayCall.OnTick>(L, 2) && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN && LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TBOOLEAN&& (LuaAPI.lua_type(L, 6) == LuaTypes.LUA_TNONE || translator.Assignable<object>(L, 6)))
                {
                    DelayCall.OnTick _onTick = translator.GetDelegate<DelayCall.OnTick>(L, 2);
                    System.Single _time = (float)LuaAPI.lua_tonumber(L, 3);
                    System.Boolean _loop = LuaAPI.lua_toboolean(L, 4);
                    System.Boolean _isActivate = LuaAPI.lua_toboolean(L, 5);
                    object[] _lst = translator.GetParams<object>(L, 6);
                    
                    DelayCall gen_ret = new DelayCall(_onTick, _time, _loop, _isActivate, _lst);
                    translator.Push(L, gen_ret);
                    
                    return 1;
                }
                // Same overload with an explicitly empty list, tried if the variadic test above
                // failed.
                if (LuaAPI.lua_gettop(L) >= 4 && translator.Assignable<DelayCall.OnTick>(L, 2) && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN && LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TBOOLEAN)
                {
                    DelayCall.OnTick _onTick = translator.GetDelegate<DelayCall.OnTick>(L, 2);
                    System.Single _time = (float)LuaAPI.lua_tonumber(L, 3);
                    System.Boolean _loop = LuaAPI.lua_toboolean(L, 4);
                    System.Boolean _isActivate = LuaAPI.lua_toboolean(L, 5);
                    
                    DelayCall gen_ret = new DelayCall(_onTick, _time, _loop, _isActivate, new object[0]);
                    translator.Push(L, gen_ret);
                    
                    return 1;
                }
                // Callback, time and loop only; this overload is called without isActivate or a
                // list.
                if (LuaAPI.lua_gettop(L) >= 3 && translator.Assignable<DelayCall.OnTick>(L, 2) && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN)
                {
                    DelayCall.OnTick _onTick = translator.GetDelegate<DelayCall.OnTick>(L, 2);
                    System.Single _time = (float)LuaAPI.lua_tonumber(L, 3);
                    System.Boolean _loop = LuaAPI.lua_toboolean(L, 4);
                    
                    DelayCall gen_ret = new DelayCall(_onTick, _time, _loop);
                    translator.Push(L, gen_ret);
                    
                    return 1;
                }
                // The forms from here on have no callback: slot 2 must be a number. A Lua function
                // in slot 2 fails this test, so it cannot fall into these overloads.
                if (LuaAPI.lua_gettop(L) >= 4 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN&& (LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TNONE || translator.Assignable<object>(L, 5)))
                {
                    System.Single _time = (float)LuaAPI.lua_tonumber(L, 2);
                    System.Boolean _loop = LuaAPI.lua_toboolean(L, 3);
                    System.Boolean _isActivate = LuaAPI.lua_toboolean(L, 4);
                    object[] _lst = translator.GetParams<object>(L, 5);
                    
                    DelayCall gen_ret = new DelayCall(_time, _loop, _isActivate, _lst);
                    translator.Push(L, gen_ret);
                    
                    return 1;
                }
                // Time, loop and isActivate with no trailing values.
                if (LuaAPI.lua_gettop(L) >= 3 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN)
                {
                    System.Single _time = (float)LuaAPI.lua_tonumber(L, 2);
                    System.Boolean _loop = LuaAPI.lua_toboolean(L, 3);
                    System.Boolean _isActivate = LuaAPI.lua_toboolean(L, 4);
                    
                    DelayCall gen_ret = new DelayCall(_time, _loop, _isActivate);
                    translator.Push(L, gen_ret);
                    
                    return 1;
                }
                // Smallest form. DelayCall(2, false) has top 3, so the three-number-and-boolean
                // forms above fail because slot 4 is none; it ends here as new DelayCall(2f,
                // false).
                if (LuaAPI.lua_gettop(L) >= 2 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN)
                {
                    System.Single _time = (float)LuaAPI.lua_tonumber(L, 2);
                    System.Boolean _loop = LuaAPI.lua_toboolean(L, 3);
                    
                    DelayCall gen_ret = new DelayCall(_time, _loop);
                    translator.Push(L, gen_ret);
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // No overload matched the count and types given.
            return LuaAPI.luaL_error(L, "invalid arguments to DelayCall constructor!");
            
        }
        
		
        
		
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetCall(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                // Slot 1 is the instance the method was called on; a wrong type makes the cast
                // throw into the catch below.
                DelayCall gen_to_be_invoked = (DelayCall)translator.FastGetCSObj(L, 1);
            
            
                // Converts the Lua value in slot 2 into an OnTick delegate before handing it to
                // SetCall.
                DelayCall.OnTick _onTick = translator.GetDelegate<DelayCall.OnTick>(L, 2);
                        gen_to_be_invoked.SetCall( _onTick );
            
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // These methods return nothing to Lua.
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Destroy(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                DelayCall gen_to_be_invoked = (DelayCall)translator.FastGetCSObj(L, 1);
            
            
            
                    // Destroy, Play, Stop and OnUpdate take no arguments, so anything after slot 1
                    // is ignored.
                    gen_to_be_invoked.Destroy(  );
            
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Play(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                DelayCall gen_to_be_invoked = (DelayCall)translator.FastGetCSObj(L, 1);
            
            
            
                    gen_to_be_invoked.Play(  );
            
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Stop(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                DelayCall gen_to_be_invoked = (DelayCall)translator.FastGetCSObj(L, 1);
            
            
            
                    gen_to_be_invoked.Stop(  );
            
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnUpdate(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                DelayCall gen_to_be_invoked = (DelayCall)translator.FastGetCSObj(L, 1);
            
            
            
                    gen_to_be_invoked.OnUpdate(  );
            
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
        
		
		
		
		
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_onTick(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                DelayCall gen_to_push = (DelayCall)translator.FastGetCSObj(L, 1);
                // The translator pushes the delegate in a form Lua can call.
                translator.Push(L, gen_to_push.onTick);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_onTick(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    DelayCall gen_to_be_assigned = (DelayCall)translator.FastGetCSObj(L, 1);
                // Assigning from Lua replaces the stored delegate with one built from slot 2.
                gen_to_be_assigned.onTick = translator.GetDelegate<DelayCall.OnTick>(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
    }
}
