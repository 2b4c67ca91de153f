/*
 * Exposes the InlineManager class to Lua scripts through xLua. __Register binds instance methods,
 * field getters and setters to the type's instance metatable, and a constructor and two static
 * functions to its class table. Each callback looks up the ObjectTranslator for the Lua state. It
 * reads the receiver, if there is one, from stack slot 1 and the arguments from the slots after
 * it, calls the C# member, pushes any result and returns how many values it left. Any C# exception
 * is caught and reported to Lua through luaL_error, so it never unwinds through the native caller.
 */
using System;
using XLua;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class InlineManagerWrap 
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(InlineManager);
			// The last three counts (7 methods, 2 getters, 2 setters) match the RegisterFunc calls
			// that follow; keep them in step when a member is added or removed.
			Utils.BeginObjectRegister(type, L, translator, 0, 7, 2, 2);
			
			
			
			// Lua names map one to one onto C# method names, including their spelling, so scripts
			// must call e.g. obj:GetHerfInfoByTag(...) exactly as written here.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddTextInfo", _m_AddTextInfo);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RemoveTextInfo", _m_RemoveTextInfo);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpDateAllTextInfo", _m_UpDateAllTextInfo);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpdateTextInfo", _m_UpdateTextInfo);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetHerfInfoByTag", _m_GetHerfInfoByTag);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetSimpleOutputText", _m_GetSimpleOutputText);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetSpritListByTag", _m_GetSpritListByTag);
			
			// Getter and setter share each field name: reading obj._Herfs in Lua runs the getter,
			// and assigning to it runs the setter.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "_IndexSpriteInfo", _g_get__IndexSpriteInfo);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "_Herfs", _g_get__Herfs);
            
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "_IndexSpriteInfo", _s_set__IndexSpriteInfo);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "_Herfs", _s_set__Herfs);
            
			// All five extra hooks are passed as null, so instances expose only the members
			// registered above.
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // Only the constructor and two static functions are added to the class table; there
		    // are no static getters or setters.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 3, 0, 0);
			// The _xlua_st_ callbacks take no receiver, so their arguments start at stack slot 1.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetEmojiData", _m_GetEmojiData_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "MakeEmojiData", _m_MakeEmojiData_xlua_st_);
            
			
            
			
			
			Utils.EndClassRegister(type, L, translator);
        }

        /// <summary>
        /// Runs when Lua calls the class table, e.g. CS.InlineManager(); slot 1 then holds the
        /// class table itself.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// A stack depth of exactly 1 means no constructor arguments were passed; any extra
				// argument skips this branch and ends in the invalid-arguments error below.
				if(LuaAPI.lua_gettop(L) == 1)
				{
					
					InlineManager gen_ret = new InlineManager();
					// The new object is handed to Lua as a reference owned by the translator, and
					// one value is returned.
					translator.Push(L, gen_ret);
                    
					return 1;
				}
				
			}
			catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return LuaAPI.luaL_error(L, "invalid arguments to InlineManager constructor!");
            
        }
        
        /// <summary>
        /// Lua form is obj:AddTextInfo(text); the colon call puts obj in slot 1 and text in slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_AddTextInfo(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                // FastGetCSObj resolves slot 1 to the C# instance; the cast throws if slot 1 holds
                // some other type, and the catch turns that into a Lua error.
                InlineManager gen_to_be_invoked = (InlineManager)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    InlineText text = (InlineText)translator.GetObject(L, 2, typeof(InlineText));
                    
                    gen_to_be_invoked.AddTextInfo( text );
                    
                    
                    
                    // The wrapped method is void, so nothing is pushed and 0 values are returned.
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Same calling shape as AddTextInfo: obj:RemoveTextInfo(text), with the receiver in slot 1
        /// and the InlineText in slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_RemoveTextInfo(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                InlineManager gen_to_be_invoked = (InlineManager)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    InlineText text = (InlineText)translator.GetObject(L, 2, typeof(InlineText));
                    
                    gen_to_be_invoked.RemoveTextInfo( text );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Takes only the receiver; any extra Lua arguments are ignored because the stack depth is
        /// never checked.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_UpDateAllTextInfo(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                InlineManager gen_to_be_invoked = (InlineManager)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    gen_to_be_invoked.UpDateAllTextInfo(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Lua form is obj:UpdateTextInfo(hashID, text, infos), with the arguments in slots 2, 3
        /// and 4 in that order.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_UpdateTextInfo(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                InlineManager gen_to_be_invoked = (InlineManager)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    int hashID = LuaAPI.xlua_tointeger(L, 2);
                    InlineText text = (InlineText)translator.GetObject(L, 3, typeof(InlineText));
                    // The list comes from slot 4 through GetObject with the full generic type, so
                    // Lua must pass a List<SpriteTagInfo> obtained from C#.
                    System.Collections.Generic.List<SpriteTagInfo> infos = (System.Collections.Generic.List<SpriteTagInfo>)translator.GetObject(L, 4, typeof(System.Collections.Generic.List<SpriteTagInfo>));
                    
                    gen_to_be_invoked.UpdateTextInfo( hashID, text, infos );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Returns one value: the HrefInfor for the given hash and tag string, pushed through the
        /// translator.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetHerfInfoByTag(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                InlineManager gen_to_be_invoked = (InlineManager)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    int hashID = LuaAPI.xlua_tointeger(L, 2);
                    // tagRange is read as a Lua string from slot 3.
                    string tagRange = LuaAPI.lua_tostring(L, 3);
                    
                        HrefInfor gen_ret = gen_to_be_invoked.GetHerfInfoByTag( hashID, tagRange );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Lua form is obj:GetSimpleOutputText(hashID, maxSize, srcText); both integers are read
        /// with xlua_tointeger and the text with lua_tostring.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetSimpleOutputText(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                InlineManager gen_to_be_invoked = (InlineManager)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    int hashID = LuaAPI.xlua_tointeger(L, 2);
                    int outputTextMaxSize = LuaAPI.xlua_tointeger(L, 3);
                    string srcText = LuaAPI.lua_tostring(L, 4);
                    
                        string gen_ret = gen_to_be_invoked.GetSimpleOutputText( hashID, outputTextMaxSize, srcText );
                        // A C# string maps directly to a Lua string, so the result is pushed with
                        // lua_pushstring rather than through the translator.
                        LuaAPI.lua_pushstring(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// The round id in slot 2 is the only argument; the returned List&lt;SpriteInforGroup&gt;
        /// reaches Lua as a C# object reference, not as a Lua table.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetSpritListByTag(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                InlineManager gen_to_be_invoked = (InlineManager)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    int EmojiRoundID = LuaAPI.xlua_tointeger(L, 2);
                    
                        System.Collections.Generic.List<SpriteInforGroup> gen_ret = gen_to_be_invoked.GetSpritListByTag( EmojiRoundID );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Static call, e.g. CS.InlineManager.GetEmojiData(code, group); it has no receiver, so
        /// code is in slot 1.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetEmojiData_xlua_st_(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
                
                {
                    // lua_toint64 keeps the full 64-bit range of code, where xlua_tointeger would
                    // give only an int.
                    long code = LuaAPI.lua_toint64(L, 1);
                    SpriteInforGroup infor = (SpriteInforGroup)translator.GetObject(L, 2, typeof(SpriteInforGroup));
                    
                        System.Collections.ArrayList gen_ret = InlineManager.GetEmojiData( code, infor );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Picks between the two C# overloads of MakeEmojiData by argument count and Lua types,
        /// trying the four-argument form first.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_MakeEmojiData_xlua_st_(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Four-argument form: slot 1 may be a plain Lua number or an xLua int64, slot 2
                // must be a number, slot 3 a string or nil, and slot 4 a boolean. For example,
                // (123, 2, nil, true) matches here, with key null and initFirst true.
                if(gen_param_count == 4&& (LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TNUMBER || LuaAPI.lua_isint64(L, 1)) && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && (LuaAPI.lua_isnil(L, 3) || LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TSTRING) && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN) 
                {
                    long code = LuaAPI.lua_toint64(L, 1);
                    // The integer is narrowed to a byte; with C#'s default unchecked arithmetic a
                    // round of 300 becomes 44, the low eight bits of 0x12C.
                    byte round = (byte)LuaAPI.xlua_tointeger(L, 2);
                    string key = LuaAPI.lua_tostring(L, 3);
                    bool initFirst = LuaAPI.lua_toboolean(L, 4);
                    
                        System.Collections.ArrayList gen_ret = InlineManager.MakeEmojiData( code, round, key, initFirst );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                // Three-argument form with the same checks on slots 1 to 3, e.g. (123, 2, "k"),
                // which calls the overload without initFirst.
                if(gen_param_count == 3&& (LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TNUMBER || LuaAPI.lua_isint64(L, 1)) && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && (LuaAPI.lua_isnil(L, 3) || LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TSTRING)) 
                {
                    long code = LuaAPI.lua_toint64(L, 1);
                    byte round = (byte)LuaAPI.xlua_tointeger(L, 2);
                    string key = LuaAPI.lua_tostring(L, 3);
                    
                        System.Collections.ArrayList gen_ret = InlineManager.MakeEmojiData( code, round, key );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached when neither shape matches, such as two arguments or a string in slot 2.
            return LuaAPI.luaL_error(L, "invalid arguments to InlineManager.MakeEmojiData!");
        }
        
        
        
        /// <summary>
        /// Pushes the current _IndexSpriteInfo dictionary as a C# reference, so Lua reads the live
        /// object that the instance holds.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get__IndexSpriteInfo(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                InlineManager gen_to_be_invoked = (InlineManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked._IndexSpriteInfo);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Only the success path reaches this line; the catch returns its own value.
            return 1;
        }
        
        /// <summary>
        /// Pushes the instance's _Herfs value to Lua through the translator.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get__Herfs(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                InlineManager gen_to_be_invoked = (InlineManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked._Herfs);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
		
        
        /// <summary>
        /// Replaces the whole _IndexSpriteInfo field with the slot 2 value. The value must convert
        /// to a dictionary keyed by int whose values are dictionaries keyed by string.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set__IndexSpriteInfo(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InlineManager gen_to_be_invoked = (InlineManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked._IndexSpriteInfo = (System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<string, SpriteInforGroup>>)translator.GetObject(L, 2, typeof(System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<string, SpriteInforGroup>>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Setters leave nothing on the stack, so 0 values are returned.
            return 0;
        }
        
        /// <summary>
        /// Assigns slot 2, converted to HrefAsset, to the instance's _Herfs field.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set__Herfs(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InlineManager gen_to_be_invoked = (InlineManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked._Herfs = (HrefAsset)translator.GetObject(L, 2, typeof(HrefAsset));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		
		
		
    }
}
