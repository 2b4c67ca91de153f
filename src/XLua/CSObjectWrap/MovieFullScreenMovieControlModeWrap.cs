/*
 * Exposes the MovieFullScreenMovieControlMode values to Lua as a class table. __Register must run
 * for a Lua state before scripts use the type: it registers no instance members, stores the named
 * values as class fields and installs __CreateInstance as the constructor that Lua reaches by
 * calling the class table.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using XLua;
    using LuaAPI = XLua.LuaDLL.Lua;

    public class MovieFullScreenMovieControlModeWrap
    {
        public MovieFullScreenMovieControlModeWrap()
        {
        }

        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(MovieFullScreenMovieControlMode);
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            // __CreateInstance becomes the constructor that runs when Lua calls the class table.
            Utils.BeginClassRegister(type, L, __CreateInstance, 5, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Full", MovieFullScreenMovieControlMode.Full);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Minimal", MovieFullScreenMovieControlMode.Minimal);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CancelOnInput", MovieFullScreenMovieControlMode.CancelOnInput);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Hidden", MovieFullScreenMovieControlMode.Hidden);
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The class table itself sits at index 1, so a count of one means Lua passed no
                // arguments; any argument falls through to the invalid-arguments error below.
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    MovieFullScreenMovieControlMode instance = new MovieFullScreenMovieControlMode();
                    translator.Push(L, instance);
                    return 1;
                }
            }
            catch (Exception e)
            {
                // The exception text is raised as a Lua error so it does not cross the native
                // boundary.
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to MovieFullScreenMovieControlMode constructor!");
        }
    }
}
