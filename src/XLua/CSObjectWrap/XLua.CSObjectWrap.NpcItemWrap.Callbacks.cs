/*
 * Connects the fields of one NpcItem to Lua. Each getter finds the ObjectTranslator for the Lua
 * state, takes the NpcItem in stack slot 1, pushes one field and returns one result. Each setter
 * takes the same slot-1 object, converts slot 2 to the field's type and assigns it, returning no
 * results. The constructor callback builds a new NpcItem only when the stack holds exactly one
 * value. Every callback catches any C# exception and raises it as a Lua error whose text starts
 * with "c# exception:", so a failure reaches the Lua caller as an ordinary Lua error.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// The field getters and setters and the constructor that XLua.CSObjectWrap.NpcItemWrap.cs registers:
    /// a getter pushes the field of the NpcItem in slot 1, a setter assigns the value in slot 2.
    /// </summary>
    public partial class NpcItemWrap
    {
        /// <summary>
        /// Lua callback that builds an NpcItem with its parameterless constructor and pushes it as
        /// the single result. Any stack size other than one skips construction and falls through to
        /// the invalid-arguments error at the end.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(RealStatePtr L)
        {
            try
            {
                // The translator belongs to this Lua state L, and it is what wraps the new C#
                // object into a Lua value.
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Exactly one stack value is the only shape accepted. With two or more values, for
                // example a call that passes an extra argument, the branch is skipped and control
                // reaches the error after the try block.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    NpcItem gen_ret = new NpcItem();
                    translator.Push(L, gen_ret);
                    // One value, the new NpcItem, is left on the stack for the caller.
                    return 1;
                }
            }
            catch(System.Exception gen_e)
            {
                // Any exception from the constructor or from Push becomes a Lua error: "c#
                // exception:" followed by the exception's text. luaL_error raises the Lua error,
                // and its int result is returned only to satisfy the callback's return type.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when the stack-count check fails, so a mismatched call reports this
            // fixed message instead of a C# exception.
            return LuaAPI.luaL_error(L, "invalid arguments to NpcItem constructor!");
        }

        /// <summary>
        /// Getter for ID: pushes the value of the NpcItem in slot 1 with the 64-bit push and
        /// returns 1 result. A large value such as 5000000000 therefore reaches Lua without being
        /// cut to 32 bits.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_ID(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 holds the object the field is read from. If it is not an NpcItem, the
                // cast throws InvalidCastException. If it comes back null, the field access throws
                // NullReferenceException. Either exception is caught below and raised as a Lua
                // error.
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushint64(L, gen_to_be_invoked.ID);
            }
            catch(System.Exception gen_e)
            {
                // On failure nothing is returned as a value; the caller gets a Lua error instead
                // of a result.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // The single value pushed above is the getter's only result.
            return 1;
        }

        /// <summary>
        /// Getter for IsKillStar, pushed as a Lua integer. The paired setter narrows what it stores
        /// to 0–255, so a value written from Lua as 300 reads back here as 44.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_IsKillStar(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                // The stored value is widened to the integer push without loss; 255 reads back as
                // 255.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.IsKillStar);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for Script: pushes the string held by the NpcItem in slot 1 as a Lua string and
        /// returns one result. The text is whatever was last assigned, either from C# or through
        /// _s_set_Script.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Script(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                // The string push turns the C# string into a Lua string value for the caller.
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.Script);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for NamePrefix: the same string path as Script, reading the NpcItem from slot 1
        /// and leaving one Lua string on the stack.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_NamePrefix(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.NamePrefix);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for Resource: pushes this string field of the slot-1 NpcItem as one Lua string
        /// result. A wrong object in slot 1 ends in a Lua error instead.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Resource(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.Resource);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for ResourceB: pushes the string field in the same way as Resource. The two
        /// fields are read and written independently, and no code here links them.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_ResourceB(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.ResourceB);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for BreakTime: pushes the value as a Lua number. The paired setter stores a
        /// float, so a 0.1 written from Lua reads back as about 0.100000001, the float's exact
        /// value.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_BreakTime(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                // The number push widens the stored float to a Lua number without further
                // rounding.
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.BreakTime);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for TriggerType: hands the string array to translator.Push, which decides how the
        /// array appears on the Lua side. The callback still returns exactly one value.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_TriggerType(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                // Push is used rather than a primitive push because the value is an array, not a
                // number, string or boolean.
                translator.Push(L, gen_to_be_invoked.TriggerType);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for Photo: pushes this string field of the slot-1 NpcItem as one Lua string
        /// result.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Photo(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.Photo);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for NpcType, pushed as a Lua integer. Values written through _s_set_NpcType are
        /// cut to their low 8 bits, so this getter only ever sees 0–255 from that path.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_NpcType(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.NpcType);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for Level: pushes the int as a Lua integer and returns one result. _s_set_Level
        /// assigns whatever int xlua_tointeger yields, with no range check.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Level(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.Level);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for DropType: reads the slot-1 NpcItem and pushes this int field as a single Lua
        /// integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_DropType(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.DropType);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for DropToKillerCnt: pushes this int field as one Lua integer. A failure to get
        /// an NpcItem from slot 1 becomes a Lua error instead.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_DropToKillerCnt(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.DropToKillerCnt);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for Nation: one Lua integer result taken from the NpcItem in slot 1.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Nation(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.Nation);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for ChaseRange: pushes this integer field unchanged. No scaling or unit
        /// conversion is applied between C# and Lua here.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_ChaseRange(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.ChaseRange);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for RunSpeed: pushes the value as a Lua number. Because _s_set_RunSpeed narrows
        /// to float, a Lua write of 2.3 reads back as about 2.29999995.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_RunSpeed(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.RunSpeed);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for WarNpcType: pushes this int field of the slot-1 NpcItem as one Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_WarNpcType(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.WarNpcType);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for WarSealType: a single Lua integer result, read through the translator of this
        /// Lua state.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_WarSealType(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.WarSealType);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for WarSealMaxNum: pushes the stored int as is. Nothing here enforces it as a
        /// maximum, so any int the setter received is returned.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_WarSealMaxNum(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.WarSealMaxNum);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for WarChargeMaxNum: pushes the int unchanged as one Lua integer. Like
        /// WarSealMaxNum, no limit is checked here.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_WarChargeMaxNum(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.WarChargeMaxNum);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for SpringRange: pushes the value as a Lua number. Values arriving through the
        /// paired setter have already been rounded to float precision.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_SpringRange(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.SpringRange);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for DoubleTestRange: pushes a Lua number. Despite the name, the paired setter
        /// stores a float, so reads carry float precision.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_DoubleTestRange(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.DoubleTestRange);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for GatherIconName: pushes this string field of the slot-1 NpcItem as one Lua
        /// string.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_GatherIconName(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.GatherIconName);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for GatherType, pushed as a Lua integer. The paired setter keeps only the low 8
        /// bits, so a Lua write of 256 reads back as 0.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_GatherType(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.GatherType);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for GatherItemType: pushes this int field as a single Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_GatherItemType(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.GatherItemType);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for SocialActionId: one Lua integer taken from the NpcItem in slot 1. A
        /// non-NpcItem in slot 1 becomes a Lua error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_SocialActionId(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.SocialActionId);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for ToolType: pushes this int field unchanged as one Lua integer result.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_ToolType(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.ToolType);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for ToolLevelLimit: pushes the stored int. No limit is compared or enforced here.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_ToolLevelLimit(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.ToolLevelLimit);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for CostVigour: pushes this int field as one Lua integer. Negative values pass
        /// through unchanged.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_CostVigour(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.CostVigour);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for CostDurability: pushes this int field as one Lua integer, with no clamping.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_CostDurability(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.CostDurability);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for Itemid: passes the int array to translator.Push, which produces the Lua-side
        /// value. The callback reports one result whatever the array's length.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Itemid(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.Itemid);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for InteractiveAction: pushes this string field as one Lua string result.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_InteractiveAction(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.InteractiveAction);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for InteractiveBubble: pushes this int field of the slot-1 NpcItem as a Lua
        /// integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_InteractiveBubble(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.InteractiveBubble);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for TaskIds: the long array goes through translator.Push, the same path the other
        /// array fields use, and leaves one value on the stack.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_TaskIds(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.TaskIds);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for TalkFontIds: pushes the string array through the translator as one result. It
        /// shares its element type with TriggerType.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_TalkFontIds(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.TalkFontIds);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for CarryType: pushes this int field as one Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_CarryType(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.CarryType);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for SpecialSkillId: uses the 64-bit push, as ID does, so values wider than 32
        /// bits arrive in Lua intact.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_SpecialSkillId(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushint64(L, gen_to_be_invoked.SpecialSkillId);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for FireEffect: pushes this int field as a single Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_FireEffect(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.FireEffect);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for Springer: pushes this int field of the slot-1 NpcItem unchanged.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Springer(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.Springer);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for FightAttackFreq: pushes this int field as is; no time or rate conversion
        /// happens here.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_FightAttackFreq(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.FightAttackFreq);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for AITemplate: pushes this int field as one Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_AITemplate(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.AITemplate);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for Initiative: pushes this int field. Any int, including 0 and negatives, is
        /// returned unchanged.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Initiative(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.Initiative);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for Recuperate: pushes this int field as a single Lua integer result.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Recuperate(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.Recuperate);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for ModifyRatio: pushes the stored int. No division or percentage scaling is
        /// applied on the way to Lua.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_ModifyRatio(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.ModifyRatio);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for NpcBasePackage: pushes this int field as one Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_NpcBasePackage(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.NpcBasePackage);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for CollideRadius, pushed as a Lua integer. The paired setter narrows to byte, so
        /// a Lua write of 260 reads back here as 4.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_CollideRadius(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.CollideRadius);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for Radius: pushes this int field. Unlike CollideRadius, its setter does no
        /// narrowing cast.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Radius(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.Radius);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for SkillStr: despite the name, it is pushed as a 64-bit integer, not a string;
        /// the paired setter reads it with lua_toint64.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_SkillStr(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushint64(L, gen_to_be_invoked.SkillStr);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for BornBuffId: pushes this int field as one Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_BornBuffId(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.BornBuffId);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for DropID: pushes this int field of the slot-1 NpcItem as a Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_DropID(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.DropID);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for DropRankID: one Lua integer result from this int field.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_DropRankID(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.DropRankID);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for DropMeetLevel: pushes the stored int; nothing is compared against it here.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_DropMeetLevel(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.DropMeetLevel);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for EnemyVal: pushes this int field as one Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_EnemyVal(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.EnemyVal);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for ExpAwardPoor: pushes this int field unchanged.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_ExpAwardPoor(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.ExpAwardPoor);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for CapitalAwardPoor: pushes this int field as a single Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_CapitalAwardPoor(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.CapitalAwardPoor);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for DropIDPoor: pushes this int field; it is read and written independently of
        /// DropID.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_DropIDPoor(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.DropIDPoor);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for CapitalAward: pushes this int field as one Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_CapitalAward(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.CapitalAward);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for ExpAward: pushes this int field; it is separate storage from ExpAwardPoor.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_ExpAward(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.ExpAward);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for BornTime, pushed as a Lua integer. The paired setter keeps only 16 bits, so a
        /// Lua write of 70000 reads back as 4464.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_BornTime(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.BornTime);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for BornEffect: pushes this int field as one Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_BornEffect(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.BornEffect);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for BornSound: pushes this int field of the slot-1 NpcItem.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_BornSound(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.BornSound);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for BossbgSound: pushes this int field as a single Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_BossbgSound(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.BossbgSound);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for DeadEffect: pushes this int field unchanged.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_DeadEffect(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.DeadEffect);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for DestroyEffect: pushes this int field as one Lua integer. It is stored apart
        /// from DeadEffect.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_DestroyEffect(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.DestroyEffect);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for EventLoadEffect: pushes this int field as one Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_EventLoadEffect(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.EventLoadEffect);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for BornStand: pushes this int field unchanged.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_BornStand(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.BornStand);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for PatrolMode: pushes this int field; no mapping to named modes is done here.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_PatrolMode(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.PatrolMode);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for PatrolRange: pushes this int field as one Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_PatrolRange(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.PatrolRange);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for NPCLiveTime: pushes this int field; the value is not converted to any time
        /// unit here.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_NPCLiveTime(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.NPCLiveTime);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for Weapon: pushes this int field as a Lua integer, not as an object.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Weapon(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.Weapon);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for ActivatedRide: pushes this int field as one Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_ActivatedRide(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.ActivatedRide);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for Appear, pushed as a Lua integer. The paired setter narrows to byte, so Lua
        /// writes of -1 read back as 255.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Appear(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.Appear);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for ImmediatelyCreate, pushed as a Lua integer rather than a boolean. The byte
        /// setter means Lua sees 0–255 here, not true or false.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_ImmediatelyCreate(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.ImmediatelyCreate);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for NotDecrease: pushes this int field. Unlike its byte-narrowed neighbours, it
        /// keeps the full int range.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_NotDecrease(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.NotDecrease);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for AttackDontRotation, pushed as a Lua integer. The paired setter stores only
        /// its low 8 bits.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_AttackDontRotation(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.AttackDontRotation);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for PatrolSpeed: pushes this int field. Unlike RunSpeed, it is an integer, not a
        /// float.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_PatrolSpeed(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.PatrolSpeed);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for AlertRange: pushes this int field as one Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_AlertRange(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.AlertRange);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for AlertSpeed: pushes this int field as an integer, with no fractional part.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_AlertSpeed(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.AlertSpeed);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for DisappearTime: pushes this int field as one Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_DisappearTime(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.DisappearTime);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for KillGuildDropId: pushes this int field of the slot-1 NpcItem.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_KillGuildDropId(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.KillGuildDropId);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for BaseGuildDropId: pushes this int field. It is stored independently of
        /// KillGuildDropId.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_BaseGuildDropId(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.BaseGuildDropId);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for NpcPatrolPackage: pushes this int field as one Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_NpcPatrolPackage(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.NpcPatrolPackage);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for ScaleMode, pushed as a Lua integer. The paired setter keeps 16 bits, so
        /// values stay within 0–65535.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_ScaleMode(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.ScaleMode);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for ScaleEffect, pushed as a Lua integer. It is limited the same way as ScaleMode
        /// when written from Lua.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_ScaleEffect(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.ScaleEffect);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for StableValueDecRate: pushes this int field; any rate scaling is left to the
        /// caller.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_StableValueDecRate(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.StableValueDecRate);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for HPToStableRate: pushes this int field as one Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_HPToStableRate(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.HPToStableRate);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for StableZeroTimeAdd: pushes this int field unchanged.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_StableZeroTimeAdd(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.StableZeroTimeAdd);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for PhotoType, pushed as a Lua integer. The paired setter narrows to byte; it is
        /// stored apart from the string field Photo.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_PhotoType(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.PhotoType);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for PhotoLv, pushed as a Lua integer. The byte setter wraps writes above 255, for
        /// example 257 becomes 1.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_PhotoLv(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.PhotoLv);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for LifeTime: pushes this int field. It is separate from NPCLiveTime, and no code
        /// here relates the two.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_LifeTime(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.LifeTime);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for NoSpring: pushes this int field as an integer, not a boolean, so Lua sees
        /// numbers such as 0 or 1.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_NoSpring(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.NoSpring);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for NpcKillType: pushes this int field as one Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_NpcKillType(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.NpcKillType);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for HPBelowRate: pushes this int field unchanged.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_HPBelowRate(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.HPBelowRate);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for RandomMove: pushes this int field as one Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_RandomMove(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.RandomMove);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for PurposeType: pushes this int field of the slot-1 NpcItem.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_PurposeType(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.PurposeType);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for Sound: pushes this int field as one Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Sound(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.Sound);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for SoundDesc: pushes this int field as an integer, not as text.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_SoundDesc(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.SoundDesc);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for VisualRange, pushed as a Lua integer. The paired setter narrows to 16 bits,
        /// so a write of 65536 reads back as 0.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_VisualRange(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.VisualRange);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for FixBeDamaged: pushes the value as a Lua number. Writes through its setter are
        /// rounded to float precision first.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_FixBeDamaged(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.FixBeDamaged);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for RefreshTargetHB: pushes this int field as one Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_RefreshTargetHB(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.RefreshTargetHB);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for WaitAction: pushes this int field unchanged.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_WaitAction(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.WaitAction);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for CGShowDes: pushes this int field as a Lua integer, not a string.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_CGShowDes(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.CGShowDes);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for Quality: pushes this int field as one Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Quality(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.Quality);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for showSummon: pushes this int field. The lower-case name is the field name as
        /// it stands and is also what the setter assigns.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_showSummon(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.showSummon);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for ReturnRange: pushes this int field as one Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_ReturnRange(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.ReturnRange);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for TextPhoto: pushes this string field as one Lua string.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_TextPhoto(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.TextPhoto);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for LockScale: pushes the value as a Lua number. A Lua write of 1.1 is stored as
        /// a float, about 1.10000002.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_LockScale(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.LockScale);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for LockOffset: pushes the value as a Lua number, with the same float rounding on
        /// writes as LockScale.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_LockOffset(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.LockOffset);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for GuideNpcType: pushes this int field as one Lua integer. It is separate from
        /// NpcType and WarNpcType.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_GuideNpcType(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.GuideNpcType);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for IsBigBoss: pushes a real Lua boolean. Unlike the byte flags above, Lua
        /// receives true or false, not a number.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_IsBigBoss(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                // The boolean push yields true or false in Lua.
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsBigBoss);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for CanBeLocked: pushes this bool field as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_CanBeLocked(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.CanBeLocked);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for DeadCantDisplace: pushes a Lua boolean from this bool field.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_DeadCantDisplace(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.DeadCantDisplace);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for IsNeedHate: pushes this bool field as one Lua boolean result.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_IsNeedHate(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsNeedHate);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for Level5Hide: pushes this bool field as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Level5Hide(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.Level5Hide);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for Taplogo, pushed as a Lua integer. The paired setter keeps only 8 bits of what
        /// Lua writes.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Taplogo(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.Taplogo);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for Bbtime: pushes this int field as one Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Bbtime(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.Bbtime);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for Fixed: pushes this int field as an integer, not a boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Fixed(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.Fixed);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for BossCameraId: pushes this int field as one Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_BossCameraId(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.BossCameraId);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Getter for HitRadius: pushes the value as a Lua number. Like the other float fields, it
        /// carries float precision from the setter.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_HitRadius(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_invoked = (NpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.HitRadius);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Setter for ID: reads slot 2 as a 64-bit integer and assigns it to the NpcItem in slot 1.
        /// It returns 0 because a setter leaves no Lua results.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_ID(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The target is taken from slot 1 and the new value from slot 2. A wrong or null
                // slot-1 object throws and is reported as a Lua error, leaving every field
                // unchanged.
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                // Converting into a local before assigning means an exception during conversion
                // leaves ID as it was.
                long gen_value = LuaAPI.lua_toint64(L, 2);
                gen_to_be_set.ID = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Zero results: nothing is pushed after a successful assignment.
            return 0;
        }

        /// <summary>
        /// Setter for IsKillStar: reads slot 2 as an int and narrows it to byte before assigning.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_IsKillStar(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                // The byte cast keeps only the low 8 bits in an unchecked context: 300 becomes 44
                // and -1 becomes 255. No range error is raised.
                byte gen_value = (byte)LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.IsKillStar = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for Script: converts slot 2 with lua_tostring and replaces the field's previous
        /// string with the result.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Script(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                // The string is read from slot 2 only; slot 1 is never read as text.
                string gen_value = LuaAPI.lua_tostring(L, 2);
                gen_to_be_set.Script = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for NamePrefix: stores the lua_tostring conversion of slot 2 in place of the old
        /// string.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_NamePrefix(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                string gen_value = LuaAPI.lua_tostring(L, 2);
                gen_to_be_set.NamePrefix = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for Resource: replaces the field with the string lua_tostring reads from slot 2.
        /// No other field changes.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Resource(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                string gen_value = LuaAPI.lua_tostring(L, 2);
                gen_to_be_set.Resource = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for ResourceB: stores the string from slot 2 and leaves Resource untouched.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_ResourceB(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                string gen_value = LuaAPI.lua_tostring(L, 2);
                gen_to_be_set.ResourceB = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for BreakTime: reads slot 2 as a Lua number and narrows it to float before
        /// assigning.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_BreakTime(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                // The float cast rounds to the nearest float: 0.1 becomes about 0.100000001, and
                // magnitudes beyond the float range become infinity.
                float gen_value = (float)LuaAPI.lua_tonumber(L, 2);
                gen_to_be_set.BreakTime = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for TriggerType: asks the translator to convert slot 2 into a string array and
        /// assigns that array to the field, replacing the old reference.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_TriggerType(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                string[] gen_value;
                // translator.Get fills the out variable from slot 2. If it throws, the catch below
                // reports it and the field keeps its old array.
                translator.Get(L, 2, out gen_value);
                gen_to_be_set.TriggerType = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for Photo: replaces this string field with the lua_tostring conversion of slot 2.
        /// The byte field PhotoType is not touched.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Photo(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                string gen_value = LuaAPI.lua_tostring(L, 2);
                gen_to_be_set.Photo = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for NpcType: reads an int from slot 2 and keeps its low 8 bits, so 511 is stored
        /// as 255 and 256 as 0.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_NpcType(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                byte gen_value = (byte)LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.NpcType = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for Level: assigns the int from xlua_tointeger directly, with no cast or range
        /// check, so negatives and 0 are stored as given.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Level(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.Level = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for DropType: stores the slot-2 int unchanged on the slot-1 NpcItem.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_DropType(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.DropType = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for DropToKillerCnt: stores the slot-2 int as is. A negative count is accepted,
        /// because nothing here checks it.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_DropToKillerCnt(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.DropToKillerCnt = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for Nation: stores the int read from slot 2, and returns no results.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Nation(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.Nation = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for ChaseRange: stores the slot-2 int unchanged; no unit conversion is applied.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_ChaseRange(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.ChaseRange = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for RunSpeed: narrows the Lua number in slot 2 to float, so 2.3 is stored as
        /// about 2.29999995.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_RunSpeed(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                float gen_value = (float)LuaAPI.lua_tonumber(L, 2);
                gen_to_be_set.RunSpeed = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for WarNpcType: stores the slot-2 int directly on the target.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_WarNpcType(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.WarNpcType = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for WarSealType: stores the int read from slot 2 unchanged.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_WarSealType(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.WarSealType = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for WarSealMaxNum: stores the slot-2 int. No comparison with any current count is
        /// made.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_WarSealMaxNum(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.WarSealMaxNum = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for WarChargeMaxNum: stores the slot-2 int directly, with no bound check.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_WarChargeMaxNum(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.WarChargeMaxNum = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for SpringRange: narrows the slot-2 Lua number to float before assigning, so fine
        /// fractions round to float precision.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_SpringRange(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                float gen_value = (float)LuaAPI.lua_tonumber(L, 2);
                gen_to_be_set.SpringRange = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for DoubleTestRange: narrows the slot-2 number to float. Precision beyond about
        /// seven significant digits is lost.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_DoubleTestRange(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                float gen_value = (float)LuaAPI.lua_tonumber(L, 2);
                gen_to_be_set.DoubleTestRange = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for GatherIconName: replaces the field with the lua_tostring conversion of slot
        /// 2.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_GatherIconName(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                string gen_value = LuaAPI.lua_tostring(L, 2);
                gen_to_be_set.GatherIconName = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for GatherType: keeps the low 8 bits of the slot-2 int, so 258 is stored as 2.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_GatherType(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                byte gen_value = (byte)LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.GatherType = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for GatherItemType: stores the slot-2 int unchanged. Unlike GatherType, it is not
        /// narrowed.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_GatherItemType(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.GatherItemType = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for SocialActionId: stores the int read from slot 2 directly.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_SocialActionId(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.SocialActionId = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for ToolType: stores the slot-2 int unchanged on the slot-1 NpcItem.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_ToolType(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.ToolType = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for ToolLevelLimit: stores the slot-2 int as given; nothing here enforces it as a
        /// limit.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_ToolLevelLimit(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.ToolLevelLimit = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for CostVigour: stores the slot-2 int. Negative values are accepted as they come.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_CostVigour(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.CostVigour = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for CostDurability: stores the int from slot 2 directly, with no clamping.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_CostDurability(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.CostDurability = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for Itemid: converts slot 2 into an int array through the translator and points
        /// the field at the result.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Itemid(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int[] gen_value;
                // If the slot-2 value cannot be turned into an int array and Get throws, the catch
                // turns the exception into a Lua error and Itemid keeps its previous array.
                translator.Get(L, 2, out gen_value);
                gen_to_be_set.Itemid = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for InteractiveAction: replaces this string field with the lua_tostring
        /// conversion of slot 2.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_InteractiveAction(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                string gen_value = LuaAPI.lua_tostring(L, 2);
                gen_to_be_set.InteractiveAction = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for InteractiveBubble: stores the slot-2 int unchanged.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_InteractiveBubble(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.InteractiveBubble = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for TaskIds: converts slot 2 into a long array through the translator, so each
        /// element keeps 64-bit range, then assigns it.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_TaskIds(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                long[] gen_value;
                translator.Get(L, 2, out gen_value);
                gen_to_be_set.TaskIds = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for TalkFontIds: converts slot 2 into a string array through the translator and
        /// replaces the field's reference with it.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_TalkFontIds(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                string[] gen_value;
                translator.Get(L, 2, out gen_value);
                gen_to_be_set.TalkFontIds = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for CarryType: stores the slot-2 int directly on the target.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_CarryType(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.CarryType = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for SpecialSkillId: reads slot 2 with lua_toint64, so values above the 32-bit
        /// range are kept whole.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_SpecialSkillId(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                long gen_value = LuaAPI.lua_toint64(L, 2);
                gen_to_be_set.SpecialSkillId = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for FireEffect: stores the int read from slot 2 unchanged.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_FireEffect(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.FireEffect = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for Springer: stores the slot-2 int directly, and returns no results.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Springer(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.Springer = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for FightAttackFreq: stores the slot-2 int; a 0 is accepted like any other value.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_FightAttackFreq(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.FightAttackFreq = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for AITemplate: stores the int from slot 2 unchanged.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_AITemplate(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.AITemplate = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for Initiative: stores the slot-2 int as given.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Initiative(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.Initiative = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for Recuperate: stores the slot-2 int directly on the NpcItem in slot 1.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Recuperate(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.Recuperate = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for ModifyRatio: stores the slot-2 int with no scaling, so a 150 written from Lua
        /// is stored as 150.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_ModifyRatio(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.ModifyRatio = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for NpcBasePackage: stores the int read from slot 2 unchanged.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_NpcBasePackage(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.NpcBasePackage = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for CollideRadius: narrows the slot-2 int to byte, so 260 is stored as 4 and -4
        /// as 252.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_CollideRadius(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                byte gen_value = (byte)LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.CollideRadius = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for Radius: stores the slot-2 int in full. Unlike CollideRadius, there is no byte
        /// cast.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Radius(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.Radius = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for SkillStr: reads slot 2 as a 64-bit integer, not a string, and assigns that
        /// number to the field.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_SkillStr(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                long gen_value = LuaAPI.lua_toint64(L, 2);
                gen_to_be_set.SkillStr = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for BornBuffId: stores the slot-2 int unchanged.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_BornBuffId(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.BornBuffId = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for DropID: stores the int read from slot 2 directly.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_DropID(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.DropID = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for DropRankID: stores the slot-2 int unchanged on the target.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_DropRankID(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.DropRankID = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for DropMeetLevel: stores the slot-2 int; nothing compares it with Level here.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_DropMeetLevel(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.DropMeetLevel = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for EnemyVal: stores the int from slot 2 as given.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_EnemyVal(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.EnemyVal = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for ExpAwardPoor: stores the slot-2 int directly; ExpAward is not changed.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_ExpAwardPoor(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.ExpAwardPoor = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for CapitalAwardPoor: stores the slot-2 int unchanged and leaves CapitalAward as
        /// it was.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_CapitalAwardPoor(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.CapitalAwardPoor = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for DropIDPoor: stores the int read from slot 2; DropID is separate and
        /// untouched.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_DropIDPoor(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.DropIDPoor = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for CapitalAward: stores the slot-2 int as given.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_CapitalAward(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.CapitalAward = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for ExpAward: stores the slot-2 int directly on the NpcItem.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_ExpAward(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.ExpAward = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for BornTime: narrows the slot-2 int to ushort before assigning.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_BornTime(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                // The ushort cast keeps the low 16 bits in an unchecked context: 70000 becomes
                // 4464 and -1 becomes 65535.
                ushort gen_value = (ushort)LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.BornTime = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for BornEffect: stores the slot-2 int unchanged.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_BornEffect(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.BornEffect = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for BornSound: stores the int read from slot 2 directly.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_BornSound(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.BornSound = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for BossbgSound: stores the slot-2 int as given.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_BossbgSound(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.BossbgSound = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for DeadEffect: stores the slot-2 int unchanged; DestroyEffect is separate.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_DeadEffect(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.DeadEffect = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for DestroyEffect: stores the int from slot 2 directly on the target.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_DestroyEffect(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.DestroyEffect = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for EventLoadEffect: stores the slot-2 int unchanged.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_EventLoadEffect(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.EventLoadEffect = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for BornStand: stores the int read from slot 2 as given.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_BornStand(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.BornStand = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for PatrolMode: stores the slot-2 int; no check that it matches a known mode.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_PatrolMode(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.PatrolMode = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for PatrolRange: stores the slot-2 int unchanged.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_PatrolRange(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.PatrolRange = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for NPCLiveTime: stores the int from slot 2 directly; no time unit conversion
        /// happens here.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_NPCLiveTime(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.NPCLiveTime = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for Weapon: stores the slot-2 int; it is a number, not an object reference.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Weapon(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.Weapon = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for ActivatedRide: stores the slot-2 int unchanged.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_ActivatedRide(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.ActivatedRide = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for Appear: keeps the low 8 bits of the slot-2 int, so -1 is stored as 255.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Appear(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                byte gen_value = (byte)LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.Appear = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for ImmediatelyCreate: narrows slot 2 to byte. A Lua boolean is not accepted as
        /// such here; the value is read as an integer, and 256 is stored as 0.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_ImmediatelyCreate(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                byte gen_value = (byte)LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.ImmediatelyCreate = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for NotDecrease: stores the slot-2 int in full, with no byte narrowing.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_NotDecrease(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.NotDecrease = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for AttackDontRotation: narrows the slot-2 int to byte, so 257 is stored as 1.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_AttackDontRotation(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                byte gen_value = (byte)LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.AttackDontRotation = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for PatrolSpeed: stores the slot-2 int. A fractional speed cannot be kept, since
        /// the value is read as an integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_PatrolSpeed(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.PatrolSpeed = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for AlertRange: stores the int read from slot 2 unchanged.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_AlertRange(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.AlertRange = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for AlertSpeed: stores the slot-2 int directly.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_AlertSpeed(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.AlertSpeed = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for DisappearTime: stores the slot-2 int as given.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_DisappearTime(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.DisappearTime = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for KillGuildDropId: stores the int from slot 2 unchanged.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_KillGuildDropId(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.KillGuildDropId = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for BaseGuildDropId: stores the slot-2 int; KillGuildDropId is not affected.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_BaseGuildDropId(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.BaseGuildDropId = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for NpcPatrolPackage: stores the slot-2 int directly.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_NpcPatrolPackage(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.NpcPatrolPackage = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for ScaleMode: narrows the slot-2 int to ushort, so 65536 is stored as 0 and
        /// 65537 as 1.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_ScaleMode(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                ushort gen_value = (ushort)LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.ScaleMode = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for ScaleEffect: narrows the slot-2 int to ushort, with the same 16-bit wrap as
        /// ScaleMode.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_ScaleEffect(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                ushort gen_value = (ushort)LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.ScaleEffect = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for StableValueDecRate: stores the slot-2 int unchanged.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_StableValueDecRate(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.StableValueDecRate = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for HPToStableRate: stores the int read from slot 2 directly.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_HPToStableRate(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.HPToStableRate = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for StableZeroTimeAdd: stores the slot-2 int as given.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_StableZeroTimeAdd(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.StableZeroTimeAdd = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for PhotoType: keeps the low 8 bits of the slot-2 int, so 300 is stored as 44.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_PhotoType(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                byte gen_value = (byte)LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.PhotoType = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for PhotoLv: narrows the slot-2 int to byte, so 256 wraps to 0.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_PhotoLv(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                byte gen_value = (byte)LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.PhotoLv = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for LifeTime: stores the slot-2 int unchanged; NPCLiveTime is separate.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_LifeTime(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.LifeTime = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for NoSpring: stores the slot-2 int. A Lua boolean is not treated as a flag here;
        /// the value goes through the integer conversion.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_NoSpring(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.NoSpring = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for NpcKillType: stores the int read from slot 2 directly.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_NpcKillType(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.NpcKillType = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for HPBelowRate: stores the slot-2 int unchanged; no percentage bound is checked.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_HPBelowRate(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.HPBelowRate = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for RandomMove: stores the slot-2 int as given.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_RandomMove(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.RandomMove = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for PurposeType: stores the int from slot 2 directly.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_PurposeType(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.PurposeType = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for Sound: stores the slot-2 int unchanged.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Sound(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.Sound = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for SoundDesc: stores the slot-2 int. It is read as an integer, not a string.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_SoundDesc(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.SoundDesc = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for VisualRange: narrows the slot-2 int to ushort, so 65536 is stored as 0 and -1
        /// as 65535.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_VisualRange(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                ushort gen_value = (ushort)LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.VisualRange = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for FixBeDamaged: narrows the slot-2 Lua number to float before assigning,
        /// rounding to float precision.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_FixBeDamaged(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                float gen_value = (float)LuaAPI.lua_tonumber(L, 2);
                gen_to_be_set.FixBeDamaged = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for RefreshTargetHB: stores the slot-2 int unchanged.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_RefreshTargetHB(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.RefreshTargetHB = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for WaitAction: stores the int read from slot 2 directly.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_WaitAction(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.WaitAction = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for CGShowDes: stores the slot-2 int as given.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_CGShowDes(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.CGShowDes = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for Quality: stores the slot-2 int unchanged.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Quality(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.Quality = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for showSummon: stores the int from slot 2 directly in the lower-case field of
        /// the same name.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_showSummon(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.showSummon = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for ReturnRange: stores the slot-2 int unchanged.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_ReturnRange(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.ReturnRange = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for TextPhoto: replaces this string field with the lua_tostring conversion of
        /// slot 2. Photo is not touched.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_TextPhoto(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                string gen_value = LuaAPI.lua_tostring(L, 2);
                gen_to_be_set.TextPhoto = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for LockScale: narrows the slot-2 number to float, so 1.1 is stored as about
        /// 1.10000002.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_LockScale(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                float gen_value = (float)LuaAPI.lua_tonumber(L, 2);
                gen_to_be_set.LockScale = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for LockOffset: narrows the slot-2 number to float; values beyond float range
        /// become infinity.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_LockOffset(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                float gen_value = (float)LuaAPI.lua_tonumber(L, 2);
                gen_to_be_set.LockOffset = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for GuideNpcType: stores the slot-2 int unchanged.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_GuideNpcType(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.GuideNpcType = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for IsBigBoss: reads slot 2 with Lua truthiness and assigns the resulting bool.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_IsBigBoss(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                // Under Lua's rules only nil and false give false, so a 0 written from Lua sets
                // this field to true.
                bool gen_value = LuaAPI.lua_toboolean(L, 2);
                gen_to_be_set.IsBigBoss = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for CanBeLocked: uses Lua truthiness, so any value other than nil or false,
        /// including 0, stores true.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_CanBeLocked(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                bool gen_value = LuaAPI.lua_toboolean(L, 2);
                gen_to_be_set.CanBeLocked = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for DeadCantDisplace: stores false only for nil or false in slot 2, and true for
        /// any other value.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_DeadCantDisplace(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                bool gen_value = LuaAPI.lua_toboolean(L, 2);
                gen_to_be_set.DeadCantDisplace = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for IsNeedHate: reads slot 2 as a Lua boolean, so an empty string or 0 stores
        /// true.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_IsNeedHate(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                bool gen_value = LuaAPI.lua_toboolean(L, 2);
                gen_to_be_set.IsNeedHate = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for Level5Hide: stores the truthiness of slot 2; a missing value reads as nil and
        /// stores false.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Level5Hide(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                bool gen_value = LuaAPI.lua_toboolean(L, 2);
                gen_to_be_set.Level5Hide = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for Taplogo: keeps the low 8 bits of the slot-2 int, so 511 is stored as 255.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Taplogo(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                byte gen_value = (byte)LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.Taplogo = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for Bbtime: stores the slot-2 int unchanged.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Bbtime(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.Bbtime = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for Fixed: stores the int read from slot 2 directly. It is an integer, not a
        /// boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Fixed(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.Fixed = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for BossCameraId: stores the slot-2 int as given.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_BossCameraId(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.BossCameraId = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Setter for HitRadius: narrows the slot-2 Lua number to float before assigning, so reads
        /// through _g_get_HitRadius show float precision.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_HitRadius(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcItem gen_to_be_set = (NpcItem)translator.FastGetCSObj(L, 1);
                float gen_value = (float)LuaAPI.lua_tonumber(L, 2);
                gen_to_be_set.HitRadius = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
    }
}
