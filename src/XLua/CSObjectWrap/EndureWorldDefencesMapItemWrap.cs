/*
 * Makes EndureWorldDefencesMapItem creatable, readable and writable from Lua through xLua.
 * __Register binds five reading callbacks and five writing callbacks under the same field names,
 * then installs __CreateInstance as the constructor. Each callback resolves the ObjectTranslator
 * for the Lua state and takes the target object from stack slot 1. Integers cross through
 * xlua_pushinteger and xlua_tointeger, and strings through lua_pushstring and lua_tostring. The
 * Vector3 crosses through the translator. Exceptions inside a callback are turned into Lua errors
 * that carry the exception text.
 */
using System;
using XLua;


namespace XLua.CSObjectWrap
{
    public class EndureWorldDefencesMapItemWrap
    {
        /// <summary>
        /// The instance constructor is empty. All the work is done by static members that receive
        /// the Lua state pointer.
        /// </summary>
        public EndureWorldDefencesMapItemWrap()
        {
        }

        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(EndureWorldDefencesMapItem);
            // The counts 5 and 5 match the five callbacks registered at -2 and the five at -1. The
            // zero count matches that nothing is registered at -3.
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 5, 5, -1);
            // The callbacks that push a value go to -2. The callbacks that assign from slot 2 go
            // to -1 under the same names, so each field has one reading entry and one writing
            // entry.
            Utils.RegisterFunc(L, -2, "ID", (XLua.LuaDLL.lua_CSFunction)_g_get_ID);
            Utils.RegisterFunc(L, -2, "PosID", (XLua.LuaDLL.lua_CSFunction)_g_get_PosID);
            Utils.RegisterFunc(L, -2, "DefenceType", (XLua.LuaDLL.lua_CSFunction)_g_get_DefenceType);
            Utils.RegisterFunc(L, -2, "UIPos", (XLua.LuaDLL.lua_CSFunction)_g_get_UIPos);
            Utils.RegisterFunc(L, -2, "IconName", (XLua.LuaDLL.lua_CSFunction)_g_get_IconName);
            Utils.RegisterFunc(L, -1, "ID", (XLua.LuaDLL.lua_CSFunction)_s_set_ID);
            Utils.RegisterFunc(L, -1, "PosID", (XLua.LuaDLL.lua_CSFunction)_s_set_PosID);
            Utils.RegisterFunc(L, -1, "DefenceType", (XLua.LuaDLL.lua_CSFunction)_s_set_DefenceType);
            Utils.RegisterFunc(L, -1, "UIPos", (XLua.LuaDLL.lua_CSFunction)_s_set_UIPos);
            Utils.RegisterFunc(L, -1, "IconName", (XLua.LuaDLL.lua_CSFunction)_s_set_IconName);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            // __CreateInstance is handed to the class-level registration, which EndClassRegister
            // then closes with the same translator.
            Utils.BeginClassRegister(type, L, (XLua.LuaDLL.lua_CSFunction)__CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Construction proceeds only when exactly one value is on the Lua stack. Any other
                // count falls through to the invalid-arguments error.
                if (LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    EndureWorldDefencesMapItem item = new EndureWorldDefencesMapItem();
                    translator.Push(L, item);
                    return 1;
                }
            }
            catch (System.Exception ex)
            {
                return LuaDLL.Lua.luaL_error(L, (new System.Text.StringBuilder()).Append((object)"c# exception:").Append((object)ex).ToString());
            }
            // This line is reached only when the stack-size check failed. Thrown exceptions take
            // the catch path instead.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to EndureWorldDefencesMapItem constructor!");
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_ID(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 holds the object being read. If that object is not an
                // EndureWorldDefencesMapItem, the cast throws. If it is null, reading item.ID
                // throws. Both cases end in the catch below.
                EndureWorldDefencesMapItem item = (EndureWorldDefencesMapItem)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.xlua_pushinteger(L, item.ID);
            }
            catch (System.Exception ex)
            {
                return LuaDLL.Lua.luaL_error(L, (new System.Text.StringBuilder()).Append((object)"c# exception:").Append((object)ex).ToString());
            }
            // Returning 1 tells Lua that one result, the pushed field, is on the stack. The return
            // sits after the try, so it runs only when the push succeeded.
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_PosID(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EndureWorldDefencesMapItem item = (EndureWorldDefencesMapItem)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.xlua_pushinteger(L, item.PosID);
            }
            catch (System.Exception ex)
            {
                return LuaDLL.Lua.luaL_error(L, (new System.Text.StringBuilder()).Append((object)"c# exception:").Append((object)ex).ToString());
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_DefenceType(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EndureWorldDefencesMapItem item = (EndureWorldDefencesMapItem)translator.FastGetCSObj(L, 1);
                // DefenceType goes out as a plain Lua integer, like ID and PosID.
                LuaDLL.Lua.xlua_pushinteger(L, item.DefenceType);
            }
            catch (System.Exception ex)
            {
                return LuaDLL.Lua.luaL_error(L, (new System.Text.StringBuilder()).Append((object)"c# exception:").Append((object)ex).ToString());
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_UIPos(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EndureWorldDefencesMapItem item = (EndureWorldDefencesMapItem)translator.FastGetCSObj(L, 1);
                // UIPos is a UnityEngine.Vector3, so it goes through the translator's Vector3 push
                // instead of an integer or string push.
                translator.PushUnityEngineVector3(L, item.UIPos);
            }
            catch (System.Exception ex)
            {
                return LuaDLL.Lua.luaL_error(L, (new System.Text.StringBuilder()).Append((object)"c# exception:").Append((object)ex).ToString());
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_IconName(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EndureWorldDefencesMapItem item = (EndureWorldDefencesMapItem)translator.FastGetCSObj(L, 1);
                // IconName is the only field here sent to Lua as a string.
                LuaDLL.Lua.lua_pushstring(L, item.IconName);
            }
            catch (System.Exception ex)
            {
                return LuaDLL.Lua.luaL_error(L, (new System.Text.StringBuilder()).Append((object)"c# exception:").Append((object)ex).ToString());
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_ID(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EndureWorldDefencesMapItem item = (EndureWorldDefencesMapItem)translator.FastGetCSObj(L, 1);
                // Setters take the new value from slot 2, just above the object in slot 1.
                // xlua_tointeger converts that value to the int stored in ID.
                item.ID = LuaDLL.Lua.xlua_tointeger(L, 2);
            }
            catch (System.Exception ex)
            {
                return LuaDLL.Lua.luaL_error(L, (new System.Text.StringBuilder()).Append((object)"c# exception:").Append((object)ex).ToString());
            }
            // Zero results are returned, because an assignment pushes nothing back to Lua.
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_PosID(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EndureWorldDefencesMapItem item = (EndureWorldDefencesMapItem)translator.FastGetCSObj(L, 1);
                // PosID is written through the same slot-2 integer conversion as ID.
                item.PosID = LuaDLL.Lua.xlua_tointeger(L, 2);
            }
            catch (System.Exception ex)
            {
                return LuaDLL.Lua.luaL_error(L, (new System.Text.StringBuilder()).Append((object)"c# exception:").Append((object)ex).ToString());
            }
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_DefenceType(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EndureWorldDefencesMapItem item = (EndureWorldDefencesMapItem)translator.FastGetCSObj(L, 1);
                item.DefenceType = LuaDLL.Lua.xlua_tointeger(L, 2);
            }
            catch (System.Exception ex)
            {
                return LuaDLL.Lua.luaL_error(L, (new System.Text.StringBuilder()).Append((object)"c# exception:").Append((object)ex).ToString());
            }
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_UIPos(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EndureWorldDefencesMapItem item = (EndureWorldDefencesMapItem)translator.FastGetCSObj(L, 1);
                UnityEngine.Vector3 vector3Value;
                // The Vector3 is read from slot 2 into a local through the translator's out
                // overload, then assigned to UIPos in one step.
                translator.Get(L, 2, out vector3Value);
                item.UIPos = vector3Value;
            }
            catch (System.Exception ex)
            {
                return LuaDLL.Lua.luaL_error(L, (new System.Text.StringBuilder()).Append((object)"c# exception:").Append((object)ex).ToString());
            }
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_IconName(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EndureWorldDefencesMapItem item = (EndureWorldDefencesMapItem)translator.FastGetCSObj(L, 1);
                // lua_tostring converts the value in slot 2 into the C# string stored in IconName.
                item.IconName = LuaDLL.Lua.lua_tostring(L, 2);
            }
            catch (System.Exception ex)
            {
                return LuaDLL.Lua.luaL_error(L, (new System.Text.StringBuilder()).Append((object)"c# exception:").Append((object)ex).ToString());
            }
            return 0;
        }
    }
}
