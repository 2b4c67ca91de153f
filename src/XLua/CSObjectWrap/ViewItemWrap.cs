/*
 * Exposes the fields of ViewItem to Lua through xLua. __Register installs one getter and one
 * setter callback per field, then installs __CreateInstance as the constructor. Every callback
 * follows the same path: it finds the ObjectTranslator for the incoming state and takes the
 * ViewItem receiver from stack slot 1. A getter then pushes the field value and reports one
 * result; a setter reads slot 2 into the field and reports none. Any C# exception inside a
 * callback is caught and turned into a Lua error carrying the exception text, so Lua code sees an
 * ordinary error.
 */
namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    using LuaAPI = XLua.LuaDLL.Lua;
    public class ViewItemWrap
    {
        /// <summary>
        /// The string keys registered here are the exact names Lua code reads and writes on a
        /// ViewItem. Each key is routed to the matching _g_get_ or _s_set_ callback, so a key
        /// spelled differently here is not reachable from Lua under the field's C# name.
        /// </summary>
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(ViewItem);
            // The two 11s equal the eleven getter and eleven setter registrations that follow, so
            // adding or removing a field accessor means changing them together. The zeros match
            // the fact that no metamethods or instance methods are registered between this call
            // and EndObjectRegister.
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 11, 11, -1);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "viewObj", _g_get_viewObj);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "viewid", _g_get_viewid);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "script", _g_get_script);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "uniqueId", _g_get_uniqueId);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "itemId", _g_get_itemId);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "bindStatus", _g_get_bindStatus);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "index", _g_get_index);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "amount", _g_get_amount);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "limitLevel", _g_get_limitLevel);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Owned", _g_get_Owned);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "MyItemPutInMyBag", _g_get_MyItemPutInMyBag);
            // Setters mirror the getter list one for one, so every field above can be written from
            // Lua as well as read.
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "viewObj", _s_set_viewObj);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "viewid", _s_set_viewid);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "script", _s_set_script);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "uniqueId", _s_set_uniqueId);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "itemId", _s_set_itemId);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "bindStatus", _s_set_bindStatus);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "index", _s_set_index);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "amount", _s_set_amount);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "limitLevel", _s_set_limitLevel);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Owned", _s_set_Owned);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "MyItemPutInMyBag", _s_set_MyItemPutInMyBag);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            // __CreateInstance becomes the constructor callable for ViewItem on the class side,
            // and no static members are registered before EndClassRegister closes the class table.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }
        
        /// <summary>
        /// Creates a ViewItem only when the stack holds exactly one value; it pushes the new object
        /// and reports one result. With any other stack size the if is skipped and control falls
        /// through to the invalid-arguments error. For example, a call that leaves two values on
        /// the stack gets "invalid arguments to ViewItem constructor!".
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if ((LuaAPI.lua_gettop(L) == 1))
                {
                    ViewItem gen_ret = new ViewItem();
                    translator.Push(L, gen_ret);
                    return 1;
                }
            }
            catch (System.Exception gen_e)
            {
                // The message is "c# exception:" followed by the exception's ToString text, so the
                // C# type and stack trace reach the Lua error.
                return LuaAPI.luaL_error(L, ("c# exception:" + gen_e));
            }
            return LuaAPI.luaL_error(L, "invalid arguments to ViewItem constructor!");
        }
        
        /// <summary>
        /// PushAny is used because the field's static type is an interface, so the translator
        /// chooses how to push the object from its runtime value.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_viewObj(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 must hold the receiver. If it holds an object of another type, the cast
                // throws and the catch below reports that as a Lua error instead of returning a
                // value.
                ViewItem gen_to_be_invoked = (ViewItem)translator.FastGetCSObj(L, 1);
                translator.PushAny(L, gen_to_be_invoked.viewObj);
            }
            catch (System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, ("c# exception:" + gen_e));
            }
            // Exactly one value was pushed, so one result is reported back to Lua.
            return 1;
        }
        
        /// <summary>
        /// viewid, script and uniqueId all share this shape: they read the receiver and push the
        /// field with lua_pushstring, so Lua gets a string result.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_viewid(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ViewItem gen_to_be_invoked = (ViewItem)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.viewid);
            }
            catch (System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, ("c# exception:" + gen_e));
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_script(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ViewItem gen_to_be_invoked = (ViewItem)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.script);
            }
            catch (System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, ("c# exception:" + gen_e));
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_uniqueId(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ViewItem gen_to_be_invoked = (ViewItem)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.uniqueId);
            }
            catch (System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, ("c# exception:" + gen_e));
            }
            return 1;
        }
        
        /// <summary>
        /// itemId is pushed with lua_pushint64, and its setter reads it with lua_toint64. It
        /// therefore travels through the 64-bit path in both directions, unlike the five fields
        /// that use xlua_pushinteger.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_itemId(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ViewItem gen_to_be_invoked = (ViewItem)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushint64(L, gen_to_be_invoked.itemId);
            }
            catch (System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, ("c# exception:" + gen_e));
            }
            return 1;
        }
        
        /// <summary>
        /// bindStatus reaches Lua as a boolean value, not as a number, so Lua code should test it
        /// for truth rather than compare it with 0 or 1.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_bindStatus(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ViewItem gen_to_be_invoked = (ViewItem)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.bindStatus);
            }
            catch (System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, ("c# exception:" + gen_e));
            }
            return 1;
        }
        
        /// <summary>
        /// index, amount, limitLevel, Owned and MyItemPutInMyBag are each pushed with
        /// xlua_pushinteger, and the matching setters read them back with xlua_tointeger.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_index(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ViewItem gen_to_be_invoked = (ViewItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.index);
            }
            catch (System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, ("c# exception:" + gen_e));
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_amount(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ViewItem gen_to_be_invoked = (ViewItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.amount);
            }
            catch (System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, ("c# exception:" + gen_e));
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_limitLevel(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ViewItem gen_to_be_invoked = (ViewItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.limitLevel);
            }
            catch (System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, ("c# exception:" + gen_e));
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Owned(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ViewItem gen_to_be_invoked = (ViewItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.Owned);
            }
            catch (System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, ("c# exception:" + gen_e));
            }
            return 1;
        }
        
        /// <summary>
        /// This is the last getter, with the same receiver lookup and integer push as index and
        /// amount.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_MyItemPutInMyBag(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ViewItem gen_to_be_invoked = (ViewItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.MyItemPutInMyBag);
            }
            catch (System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, ("c# exception:" + gen_e));
            }
            return 1;
        }
        
        /// <summary>
        /// Setters take the receiver from slot 1 and the new value from slot 2. Here GetObject
        /// converts the slot 2 value toward IGameViewObj before the cast stores it in viewObj.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_viewObj(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ViewItem gen_to_be_invoked = (ViewItem)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.viewObj = (BrilaNo.Interface.IGameViewObj)translator.GetObject(L, 2, typeof(BrilaNo.Interface.IGameViewObj));
            }
            catch (System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, ("c# exception:" + gen_e));
            }
            // A setter pushes nothing, so it reports zero results to Lua.
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_viewid(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ViewItem gen_to_be_invoked = (ViewItem)translator.FastGetCSObj(L, 1);
                // lua_tostring reads slot 2 as the new viewid. The same call serves the script and
                // uniqueId setters below.
                gen_to_be_invoked.viewid = LuaAPI.lua_tostring(L, 2);
            }
            catch (System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, ("c# exception:" + gen_e));
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_script(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ViewItem gen_to_be_invoked = (ViewItem)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.script = LuaAPI.lua_tostring(L, 2);
            }
            catch (System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, ("c# exception:" + gen_e));
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_uniqueId(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ViewItem gen_to_be_invoked = (ViewItem)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.uniqueId = LuaAPI.lua_tostring(L, 2);
            }
            catch (System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, ("c# exception:" + gen_e));
            }
            return 0;
        }
        
        /// <summary>
        /// lua_toint64 reads slot 2 through the same 64-bit path the getter pushes with, so an id
        /// read from Lua and written back keeps the same representation.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_itemId(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ViewItem gen_to_be_invoked = (ViewItem)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.itemId = LuaAPI.lua_toint64(L, 2);
            }
            catch (System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, ("c# exception:" + gen_e));
            }
            return 0;
        }
        
        /// <summary>
        /// lua_toboolean follows Lua truth rules, where only nil and false count as false. For
        /// example, assigning 0 from Lua stores true in bindStatus, because 0 is a true value in
        /// Lua.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_bindStatus(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ViewItem gen_to_be_invoked = (ViewItem)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.bindStatus = LuaAPI.lua_toboolean(L, 2);
            }
            catch (System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, ("c# exception:" + gen_e));
            }
            return 0;
        }
        
        /// <summary>
        /// xlua_tointeger converts slot 2 for index. For example, assigning 3 from Lua stores 3,
        /// and the getter then pushes 3 back through xlua_pushinteger.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_index(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ViewItem gen_to_be_invoked = (ViewItem)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.index = LuaAPI.xlua_tointeger(L, 2);
            }
            catch (System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, ("c# exception:" + gen_e));
            }
            return 0;
        }
        
        /// <summary>
        /// amount uses the same integer conversion as index, reading its new value from slot 2 and
        /// reporting no results.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_amount(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ViewItem gen_to_be_invoked = (ViewItem)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.amount = LuaAPI.xlua_tointeger(L, 2);
            }
            catch (System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, ("c# exception:" + gen_e));
            }
            return 0;
        }
        
        /// <summary>
        /// limitLevel is written through the same xlua_tointeger path as the other integer fields.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_limitLevel(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ViewItem gen_to_be_invoked = (ViewItem)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.limitLevel = LuaAPI.xlua_tointeger(L, 2);
            }
            catch (System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, ("c# exception:" + gen_e));
            }
            return 0;
        }
        
        /// <summary>
        /// Owned is stored from slot 2 through xlua_tointeger, so the value Lua reads back comes
        /// from the same integer conversion in both directions.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_Owned(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ViewItem gen_to_be_invoked = (ViewItem)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.Owned = LuaAPI.xlua_tointeger(L, 2);
            }
            catch (System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, ("c# exception:" + gen_e));
            }
            return 0;
        }
        
        /// <summary>
        /// This is the last setter. Like the others, it reads the receiver from slot 1 and the new
        /// value from slot 2, reports a failed conversion or cast as a Lua error, and otherwise
        /// returns 0.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_MyItemPutInMyBag(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ViewItem gen_to_be_invoked = (ViewItem)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.MyItemPutInMyBag = LuaAPI.xlua_tointeger(L, 2);
            }
            catch (System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, ("c# exception:" + gen_e));
            }
            return 0;
        }
    }
}
