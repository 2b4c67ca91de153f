/*
 * Registers LookAtCamera with Lua but puts no members on either table, so Lua can name the type
 * and call its constructor but reach none of its methods. The constructor accepts only a bare call
 * and builds the component with new, outside any GameObject.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using XLua.LuaDLL;

    public class LookAtCameraWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(LookAtCamera);

            Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Any extra argument makes top greater than 1, and the call falls through to the
                // error below.
                if (Lua.lua_gettop(L) == 1)
                {
                    translator.Push(L, new LookAtCamera());
                    return 1;
                }
            }
            catch (Exception e)
            {
                return Lua.luaL_error(L, "c# exception:" + e);
            }
            return Lua.luaL_error(L, "invalid arguments to LookAtCamera constructor!");
        }
    }
}
