/*
 * Exposes TrajactoryNpcObject to xLua. __Register fills the object method table with its four
 * methods and four lazily registered proxies, and sets __CreateInstance as the constructor. Each
 * stub fetches self from stack slot 1, calls the C# method and returns no Lua results. Any
 * exception becomes a Lua error carrying the exception text.
 */
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

using XLua;

namespace XLua.CSObjectWrap
{
    public class TrajactoryNpcObjectWrap
    {
        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(TrajactoryNpcObject);
            // The method count 8 equals the entries put into the table at -3 below: four direct
            // functions and four lazy proxies, with no meta entries, getters or setters.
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

            // The class side registers no static getters or setters, only the constructor.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // When called as a constructor, the only stack value is the class table; any extra
                // argument falls through to the invalid-arguments error.
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    object instance = new TrajactoryNpcObject();
                    translator.Push(L, instance);
                    return 1;
                }
            }
            catch (System.Exception e)
            {
                // Turns the C# exception into a Lua error carrying its full text.
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to TrajactoryNpcObject constructor!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CreateObject(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 holds the Lua self, which FastGetCSObj maps back to the C# object.
                TrajactoryNpcObject self = (TrajactoryNpcObject)translator.FastGetCSObj(L, 1);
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
                TrajactoryNpcObject self = (TrajactoryNpcObject)translator.FastGetCSObj(L, 1);
                // Argument 2 is the loaded GameObject, which InstantiateComplete dereferences at
                // once.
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
                TrajactoryNpcObject self = (TrajactoryNpcObject)translator.FastGetCSObj(L, 1);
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
                TrajactoryNpcObject self = (TrajactoryNpcObject)translator.FastGetCSObj(L, 1);
                // OnUpdate reads m_Root, so InstantiateComplete must have run first; otherwise the
                // exception comes back to Lua as an error.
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
