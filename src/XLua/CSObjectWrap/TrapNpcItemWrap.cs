/*
 * Exposes TrapNpcItem to xLua as a Lua-constructible object with read-write ID and DestroyEffect
 * fields. __Register puts two getters in the table at -2 and two setters at -1, matching the
 * counts of 2 given to BeginObjectRegister. Each stub reads self from slot 1, and setters take the
 * new value from slot 2.
 */
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

using XLua;

namespace XLua.CSObjectWrap
{
    public class TrapNpcItemWrap
    {
        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(TrapNpcItem);
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 2, 2, -1);

            Utils.RegisterFunc(L, -2, "ID", _g_get_ID);
            Utils.RegisterFunc(L, -2, "DestroyEffect", _g_get_DestroyEffect);

            // Setters use the same names as the getters but go into the setter table at -1.
            Utils.RegisterFunc(L, -1, "ID", _s_set_ID);
            Utils.RegisterFunc(L, -1, "DestroyEffect", _s_set_DestroyEffect);

            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Only the class table may be on the stack; extra constructor arguments are
                // rejected.
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    object instance = new TrapNpcItem();
                    translator.Push(L, instance);
                    return 1;
                }
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to TrapNpcItem constructor!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_ID(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TrapNpcItem self = (TrapNpcItem)translator.FastGetCSObj(L, 1);
                // ID is a long, so it goes through the 64-bit push rather than the integer push
                // used for DestroyEffect.
                LuaAPI.lua_pushint64(L, self.ID);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            // Getters leave one value on the stack; setters return 0.
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_DestroyEffect(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TrapNpcItem self = (TrapNpcItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, self.DestroyEffect);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_ID(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TrapNpcItem self = (TrapNpcItem)translator.FastGetCSObj(L, 1);
                // lua_toint64 reads a 64-bit value, so IDs beyond the int range fit the long
                // field.
                self.ID = LuaAPI.lua_toint64(L, 2);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_DestroyEffect(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TrapNpcItem self = (TrapNpcItem)translator.FastGetCSObj(L, 1);
                // xlua_tointeger yields an int, matching the DestroyEffect field.
                self.DestroyEffect = LuaAPI.xlua_tointeger(L, 2);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
    }
}
