/*
 * Binds MoviePlayerManager to Lua so scripts can reach its shared Instance and call PlayMovie and
 * PlayMovieMP4. __Register fills the object metatable with the two method callbacks and the class
 * table with a constructor and a read-only Instance getter, and it must run for a Lua state before
 * scripts touch the type. Each method callback reads its arguments off the Lua stack, picks an
 * overload by argument count and type, fills omitted trailing arguments with defaults, calls the
 * C# method and turns any exception into a Lua error.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using XLua;
    using LuaAPI = XLua.LuaDLL.Lua;

    public class MoviePlayerManagerWrap
    {
        public MoviePlayerManagerWrap()
        {
        }

        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(MoviePlayerManager);
            // The counts announce two instance methods and no fields or properties, matching the
            // two RegisterFunc calls into METHOD_IDX that follow.
            Utils.BeginObjectRegister(type, L, translator, 0, 2, 0, 0, -1);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "PlayMovie", _m_PlayMovie);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "PlayMovieMP4", _m_PlayMovieMP4);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            // One class getter is registered, so Lua reads MoviePlayerManager.Instance as a field
            // rather than calling it.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 1, 0);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "Instance", _g_get_Instance);
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Index 1 holds the class table, so only a call with no real arguments constructs
                // an instance; anything else reaches the error below.
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    MoviePlayerManager instance = new MoviePlayerManager();
                    translator.Push(L, instance);
                    return 1;
                }
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to MoviePlayerManager constructor!");
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_PlayMovie(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Index 1 is the receiver, so Lua must call this with colon syntax, and paramCount
                // counts self plus the real arguments.
                MoviePlayerManager self = (MoviePlayerManager)translator.FastGetCSObj(L, 1);
                int paramCount = LuaAPI.lua_gettop(L);

                // Four stack slots mean path, mode and callback, and nil is accepted for path as
                // well as a string. If the callback slot holds something not assignable, for
                // example self:PlayMovie("a", 1, true), no other branch matches a count of four
                // and the invalid-arguments error is raised.
                if (paramCount == 4
                    && (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)
                    && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER
                    && translator.Assignable<MoviePlayComplete>(L, 4))
                {
                    string path = LuaAPI.lua_tostring(L, 2);
                    int mode = LuaAPI.xlua_tointeger(L, 3);
                    MoviePlayComplete onComplete = translator.GetDelegate<MoviePlayComplete>(L, 4);
                    self.PlayMovie(path, mode, onComplete);
                    return 0;
                }
                if (paramCount == 3
                    && (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)
                    && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER)
                {
                    string path = LuaAPI.lua_tostring(L, 2);
                    int mode = LuaAPI.xlua_tointeger(L, 3);
                    self.PlayMovie(path, mode, null);
                    return 0;
                }
                if (paramCount == 2
                    && (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING))
                {
                    string path = LuaAPI.lua_tostring(L, 2);
                    // With only a path given, the mode defaults to 3 and no completion callback is
                    // passed.
                    self.PlayMovie(path, 3, null);
                    return 0;
                }
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to MoviePlayerManager.PlayMovie!");
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_PlayMovieMP4(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoviePlayerManager self = (MoviePlayerManager)translator.FastGetCSObj(L, 1);
                int paramCount = LuaAPI.lua_gettop(L);

                // This is the same count-based dispatch as PlayMovie, but the mode must be
                // convertible by the translator to UnityEngine.FullScreenMovieControlMode rather
                // than being a plain Lua number.
                if (paramCount == 4
                    && (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)
                    && translator.Assignable<UnityEngine.FullScreenMovieControlMode>(L, 3)
                    && translator.Assignable<MoviePlayComplete>(L, 4))
                {
                    string path = LuaAPI.lua_tostring(L, 2);
                    UnityEngine.FullScreenMovieControlMode controlMode;
                    translator.Get(L, 3, out controlMode);
                    MoviePlayComplete onComplete = translator.GetDelegate<MoviePlayComplete>(L, 4);
                    self.PlayMovieMP4(path, controlMode, onComplete);
                    return 0;
                }
                if (paramCount == 3
                    && (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)
                    && translator.Assignable<UnityEngine.FullScreenMovieControlMode>(L, 3))
                {
                    string path = LuaAPI.lua_tostring(L, 2);
                    UnityEngine.FullScreenMovieControlMode controlMode;
                    translator.Get(L, 3, out controlMode);
                    self.PlayMovieMP4(path, controlMode, null);
                    return 0;
                }
                if (paramCount == 2
                    && (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING))
                {
                    string path = LuaAPI.lua_tostring(L, 2);
                    // With only a path given, the control mode defaults to Hidden and no callback
                    // is passed.
                    self.PlayMovieMP4(path, UnityEngine.FullScreenMovieControlMode.Hidden, null);
                    return 0;
                }
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to MoviePlayerManager.PlayMovieMP4!");
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Instance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Returning 1 below tells Lua that the one value pushed here is the result.
                translator.Push(L, MoviePlayerManager.Instance);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
    }
}
