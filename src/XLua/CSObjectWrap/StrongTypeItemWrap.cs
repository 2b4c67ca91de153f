/*
 * Binds StrongTypeItem for Lua under xLua, giving read and write access to its three integer
 * fields ID, Type and linkId, plus a parameterless constructor on the class table. __Register must
 * run against a Lua state before Lua can use these members. After that, each access enters one
 * static callback, which finds the translator for L and fetches the object from slot 1. The
 * callback then either pushes the field or stores slot 2 into it. Exceptions inside a callback are
 * caught and re-raised as Lua errors.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua.CSObjectWrap
{
    public class StrongTypeItemWrap 
    {
        public static void __Register(IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(StrongTypeItem);

			
			// Three getters and three setters are declared here, and the RegisterFunc calls below
			// must supply exactly that many of each.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 3, 3, -1);
			
			
			
			// Lua reads of obj.ID, obj.Type and obj.linkId are routed by these names to the
			// matching _g_get_ callbacks.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "ID", _g_get_ID);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Type", _g_get_Type);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "linkId", _g_get_linkId);
            
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "ID", _s_set_ID);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Type", _s_set_Type);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "linkId", _s_set_linkId);
            
			
			Utils.EndObjectRegister(type, L, translator, null, null, 
			    null, null, null);

		    // The constructor callback is attached to the class table; this type exposes no static
		    // members, so the class section holds nothing else.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			
			
			
			Utils.EndClassRegister(type, L, translator);
        }
        
        /// <summary>
        /// The class table arrives as slot 1 when Lua calls it, so a stack height of 1 is the only
        /// accepted shape, for example CS.StrongTypeItem().
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    StrongTypeItem gen_ret = new StrongTypeItem();
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Any call with extra arguments ends here, because no constructor overload with
            // parameters is bound.
            return LuaAPI.luaL_error(L, "invalid arguments to StrongTypeItem constructor!");
            
        }
        
        
        
        /// <summary>
        /// The getter receives the object in slot 1 and pushes one integer, which is why it returns
        /// 1.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_ID(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
				// A wrong object type in slot 1 throws on this cast; the catch below converts it
				// into a Lua error instead of letting it escape.
				StrongTypeItem gen_to_be_invoked = (StrongTypeItem)translator.FastGetCSObj(L, 1);
			
                {
                    
					
					LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.ID);
            
                    
                    return 1;
                }
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Type(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
				StrongTypeItem gen_to_be_invoked = (StrongTypeItem)translator.FastGetCSObj(L, 1);
			
                {
                    
					
					LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.Type);
            
                    
                    return 1;
                }
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_linkId(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
				StrongTypeItem gen_to_be_invoked = (StrongTypeItem)translator.FastGetCSObj(L, 1);
			
                {
                    
					
					LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.linkId);
            
                    
                    return 1;
                }
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Setters get the object in slot 1 and the new value in slot 2, and return 0 because they
        /// push nothing.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_ID(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
				StrongTypeItem gen_to_be_invoked = (StrongTypeItem)translator.FastGetCSObj(L, 1);
			
                {
                    
					
					
					// Slot 2 is read as an integer through xlua_tointeger before it is stored in
					// ID.
					gen_to_be_invoked.ID = LuaAPI.xlua_tointeger(L, 2);
            
                } 
				
                return 0;
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_Type(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
				StrongTypeItem gen_to_be_invoked = (StrongTypeItem)translator.FastGetCSObj(L, 1);
			
                {
                    
					
					
					gen_to_be_invoked.Type = LuaAPI.xlua_tointeger(L, 2);
            
                } 
				
                return 0;
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_linkId(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
				StrongTypeItem gen_to_be_invoked = (StrongTypeItem)translator.FastGetCSObj(L, 1);
			
                {
                    
					
					
					// Same pattern as the two setters above: an exception from the conversion or
					// the assignment is caught and surfaces in Lua as an error with the exception
					// text.
					gen_to_be_invoked.linkId = LuaAPI.xlua_tointeger(L, 2);
            
                } 
				
                return 0;
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		
		
		
		
    }
}
