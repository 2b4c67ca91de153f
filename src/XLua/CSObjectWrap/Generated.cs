/*
 * Exposes seven C# enums to Lua through xLua. In each wrapper class, __Register publishes every
 * enum member as a named constant on a Lua class table and adds a __CastFrom function. __CastFrom
 * turns a Lua number or member-name string back into the enum value and pushes it. Both methods
 * look up the ObjectTranslator bound to the Lua state L in ObjectTranslatorPool, so that state
 * must already have a translator. Registration runs in a fixed order: object-side begin and end
 * with no instance members, then class-side begin, the constants, __CastFrom, and class-side end.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using XLua;

    /// <summary>
    /// Lua binding for AttachmentType; the six wrapper classes that follow repeat the same
    /// two-method pattern and differ only in the enum type and its member list.
    /// </summary>
    public class AttachmentTypeWrap 
    {
        public AttachmentTypeWrap()
        {
        }
		
		/// <summary>
		/// Called with the Lua state that should see AttachmentType; it uses that state's
		/// translator and must finish both the object-side and class-side registration pairs for
		/// the type to be usable from Lua.
		/// </summary>
		public static void __Register(System.IntPtr L) 
		{
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// Every count is zero and every handler passed to EndObjectRegister is null, so an
			// AttachmentType value seen from Lua has no instance methods, getters or setters of
			// its own.
			Utils.BeginObjectRegister(typeof(AttachmentType), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(AttachmentType), L, translator, null, null, null, null, null);
			// The field count 3 equals the two constants registered below plus __CastFrom; keep it
			// in step with the member list when the enum gains or loses members.
			Utils.BeginClassRegister(typeof(AttachmentType), L, null, 3, 0, 0);
			// Every RegisterObject and RegisterFunc call between BeginClassRegister and
			// EndClassRegister writes through the same relative slot -4, so nothing may push or
			// pop on the Lua stack in between without shifting that slot.
			Utils.RegisterObject(L, translator, -4, "AttachmentType_0", (AttachmentType.AttachmentType_0));
			Utils.RegisterObject(L, translator, -4, "AttachmentType_1", (AttachmentType.AttachmentType_1));
			
			// Stored on the same class table as the constants, so Lua code reaches the converter
			// next to the values it produces.
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
			// Closes the class-side registration opened by BeginClassRegister; it comes last,
			// after all fields are in place.
			Utils.EndClassRegister(typeof(AttachmentType), L, translator);
		}
		
		/// <summary>
		/// The attribute marks the static method as a native callback so it can be handed to Lua as
		/// a lua_CSFunction under ahead-of-time compilation. It reads argument 1, pushes one enum
		/// value and returns 1. On bad input it raises a Lua error.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CastFrom(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Only the first argument is inspected; a call with no argument makes lua_type report
            // none, which falls through to the type error below.
            LuaTypes lua_type = XLua.LuaDLL.Lua.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // A C# enum cast accepts any integer, so a Lua 7 yields an AttachmentType with
                // value 7 even though only two names are registered; no range check is made here.
                translator.PushAttachmentType(L, (AttachmentType)XLua.LuaDLL.Lua.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // The string must equal a member name exactly; the chain tests names in order and
                // the first match is pushed.
                if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "AttachmentType_0"))
				{
					translator.PushAttachmentType(L, AttachmentType.AttachmentType_0);
				}
				else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "AttachmentType_1"))
				{
					translator.PushAttachmentType(L, AttachmentType.AttachmentType_1);
				}
				else
				{
					// luaL_error raises a Lua error in the calling script; its int result is
					// returned so every path of the method yields a value.
					return XLua.LuaDLL.Lua.luaL_error(L, "invalid string for AttachmentType!");
				}
            }
            else
            {
                // Tables, booleans, nil and userdata all land here, and the message includes the
                // Lua type that was received.
                return XLua.LuaDLL.Lua.luaL_error(L, "invalid lua type for AttachmentType! Expect number or string, got + " + lua_type);
            }
            // One result, the enum value pushed by whichever branch ran, is left for Lua.
            return 1;
        }
    }

    /// <summary>
    /// Lua binding for EquipType; registration and conversion follow the AttachmentType wrapper
    /// above.
    /// </summary>
    public class EquipTypeWrap 
    {
        public EquipTypeWrap()
        {
        }
		
		public static void __Register(System.IntPtr L) 
		{
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Utils.BeginObjectRegister(typeof(EquipType), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(EquipType), L, translator, null, null, null, null, null);
			// 13 is the twelve EquipType constants below plus __CastFrom.
			Utils.BeginClassRegister(typeof(EquipType), L, null, 13, 0, 0);
			Utils.RegisterObject(L, translator, -4, "Equip_Type_None", (EquipType.Equip_Type_None));
			Utils.RegisterObject(L, translator, -4, "Equip_Type_Helmet", (EquipType.Equip_Type_Helmet));
			Utils.RegisterObject(L, translator, -4, "Equip_Type_Cloth", (EquipType.Equip_Type_Cloth));
			Utils.RegisterObject(L, translator, -4, "Equip_Type_Pants", (EquipType.Equip_Type_Pants));
			Utils.RegisterObject(L, translator, -4, "Equip_Type_Hand", (EquipType.Equip_Type_Hand));
			Utils.RegisterObject(L, translator, -4, "Equip_Type_Shoes", (EquipType.Equip_Type_Shoes));
			Utils.RegisterObject(L, translator, -4, "Equip_Type_Necklace", (EquipType.Equip_Type_Necklace));
			Utils.RegisterObject(L, translator, -4, "Equip_Type_Earrings", (EquipType.Equip_Type_Earrings));
			Utils.RegisterObject(L, translator, -4, "Equip_Type_Ring", (EquipType.Equip_Type_Ring));
			Utils.RegisterObject(L, translator, -4, "Equip_Type_OffHand", (EquipType.Equip_Type_OffHand));
			Utils.RegisterObject(L, translator, -4, "Equip_Type_Weapon", (EquipType.Equip_Type_Weapon));
			// Equip_Type_Max is published as an ordinary constant like the others, so Lua can read
			// it and also pass its name to __CastFrom.
			Utils.RegisterObject(L, translator, -4, "Equip_Type_Max", (EquipType.Equip_Type_Max));
			
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
			Utils.EndClassRegister(typeof(EquipType), L, translator);
		}
		
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CastFrom(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = XLua.LuaDLL.Lua.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // Any integer is cast unchecked: 3 gives whatever EquipType member has value 3,
                // and an integer with no member still produces an EquipType value.
                translator.PushEquipType(L, (EquipType)XLua.LuaDLL.Lua.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Twelve exact name comparisons run in declaration order; a name late in the list,
                // such as Equip_Type_Max, is reached only after all eleven earlier tests fail.
                if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "Equip_Type_None"))
				{
					translator.PushEquipType(L, EquipType.Equip_Type_None);
				}
				else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "Equip_Type_Helmet"))
				{
					translator.PushEquipType(L, EquipType.Equip_Type_Helmet);
				}
				else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "Equip_Type_Cloth"))
				{
					translator.PushEquipType(L, EquipType.Equip_Type_Cloth);
				}
				else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "Equip_Type_Pants"))
				{
					translator.PushEquipType(L, EquipType.Equip_Type_Pants);
				}
				else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "Equip_Type_Hand"))
				{
					translator.PushEquipType(L, EquipType.Equip_Type_Hand);
				}
				else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "Equip_Type_Shoes"))
				{
					translator.PushEquipType(L, EquipType.Equip_Type_Shoes);
				}
				else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "Equip_Type_Necklace"))
				{
					translator.PushEquipType(L, EquipType.Equip_Type_Necklace);
				}
				else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "Equip_Type_Earrings"))
				{
					translator.PushEquipType(L, EquipType.Equip_Type_Earrings);
				}
				else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "Equip_Type_Ring"))
				{
					translator.PushEquipType(L, EquipType.Equip_Type_Ring);
				}
				else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "Equip_Type_OffHand"))
				{
					translator.PushEquipType(L, EquipType.Equip_Type_OffHand);
				}
				else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "Equip_Type_Weapon"))
				{
					translator.PushEquipType(L, EquipType.Equip_Type_Weapon);
				}
				else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "Equip_Type_Max"))
				{
					translator.PushEquipType(L, EquipType.Equip_Type_Max);
				}
				else
				{
					// A string that matches none of the twelve names, including a name in
					// different letter case, raises this error instead of returning a default.
					return XLua.LuaDLL.Lua.luaL_error(L, "invalid string for EquipType!");
				}
            }
            else
            {
                // Non-number, non-string arguments are rejected here, including a missing
                // argument.
                return XLua.LuaDLL.Lua.luaL_error(L, "invalid lua type for EquipType! Expect number or string, got + " + lua_type);
            }
            // Each successful branch pushes exactly one EquipType, hence one return value.
            return 1;
        }
    }

    /// <summary>
    /// Lua binding for StaticDataType, the largest member list here apart from BuffType.
    /// </summary>
    public class StaticDataTypeWrap 
    {
        public StaticDataTypeWrap()
        {
        }
		
		public static void __Register(System.IntPtr L) 
		{
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Utils.BeginObjectRegister(typeof(StaticDataType), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(StaticDataType), L, translator, null, null, null, null, null);
			// 16 is the fifteen constants registered below plus __CastFrom.
			Utils.BeginClassRegister(typeof(StaticDataType), L, null, 16, 0, 0);
			Utils.RegisterObject(L, translator, -4, "STATIC_DATA_PARTNER_LEVEL", (StaticDataType.STATIC_DATA_PARTNER_LEVEL));
			Utils.RegisterObject(L, translator, -4, "STATIC_DATA_PARTNER_STAR", (StaticDataType.STATIC_DATA_PARTNER_STAR));
			Utils.RegisterObject(L, translator, -4, "STATIC_DATA_PARTNER_STAGE", (StaticDataType.STATIC_DATA_PARTNER_STAGE));
			Utils.RegisterObject(L, translator, -4, "STATIC_DATA_PARTNER_EQUIP", (StaticDataType.STATIC_DATA_PARTNER_EQUIP));
			Utils.RegisterObject(L, translator, -4, "STATIC_DATA_EQUIPMENT_BASE", (StaticDataType.STATIC_DATA_EQUIPMENT_BASE));
			Utils.RegisterObject(L, translator, -4, "STATIC_DATA_EQUIPMENT_ENCHANT", (StaticDataType.STATIC_DATA_EQUIPMENT_ENCHANT));
			Utils.RegisterObject(L, translator, -4, "STATIC_DATA_EQUIPMENT_SUIT", (StaticDataType.STATIC_DATA_EQUIPMENT_SUIT));
			Utils.RegisterObject(L, translator, -4, "STATIC_DATA_EQUIPMENT_STR", (StaticDataType.STATIC_DATA_EQUIPMENT_STR));
			Utils.RegisterObject(L, translator, -4, "STATIC_DATA_EQUIPMENT_STR_SUIT", (StaticDataType.STATIC_DATA_EQUIPMENT_STR_SUIT));
			Utils.RegisterObject(L, translator, -4, "STATIC_DATA_EQUIPMENT_SMELT", (StaticDataType.STATIC_DATA_EQUIPMENT_SMELT));
			Utils.RegisterObject(L, translator, -4, "STATIC_DATA_SHENQI", (StaticDataType.STATIC_DATA_SHENQI));
			Utils.RegisterObject(L, translator, -4, "STATIC_DATA_PARTNER_STAMP", (StaticDataType.STATIC_DATA_PARTNER_STAMP));
			Utils.RegisterObject(L, translator, -4, "STATIC_DATA_MAGATAMA_STR", (StaticDataType.STATIC_DATA_MAGATAMA_STR));
			Utils.RegisterObject(L, translator, -4, "STATIC_DATA_TITLE_STR", (StaticDataType.STATIC_DATA_TITLE_STR));
			// STATIC_DATA_MAX is registered like any other member and is accepted by name in
			// __CastFrom as well.
			Utils.RegisterObject(L, translator, -4, "STATIC_DATA_MAX", (StaticDataType.STATIC_DATA_MAX));
			
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
			Utils.EndClassRegister(typeof(StaticDataType), L, translator);
		}
		
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CastFrom(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = XLua.LuaDLL.Lua.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // Numbers are cast directly without a range check, so a number with no member
                // still passes through as a StaticDataType value.
                translator.PushStaticDataType(L, (StaticDataType)XLua.LuaDLL.Lua.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Fifteen exact comparisons follow; to add a member, add both a RegisterObject
                // line above and a branch here, or the name will be readable from Lua but rejected
                // by __CastFrom.
                if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "STATIC_DATA_PARTNER_LEVEL"))
				{
					translator.PushStaticDataType(L, StaticDataType.STATIC_DATA_PARTNER_LEVEL);
				}
				else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "STATIC_DATA_PARTNER_STAR"))
				{
					translator.PushStaticDataType(L, StaticDataType.STATIC_DATA_PARTNER_STAR);
				}
				else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "STATIC_DATA_PARTNER_STAGE"))
				{
					translator.PushStaticDataType(L, StaticDataType.STATIC_DATA_PARTNER_STAGE);
				}
				else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "STATIC_DATA_PARTNER_EQUIP"))
				{
					translator.PushStaticDataType(L, StaticDataType.STATIC_DATA_PARTNER_EQUIP);
				}
				else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "STATIC_DATA_EQUIPMENT_BASE"))
				{
					translator.PushStaticDataType(L, StaticDataType.STATIC_DATA_EQUIPMENT_BASE);
				}
				else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "STATIC_DATA_EQUIPMENT_ENCHANT"))
				{
					translator.PushStaticDataType(L, StaticDataType.STATIC_DATA_EQUIPMENT_ENCHANT);
				}
				else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "STATIC_DATA_EQUIPMENT_SUIT"))
				{
					translator.PushStaticDataType(L, StaticDataType.STATIC_DATA_EQUIPMENT_SUIT);
				}
				else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "STATIC_DATA_EQUIPMENT_STR"))
				{
					translator.PushStaticDataType(L, StaticDataType.STATIC_DATA_EQUIPMENT_STR);
				}
				else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "STATIC_DATA_EQUIPMENT_STR_SUIT"))
				{
					translator.PushStaticDataType(L, StaticDataType.STATIC_DATA_EQUIPMENT_STR_SUIT);
				}
				else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "STATIC_DATA_EQUIPMENT_SMELT"))
				{
					translator.PushStaticDataType(L, StaticDataType.STATIC_DATA_EQUIPMENT_SMELT);
				}
				else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "STATIC_DATA_SHENQI"))
				{
					translator.PushStaticDataType(L, StaticDataType.STATIC_DATA_SHENQI);
				}
				else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "STATIC_DATA_PARTNER_STAMP"))
				{
					translator.PushStaticDataType(L, StaticDataType.STATIC_DATA_PARTNER_STAMP);
				}
				else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "STATIC_DATA_MAGATAMA_STR"))
				{
					translator.PushStaticDataType(L, StaticDataType.STATIC_DATA_MAGATAMA_STR);
				}
				else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "STATIC_DATA_TITLE_STR"))
				{
					translator.PushStaticDataType(L, StaticDataType.STATIC_DATA_TITLE_STR);
				}
				else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "STATIC_DATA_MAX"))
				{
					translator.PushStaticDataType(L, StaticDataType.STATIC_DATA_MAX);
				}
				else
				{
					// Reached when the string matches none of the fifteen names.
					return XLua.LuaDLL.Lua.luaL_error(L, "invalid string for StaticDataType!");
				}
            }
            else
            {
                // Any other Lua type, including a missing argument, ends in this error.
                return XLua.LuaDLL.Lua.luaL_error(L, "invalid lua type for StaticDataType! Expect number or string, got + " + lua_type);
            }
            // One StaticDataType value is returned to Lua.
            return 1;
        }
    }

    /// <summary>
    /// Lua binding for SkillType; the registered names run from SkillType_1 to SkillType_6.
    /// </summary>
    public class SkillTypeWrap 
    {
        public SkillTypeWrap()
        {
        }
		
		public static void __Register(System.IntPtr L) 
		{
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Utils.BeginObjectRegister(typeof(SkillType), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(SkillType), L, translator, null, null, null, null, null);
			// 7 is the six constants below plus __CastFrom.
			Utils.BeginClassRegister(typeof(SkillType), L, null, 7, 0, 0);
			Utils.RegisterObject(L, translator, -4, "SkillType_1", (SkillType.SkillType_1));
			Utils.RegisterObject(L, translator, -4, "SkillType_2", (SkillType.SkillType_2));
			Utils.RegisterObject(L, translator, -4, "SkillType_3", (SkillType.SkillType_3));
			Utils.RegisterObject(L, translator, -4, "SkillType_4", (SkillType.SkillType_4));
			Utils.RegisterObject(L, translator, -4, "SkillType_5", (SkillType.SkillType_5));
			Utils.RegisterObject(L, translator, -4, "SkillType_6", (SkillType.SkillType_6));
			
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
			Utils.EndClassRegister(typeof(SkillType), L, translator);
		}
		
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CastFrom(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = XLua.LuaDLL.Lua.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The number path ignores the name list: 0 is cast to SkillType even though no
                // SkillType_0 name is registered.
                translator.PushSkillType(L, (SkillType)XLua.LuaDLL.Lua.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Only the six exact names are accepted, so the string "SkillType_0" reaches the
                // error branch while the number 0 does not.
                if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "SkillType_1"))
				{
					translator.PushSkillType(L, SkillType.SkillType_1);
				}
				else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "SkillType_2"))
				{
					translator.PushSkillType(L, SkillType.SkillType_2);
				}
				else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "SkillType_3"))
				{
					translator.PushSkillType(L, SkillType.SkillType_3);
				}
				else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "SkillType_4"))
				{
					translator.PushSkillType(L, SkillType.SkillType_4);
				}
				else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "SkillType_5"))
				{
					translator.PushSkillType(L, SkillType.SkillType_5);
				}
				else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "SkillType_6"))
				{
					translator.PushSkillType(L, SkillType.SkillType_6);
				}
				else
				{
					// Unmatched strings raise a Lua error instead of pushing a value.
					return XLua.LuaDLL.Lua.luaL_error(L, "invalid string for SkillType!");
				}
            }
            else
            {
                // Non-number, non-string input is rejected with the received type in the message.
                return XLua.LuaDLL.Lua.luaL_error(L, "invalid lua type for SkillType! Expect number or string, got + " + lua_type);
            }
            // A single SkillType result is left on the stack.
            return 1;
        }
    }

    /// <summary>
    /// Lua binding for SkillFuncType with two registered members.
    /// </summary>
    public class SkillFuncTypeWrap 
    {
        public SkillFuncTypeWrap()
        {
        }
		
		public static void __Register(System.IntPtr L) 
		{
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Utils.BeginObjectRegister(typeof(SkillFuncType), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(SkillFuncType), L, translator, null, null, null, null, null);
			// 3 is the two constants below plus __CastFrom.
			Utils.BeginClassRegister(typeof(SkillFuncType), L, null, 3, 0, 0);
			Utils.RegisterObject(L, translator, -4, "SkillFuncType_Normal", (SkillFuncType.SkillFuncType_Normal));
			Utils.RegisterObject(L, translator, -4, "SkillFuncType_Specail2", (SkillFuncType.SkillFuncType_Specail2));
			
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
			Utils.EndClassRegister(typeof(SkillFuncType), L, translator);
		}
		
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CastFrom(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = XLua.LuaDLL.Lua.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // Integers are cast unchecked, so values other than the two registered members
                // still come back as SkillFuncType.
                translator.PushSkillFuncType(L, (SkillFuncType)XLua.LuaDLL.Lua.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Comparison is exact, so Lua must pass the member names spelled as they stand,
                // SkillFuncType_Specail2 included.
                if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "SkillFuncType_Normal"))
				{
					translator.PushSkillFuncType(L, SkillFuncType.SkillFuncType_Normal);
				}
				else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "SkillFuncType_Specail2"))
				{
					translator.PushSkillFuncType(L, SkillFuncType.SkillFuncType_Specail2);
				}
				else
				{
					// Any other string, even one that differs by a single letter from a member
					// name, raises this error.
					return XLua.LuaDLL.Lua.luaL_error(L, "invalid string for SkillFuncType!");
				}
            }
            else
            {
                // Tables, booleans, nil or no argument end here.
                return XLua.LuaDLL.Lua.luaL_error(L, "invalid lua type for SkillFuncType! Expect number or string, got + " + lua_type);
            }
            // One SkillFuncType is returned.
            return 1;
        }
    }

    /// <summary>
    /// Lua binding for BuffType, the longest member list in this namespace, BuffType_0 through
    /// BuffType_16.
    /// </summary>
    public class BuffTypeWrap 
    {
        public BuffTypeWrap()
        {
        }
		
		public static void __Register(System.IntPtr L) 
		{
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Utils.BeginObjectRegister(typeof(BuffType), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(BuffType), L, translator, null, null, null, null, null);
			// 18 is the seventeen constants registered below plus __CastFrom.
			Utils.BeginClassRegister(typeof(BuffType), L, null, 18, 0, 0);
			Utils.RegisterObject(L, translator, -4, "BuffType_0", (BuffType.BuffType_0));
			Utils.RegisterObject(L, translator, -4, "BuffType_1", (BuffType.BuffType_1));
			Utils.RegisterObject(L, translator, -4, "BuffType_2", (BuffType.BuffType_2));
			Utils.RegisterObject(L, translator, -4, "BuffType_3", (BuffType.BuffType_3));
			Utils.RegisterObject(L, translator, -4, "BuffType_4", (BuffType.BuffType_4));
			Utils.RegisterObject(L, translator, -4, "BuffType_5", (BuffType.BuffType_5));
			Utils.RegisterObject(L, translator, -4, "BuffType_6", (BuffType.BuffType_6));
			Utils.RegisterObject(L, translator, -4, "BuffType_7", (BuffType.BuffType_7));
			Utils.RegisterObject(L, translator, -4, "BuffType_8", (BuffType.BuffType_8));
			Utils.RegisterObject(L, translator, -4, "BuffType_9", (BuffType.BuffType_9));
			Utils.RegisterObject(L, translator, -4, "BuffType_10", (BuffType.BuffType_10));
			Utils.RegisterObject(L, translator, -4, "BuffType_11", (BuffType.BuffType_11));
			Utils.RegisterObject(L, translator, -4, "BuffType_12", (BuffType.BuffType_12));
			Utils.RegisterObject(L, translator, -4, "BuffType_13", (BuffType.BuffType_13));
			Utils.RegisterObject(L, translator, -4, "BuffType_14", (BuffType.BuffType_14));
			Utils.RegisterObject(L, translator, -4, "BuffType_15", (BuffType.BuffType_15));
			Utils.RegisterObject(L, translator, -4, "BuffType_16", (BuffType.BuffType_16));
			
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
			Utils.EndClassRegister(typeof(BuffType), L, translator);
		}
		
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CastFrom(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = XLua.LuaDLL.Lua.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The number path casts directly, so 17 yields a BuffType value even though no
                // BuffType_17 name exists, while the string "BuffType_17" is rejected.
                translator.PushBuffType(L, (BuffType)XLua.LuaDLL.Lua.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Matches are whole-string, so "BuffType_1" selects BuffType_1 and never
                // BuffType_10 through BuffType_16, even though it is their prefix; the order of
                // the chain does not change the result.
                if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "BuffType_0"))
				{
					translator.PushBuffType(L, BuffType.BuffType_0);
				}
				else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "BuffType_1"))
				{
					translator.PushBuffType(L, BuffType.BuffType_1);
				}
				else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "BuffType_2"))
				{
					translator.PushBuffType(L, BuffType.BuffType_2);
				}
				else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "BuffType_3"))
				{
					translator.PushBuffType(L, BuffType.BuffType_3);
				}
				else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "BuffType_4"))
				{
					translator.PushBuffType(L, BuffType.BuffType_4);
				}
				else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "BuffType_5"))
				{
					translator.PushBuffType(L, BuffType.BuffType_5);
				}
				else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "BuffType_6"))
				{
					translator.PushBuffType(L, BuffType.BuffType_6);
				}
				else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "BuffType_7"))
				{
					translator.PushBuffType(L, BuffType.BuffType_7);
				}
				else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "BuffType_8"))
				{
					translator.PushBuffType(L, BuffType.BuffType_8);
				}
				else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "BuffType_9"))
				{
					translator.PushBuffType(L, BuffType.BuffType_9);
				}
				else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "BuffType_10"))
				{
					translator.PushBuffType(L, BuffType.BuffType_10);
				}
				else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "BuffType_11"))
				{
					translator.PushBuffType(L, BuffType.BuffType_11);
				}
				else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "BuffType_12"))
				{
					translator.PushBuffType(L, BuffType.BuffType_12);
				}
				else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "BuffType_13"))
				{
					translator.PushBuffType(L, BuffType.BuffType_13);
				}
				else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "BuffType_14"))
				{
					translator.PushBuffType(L, BuffType.BuffType_14);
				}
				else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "BuffType_15"))
				{
					translator.PushBuffType(L, BuffType.BuffType_15);
				}
				else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "BuffType_16"))
				{
					translator.PushBuffType(L, BuffType.BuffType_16);
				}
				else
				{
					// Reached after all seventeen name tests fail.
					return XLua.LuaDLL.Lua.luaL_error(L, "invalid string for BuffType!");
				}
            }
            else
            {
                // Any argument that is neither a number nor a string raises this error.
                return XLua.LuaDLL.Lua.luaL_error(L, "invalid lua type for BuffType! Expect number or string, got + " + lua_type);
            }
            // The single pushed BuffType is the result.
            return 1;
        }
    }

    /// <summary>
    /// Lua binding for AnimatorTimeScaleType with four registered members.
    /// </summary>
    public class AnimatorTimeScaleTypeWrap 
    {
        public AnimatorTimeScaleTypeWrap()
        {
        }
		
		public static void __Register(System.IntPtr L) 
		{
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Utils.BeginObjectRegister(typeof(AnimatorTimeScaleType), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(AnimatorTimeScaleType), L, translator, null, null, null, null, null);
			// 5 is the four constants below plus __CastFrom.
			Utils.BeginClassRegister(typeof(AnimatorTimeScaleType), L, null, 5, 0, 0);
			Utils.RegisterObject(L, translator, -4, "AnimatorTimeScaleType_Unknown", (AnimatorTimeScaleType.AnimatorTimeScaleType_Unknown));
			Utils.RegisterObject(L, translator, -4, "AnimatorTimeScaleType_Constant", (AnimatorTimeScaleType.AnimatorTimeScaleType_Constant));
			Utils.RegisterObject(L, translator, -4, "AnimatorTimeScaleType_Accelerated", (AnimatorTimeScaleType.AnimatorTimeScaleType_Accelerated));
			// The _Max member is registered and convertible by name like the others.
			Utils.RegisterObject(L, translator, -4, "AnimatorTimeScaleType_Max", (AnimatorTimeScaleType.AnimatorTimeScaleType_Max));
			
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
			Utils.EndClassRegister(typeof(AnimatorTimeScaleType), L, translator);
		}
		
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CastFrom(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = XLua.LuaDLL.Lua.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // Integers are cast without checking, so a number with no member still passes
                // through.
                translator.PushAnimatorTimeScaleType(L, (AnimatorTimeScaleType)XLua.LuaDLL.Lua.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Four exact name tests in registration order; the first equal name is pushed.
                if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "AnimatorTimeScaleType_Unknown"))
				{
					translator.PushAnimatorTimeScaleType(L, AnimatorTimeScaleType.AnimatorTimeScaleType_Unknown);
				}
				else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "AnimatorTimeScaleType_Constant"))
				{
					translator.PushAnimatorTimeScaleType(L, AnimatorTimeScaleType.AnimatorTimeScaleType_Constant);
				}
				else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "AnimatorTimeScaleType_Accelerated"))
				{
					translator.PushAnimatorTimeScaleType(L, AnimatorTimeScaleType.AnimatorTimeScaleType_Accelerated);
				}
				else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "AnimatorTimeScaleType_Max"))
				{
					translator.PushAnimatorTimeScaleType(L, AnimatorTimeScaleType.AnimatorTimeScaleType_Max);
				}
				else
				{
					// A string matching none of the four names raises a Lua error.
					return XLua.LuaDLL.Lua.luaL_error(L, "invalid string for AnimatorTimeScaleType!");
				}
            }
            else
            {
                // Other Lua types, including a missing argument, are rejected here.
                return XLua.LuaDLL.Lua.luaL_error(L, "invalid lua type for AnimatorTimeScaleType! Expect number or string, got + " + lua_type);
            }
            // Exactly one AnimatorTimeScaleType value is returned to the Lua caller.
            return 1;
        }
    }

}
