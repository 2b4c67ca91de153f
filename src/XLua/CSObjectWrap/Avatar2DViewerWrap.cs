/*
 * Exposes Avatar2DViewer to Lua through xLua with three instance methods and a no-argument
 * constructor. Each callback finds the translator, takes the viewer from slot 1, reads arguments,
 * calls the C# method and turns any C# exception into a Lua error. Load is the only callback that
 * checks argument count and types, choosing between a form with an explicit flag and one that
 * defaults it.
 */
using System;
using XLua;
namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class Avatar2DViewerWrap 
    {
        public Avatar2DViewerWrap()
        {
        }
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator a = ObjectTranslatorPool.Instance.Find(L);
            System.Type b = typeof(Avatar2DViewer);
            // The counts 3, 0 and 0 mean three methods and no getters or setters, matching the
            // three -3 registrations below.
            Utils.BeginObjectRegister(b, L, a, 0, 3, 0, 0, -1);
            Utils.RegisterFunc(L, -3, "Load", (XLua.LuaDLL.lua_CSFunction)_m_Load);
            Utils.RegisterFunc(L, -3, "SetVisible", (XLua.LuaDLL.lua_CSFunction)_m_SetVisible);
            Utils.RegisterFunc(L, -3, "OnDestroy", (XLua.LuaDLL.lua_CSFunction)_m_OnDestroy);
            Utils.EndObjectRegister(b, L, a, null, null, null, null, null);
            Utils.BeginClassRegister(b, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(b, L, a);
        }
        /// <summary>
        /// As with the other wrapper, only a call leaving exactly one value on the stack constructs
        /// a viewer; any other count ends in the invalid-arguments error.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L)
        {
            try
            {
                ObjectTranslator a = ObjectTranslatorPool.Instance.Find(L);
                if (LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    Avatar2DViewer b = new Avatar2DViewer();
                    a.Push(L, b);
                    return 1;
                }
            }
            catch (System.Exception d)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + d);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to Avatar2DViewer constructor!");
        }
        /// <summary>
        /// Picks a form by stack size: with three values, slot 2 must be a string or nil and slot 3
        /// a boolean; with two, slot 2 must be a string or nil and the flag defaults to false. E.g.
        /// viewer:Load("a") calls Load("a", false), while viewer:Load("a", 1) fails both checks
        /// because 1 is not a boolean and ends in the invalid-arguments error.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Load(System.IntPtr L)
        {
            try
            {
                ObjectTranslator a = ObjectTranslatorPool.Instance.Find(L);
                Avatar2DViewer b = (Avatar2DViewer)a.FastGetCSObj(L, 1);
                int c = LuaDLL.Lua.lua_gettop(L);
                
				if (c == 3 && (LuaDLL.Lua.lua_isnil(L, 2) || LuaDLL.Lua.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& LuaDLL.Lua.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN)
                {
                    System.String d = LuaDLL.Lua.lua_tostring(L, 2);
                    System.Boolean e = LuaDLL.Lua.lua_toboolean(L, 3);
                    b.Load(d, e);
                    return 0;
                }
				
                if (c == 2 &&  (LuaDLL.Lua.lua_isnil(L, 2) || LuaDLL.Lua.lua_type(L, 2) == LuaTypes.LUA_TSTRING))
                {
                    System.String g = LuaDLL.Lua.lua_tostring(L, 2);
                    b.Load(g, false);
                    return 0;
                }
            }
            catch (System.Exception h)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + h);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to Avatar2DViewer.Load!");
        }
        /// <summary>
        /// Unlike Load, no type check is made: slot 2 follows Lua truthiness, so nil or false
        /// passes false and any other value, such as 0, passes true.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetVisible(System.IntPtr L)
        {
            try
            {
                ObjectTranslator a = ObjectTranslatorPool.Instance.Find(L);
                Avatar2DViewer b = (Avatar2DViewer)a.FastGetCSObj(L, 1);
                System.Boolean c = LuaDLL.Lua.lua_toboolean(L, 2);
                b.SetVisible(c);
                return 0;
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnDestroy(System.IntPtr L)
        {
            try
            {
                ObjectTranslator a = ObjectTranslatorPool.Instance.Find(L);
                Avatar2DViewer b = (Avatar2DViewer)a.FastGetCSObj(L, 1);
                b.OnDestroy();
                return 0;
            }
            catch (System.Exception d)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + d);
            }
        }
    }
}
