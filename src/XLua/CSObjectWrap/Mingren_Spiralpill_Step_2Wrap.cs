/*
 * Exposes Mingren_Spiralpill_Step_2 to Lua through xLua: four instance methods, the GameObject
 * field mEffect with a getter and a setter, and a constructor that takes no arguments. __Register
 * places method callbacks in the table at -3, the getter at -2 and the setter at -1, then
 * registers the constructor on the class table. Every callback recovers the translator for the Lua
 * state, casts stack slot 1 to the target type and works on that object. Exceptions are caught and
 * raised as Lua errors.
 */
using System;
using XLua.LuaDLL;
using XLua;
using UnityEngine;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua.CSObjectWrap
{
		public class Mingren_Spiralpill_Step_2Wrap 
	{
		public Mingren_Spiralpill_Step_2Wrap()
		{}
		public static void __Register(System.IntPtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(Mingren_Spiralpill_Step_2);
			// The count 8 equals four wrapped methods plus their four lazy base-proxy entries, and
			// the 1 and 1 equal the single mEffect getter and setter registered below.
			Utils.BeginObjectRegister(type, L, translator, 0, 8, 1, 1, -1);
			
			
			Utils.RegisterFunc(L, -3, "OnInit", _m_OnInit);
			Utils.RegisterFunc(L, -3, "OnUpdate", _m_OnUpdate);
			Utils.RegisterFunc(L, -3, "OnStateChange", _m_OnStateChange);
			Utils.RegisterFunc(L, -3, "OnDestroy", _m_OnDestroy);
			
			Utils.RegisterFunc(L, -2, "mEffect", _g_get_mEffect);
			Utils.RegisterFunc(L, -1, "mEffect", _s_set_mEffect);
			
			// Each base-proxy name is registered lazily, so its method is looked up on the type
			// only when Lua first reads that name.
			Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_OnInit", type, LazyMemberTypes.Method, false);
			Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_OnUpdate", type, LazyMemberTypes.Method, false);
			Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_OnStateChange", type, LazyMemberTypes.Method, false);
			Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_OnDestroy", type, LazyMemberTypes.Method, false);
			
			
			
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            // Lua constructs the type through the class table, which calls __CreateInstance.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
			
			Utils.EndClassRegister(type, L, translator);
            
		}
		
		
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // One stack value means no constructor arguments; a call with any argument falls
                // through to the invalid-arguments error.
                if(gen_param_count == 1)
                {
					Mingren_Spiralpill_Step_2 gen_ret = new Mingren_Spiralpill_Step_2();
					translator.Push(L, gen_ret);
                    return 1;
                }
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // luaL_error raises the Lua error itself and does not return normally.
            return LuaAPI.luaL_error(L, "invalid arguments to Mingren_Spiralpill_Step_2 constructor!");
            
        }
		
		
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnInit(System.IntPtr L)
        {
            try
            {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The object the method runs on is always taken from slot 1, so Lua must call
                // these with colon syntax or pass the object first.
                Mingren_Spiralpill_Step_2 gen_to_be_invoked = (Mingren_Spiralpill_Step_2)translator.FastGetCSObj(L, 1);
            
			
                
                {
                    IUnitObject _mDrop = (IUnitObject)translator.GetObject(L, 2, typeof(IUnitObject));
                    // The start time keeps 64-bit width, and the sub type in slot 4 is read as a
                    // 32-bit integer.
                    System.Int64 _mStartTime = LuaAPI.lua_toint64(L, 3);
                    System.Int32 _mSubType = LuaAPI.xlua_tointeger(L, 4);
                    
                    gen_to_be_invoked.OnInit( _mDrop, _mStartTime, _mSubType );
                    
                    
                    
                    return 0;
                }
                
            }
            catch (System.Exception gen_e) 
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnUpdate(System.IntPtr L)
        {
            try
            {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Mingren_Spiralpill_Step_2 gen_to_be_invoked = (Mingren_Spiralpill_Step_2)translator.FastGetCSObj(L, 1);
            
			
                
                {
                    
                    gen_to_be_invoked.OnUpdate(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch (System.Exception gen_e) 
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnStateChange(System.IntPtr L)
        {
            try
            {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Mingren_Spiralpill_Step_2 gen_to_be_invoked = (Mingren_Spiralpill_Step_2)translator.FastGetCSObj(L, 1);
            
			
                
                {
                    
                    // OnStateChange reads no arguments and pushes no results.
                    gen_to_be_invoked.OnStateChange(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch (System.Exception gen_e) 
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnDestroy(System.IntPtr L)
        {
            try
            {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Mingren_Spiralpill_Step_2 gen_to_be_invoked = (Mingren_Spiralpill_Step_2)translator.FastGetCSObj(L, 1);
            
			
                
                {
                    
                    gen_to_be_invoked.OnDestroy(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch (System.Exception gen_e) 
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_mEffect(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Mingren_Spiralpill_Step_2 gen_to_be_invoked = (Mingren_Spiralpill_Step_2)translator.FastGetCSObj(L, 1);
            
			    // mEffect is a reference to a GameObject, so Lua receives the same object that C#
			    // holds rather than a copy.
			    translator.Push(L, gen_to_be_invoked.mEffect);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_mEffect(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Mingren_Spiralpill_Step_2 gen_to_be_invoked = (Mingren_Spiralpill_Step_2)translator.FastGetCSObj(L, 1);
                // The value in slot 2 is converted to a GameObject and stored as a reference, so
                // later reads through the getter return that same object.
                gen_to_be_invoked.mEffect = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // The setter leaves no results on the stack, so it returns 0.
            return 0;
        }
	}
}
