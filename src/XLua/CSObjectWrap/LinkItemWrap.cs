/*
 * Exposes LinkItem to Lua scripts through xLua. __Register fills the tables that let a script
 * create a LinkItem and read or write its sixteen members by name. Every callback follows one
 * pattern: it finds the ObjectTranslator for the Lua state, takes the LinkItem from stack slot 1,
 * and then either pushes the member's value or overwrites the member from slot 2. A C# exception
 * inside any callback is caught and raised as a Lua error instead. The callbacks are private and
 * are reachable only through the tables __Register fills, so registration must run before Lua uses
 * LinkItem.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    using XLua;
    using LuaAPI = XLua.LuaDLL.Lua;

    /// <summary>
    /// Holds no state. Every member is a static function with the lua_CSFunction shape: it takes
    /// the Lua state pointer and returns how many values it left on the Lua stack as results.
    /// </summary>
    public class LinkItemWrap
    {
        /// <summary>
        /// Registers instance access first and class-level access second. The RegisterFunc calls
        /// between BeginObjectRegister and EndObjectRegister address tables by negative stack
        /// index, so they depend on what BeginObjectRegister left on top of the stack and must stay
        /// inside that pair.
        /// </summary>
        public static void __Register(IntPtr L)
        {
            // The translator belongs to this Lua state. Every callback below repeats the same
            // lookup rather than keeping it in a field.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(LinkItem);
            // The two zeros mean no metamethods and no instance methods are added. The two 0x10
            // counts match the sixteen getters and sixteen setters registered below, so adding or
            // removing a member means changing both counts together.
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 0x10, 0x10);
            // Index -2 is the getter table, one below the setter table on top. The string key is
            // the name a script reads, so reading item.ID runs _g_get_ID.
            Utils.RegisterFunc(L, -2, "ID", new XLua.LuaDLL.lua_CSFunction(LinkItemWrap._g_get_ID));
            Utils.RegisterFunc(L, -2, "UIPanel", new XLua.LuaDLL.lua_CSFunction(LinkItemWrap._g_get_UIPanel));
            Utils.RegisterFunc(L, -2, "Organize", new XLua.LuaDLL.lua_CSFunction(LinkItemWrap._g_get_Organize));
            Utils.RegisterFunc(L, -2, "Params", new XLua.LuaDLL.lua_CSFunction(LinkItemWrap._g_get_Params));
            Utils.RegisterFunc(L, -2, "Des1", new XLua.LuaDLL.lua_CSFunction(LinkItemWrap._g_get_Des1));
            Utils.RegisterFunc(L, -2, "Des2", new XLua.LuaDLL.lua_CSFunction(LinkItemWrap._g_get_Des2));
            Utils.RegisterFunc(L, -2, "StrongDes", new XLua.LuaDLL.lua_CSFunction(LinkItemWrap._g_get_StrongDes));
            Utils.RegisterFunc(L, -2, "OpenLevel", new XLua.LuaDLL.lua_CSFunction(LinkItemWrap._g_get_OpenLevel));
            Utils.RegisterFunc(L, -2, "Pic", new XLua.LuaDLL.lua_CSFunction(LinkItemWrap._g_get_Pic));
            Utils.RegisterFunc(L, -2, "GoType", new XLua.LuaDLL.lua_CSFunction(LinkItemWrap._g_get_GoType));
            Utils.RegisterFunc(L, -2, "NpcId", new XLua.LuaDLL.lua_CSFunction(LinkItemWrap._g_get_NpcId));
            Utils.RegisterFunc(L, -2, "SceneId", new XLua.LuaDLL.lua_CSFunction(LinkItemWrap._g_get_SceneId));
            Utils.RegisterFunc(L, -2, "Pos", new XLua.LuaDLL.lua_CSFunction(LinkItemWrap._g_get_Pos));
            Utils.RegisterFunc(L, -2, "CustomType", new XLua.LuaDLL.lua_CSFunction(LinkItemWrap._g_get_CustomType));
            Utils.RegisterFunc(L, -2, "NinjaDelegaId", new XLua.LuaDLL.lua_CSFunction(LinkItemWrap._g_get_NinjaDelegaId));
            Utils.RegisterFunc(L, -2, "NoActivetyDec", new XLua.LuaDLL.lua_CSFunction(LinkItemWrap._g_get_NoActivetyDec));
            // Index -1 is the setter table, where the same names map to the write callbacks. For
            // example, item.ID = 5 runs _s_set_ID with 5 in stack slot 2.
            Utils.RegisterFunc(L, -1, "ID", new XLua.LuaDLL.lua_CSFunction(LinkItemWrap._s_set_ID));
            Utils.RegisterFunc(L, -1, "UIPanel", new XLua.LuaDLL.lua_CSFunction(LinkItemWrap._s_set_UIPanel));
            Utils.RegisterFunc(L, -1, "Organize", new XLua.LuaDLL.lua_CSFunction(LinkItemWrap._s_set_Organize));
            Utils.RegisterFunc(L, -1, "Params", new XLua.LuaDLL.lua_CSFunction(LinkItemWrap._s_set_Params));
            Utils.RegisterFunc(L, -1, "Des1", new XLua.LuaDLL.lua_CSFunction(LinkItemWrap._s_set_Des1));
            Utils.RegisterFunc(L, -1, "Des2", new XLua.LuaDLL.lua_CSFunction(LinkItemWrap._s_set_Des2));
            Utils.RegisterFunc(L, -1, "StrongDes", new XLua.LuaDLL.lua_CSFunction(LinkItemWrap._s_set_StrongDes));
            Utils.RegisterFunc(L, -1, "OpenLevel", new XLua.LuaDLL.lua_CSFunction(LinkItemWrap._s_set_OpenLevel));
            Utils.RegisterFunc(L, -1, "Pic", new XLua.LuaDLL.lua_CSFunction(LinkItemWrap._s_set_Pic));
            Utils.RegisterFunc(L, -1, "GoType", new XLua.LuaDLL.lua_CSFunction(LinkItemWrap._s_set_GoType));
            Utils.RegisterFunc(L, -1, "NpcId", new XLua.LuaDLL.lua_CSFunction(LinkItemWrap._s_set_NpcId));
            Utils.RegisterFunc(L, -1, "SceneId", new XLua.LuaDLL.lua_CSFunction(LinkItemWrap._s_set_SceneId));
            Utils.RegisterFunc(L, -1, "Pos", new XLua.LuaDLL.lua_CSFunction(LinkItemWrap._s_set_Pos));
            Utils.RegisterFunc(L, -1, "CustomType", new XLua.LuaDLL.lua_CSFunction(LinkItemWrap._s_set_CustomType));
            Utils.RegisterFunc(L, -1, "NinjaDelegaId", new XLua.LuaDLL.lua_CSFunction(LinkItemWrap._s_set_NinjaDelegaId));
            Utils.RegisterFunc(L, -1, "NoActivetyDec", new XLua.LuaDLL.lua_CSFunction(LinkItemWrap._s_set_NoActivetyDec));
            // Null is passed for every optional hook, so names not registered above fall to xLua's
            // default lookup handling.
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            // Installs __CreateInstance as the function run when Lua calls the class itself. The
            // counts allow one class-level field and no static getters or setters.
            Utils.BeginClassRegister(type, L, new XLua.LuaDLL.lua_CSFunction(LinkItemWrap.__CreateInstance), 1, 0, 0);
            // Closes the class registration that BeginClassRegister opened, finishing this type's
            // setup for the state.
            Utils.EndClassRegister(type, L, translator);
        }

        /// <summary>
        /// Constructor callback. It builds a LinkItem with the parameterless constructor and pushes
        /// it to Lua. Only a call that leaves exactly one value on the stack is accepted; any other
        /// count skips the branch and ends in the invalid-arguments error.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // A top of 1 is the only accepted case. With two values on the stack, for example
                // one extra argument, control leaves the try block without returning and reaches
                // the error below.
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    LinkItem item = new LinkItem();
                    // Push hands the new object to Lua, and the returned 1 tells Lua that one
                    // result, the new item, is on the stack.
                    translator.Push(L, item);
                    return 1;
                }
            }
            catch (Exception exception)
            {
                // Converts the exception's ToString text, with the "c# exception:" prefix, into a
                // Lua error so the calling script sees the failure.
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            // Reached only when the argument-count check fails without an exception being thrown.
            return LuaAPI.luaL_error(L, "invalid arguments to LinkItem constructor!");
        }

        /// <summary>
        /// Getter for ID. Slot 1 holds the object the script indexed. Its int value is pushed as a
        /// Lua integer, and 1 is returned for that single value.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_ID(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // FastGetCSObj takes the C# object stored in slot 1. An object of another type
                // fails the cast with InvalidCastException, and a null result fails at the member
                // access below; both paths end in the catch.
                LinkItem item = (LinkItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, item.ID);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            // Returning 1 tells Lua that exactly one value, the one just pushed, is the result.
            return 1;
        }

        /// <summary>
        /// Getter for UIPanel, which is pushed as a Lua string; it uses the same slot-1 lookup and
        /// error path as ID.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_UIPanel(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LinkItem item = (LinkItem)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, item.UIPanel);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        /// <summary>
        /// Getter for Organize, which is pushed as a Lua integer.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Organize(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LinkItem item = (LinkItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, item.Organize);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        /// <summary>
        /// Getter for Params, a List&lt;long&gt;.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Params(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LinkItem item = (LinkItem)translator.FastGetCSObj(L, 1);
                // A list has no typed push call of its own, so it goes through the general
                // translator.Push, which hands Lua the C# object.
                translator.Push(L, item.Params);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        /// <summary>
        /// Getter for Des1, which is pushed as a Lua string.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Des1(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LinkItem item = (LinkItem)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, item.Des1);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        /// <summary>
        /// Getter for Des2, which is pushed as a Lua string.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Des2(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LinkItem item = (LinkItem)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, item.Des2);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        /// <summary>
        /// Getter for StrongDes, which is pushed as a Lua string.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_StrongDes(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LinkItem item = (LinkItem)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, item.StrongDes);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        /// <summary>
        /// Getter for OpenLevel, which is pushed as a Lua integer.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_OpenLevel(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LinkItem item = (LinkItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, item.OpenLevel);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        /// <summary>
        /// Getter for Pic, which is pushed as a Lua string.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Pic(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LinkItem item = (LinkItem)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, item.Pic);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        /// <summary>
        /// Getter for GoType, which is pushed as a Lua integer.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_GoType(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LinkItem item = (LinkItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, item.GoType);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        /// <summary>
        /// Getter for NpcId, which is pushed as a Lua integer.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_NpcId(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LinkItem item = (LinkItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, item.NpcId);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        /// <summary>
        /// Getter for SceneId, which is pushed as a Lua integer.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_SceneId(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LinkItem item = (LinkItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, item.SceneId);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        /// <summary>
        /// Getter for Pos, a UnityEngine.Vector3.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Pos(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LinkItem item = (LinkItem)translator.FastGetCSObj(L, 1);
                // Vector3 has a dedicated push helper on the translator. Because it is a value
                // type, Lua receives the position as it was at this call. Changing the item's
                // position from Lua goes through the Pos setter, not through edits to the returned
                // value.
                translator.PushUnityEngineVector3(L, item.Pos);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        /// <summary>
        /// Getter for CustomType, which is pushed as a Lua string.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_CustomType(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LinkItem item = (LinkItem)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, item.CustomType);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        /// <summary>
        /// Getter for NinjaDelegaId, which is pushed as a Lua integer.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_NinjaDelegaId(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LinkItem item = (LinkItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, item.NinjaDelegaId);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        /// <summary>
        /// Getter for NoActivetyDec, which is pushed as a Lua string. It is the last getter bound
        /// in __Register.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_NoActivetyDec(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LinkItem item = (LinkItem)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, item.NoActivetyDec);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        /// <summary>
        /// Setter for ID. Slot 1 is the target object and slot 2 is the new value. Returning 0
        /// means no results go back to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_ID(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LinkItem item = (LinkItem)translator.FastGetCSObj(L, 1);
                // xlua_tointeger yields a 64-bit long, and the cast keeps its low 32 bits in C#'s
                // default unchecked context. For example, 4294967297 (2^32 + 1) is stored as 1,
                // and 2147483648 is stored as -2147483648.
                item.ID = (int)LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            // The assignment is the whole effect, so no value is left for Lua.
            return 0;
        }

        /// <summary>
        /// Setter for UIPanel. It reads slot 2 as a string.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_UIPanel(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LinkItem item = (LinkItem)translator.FastGetCSObj(L, 1);
                // lua_tostring converts slot 2 to a C# string, and the assignment replaces the
                // previous value.
                item.UIPanel = LuaAPI.lua_tostring(L, 2);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }

        /// <summary>
        /// Setter for Organize. It uses the same long-to-int narrowing as ID, so values outside the
        /// int range wrap.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Organize(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LinkItem item = (LinkItem)translator.FastGetCSObj(L, 1);
                item.Organize = (int)LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }

        /// <summary>
        /// Setter for Params. It replaces the whole list instead of editing the existing one.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Params(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LinkItem item = (LinkItem)translator.FastGetCSObj(L, 1);
                // List<long> has no direct Lua read call, so the conversion goes through the
                // translator's typed GetObject. The cast only narrows the object result to the
                // member's type.
                item.Params = (List<long>)translator.GetObject(L, 2, typeof(List<long>));
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }

        /// <summary>
        /// Setter for Des1. It reads slot 2 as a string.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Des1(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LinkItem item = (LinkItem)translator.FastGetCSObj(L, 1);
                item.Des1 = LuaAPI.lua_tostring(L, 2);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }

        /// <summary>
        /// Setter for Des2. It reads slot 2 as a string.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Des2(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LinkItem item = (LinkItem)translator.FastGetCSObj(L, 1);
                item.Des2 = LuaAPI.lua_tostring(L, 2);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }

        /// <summary>
        /// Setter for StrongDes. It reads slot 2 as a string.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_StrongDes(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LinkItem item = (LinkItem)translator.FastGetCSObj(L, 1);
                item.StrongDes = LuaAPI.lua_tostring(L, 2);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }

        /// <summary>
        /// Setter for OpenLevel. It narrows slot 2 from long to int, so values outside the int
        /// range wrap.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_OpenLevel(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LinkItem item = (LinkItem)translator.FastGetCSObj(L, 1);
                item.OpenLevel = (int)LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }

        /// <summary>
        /// Setter for Pic. It reads slot 2 as a string.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Pic(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LinkItem item = (LinkItem)translator.FastGetCSObj(L, 1);
                item.Pic = LuaAPI.lua_tostring(L, 2);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }

        /// <summary>
        /// Setter for GoType. It narrows slot 2 from long to int, as in the ID setter.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_GoType(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LinkItem item = (LinkItem)translator.FastGetCSObj(L, 1);
                item.GoType = (int)LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }

        /// <summary>
        /// Setter for NpcId. It narrows slot 2 from long to int, as in the ID setter.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_NpcId(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LinkItem item = (LinkItem)translator.FastGetCSObj(L, 1);
                item.NpcId = (int)LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }

        /// <summary>
        /// Setter for SceneId. It narrows slot 2 from long to int, as in the ID setter.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_SceneId(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LinkItem item = (LinkItem)translator.FastGetCSObj(L, 1);
                item.SceneId = (int)LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }

        /// <summary>
        /// Setter for Pos. It reads a Vector3 from slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Pos(IntPtr L)
        {
            try
            {
                UnityEngine.Vector3 vector;
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LinkItem item = (LinkItem)translator.FastGetCSObj(L, 1);
                // Get fills the local vector from slot 2. If the conversion throws, the catch runs
                // before the assignment below, so the item keeps its old position.
                translator.Get(L, 2, out vector);
                // Pos changes only here, after the full Vector3 has been read, so it never holds a
                // partly converted value.
                item.Pos = vector;
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }

        /// <summary>
        /// Setter for CustomType. It reads slot 2 as a string.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_CustomType(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LinkItem item = (LinkItem)translator.FastGetCSObj(L, 1);
                item.CustomType = LuaAPI.lua_tostring(L, 2);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }

        /// <summary>
        /// Setter for NinjaDelegaId. It narrows slot 2 from long to int, as in the ID setter.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_NinjaDelegaId(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LinkItem item = (LinkItem)translator.FastGetCSObj(L, 1);
                item.NinjaDelegaId = (int)LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }

        /// <summary>
        /// Setter for NoActivetyDec. It reads slot 2 as a string and is the last setter bound in
        /// __Register.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_NoActivetyDec(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LinkItem item = (LinkItem)translator.FastGetCSObj(L, 1);
                // Like the other string setters, this replaces the stored value with whatever
                // lua_tostring returns for slot 2.
                item.NoActivetyDec = LuaAPI.lua_tostring(L, 2);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }
    }
}
