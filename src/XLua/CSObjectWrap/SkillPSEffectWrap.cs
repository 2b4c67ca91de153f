/*
 * Exposes SkillPSEffect to Lua with read and write access to Id, Script and Effect, and a
 * parameterless constructor on the class table. Every callback resolves the ObjectTranslator for
 * the state, takes the instance from stack slot 1, converts the value between Lua and C#, and
 * turns any C# exception into a Lua error carrying the exception text. Id is passed as a 64-bit
 * integer and the other two members as Lua strings.
 */
using System;
using XLua;


namespace XLua.CSObjectWrap
{
    public class SkillPSEffectWrap
    {
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(SkillPSEffect);
            // The 0, 0, 3, 3 counts match no metamethods, no methods, and the three getters and
            // three setters registered below.
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 3, 3, -1);
            
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Id", _g_get_Id);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Script", _g_get_Script);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Effect", _g_get_Effect);
            
			
			// The setter names mirror the getter names, so each of the three members can be both
			// read and written from scripts.
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "Id", _s_set_Id);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Script", _s_set_Script);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Effect", _s_set_Effect);
            
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // Only the constructor is attached to the class table; no static members are
		    // registered.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			
			Utils.EndClassRegister(type, L, translator);
        }
        
        /// <summary>
        /// Constructor callback: a single stack value means no arguments were given, and one new
        /// SkillPSEffect is returned. Any other stack size reaches the invalid-arguments error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
            
			try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if(LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    
                    SkillPSEffect gen_ret = new SkillPSEffect();
					translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                // Concatenating the exception uses its ToString, so the Lua error carries the
                // exception type, message and stack trace.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to SkillPSEffect constructor!");
            
        }
        
        
        
        
        
        
        
        /// <summary>
        /// Getters take the instance from slot 1 and return 1 for the single value they push.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Id(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SkillPSEffect gen_to_be_invoked = (SkillPSEffect)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.lua_pushint64(L, gen_to_be_invoked.Id);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Script(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SkillPSEffect gen_to_be_invoked = (SkillPSEffect)translator.FastGetCSObj(L, 1);
                // Script is pushed with lua_pushstring, which turns the C# string into a Lua
                // string.
                LuaDLL.Lua.lua_pushstring(L, gen_to_be_invoked.Script);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Effect(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SkillPSEffect gen_to_be_invoked = (SkillPSEffect)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.lua_pushstring(L, gen_to_be_invoked.Effect);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Setters find the new value in slot 2 and return 0 because an assignment leaves nothing
        /// on the Lua stack.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_Id(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SkillPSEffect gen_to_be_invoked = (SkillPSEffect)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.Id = LuaDLL.Lua.lua_toint64(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_Script(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SkillPSEffect gen_to_be_invoked = (SkillPSEffect)translator.FastGetCSObj(L, 1);
                // lua_tostring reads slot 2 back as a C# string, the reverse of the push in
                // _g_get_Script.
                gen_to_be_invoked.Script = LuaDLL.Lua.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_Effect(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SkillPSEffect gen_to_be_invoked = (SkillPSEffect)translator.FastGetCSObj(L, 1);
                // Effect uses the same string conversion as Script in both directions.
                gen_to_be_invoked.Effect = LuaDLL.Lua.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		
		
		
    }
}
