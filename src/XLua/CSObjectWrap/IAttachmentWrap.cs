/*
 * Binds IAttachment to Lua with xLua. __Register puts four instance methods, four getters and two
 * setters into the object's tables, and adds CreateAttachment to the class table next to a
 * constructor that takes no arguments. Each wrapper finds the translator for the Lua state, reads
 * arguments by stack position, converts them to C# types, calls or reads the C# member and pushes
 * any result back, reporting C# exceptions as Lua errors. UID and AttachID get only getters, so
 * Lua can read them but not assign them.
 */
using System;

namespace XLua.CSObjectWrap
{
    public class IAttachmentWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(IAttachment);
            // The counts after the translator presize the method, getter and setter tables at
            // four, four and two, matching the calls that follow.
            Utils.BeginObjectRegister(type, L, translator, 0, 4, 4, 2, -1);
            Utils.RegisterFunc(L, -3, "OnInit", _m_OnInit);
            Utils.RegisterFunc(L, -3, "PlayAction", _m_PlayAction);
            Utils.RegisterFunc(L, -3, "SetActive", _m_SetActive);
            Utils.RegisterFunc(L, -3, "OnDestroy", _m_OnDestroy);

            // Index -2 is the getter table, so these names are read as properties, for example
            // attachment.UID, rather than called.
            Utils.RegisterFunc(L, -2, "UID", _g_get_UID);
            Utils.RegisterFunc(L, -2, "AttachID", _g_get_AttachID);
            Utils.RegisterFunc(L, -2, "UnitObject", _g_get_UnitObject);
            Utils.RegisterFunc(L, -2, "AttachType", _g_get_AttachType);

            // Index -1 is the setter table; assigning attachment.AttachType = 3 in Lua runs the
            // matching setter with the object in slot 1 and 3 in slot 2.
            Utils.RegisterFunc(L, -1, "UnitObject", _s_set_UnitObject);
            Utils.RegisterFunc(L, -1, "AttachType", _s_set_AttachType);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            Utils.BeginClassRegister(type, L, __CreateInstance, 2, 0, 0);
            // Index -4 is the class table, so this is called on IAttachment itself with no object,
            // and its arguments start at slot 1.
            Utils.RegisterFunc(L, -4, "CreateAttachment", _m_CreateAttachment_xlua_st_);
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The class table is the only stack value when the constructor is called without
                // arguments; any argument leads to the error below.
                if (LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    IAttachment instance = new IAttachment();
                    translator.Push(L, instance);
                    return 1;
                }
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to IAttachment constructor!");
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_OnInit(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IAttachment self = (IAttachment)translator.FastGetCSObj(L, 1);
                // Slot 1 holds the object, so uid and attachID come from slots 2 and 3, read with
                // the 64-bit accessor to match the long parameters.
                long uid = LuaDLL.Lua.lua_toint64(L, 2);
                long attachID = LuaDLL.Lua.lua_toint64(L, 3);
                // The unit object in slot 4 is converted by type through the translator instead of
                // being read as a raw value.
                IUnitObject unitObject = (IUnitObject)translator.GetObject(L, 4, typeof(IUnitObject));
                self.OnInit(uid, attachID, unitObject);
                return 0;
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_PlayAction(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IAttachment self = (IAttachment)translator.FastGetCSObj(L, 1);
                // lua_tostring gives null when slot 2 is nil and turns a number into its text.
                string action = LuaDLL.Lua.lua_tostring(L, 2);
                self.PlayAction(action);
                return 0;
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_SetActive(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IAttachment self = (IAttachment)translator.FastGetCSObj(L, 1);
                // Lua truth rules apply: only nil and false give false, so calling SetActive(0)
                // from Lua passes true.
                bool isActive = LuaDLL.Lua.lua_toboolean(L, 2);
                self.SetActive(isActive);
                return 0;
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_OnDestroy(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IAttachment self = (IAttachment)translator.FastGetCSObj(L, 1);
                self.OnDestroy();
                return 0;
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_CreateAttachment_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // There is no object here, so uid, attachID and the unit object are slots 1, 2 and
                // 3.
                long uid = LuaDLL.Lua.lua_toint64(L, 1);
                long attachID = LuaDLL.Lua.lua_toint64(L, 2);
                IUnitObject unitObject = (IUnitObject)translator.GetObject(L, 3, typeof(IUnitObject));
                IAttachment result = IAttachment.CreateAttachment(uid, attachID, unitObject);
                // The result is the single return value, and a null result reaches Lua as nil.
                translator.Push(L, result);
                return 1;
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_UID(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IAttachment self = (IAttachment)translator.FastGetCSObj(L, 1);
                // Getters push exactly one value and return 1 after the try; on an exception the
                // catch returns early, so that count is never reached.
                LuaDLL.Lua.lua_pushint64(L, self.UID);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_AttachID(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IAttachment self = (IAttachment)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.lua_pushint64(L, self.AttachID);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_UnitObject(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IAttachment self = (IAttachment)translator.FastGetCSObj(L, 1);
                // The unit object is pushed as a C# object reference through the translator,
                // unlike the numeric fields.
                translator.Push(L, self.UnitObject);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_AttachType(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IAttachment self = (IAttachment)translator.FastGetCSObj(L, 1);
                // AttachType is an int, so the plain integer push is used instead of the 64-bit
                // one used for the ids.
                LuaDLL.Lua.xlua_pushinteger(L, self.AttachType);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_UnitObject(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IAttachment self = (IAttachment)translator.FastGetCSObj(L, 1);
                // Setters push nothing and return 0, and the new value sits in slot 2 after the
                // object.
                self.UnitObject = (IUnitObject)translator.GetObject(L, 2, typeof(IUnitObject));
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_AttachType(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IAttachment self = (IAttachment)translator.FastGetCSObj(L, 1);
                // A non-numeric value in slot 2 reads as 0 and is stored that way.
                self.AttachType = LuaDLL.Lua.xlua_tointeger(L, 2);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
    }
}
