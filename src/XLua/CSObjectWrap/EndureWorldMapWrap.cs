/*
 * Binds EndureWorldMap to Lua through xLua, so scripts can construct instances and read or write
 * eight fields by name. __Register pairs every field with a pushing callback at stack index -2 and
 * an assigning callback at -1, then makes __CreateInstance the class constructor. Reading
 * callbacks fetch the object from slot 1 and push one converted value. Writing callbacks fetch the
 * object from slot 1, convert slot 2 and assign it. ID, TerritoryID and MapType cross as integers,
 * and Position crosses as a Vector3 through the translator. The remaining four fields cross as
 * strings. Any exception inside a callback becomes a Lua error.
 */
using System;
using XLua;


namespace XLua.CSObjectWrap
{
    /// <summary>
    /// The class holds no state. Every member that does work is static and takes the Lua state
    /// pointer L.
    /// </summary>
    public class EndureWorldMapWrap
    {
        public EndureWorldMapWrap()
        {
        }

        /// <summary>
        /// This is called with the Lua state that should see the type. The negative indices used
        /// between BeginObjectRegister and EndObjectRegister address the tables relative to the
        /// stack top, so no other pushes are made between those two calls.
        /// </summary>
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(EndureWorldMap);
            // Eight pushing callbacks and eight assigning callbacks are registered below, matching
            // the counts 8 and 8. The zero method count matches that nothing is registered at -3.
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 8, 8, -1);
            // The same eight names reappear at -1 with the assigning callbacks, so each field has
            // one reading entry and one writing entry.
            Utils.RegisterFunc(L, -2, "ID", (XLua.LuaDLL.lua_CSFunction)_g_get_ID);
            Utils.RegisterFunc(L, -2, "TerritoryID", (XLua.LuaDLL.lua_CSFunction)_g_get_TerritoryID);
            Utils.RegisterFunc(L, -2, "TerritoryName", (XLua.LuaDLL.lua_CSFunction)_g_get_TerritoryName);
            Utils.RegisterFunc(L, -2, "MapType", (XLua.LuaDLL.lua_CSFunction)_g_get_MapType);
            Utils.RegisterFunc(L, -2, "CanGetItemDec", (XLua.LuaDLL.lua_CSFunction)_g_get_CanGetItemDec);
            Utils.RegisterFunc(L, -2, "Icon", (XLua.LuaDLL.lua_CSFunction)_g_get_Icon);
            Utils.RegisterFunc(L, -2, "Position", (XLua.LuaDLL.lua_CSFunction)_g_get_Position);
            Utils.RegisterFunc(L, -2, "MinAuctionCapital", (XLua.LuaDLL.lua_CSFunction)_g_get_MinAuctionCapital);
            Utils.RegisterFunc(L, -1, "ID", (XLua.LuaDLL.lua_CSFunction)_s_set_ID);
            Utils.RegisterFunc(L, -1, "TerritoryID", (XLua.LuaDLL.lua_CSFunction)_s_set_TerritoryID);
            Utils.RegisterFunc(L, -1, "TerritoryName", (XLua.LuaDLL.lua_CSFunction)_s_set_TerritoryName);
            Utils.RegisterFunc(L, -1, "MapType", (XLua.LuaDLL.lua_CSFunction)_s_set_MapType);
            Utils.RegisterFunc(L, -1, "CanGetItemDec", (XLua.LuaDLL.lua_CSFunction)_s_set_CanGetItemDec);
            Utils.RegisterFunc(L, -1, "Icon", (XLua.LuaDLL.lua_CSFunction)_s_set_Icon);
            Utils.RegisterFunc(L, -1, "Position", (XLua.LuaDLL.lua_CSFunction)_s_set_Position);
            Utils.RegisterFunc(L, -1, "MinAuctionCapital", (XLua.LuaDLL.lua_CSFunction)_s_set_MinAuctionCapital);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            // __CreateInstance becomes the constructor callback of the class-level registration,
            // and EndClassRegister closes that registration with the same translator used for the
            // object tables.
            Utils.BeginClassRegister(type, L, (XLua.LuaDLL.lua_CSFunction)__CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }

        /// <summary>
        /// MonoPInvokeCallback marks each of these methods as a callback that native Lua code
        /// reaches through a lua_CSFunction delegate.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // A map is built only when exactly one value is on the Lua stack. A second value
                // skips this block and ends in the invalid-arguments error below, rather than
                // being ignored.
                if (LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    EndureWorldMap map = new EndureWorldMap();
                    translator.Push(L, map);
                    // One result is returned: the newly pushed map object.
                    return 1;
                }
            }
            catch (System.Exception ex)
            {
                return LuaDLL.Lua.luaL_error(L, (new System.Text.StringBuilder()).Append((object)"c# exception:").Append((object)ex).ToString());
            }
            // This line is reached only when the stack-size check fails. Exceptions take the catch
            // path instead.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to EndureWorldMap constructor!");
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_ID(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 must hold an EndureWorldMap. Any other type fails the cast, and a null
                // fails on the field read. Either exception is reported through the catch.
                EndureWorldMap map = (EndureWorldMap)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.xlua_pushinteger(L, map.ID);
            }
            catch (System.Exception ex)
            {
                return LuaDLL.Lua.luaL_error(L, (new System.Text.StringBuilder()).Append((object)"c# exception:").Append((object)ex).ToString());
            }
            // The return follows the try, so it runs only when the push completed without
            // throwing.
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_TerritoryID(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EndureWorldMap map = (EndureWorldMap)translator.FastGetCSObj(L, 1);
                // TerritoryID, like ID and MapType, goes out through xlua_pushinteger.
                LuaDLL.Lua.xlua_pushinteger(L, map.TerritoryID);
            }
            catch (System.Exception ex)
            {
                return LuaDLL.Lua.luaL_error(L, (new System.Text.StringBuilder()).Append((object)"c# exception:").Append((object)ex).ToString());
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_TerritoryName(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EndureWorldMap map = (EndureWorldMap)translator.FastGetCSObj(L, 1);
                // TerritoryName, CanGetItemDec, Icon and MinAuctionCapital all go out through
                // lua_pushstring, unlike the three integer fields.
                LuaDLL.Lua.lua_pushstring(L, map.TerritoryName);
            }
            catch (System.Exception ex)
            {
                return LuaDLL.Lua.luaL_error(L, (new System.Text.StringBuilder()).Append((object)"c# exception:").Append((object)ex).ToString());
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_MapType(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EndureWorldMap map = (EndureWorldMap)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.xlua_pushinteger(L, map.MapType);
            }
            catch (System.Exception ex)
            {
                return LuaDLL.Lua.luaL_error(L, (new System.Text.StringBuilder()).Append((object)"c# exception:").Append((object)ex).ToString());
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_CanGetItemDec(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EndureWorldMap map = (EndureWorldMap)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.lua_pushstring(L, map.CanGetItemDec);
            }
            catch (System.Exception ex)
            {
                return LuaDLL.Lua.luaL_error(L, (new System.Text.StringBuilder()).Append((object)"c# exception:").Append((object)ex).ToString());
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Icon(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EndureWorldMap map = (EndureWorldMap)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.lua_pushstring(L, map.Icon);
            }
            catch (System.Exception ex)
            {
                return LuaDLL.Lua.luaL_error(L, (new System.Text.StringBuilder()).Append((object)"c# exception:").Append((object)ex).ToString());
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Position(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EndureWorldMap map = (EndureWorldMap)translator.FastGetCSObj(L, 1);
                // Position uses the translator's Vector3 push. It is the only field here not sent
                // as a plain integer or string.
                translator.PushUnityEngineVector3(L, map.Position);
            }
            catch (System.Exception ex)
            {
                return LuaDLL.Lua.luaL_error(L, (new System.Text.StringBuilder()).Append((object)"c# exception:").Append((object)ex).ToString());
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_MinAuctionCapital(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EndureWorldMap map = (EndureWorldMap)translator.FastGetCSObj(L, 1);
                // MinAuctionCapital is handed to Lua as a string, so Lua code receives it as text
                // rather than as a number.
                LuaDLL.Lua.lua_pushstring(L, map.MinAuctionCapital);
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
                EndureWorldMap map = (EndureWorldMap)translator.FastGetCSObj(L, 1);
                // Writing callbacks take the new value from slot 2. xlua_tointeger converts that
                // value to the int assigned to ID.
                map.ID = LuaDLL.Lua.xlua_tointeger(L, 2);
            }
            catch (System.Exception ex)
            {
                return LuaDLL.Lua.luaL_error(L, (new System.Text.StringBuilder()).Append((object)"c# exception:").Append((object)ex).ToString());
            }
            // Zero results are returned, since an assignment pushes nothing back to Lua.
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_TerritoryID(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EndureWorldMap map = (EndureWorldMap)translator.FastGetCSObj(L, 1);
                // TerritoryID is written through the same slot-2 integer conversion as ID and
                // MapType.
                map.TerritoryID = LuaDLL.Lua.xlua_tointeger(L, 2);
            }
            catch (System.Exception ex)
            {
                return LuaDLL.Lua.luaL_error(L, (new System.Text.StringBuilder()).Append((object)"c# exception:").Append((object)ex).ToString());
            }
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_TerritoryName(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EndureWorldMap map = (EndureWorldMap)translator.FastGetCSObj(L, 1);
                // lua_tostring converts slot 2 into the C# string stored in TerritoryName.
                map.TerritoryName = LuaDLL.Lua.lua_tostring(L, 2);
            }
            catch (System.Exception ex)
            {
                return LuaDLL.Lua.luaL_error(L, (new System.Text.StringBuilder()).Append((object)"c# exception:").Append((object)ex).ToString());
            }
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_MapType(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EndureWorldMap map = (EndureWorldMap)translator.FastGetCSObj(L, 1);
                map.MapType = LuaDLL.Lua.xlua_tointeger(L, 2);
            }
            catch (System.Exception ex)
            {
                return LuaDLL.Lua.luaL_error(L, (new System.Text.StringBuilder()).Append((object)"c# exception:").Append((object)ex).ToString());
            }
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_CanGetItemDec(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EndureWorldMap map = (EndureWorldMap)translator.FastGetCSObj(L, 1);
                // CanGetItemDec is written from slot 2 as a string, on the same path as
                // TerritoryName and Icon.
                map.CanGetItemDec = LuaDLL.Lua.lua_tostring(L, 2);
            }
            catch (System.Exception ex)
            {
                return LuaDLL.Lua.luaL_error(L, (new System.Text.StringBuilder()).Append((object)"c# exception:").Append((object)ex).ToString());
            }
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Icon(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EndureWorldMap map = (EndureWorldMap)translator.FastGetCSObj(L, 1);
                map.Icon = LuaDLL.Lua.lua_tostring(L, 2);
            }
            catch (System.Exception ex)
            {
                return LuaDLL.Lua.luaL_error(L, (new System.Text.StringBuilder()).Append((object)"c# exception:").Append((object)ex).ToString());
            }
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Position(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EndureWorldMap map = (EndureWorldMap)translator.FastGetCSObj(L, 1);
                UnityEngine.Vector3 vector3Value;
                // The Vector3 is read from slot 2 into a local through the translator's out
                // overload, then assigned to Position as a whole value.
                translator.Get(L, 2, out vector3Value);
                map.Position = vector3Value;
            }
            catch (System.Exception ex)
            {
                return LuaDLL.Lua.luaL_error(L, (new System.Text.StringBuilder()).Append((object)"c# exception:").Append((object)ex).ToString());
            }
            // Like the other writing callbacks, this one returns zero results once the assignment
            // has succeeded.
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_MinAuctionCapital(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EndureWorldMap map = (EndureWorldMap)translator.FastGetCSObj(L, 1);
                // MinAuctionCapital is set from slot 2 through lua_tostring. This matches the
                // string push in its reading callback, so the value round-trips as text.
                map.MinAuctionCapital = LuaDLL.Lua.lua_tostring(L, 2);
            }
            catch (System.Exception ex)
            {
                return LuaDLL.Lua.luaL_error(L, (new System.Text.StringBuilder()).Append((object)"c# exception:").Append((object)ex).ToString());
            }
            return 0;
        }
    }
}
