/*
 * Makes MagatamaItem usable from Lua through xLua. __Register installs one getter and one setter
 * for each of nine members on the instance metatable, and gives the class table a constructor that
 * accepts no arguments. Every callback follows one pattern: look up the ObjectTranslator bound to
 * the Lua state and take the target object from stack slot 1. A getter then pushes the member
 * value and reports one result; a setter reads slot 2 into the member and reports none. A C#
 * exception inside any callback is reported back as a Lua error rather than escaping into native
 * code.
 */
using System;
using XLua;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    using LuaDLL = XLua.LuaDLL.Lua;

    /// <summary>
    /// Holds only static callbacks and no state of its own; everything a call needs comes from the
    /// Lua state pointer and the translator found for it.
    /// </summary>
    public class MagatamaItemWrap 
    {
        /// <summary>
        /// Registers instance accessors first and class-level members second, and each Begin call
        /// is closed by its End call. The strings passed here are the exact keys Lua code uses, so
        /// renaming one changes the Lua-visible member while the C# member stays the same.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(MagatamaItem);
			// The arguments 0, 0, 9, 9 are the metamethod, method, getter and setter counts. The
			// two 9s must match the nine getter and nine setter registrations below, so change
			// these numbers whenever a pair of registrations is added or removed.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 9, 9, -1);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "ID", _g_get_ID);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "SubType", _g_get_SubType);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "IconPath", _g_get_IconPath);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "NextID", _g_get_NextID);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "EquipLimitLevel", _g_get_EquipLimitLevel);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Level", _g_get_Level);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "NameId", _g_get_NameId);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "PropId", _g_get_PropId);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Desc", _g_get_Desc);
            
			// Setters use the same names as the getters, so reading item.ID from Lua goes through
			// _g_get_ID and assigning it goes through _s_set_ID.
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "ID", _s_set_ID);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "SubType", _s_set_SubType);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "IconPath", _s_set_IconPath);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "NextID", _s_set_NextID);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "EquipLimitLevel", _s_set_EquipLimitLevel);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Level", _s_set_Level);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "NameId", _s_set_NameId);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "PropId", _s_set_PropId);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Desc", _s_set_Desc);
            
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

		    // The zero static getter and setter counts match the empty region before
		    // EndClassRegister; only the constructor is attached to the class table.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			Utils.EndClassRegister(type, L, translator);
        }

        /// <summary>
        /// The attribute lets this static method be handed to native Lua as a C function under
        /// ahead-of-time compilation such as IL2CPP; every callback in these wrappers carries it.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Calling the class table runs it through __call, which passes the table itself as
                // the first argument. A stack height of exactly 1 therefore means MagatamaItem()
                // with no arguments; MagatamaItem(5) gives height 2 and falls through to the error
                // after the try block.
                if(LuaDLL.lua_gettop(L) == 1)
                {
                    
                    MagatamaItem gen_ret = new MagatamaItem();
                    // Pushes the new object for Lua; returning 1 tells Lua that one value is the
                    // result.
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                // Any exception thrown during construction becomes a Lua error whose message
                // carries the exception's full text, including its stack trace.
                return LuaDLL.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when the argument count check fails.
            return LuaDLL.luaL_error(L, "invalid arguments to MagatamaItem constructor!");
            
        }
        
        
        
        /// <summary>
        /// Getter for ID: Lua's item.ID calls it with the object in slot 1.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_ID(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // The cast throws InvalidCastException if slot 1 holds some other C# object, and a
			    // null target makes the next line throw. Both cases end in the catch as a Lua
			    // error.
			    MagatamaItem gen_to_be_invoked = (MagatamaItem)translator.FastGetCSObj(L, 1);
                // ID and NextID are pushed with the 64-bit call, while SubType, EquipLimitLevel
                // and Level go through the int-sized xlua_pushinteger.
                LuaDLL.lua_pushint64(L, gen_to_be_invoked.ID);
            } catch(System.Exception gen_e) {
                return LuaDLL.luaL_error(L, "c# exception:" + gen_e);
            }
            // A getter leaves exactly one value on the stack on success, hence 1.
            return 1;
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_SubType(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagatamaItem gen_to_be_invoked = (MagatamaItem)translator.FastGetCSObj(L, 1);
                LuaDLL.xlua_pushinteger(L, gen_to_be_invoked.SubType);
            } catch(System.Exception gen_e) {
                return LuaDLL.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_IconPath(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagatamaItem gen_to_be_invoked = (MagatamaItem)translator.FastGetCSObj(L, 1);
                // Strings go through lua_pushstring. NameId, PropId and Desc below use the same
                // route, so Lua code receives them as strings, not numbers, and must compare them
                // as strings.
                LuaDLL.lua_pushstring(L, gen_to_be_invoked.IconPath);
            } catch(System.Exception gen_e) {
                return LuaDLL.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_NextID(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagatamaItem gen_to_be_invoked = (MagatamaItem)translator.FastGetCSObj(L, 1);
                // NextID uses the same 64-bit push as ID, so both reach Lua with the same numeric
                // handling.
                LuaDLL.lua_pushint64(L, gen_to_be_invoked.NextID);
            } catch(System.Exception gen_e) {
                return LuaDLL.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_EquipLimitLevel(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagatamaItem gen_to_be_invoked = (MagatamaItem)translator.FastGetCSObj(L, 1);
                LuaDLL.xlua_pushinteger(L, gen_to_be_invoked.EquipLimitLevel);
            } catch(System.Exception gen_e) {
                return LuaDLL.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Level(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagatamaItem gen_to_be_invoked = (MagatamaItem)translator.FastGetCSObj(L, 1);
                LuaDLL.xlua_pushinteger(L, gen_to_be_invoked.Level);
            } catch(System.Exception gen_e) {
                return LuaDLL.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_NameId(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagatamaItem gen_to_be_invoked = (MagatamaItem)translator.FastGetCSObj(L, 1);
                LuaDLL.lua_pushstring(L, gen_to_be_invoked.NameId);
            } catch(System.Exception gen_e) {
                return LuaDLL.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_PropId(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagatamaItem gen_to_be_invoked = (MagatamaItem)translator.FastGetCSObj(L, 1);
                LuaDLL.lua_pushstring(L, gen_to_be_invoked.PropId);
            } catch(System.Exception gen_e) {
                return LuaDLL.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Desc(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagatamaItem gen_to_be_invoked = (MagatamaItem)translator.FastGetCSObj(L, 1);
                LuaDLL.lua_pushstring(L, gen_to_be_invoked.Desc);
            } catch(System.Exception gen_e) {
                return LuaDLL.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// A setter receives the object in slot 1 and the assigned value in slot 2, as in item.ID =
        /// 7 from Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_ID(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagatamaItem gen_to_be_invoked = (MagatamaItem)translator.FastGetCSObj(L, 1);
                // lua_toint64 reads slot 2 as a 64-bit integer; with item.ID = 7 the member
                // becomes 7.
                gen_to_be_invoked.ID = LuaDLL.lua_toint64(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.luaL_error(L, "c# exception:" + gen_e);
            }
            // An assignment gives Lua no values, hence 0.
            return 0;
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_SubType(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagatamaItem gen_to_be_invoked = (MagatamaItem)translator.FastGetCSObj(L, 1);
                // xlua_tointeger reads slot 2 as an int, matching the int-sized getter for
                // SubType; EquipLimitLevel and Level are read the same way below.
                gen_to_be_invoked.SubType = LuaDLL.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_IconPath(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagatamaItem gen_to_be_invoked = (MagatamaItem)translator.FastGetCSObj(L, 1);
                // lua_tostring converts slot 2 to a C# string; NameId, PropId and Desc follow the
                // same path.
                gen_to_be_invoked.IconPath = LuaDLL.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_NextID(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagatamaItem gen_to_be_invoked = (MagatamaItem)translator.FastGetCSObj(L, 1);
                // NextID is assigned through the 64-bit read, mirroring how its getter pushes it.
                gen_to_be_invoked.NextID = LuaDLL.lua_toint64(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_EquipLimitLevel(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagatamaItem gen_to_be_invoked = (MagatamaItem)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.EquipLimitLevel = LuaDLL.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_Level(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagatamaItem gen_to_be_invoked = (MagatamaItem)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.Level = LuaDLL.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_NameId(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagatamaItem gen_to_be_invoked = (MagatamaItem)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.NameId = LuaDLL.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_PropId(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagatamaItem gen_to_be_invoked = (MagatamaItem)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.PropId = LuaDLL.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_Desc(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagatamaItem gen_to_be_invoked = (MagatamaItem)translator.FastGetCSObj(L, 1);
                // The converted value is stored directly with no further checks, the same as in
                // every setter in this class.
                gen_to_be_invoked.Desc = LuaDLL.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		
		
		
    }
}
