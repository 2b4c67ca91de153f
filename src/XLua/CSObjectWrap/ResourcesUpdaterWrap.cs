/*
 * Exposes ResourcesUpdater to Lua through xLua. __Register puts six methods, eleven property
 * getters and six delegate setters in the instance tables, and puts a constructor and ServerRVL in
 * the class table. Each instance callback looks up the ObjectTranslator bound to the Lua state,
 * reads the C# object from stack slot 1, then calls or reads the member, pushes any result and
 * returns how many values it pushed. Each callback catches C# exceptions and turns them into Lua
 * errors that carry the exception text, so failures surface in the calling Lua script.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    public class ResourcesUpdaterWrap
    {
        /// <summary>
        /// Fills the tables xLua keeps for this type in state L. The translator found here is the
        /// one that converts every object pushed to, or read from, that state.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(ResourcesUpdater);
            // The last three counts size the method, getter and setter tables and match the
            // registrations below: six methods, eleven getters and six setters. Change them
            // together when members are added or removed. The leading 0 means no extra metamethods
            // are registered.
            Utils.BeginObjectRegister(type, L, translator, 0, 6, 11, 6);

            // Lua calls these with colon syntax, for example updater:StartUpdate(). The instance
            // therefore arrives in slot 1, and any argument starts at slot 2.
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetRVL", _m_GetRVL);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetResServerUrl", _m_SetResServerUrl);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "PrepareResource", _m_PrepareResource);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "CheckUpdater", _m_CheckUpdater);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "StartUpdate", _m_StartUpdate);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpdateResNext", _m_UpdateResNext);

            // In Lua these names read as properties, so reading updater.Version runs the matching
            // getter. The five value properties get no setter, which makes them read-only from
            // Lua.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Version", _g_get_Version);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "UpdatedSize", _g_get_UpdatedSize);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "UpdateTotalSize", _g_get_UpdateTotalSize);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "UpdateTotalNumber", _g_get_UpdateTotalNumber);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "UpdatedNumber", _g_get_UpdatedNumber);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "OnConnectResServerErrorEvent", _g_get_OnConnectResServerErrorEvent);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "OnMovingResEvent", _g_get_OnMovingResEvent);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "MoveResFinishedEvent", _g_get_MoveResFinishedEvent);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "CheckUpdateEvent", _g_get_CheckUpdateEvent);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "UpdateErrorEvent", _g_get_UpdateErrorEvent);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "OnUpdatingEvent", _g_get_OnUpdatingEvent);

            // Only the six delegate members can be assigned from Lua. Each setter below reads the
            // new value from slot 2.
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "OnConnectResServerErrorEvent", _s_set_OnConnectResServerErrorEvent);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "OnMovingResEvent", _s_set_OnMovingResEvent);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "MoveResFinishedEvent", _s_set_MoveResFinishedEvent);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "CheckUpdateEvent", _s_set_CheckUpdateEvent);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "UpdateErrorEvent", _s_set_UpdateErrorEvent);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "OnUpdatingEvent", _s_set_OnUpdatingEvent);

            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            // The class table gets __CreateInstance as its constructor, so calling
            // ResourcesUpdater() from Lua builds a new object. The zero getter and setter counts
            // mean no static properties are exposed.
            Utils.BeginClassRegister(type, L, __CreateInstance, 2, 0, 0);
            // ServerRVL is stored in the class table once, at registration, as a plain value
            // rather than through a getter. Lua therefore sees the object that field held at that
            // moment.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ServerRVL", ResourcesUpdater.ServerRVL);
            Utils.EndClassRegister(type, L, translator);
        }

        /// <summary>
        /// This attribute lets ahead-of-time platforms such as IL2CPP hand this static method to
        /// native Lua as a callable function pointer. Every callback in this class carries it.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Calling the class table passes the table itself as argument 1. A stack height of
                // exactly 1 therefore means no constructor arguments, and any extra argument falls
                // through to the error below.
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    ResourcesUpdater instance = new ResourcesUpdater();
                    translator.Push(L, instance);
                    return 1;
                }
            }
            catch (Exception e)
            {
                // Exceptions must not cross into native Lua code, so the exception text is raised
                // as a Lua error instead.
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            // Reached only when the argument count is not 1, for example ResourcesUpdater("x").
            return LuaAPI.luaL_error(L, "invalid arguments to ResourcesUpdater constructor!");
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_GetRVL(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // FastGetCSObj maps the userdata in slot 1 back to its C# object. A call on
                // something other than a ResourcesUpdater ends in an exception, which the catch
                // reports as a Lua error.
                ResourcesUpdater updater = (ResourcesUpdater)translator.FastGetCSObj(L, 1);
                string result = updater.GetRVL();
                LuaAPI.lua_pushstring(L, result);
                // Returning 1 tells Lua that exactly one result, the string, is on the stack.
                return 1;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_SetResServerUrl(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ResourcesUpdater updater = (ResourcesUpdater)translator.FastGetCSObj(L, 1);
                // The URL is the second Lua argument, after the implicit self.
                string url = LuaAPI.lua_tostring(L, 2);
                updater.SetResServerUrl(url);
                // Returns 0 because nothing is pushed back to Lua.
                return 0;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_PrepareResource(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ResourcesUpdater updater = (ResourcesUpdater)translator.FastGetCSObj(L, 1);
                // Takes no Lua arguments and yields nothing to Lua.
                updater.PrepareResource();
                return 0;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_CheckUpdater(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ResourcesUpdater updater = (ResourcesUpdater)translator.FastGetCSObj(L, 1);
                // Any exception thrown while CheckUpdater runs is caught here and reported to the
                // Lua caller.
                updater.CheckUpdater();
                return 0;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_StartUpdate(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ResourcesUpdater updater = (ResourcesUpdater)translator.FastGetCSObj(L, 1);
                // As in the other method wrappers, only slot 1 is read, so extra Lua arguments
                // such as updater:StartUpdate(5) are silently ignored.
                updater.StartUpdate();
                return 0;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_UpdateResNext(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ResourcesUpdater updater = (ResourcesUpdater)translator.FastGetCSObj(L, 1);
                // Exposed as a separate call from StartUpdate. The wrapper passes no state between
                // the two.
                updater.UpdateResNext();
                return 0;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _g_get_Version(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ResourcesUpdater updater = (ResourcesUpdater)translator.FastGetCSObj(L, 1);
                // Version is pushed as a Lua string.
                LuaAPI.lua_pushstring(L, updater.Version);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            // Getters return 1 after the try block. When the catch runs, its luaL_error result is
            // returned instead.
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _g_get_UpdatedSize(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ResourcesUpdater updater = (ResourcesUpdater)translator.FastGetCSObj(L, 1);
                // xlua_pushinteger takes an int, so this size reaches Lua as an integer. Each read
                // crosses into C#, so polling it in a Lua loop calls this wrapper every time.
                LuaAPI.xlua_pushinteger(L, updater.UpdatedSize);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _g_get_UpdateTotalSize(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ResourcesUpdater updater = (ResourcesUpdater)translator.FastGetCSObj(L, 1);
                // Pushed the same way as UpdatedSize, as a Lua integer.
                LuaAPI.xlua_pushinteger(L, updater.UpdateTotalSize);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _g_get_UpdateTotalNumber(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ResourcesUpdater updater = (ResourcesUpdater)translator.FastGetCSObj(L, 1);
                // The total count, pushed as a Lua integer.
                LuaAPI.xlua_pushinteger(L, updater.UpdateTotalNumber);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _g_get_UpdatedNumber(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ResourcesUpdater updater = (ResourcesUpdater)translator.FastGetCSObj(L, 1);
                // The count so far, pushed as a Lua integer.
                LuaAPI.xlua_pushinteger(L, updater.UpdatedNumber);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _g_get_OnConnectResServerErrorEvent(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ResourcesUpdater updater = (ResourcesUpdater)translator.FastGetCSObj(L, 1);
                // translator.Push wraps whatever delegate is currently stored, so Lua gets back
                // the same value a matching setter last assigned.
                translator.Push(L, updater.OnConnectResServerErrorEvent);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _g_get_OnMovingResEvent(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ResourcesUpdater updater = (ResourcesUpdater)translator.FastGetCSObj(L, 1);
                // Returns the stored UpdateStateDelegate.
                translator.Push(L, updater.OnMovingResEvent);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _g_get_MoveResFinishedEvent(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ResourcesUpdater updater = (ResourcesUpdater)translator.FastGetCSObj(L, 1);
                // Returns the stored finish callback.
                translator.Push(L, updater.MoveResFinishedEvent);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _g_get_CheckUpdateEvent(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ResourcesUpdater updater = (ResourcesUpdater)translator.FastGetCSObj(L, 1);
                // Returns the stored CheckUpdateDelegate.
                translator.Push(L, updater.CheckUpdateEvent);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _g_get_UpdateErrorEvent(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ResourcesUpdater updater = (ResourcesUpdater)translator.FastGetCSObj(L, 1);
                // Returns the stored UpdateErrorDelegate.
                translator.Push(L, updater.UpdateErrorEvent);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _g_get_OnUpdatingEvent(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ResourcesUpdater updater = (ResourcesUpdater)translator.FastGetCSObj(L, 1);
                // Returns the stored progress callback.
                translator.Push(L, updater.OnUpdatingEvent);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _s_set_OnConnectResServerErrorEvent(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ResourcesUpdater updater = (ResourcesUpdater)translator.FastGetCSObj(L, 1);
                // GetDelegate converts the Lua function in slot 2 into a ConnectResServerDelegate.
                // Plain assignment replaces any delegate already stored rather than adding to it.
                updater.OnConnectResServerErrorEvent = translator.GetDelegate<ConnectResServerDelegate>(L, 2);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            // Setters return 0 because an assignment pushes nothing back to Lua.
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _s_set_OnMovingResEvent(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ResourcesUpdater updater = (ResourcesUpdater)translator.FastGetCSObj(L, 1);
                // OnMovingResEvent, MoveResFinishedEvent and OnUpdatingEvent share
                // UpdateStateDelegate, so one Lua function shape fits all three.
                updater.OnMovingResEvent = translator.GetDelegate<UpdateStateDelegate>(L, 2);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _s_set_MoveResFinishedEvent(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ResourcesUpdater updater = (ResourcesUpdater)translator.FastGetCSObj(L, 1);
                // Replaces the stored finish callback with the Lua function from slot 2.
                updater.MoveResFinishedEvent = translator.GetDelegate<UpdateStateDelegate>(L, 2);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _s_set_CheckUpdateEvent(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ResourcesUpdater updater = (ResourcesUpdater)translator.FastGetCSObj(L, 1);
                // Uses CheckUpdateDelegate, so the Lua function must match that signature.
                updater.CheckUpdateEvent = translator.GetDelegate<CheckUpdateDelegate>(L, 2);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _s_set_UpdateErrorEvent(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ResourcesUpdater updater = (ResourcesUpdater)translator.FastGetCSObj(L, 1);
                // Uses UpdateErrorDelegate, a different type from the state callbacks.
                updater.UpdateErrorEvent = translator.GetDelegate<UpdateErrorDelegate>(L, 2);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _s_set_OnUpdatingEvent(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ResourcesUpdater updater = (ResourcesUpdater)translator.FastGetCSObj(L, 1);
                // Replaces the stored progress callback with the Lua function from slot 2.
                updater.OnUpdatingEvent = translator.GetDelegate<UpdateStateDelegate>(L, 2);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
    }
}
