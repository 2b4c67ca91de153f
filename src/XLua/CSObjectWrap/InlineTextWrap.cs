/*
 * Exposes the InlineText component to Lua through xLua by registering one native callback for each
 * exposed method, property getter and property setter, plus a constructor and two static
 * functions. __Register must run against a Lua state before any callback below can be reached,
 * because it binds each callback to its Lua-visible name. Every callback follows the same path:
 * find the ObjectTranslator for the state, read the target object from stack slot 1 where there is
 * one, convert the remaining slots to C# values, call InlineText, push any result back and return
 * how many values were pushed. C# exceptions are caught and turned into Lua errors.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Static bridge class with no instance state; each callback matches the lua_CSFunction
    /// signature, so it receives only the Lua state pointer and reads all of its inputs from that
    /// state's stack.
    /// </summary>
    public class InlineTextWrap
    {
        private static XLua.LuaDLL.lua_CSFunction cachedFunc01;
        private static XLua.LuaDLL.lua_CSFunction cachedFunc02;
        private static XLua.LuaDLL.lua_CSFunction cachedFunc03;
        private static XLua.LuaDLL.lua_CSFunction cachedFunc04;
        private static XLua.LuaDLL.lua_CSFunction cachedFunc05;
        private static XLua.LuaDLL.lua_CSFunction cachedFunc06;
        private static XLua.LuaDLL.lua_CSFunction cachedFunc07;
        private static XLua.LuaDLL.lua_CSFunction cachedFunc08;
        private static XLua.LuaDLL.lua_CSFunction cachedFunc09;
        private static XLua.LuaDLL.lua_CSFunction cachedFunc10;
        private static XLua.LuaDLL.lua_CSFunction cachedFunc11;
        private static XLua.LuaDLL.lua_CSFunction cachedFunc12;
        private static XLua.LuaDLL.lua_CSFunction cachedFunc13;
        private static XLua.LuaDLL.lua_CSFunction cachedFunc14;
        private static XLua.LuaDLL.lua_CSFunction cachedFunc15;
        private static XLua.LuaDLL.lua_CSFunction cachedFunc16;
        private static XLua.LuaDLL.lua_CSFunction cachedFunc17;
        private static XLua.LuaDLL.lua_CSFunction cachedFunc18;
        private static XLua.LuaDLL.lua_CSFunction cachedFunc19;
        private static XLua.LuaDLL.lua_CSFunction cachedFunc20;
        private static XLua.LuaDLL.lua_CSFunction cachedFunc21;
        private static XLua.LuaDLL.lua_CSFunction cachedFunc22;
        private static XLua.LuaDLL.lua_CSFunction cachedFunc23;
        private static XLua.LuaDLL.lua_CSFunction cachedFunc24;
        private static XLua.LuaDLL.lua_CSFunction cachedFunc25;
        private static XLua.LuaDLL.lua_CSFunction cachedFunc26;
        private static XLua.LuaDLL.lua_CSFunction cachedFunc27;
        private static XLua.LuaDLL.lua_CSFunction cachedFunc28;
        private static XLua.LuaDLL.lua_CSFunction cachedFunc29;
        private static XLua.LuaDLL.lua_CSFunction cachedFunc30;
        private static XLua.LuaDLL.lua_CSFunction cachedFunc31;
        private static XLua.LuaDLL.lua_CSFunction cachedFunc32;
        private static XLua.LuaDLL.lua_CSFunction cachedFunc33;
        private static XLua.LuaDLL.lua_CSFunction cachedFunc34;
        private static XLua.LuaDLL.lua_CSFunction cachedFunc35;
        private static XLua.LuaDLL.lua_CSFunction cachedFunc36;
        private static XLua.LuaDLL.lua_CSFunction cachedFunc37;
        private static XLua.LuaDLL.lua_CSFunction cachedFunc38;
        private static XLua.LuaDLL.lua_CSFunction cachedFunc39;
        private static XLua.LuaDLL.lua_CSFunction cachedFunc40;
        private static XLua.LuaDLL.lua_CSFunction cachedFunc41;

        /// <summary>
        /// Binds every callback in this class to its Lua name for InlineText on the given state.
        /// Object members go between BeginObjectRegister and EndObjectRegister, and class members
        /// go between BeginClassRegister and EndClassRegister; a RegisterFunc call outside its
        /// Begin/End pair would land in the wrong table.
        /// </summary>
        public static void __Register(System.IntPtr L)
        {
            // The translator is looked up per state rather than held in a field, so the same
            // registration can run against several Lua states, each with its own translator.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(InlineText);
		    // The counts 21, 11 and 6 equal the number of method, getter and setter registrations
		    // that follow; adding or removing a RegisterFunc call below should keep these numbers
		    // in step.
		    Utils.BeginObjectRegister(type, L, translator, 0, 21, 11, 6, -1);
			
			// Methods go into the METHOD_IDX table, so Lua reaches them with colon syntax, for
			// example obj:GetTextLinkData(s), which puts the instance in slot 1 and the first
			// argument in slot 2.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddHrefClickEvent", _m_AddHrefClickEvent);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddBlankClickEvent", _m_AddBlankClickEvent);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ClearHrefClickEvent", _m_ClearHrefClickEvent);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ClearBlankClickEvent", _m_ClearBlankClickEvent);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetTextLinkData", _m_GetTextLinkData);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetTextLinkText", _m_GetTextLinkText);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetSimpleFormalText", _m_GetSimpleFormalText);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetSimpleHideHrefText", _m_GetSimpleHideHrefText);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Update", _m_Update);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ShowGameObi", _m_ShowGameObi);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "DisableObj", _m_DisableObj);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ActiveText", _m_ActiveText);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "TextPreferreWidth", _m_TextPreferreWidth);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "TextPreferreHeight", _m_TextPreferreHeight);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "TestPreferreWidth", _m_TestPreferreWidth);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "TextPreferreWidthSuit", _m_TextPreferreWidthSuit);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "TextPreferreHeighSuit", _m_TextPreferreHeighSuit);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetLinkForamlText", _m_GetLinkForamlText);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddHrefInfo", _m_AddHrefInfo);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddHrefInfoItem", _m_AddHrefInfoItem);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnPointerClick", _m_OnPointerClick);
			
			// Getters go into the GETTER_IDX table and run when Lua reads obj.Name; each pushes
			// one value.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "unitsPerPixel", _g_get_unitsPerPixel);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "DrawSpriteInfos", _g_get_DrawSpriteInfos);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "TextIndent", _g_get_TextIndent);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "HreInfos", _g_get_HreInfos);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "preferredWidth", _g_get_preferredWidth);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "preferredHeight", _g_get_preferredHeight);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "TextPosSetCall", _g_get_TextPosSetCall);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "TextDirty", _g_get_TextDirty);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "UnShow", _g_get_UnShow);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "OnWorldClick", _g_get_OnWorldClick);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "OnBlankClick", _g_get_OnBlankClick);
			
			// Only six names get setters, so unitsPerPixel, DrawSpriteInfos, HreInfos,
			// preferredWidth and preferredHeight can be read from Lua but have no setter
			// registered here.
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "TextIndent", _s_set_TextIndent);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "TextPosSetCall", _s_set_TextPosSetCall);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "TextDirty", _s_set_TextDirty);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "UnShow", _s_set_UnShow);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "OnWorldClick", _s_set_OnWorldClick);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "OnBlankClick", _s_set_OnBlankClick);
			
			
			// Passing null for all the optional handlers closes the object registration with no
			// extra indexer or metamethod hooks beyond the functions registered above.
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // __CreateInstance becomes the function Lua runs when the InlineText class table is
		    // called, and the two functions registered next become fields of that class table.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 3, 0, 0);
			// Class functions take no instance, so Lua calls them with dot syntax, for example
			// InlineText.ClearLinkFormat(s), and their first argument sits in slot 1.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "ClearLinkFormat", _m_ClearLinkFormat_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "ClearMailLinkFormat", _m_ClearMailLinkFormat_xlua_st_);
			
			
			
			
			Utils.EndClassRegister(type, L, translator);
        }

        /// <summary>
        /// Constructor callback: builds a new InlineText, pushes it to Lua and returns 1 for that
        /// single result; every other case ends in a Lua error.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Only a stack holding exactly one value builds an instance; with any other count
                // the code falls through past the try block to the invalid-arguments error at the
                // end.
                if(XLua.LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    
                    InlineText instance = new InlineText();
                    translator.Push(L, instance);
                    
                    return 1;
                }
                
            }
            catch(System.Exception e)
            {
                // Any exception from the constructor or the push is reported as a Lua error whose
                // message begins with "c# exception:" and carries the exception text.
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            } 
            // Reached only when the stack count is not 1, so Lua callers see this message for a
            // wrong number of constructor arguments.
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to InlineText constructor!");
            
        }
        
        /// <summary>
        /// Static bridge for InlineText.ClearLinkFormat: takes one string, returns one string.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ClearLinkFormat_xlua_st_(System.IntPtr L)
        {
            try
            {
                
                
                    // No instance is read here, so the input string comes from slot 1;
                    // lua_tostring turns a number argument into its string form.
                    string arg0 = XLua.LuaDLL.Lua.lua_tostring(L, 1);
                    
                        string result = InlineText.ClearLinkFormat( arg0 );
                        XLua.LuaDLL.Lua.lua_pushstring(L, result);
                    
                    
                    
                    // One value, the string result, was pushed, so 1 is returned to tell Lua how
                    // many results the call produced.
                    return 1;
                
            }
            catch(System.Exception e)
            {
                // Exceptions thrown inside InlineText.ClearLinkFormat become Lua errors instead of
                // crossing into native code.
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        
        /// <summary>
        /// Static bridge for InlineText.ClearMailLinkFormat, with the same slot layout as
        /// ClearLinkFormat: one string in slot 1 and one string result.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ClearMailLinkFormat_xlua_st_(System.IntPtr L)
        {
            try
            {
                
                
                    string arg0 = XLua.LuaDLL.Lua.lua_tostring(L, 1);
                    
                        string result = InlineText.ClearMailLinkFormat( arg0 );
                        XLua.LuaDLL.Lua.lua_pushstring(L, result);
                    
                    
                    
                    return 1;
                
            }
            catch(System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        
        
        
        /// <summary>
        /// Adds a Lua callback as a HrefClickDelegate on the instance; nothing is pushed, so it
        /// returns 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_AddHrefClickEvent(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 holds the instance for a colon call; if it holds some other C# type the
                // cast throws and the catch reports that as a Lua error.
                InlineText self = (InlineText)translator.FastGetCSObj(L, 1);
                
                
				    // The Lua value in slot 2 is converted by the translator into a
				    // HrefClickDelegate before it reaches the C# method.
				    HrefClickDelegate arg0 = translator.GetDelegate<HrefClickDelegate>(L, 2);
				    
				    self.AddHrefClickEvent( arg0 );
				    
				    
				    

                // Returning 0 tells Lua the call produced no results.
                return 0;
            } catch(System.Exception e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        
        /// <summary>
        /// Same pattern as AddHrefClickEvent, but slot 2 is converted to a BlankClickDelegate and
        /// passed to AddBlankClickEvent.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_AddBlankClickEvent(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InlineText self = (InlineText)translator.FastGetCSObj(L, 1);
                
                
				    BlankClickDelegate arg0 = translator.GetDelegate<BlankClickDelegate>(L, 2);
				    
				    self.AddBlankClickEvent( arg0 );
				    
				    
				    

                return 0;
            } catch(System.Exception e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        
        /// <summary>
        /// Calls ClearHrefClickEvent on the instance in slot 1; any further arguments on the stack
        /// are ignored.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ClearHrefClickEvent(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InlineText self = (InlineText)translator.FastGetCSObj(L, 1);
                
                
                    self.ClearHrefClickEvent(  );
                    
                    
                    

                return 0;
            } catch(System.Exception e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        
        /// <summary>
        /// Calls ClearBlankClickEvent on the instance in slot 1 and pushes nothing.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ClearBlankClickEvent(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InlineText self = (InlineText)translator.FastGetCSObj(L, 1);
                
                
                    self.ClearBlankClickEvent(  );
                    
                    
                    

                return 0;
            } catch(System.Exception e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        
        /// <summary>
        /// Passes the string in slot 2 to GetTextLinkData and pushes the returned list of
        /// InlineText.HrefInfo as a single value.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetTextLinkData(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InlineText self = (InlineText)translator.FastGetCSObj(L, 1);
                
                
				    // lua_tostring accepts strings and numbers; a number such as 12 reaches the C#
				    // method as the string "12".
				    System.String arg0 = XLua.LuaDLL.Lua.lua_tostring(L, 2);
				    
				    	System.Collections.Generic.List<InlineText.HrefInfo> result = self.GetTextLinkData( arg0 );
				        // The whole list is pushed through the translator as one value, which is
				        // why the callback returns 1 however many entries the list holds.
				        translator.Push(L, result);
				    
				    
				    

                return 1;
            } catch(System.Exception e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        
        /// <summary>
        /// Same shape as GetTextLinkData, but the result is a list of strings from GetTextLinkText.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetTextLinkText(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InlineText self = (InlineText)translator.FastGetCSObj(L, 1);
                
                
				    System.String arg0 = XLua.LuaDLL.Lua.lua_tostring(L, 2);
				    
				    	// The list comes back from the instance method and is handed to
				    	// translator.Push unchanged.
				    	System.Collections.Generic.List<System.String> result = self.GetTextLinkText( arg0 );
				        translator.Push(L, result);
				    
				    
				    

                return 1;
            } catch(System.Exception e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        
        /// <summary>
        /// Passes the string in slot 2 to GetSimpleFormalText and pushes its string result with
        /// lua_pushstring.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetSimpleFormalText(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InlineText self = (InlineText)translator.FastGetCSObj(L, 1);
                
                
				    System.String arg0 = XLua.LuaDLL.Lua.lua_tostring(L, 2);
				    
				    	System.String result = self.GetSimpleFormalText( arg0 );
				        XLua.LuaDLL.Lua.lua_pushstring(L, result);
				    
				    
				    

                return 1;
            } catch(System.Exception e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        
        /// <summary>
        /// Passes the string in slot 2 to GetSimpleHideHrefText and pushes its string result.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetSimpleHideHrefText(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InlineText self = (InlineText)translator.FastGetCSObj(L, 1);
                
                
				    System.String arg0 = XLua.LuaDLL.Lua.lua_tostring(L, 2);
				    
				    	System.String result = self.GetSimpleHideHrefText( arg0 );
				        XLua.LuaDLL.Lua.lua_pushstring(L, result);
				    
				    
				    

                return 1;
            } catch(System.Exception e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        
        /// <summary>
        /// Lets Lua run the instance's Update method directly; it takes no arguments and pushes
        /// nothing.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Update(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InlineText self = (InlineText)translator.FastGetCSObj(L, 1);
                
                
                    self.Update(  );
                    
                    
                    

                return 0;
            } catch(System.Exception e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        
        /// <summary>
        /// Calls ShowGameObi on the instance in slot 1 with no arguments.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ShowGameObi(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InlineText self = (InlineText)translator.FastGetCSObj(L, 1);
                
                
                    self.ShowGameObi(  );
                    
                    
                    

                return 0;
            } catch(System.Exception e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        
        /// <summary>
        /// Calls DisableObj on the instance in slot 1 with no arguments.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_DisableObj(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InlineText self = (InlineText)translator.FastGetCSObj(L, 1);
                
                
                    self.DisableObj(  );
                    
                    
                    

                return 0;
            } catch(System.Exception e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        
        /// <summary>
        /// Calls ActiveText on the instance in slot 1 with no arguments.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ActiveText(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InlineText self = (InlineText)translator.FastGetCSObj(L, 1);
                
                
                    self.ActiveText(  );
                    
                    
                    

                return 0;
            } catch(System.Exception e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        
        /// <summary>
        /// Calls TextPreferreWidth with an integer from slot 2 and a string from slot 3, then
        /// pushes the float result as a Lua number.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_TextPreferreWidth(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InlineText self = (InlineText)translator.FastGetCSObj(L, 1);
                
                
				    // xlua_tointeger converts the Lua value in slot 2 to a 32-bit int before the
				    // call.
				    System.Int32 arg0 = XLua.LuaDLL.Lua.xlua_tointeger(L, 2);
				    
				    System.String arg1 = XLua.LuaDLL.Lua.lua_tostring(L, 3);
				    
				    	System.Single result = self.TextPreferreWidth( arg0, arg1 );
				        // The float result is widened to a double for Lua, so a value of 0.1f
				        // reads in Lua as about 0.10000000149, not exactly 0.1.
				        XLua.LuaDLL.Lua.lua_pushnumber(L, result);
				    
				    
				    

                return 1;
            } catch(System.Exception e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        
        /// <summary>
        /// Same argument layout as TextPreferreWidth, an integer in slot 2 and a string in slot 3,
        /// but calls TextPreferreHeight.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_TextPreferreHeight(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InlineText self = (InlineText)translator.FastGetCSObj(L, 1);
                
                
				    System.Int32 arg0 = XLua.LuaDLL.Lua.xlua_tointeger(L, 2);
				    
				    System.String arg1 = XLua.LuaDLL.Lua.lua_tostring(L, 3);
				    
				    	System.Single result = self.TextPreferreHeight( arg0, arg1 );
				        XLua.LuaDLL.Lua.lua_pushnumber(L, result);
				    
				    
				    

                return 1;
            } catch(System.Exception e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        
        /// <summary>
        /// Calls TestPreferreWidth on the instance in slot 1; it takes no arguments and returns
        /// nothing to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_TestPreferreWidth(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InlineText self = (InlineText)translator.FastGetCSObj(L, 1);
                
                
                    self.TestPreferreWidth(  );
                    
                    
                    

                return 0;
            } catch(System.Exception e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        
        /// <summary>
        /// Reads four arguments in order from slots 2 to 5, an int, two floats and a string, calls
        /// TextPreferreWidthSuit and pushes its float result.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_TextPreferreWidthSuit(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InlineText self = (InlineText)translator.FastGetCSObj(L, 1);
                
                
				    System.Int32 arg0 = XLua.LuaDLL.Lua.xlua_tointeger(L, 2);
				    
				    // lua_tonumber gives 0 for a value that is not a number or a numeric string,
				    // and the double is narrowed to float, so 1.23456789 arrives as about
				    // 1.2345679.
				    System.Single arg1 = (float)XLua.LuaDLL.Lua.lua_tonumber(L, 3);
				    
				    System.Single arg2 = (float)XLua.LuaDLL.Lua.lua_tonumber(L, 4);
				    
				    // The string argument is last, in slot 5, after the int and the two floats.
				    System.String arg3 = XLua.LuaDLL.Lua.lua_tostring(L, 5);
				    
				    	System.Single result = self.TextPreferreWidthSuit( arg0, arg1, arg2, arg3 );
				        XLua.LuaDLL.Lua.lua_pushnumber(L, result);
				    
				    
				    

                return 1;
            } catch(System.Exception e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        
        /// <summary>
        /// Same four-argument layout as TextPreferreWidthSuit (int, float, float, string in slots 2
        /// to 5), but calls TextPreferreHeighSuit.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_TextPreferreHeighSuit(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InlineText self = (InlineText)translator.FastGetCSObj(L, 1);
                
                
				    System.Int32 arg0 = XLua.LuaDLL.Lua.xlua_tointeger(L, 2);
				    
				    System.Single arg1 = (float)XLua.LuaDLL.Lua.lua_tonumber(L, 3);
				    
				    System.Single arg2 = (float)XLua.LuaDLL.Lua.lua_tonumber(L, 4);
				    
				    System.String arg3 = XLua.LuaDLL.Lua.lua_tostring(L, 5);
				    
				    	System.Single result = self.TextPreferreHeighSuit( arg0, arg1, arg2, arg3 );
				        XLua.LuaDLL.Lua.lua_pushnumber(L, result);
				    
				    
				    

                return 1;
            } catch(System.Exception e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        
        /// <summary>
        /// Passes the string in slot 2 to GetLinkForamlText and pushes the returned string.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetLinkForamlText(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InlineText self = (InlineText)translator.FastGetCSObj(L, 1);
                
                
				    System.String arg0 = XLua.LuaDLL.Lua.lua_tostring(L, 2);
				    
				    	System.String result = self.GetLinkForamlText( arg0 );
				        XLua.LuaDLL.Lua.lua_pushstring(L, result);
				    
				    
				    

                return 1;
            } catch(System.Exception e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        
        /// <summary>
        /// Calls AddHrefInfo with five arguments read in fixed order: two ints from slots 2 and 3,
        /// then three strings from slots 4, 5 and 6; Lua callers must pass them in exactly that
        /// order.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_AddHrefInfo(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InlineText self = (InlineText)translator.FastGetCSObj(L, 1);
                
                
				    // Both integers go through xlua_tointeger, so each is converted to a 32-bit
				    // int before the call.
				    System.Int32 arg0 = XLua.LuaDLL.Lua.xlua_tointeger(L, 2);
				    
				    System.Int32 arg1 = XLua.LuaDLL.Lua.xlua_tointeger(L, 3);
				    
				    System.String arg2 = XLua.LuaDLL.Lua.lua_tostring(L, 4);
				    
				    System.String arg3 = XLua.LuaDLL.Lua.lua_tostring(L, 5);
				    
				    System.String arg4 = XLua.LuaDLL.Lua.lua_tostring(L, 6);
				    
				    self.AddHrefInfo( arg0, arg1, arg2, arg3, arg4 );
				    
				    
				    

                return 0;
            } catch(System.Exception e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        
        /// <summary>
        /// Adds a single InlineText.HrefInfo taken from slot 2 to the instance through
        /// AddHrefInfoItem.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_AddHrefInfoItem(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InlineText self = (InlineText)translator.FastGetCSObj(L, 1);
                
                
				    // GetObject asks the translator for a value of type InlineText.HrefInfo at
				    // slot 2, and the result is then cast to that type.
				    InlineText.HrefInfo arg0 = (InlineText.HrefInfo)translator.GetObject(L, 2, typeof(InlineText.HrefInfo));
				    
				    self.AddHrefInfoItem( arg0 );
				    
				    
				    

                return 0;
            } catch(System.Exception e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        
        /// <summary>
        /// Lets Lua forward a click to the instance: slot 2 is read as a PointerEventData and
        /// passed to OnPointerClick.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnPointerClick(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InlineText self = (InlineText)translator.FastGetCSObj(L, 1);
                
                
				    // The event data is fetched through the translator with its exact type, then
				    // cast before the call.
				    UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)translator.GetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
				    
				    self.OnPointerClick( arg0 );
				    
				    
				    

                return 0;
            } catch(System.Exception e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        
        
        
        /// <summary>
        /// Getter pattern: the instance comes from slot 1, one value is pushed, and the return of 1
        /// sits after the try block so only the success path reaches it.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_unitsPerPixel(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InlineText self = (InlineText)translator.FastGetCSObj(L, 1);
                // unitsPerPixel is pushed as a Lua number.
                XLua.LuaDLL.Lua.lua_pushnumber(L, self.unitsPerPixel);
            } catch(System.Exception e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        
        /// <summary>
        /// DrawSpriteInfos is pushed through the translator as one value, whatever its element
        /// count.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_DrawSpriteInfos(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InlineText self = (InlineText)translator.FastGetCSObj(L, 1);
                translator.Push(L, self.DrawSpriteInfos);
            } catch(System.Exception e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        
        /// <summary>
        /// Returns TextIndent to Lua as a number; its setter below narrows incoming values back to
        /// float.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_TextIndent(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InlineText self = (InlineText)translator.FastGetCSObj(L, 1);
                XLua.LuaDLL.Lua.lua_pushnumber(L, self.TextIndent);
            } catch(System.Exception e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        
        /// <summary>
        /// The HreInfos member is pushed through the translator as a single value.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_HreInfos(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InlineText self = (InlineText)translator.FastGetCSObj(L, 1);
                translator.Push(L, self.HreInfos);
            } catch(System.Exception e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        
        /// <summary>
        /// preferredWidth is read-only from Lua; no setter is registered for it.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_preferredWidth(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InlineText self = (InlineText)translator.FastGetCSObj(L, 1);
                XLua.LuaDLL.Lua.lua_pushnumber(L, self.preferredWidth);
            } catch(System.Exception e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        
        /// <summary>
        /// preferredHeight is read-only from Lua and, like preferredWidth, is pushed as a number.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_preferredHeight(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InlineText self = (InlineText)translator.FastGetCSObj(L, 1);
                XLua.LuaDLL.Lua.lua_pushnumber(L, self.preferredHeight);
            } catch(System.Exception e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the current TextPosSetCall delegate through the translator; the matching setter
        /// converts a Lua value into a PositionDelegate.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_TextPosSetCall(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InlineText self = (InlineText)translator.FastGetCSObj(L, 1);
                translator.Push(L, self.TextPosSetCall);
            } catch(System.Exception e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        
        /// <summary>
        /// TextDirty is pushed as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_TextDirty(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InlineText self = (InlineText)translator.FastGetCSObj(L, 1);
                XLua.LuaDLL.Lua.lua_pushboolean(L, self.TextDirty);
            } catch(System.Exception e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        
        /// <summary>
        /// UnShow is pushed as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_UnShow(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InlineText self = (InlineText)translator.FastGetCSObj(L, 1);
                XLua.LuaDLL.Lua.lua_pushboolean(L, self.UnShow);
            } catch(System.Exception e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the OnWorldClick member through the translator as one value.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_OnWorldClick(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InlineText self = (InlineText)translator.FastGetCSObj(L, 1);
                translator.Push(L, self.OnWorldClick);
            } catch(System.Exception e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the OnBlankClick member through the translator as one value.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_OnBlankClick(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InlineText self = (InlineText)translator.FastGetCSObj(L, 1);
                translator.Push(L, self.OnBlankClick);
            } catch(System.Exception e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Setter pattern: the instance is in slot 1 and the new value in slot 2, matching Lua's
        /// obj.Name = value; nothing is pushed, so 0 is returned.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_TextIndent(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InlineText self = (InlineText)translator.FastGetCSObj(L, 1);
                // The Lua number is narrowed to float, and a non-numeric value gives 0, so
                // obj.TextIndent = "abc" sets the indent to 0.
                self.TextIndent = (float)XLua.LuaDLL.Lua.lua_tonumber(L, 2);
            } catch(System.Exception e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
        
        /// <summary>
        /// Assigning a Lua value here replaces TextPosSetCall with a PositionDelegate built by the
        /// translator from slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_TextPosSetCall(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InlineText self = (InlineText)translator.FastGetCSObj(L, 1);
                self.TextPosSetCall = translator.GetDelegate<PositionDelegate>(L, 2);
            } catch(System.Exception e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
        
        /// <summary>
        /// Sets TextDirty from slot 2 using Lua truth rules.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_TextDirty(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InlineText self = (InlineText)translator.FastGetCSObj(L, 1);
                // lua_toboolean treats only nil and false as false, so assigning 0 or an empty
                // string from Lua sets the flag to true.
                self.TextDirty = XLua.LuaDLL.Lua.lua_toboolean(L, 2);
            } catch(System.Exception e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
        
        /// <summary>
        /// Sets UnShow from slot 2 with the same Lua truth rules as TextDirty: only nil and false
        /// give false.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_UnShow(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InlineText self = (InlineText)translator.FastGetCSObj(L, 1);
                self.UnShow = XLua.LuaDLL.Lua.lua_toboolean(L, 2);
            } catch(System.Exception e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
        
        /// <summary>
        /// Replaces OnWorldClick with the object in slot 2, fetched as a HrefClickEvent and cast to
        /// that type.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_OnWorldClick(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InlineText self = (InlineText)translator.FastGetCSObj(L, 1);
                self.OnWorldClick = (HrefClickEvent)translator.GetObject(L, 2, typeof(HrefClickEvent));
            } catch(System.Exception e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
        
        /// <summary>
        /// Replaces OnBlankClick with the object in slot 2, fetched as a BlankClickEvent; a failed
        /// cast becomes a Lua error through the catch.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_OnBlankClick(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InlineText self = (InlineText)translator.FastGetCSObj(L, 1);
                self.OnBlankClick = (BlankClickEvent)translator.GetObject(L, 2, typeof(BlankClickEvent));
            } catch(System.Exception e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
		
		
		
		
		
    }
}
