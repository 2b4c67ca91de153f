/*
 * Exposes SkillPointData to Lua: instances get the Init method, and the class table gets two
 * static functions that take and return integers. The instance callback reads the object from
 * stack slot 1, while the static ones read their arguments from slot 1 onward because no instance
 * is passed. Every callback turns C# exceptions into Lua errors with the exception text.
 */
using System;
using XLua;


namespace XLua.CSObjectWrap
{
    public class SkillPointDataWrap
    {
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(SkillPointData);
            // Two method entries are declared, Init and the lazy entry below; the getter and
            // setter counts are 0 because no fields or properties are exposed.
            Utils.BeginObjectRegister(type, L, translator, 0, 2, 0, 0, -1);
            
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Init", _m_Init);
            // This entry is registered lazily by name, type and member kind, not with a wrapper
            // function written here.
            Utils.RegisterLazyFunc(L, Utils.METHOD_IDX, "<>xLuaBaseProxy_Init", type, LazyMemberTypes.Method, false);
            
            
            
            
            
			
			
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // Besides the constructor, the class table receives the two static functions
		    // registered just before EndClassRegister.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 3, 0, 0);
			
			
            
			
			
			
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetConsumeBySkillLevel", _m_GetConsumeBySkillLevel_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetNextAddMaxPointLevel", _m_GetNextAddMaxPointLevel_xlua_st_);
            
			Utils.EndClassRegister(type, L, translator);
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
            
			try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // As in the other constructors, only the no-argument call, with one value on the
                // stack, succeeds.
                if(LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    
                    SkillPointData gen_ret = new SkillPointData();
					translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to SkillPointData constructor!");
            
        }
        
        
        
        
        
        
        
        /// <summary>
        /// Init wrapper: calls Init on the instance in slot 1 and returns 0 because Init gives Lua
        /// no result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Init(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SkillPointData gen_to_be_invoked = (SkillPointData)translator.FastGetCSObj(L, 1);
                
                gen_to_be_invoked.Init(  );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		
		
		
		
		
		
		
		
		/// <summary>
		/// Static wrapper: calling SkillPointData.GetConsumeBySkillLevel(101, 3) from Lua leaves
		/// 101 in slot 1 and 3 in slot 2. These become skillId and nextSkillLevel, and the int
		/// result is pushed as the one result.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetConsumeBySkillLevel_xlua_st_(System.IntPtr L)
        {
            try {
            
                
                int _skillId = LuaDLL.Lua.xlua_tointeger(L, 1);
                int _nextSkillLevel = LuaDLL.Lua.xlua_tointeger(L, 2);
                
                    int gen_ret = SkillPointData.GetConsumeBySkillLevel( _skillId, _nextSkillLevel );
                    LuaDLL.Lua.xlua_pushinteger(L, gen_ret);
                    
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Takes one integer, maxLevel, from slot 1 and pushes the int that GetNextAddMaxPointLevel
        /// returns.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetNextAddMaxPointLevel_xlua_st_(System.IntPtr L)
        {
            try {
            
                
                int _maxLevel = LuaDLL.Lua.xlua_tointeger(L, 1);
                
                    int gen_ret = SkillPointData.GetNextAddMaxPointLevel( _maxLevel );
                    LuaDLL.Lua.xlua_pushinteger(L, gen_ret);
                    
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
		
		
		
		
    }
}
