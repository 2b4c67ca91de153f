/*
 * Exposes TrapNpcObject to xLua with the same layout as the other NPC wrappers. The object method
 * table holds CreateObject, InstantiateComplete, DestroyObject and OnUpdate, each also registered
 * lazily under a proxy name, and __CreateInstance builds a fresh instance. Stubs take self from
 * slot 1, return nothing to Lua, and turn any C# exception into a Lua error.
 */
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

using XLua;

namespace XLua.CSObjectWrap
{
    public class TrapNpcObjectWrap
    {
        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(TrapNpcObject);
            // 8 matches the four direct functions plus four lazy proxies registered into the table
            // at -3.
            Utils.BeginObjectRegister(type, L, translator, 0, 8, 0, 0, -1);

            Utils.RegisterFunc(L, -3, "CreateObject", _m_CreateObject);
            Utils.RegisterFunc(L, -3, "InstantiateComplete", _m_InstantiateComplete);
            Utils.RegisterFunc(L, -3, "DestroyObject", _m_DestroyObject);
            Utils.RegisterFunc(L, -3, "OnUpdate", _m_OnUpdate);

            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_CreateObject", type, LazyMemberTypes.Method, false);
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_InstantiateComplete", type, LazyMemberTypes.Method, false);
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_DestroyObject", type, LazyMemberTypes.Method, false);
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_OnUpdate", type, LazyMemberTypes.Method, false);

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
                // Succeeds only when the class table is the sole stack value; otherwise the
                // invalid-arguments error is raised.
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    object instance = new TrapNpcObject();
                    translator.Push(L, instance);
                    return 1;
                }
            }
            catch (System.Exception e)
            {
                // The exception text goes into the Lua error message.
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to TrapNpcObject constructor!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CreateObject(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TrapNpcObject self = (TrapNpcObject)translator.FastGetCSObj(L, 1);
                self.CreateObject();
                return 0;
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_InstantiateComplete(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TrapNpcObject self = (TrapNpcObject)translator.FastGetCSObj(L, 1);
                // Slot 2 is converted to the GameObject that becomes m_Root.
                UnityEngine.GameObject obj = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                self.InstantiateComplete(obj);
                return 0;
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_DestroyObject(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TrapNpcObject self = (TrapNpcObject)translator.FastGetCSObj(L, 1);
                // DestroyObject walks m_Root's children, so calling it before the prefab arrives
                // fails inside the try and reaches Lua as an error.
                self.DestroyObject();
                return 0;
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_OnUpdate(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TrapNpcObject self = (TrapNpcObject)translator.FastGetCSObj(L, 1);
                // OnUpdate acts only for effect values 25 to 29, and for those it reads m_Root
                // each time its timer passes.
                self.OnUpdate();
                return 0;
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
    }
}
