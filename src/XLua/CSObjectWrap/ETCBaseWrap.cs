/*
 * Lets Lua scripts use the ETCBase component type through xLua. __Register fills three per-type
 * tables in the Lua state (instance methods, member getters and member setters) with the static
 * callbacks below, and then registers a class entry whose only constructor raises an error. At run
 * time Lua calls one callback per method call, member read or member write. Every callback except
 * the constructor stub looks up the ObjectTranslator for the calling state and takes the ETCBase
 * instance from stack slot 1. It then calls a method, pushes one value, or converts stack slot 2
 * into a member. Any C# exception is caught and re-raised as a Lua error, so __Register must have
 * run before a script touches these members.
 */
using System;
using XLua;
namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds no fields; all state lives in the Lua state and its ObjectTranslator, which every
    /// callback looks up again from L, so one set of static callbacks can serve several Lua states.
    /// </summary>
    public class ETCBaseWrap
    {
        /// <summary>
        /// Installs ETCBase's bindings into the Lua state L. The order is fixed:
        /// BeginObjectRegister, then the RegisterFunc calls into its tables, then
        /// EndObjectRegister, and only after that the class-level Begin/EndClassRegister pair.
        /// </summary>
        public static void __Register(IntPtr L)
        {
            ObjectTranslator objectTranslator;
            // The translator tied to this Lua state is passed to both register pairs so that the
            // type's tables are recorded against this state.
            objectTranslator = ObjectTranslatorPool.Instance.Find(L);
            Type type;
            type = typeof(ETCBase);
            // The counts passed here are 0 metamethods, 6 methods, 38 getters and 38 setters,
            // which are exactly the numbers registered below. Adding or removing a wrapped member
            // means changing the matching count here as well.
            Utils.BeginObjectRegister(type, L, objectTranslator, 0, 6, 38, 38, -1);
            // Index -3 is the method table from BeginObjectRegister. Its keys are the C# method
            // names, so a script writes obj:Start() and the colon places obj in stack slot 1,
            // where each _m_ callback reads it.
            Utils.RegisterFunc(L, -3, "Start", (XLua.LuaDLL.lua_CSFunction)_m_Start);
            Utils.RegisterFunc(L, -3, "OnEnable", (XLua.LuaDLL.lua_CSFunction)_m_OnEnable);
            Utils.RegisterFunc(L, -3, "Update", (XLua.LuaDLL.lua_CSFunction)_m_Update);
            Utils.RegisterFunc(L, -3, "FixedUpdate", (XLua.LuaDLL.lua_CSFunction)_m_FixedUpdate);
            Utils.RegisterFunc(L, -3, "LateUpdate", (XLua.LuaDLL.lua_CSFunction)_m_LateUpdate);
            Utils.RegisterFunc(L, -3, "SetAnchorPosition", (XLua.LuaDLL.lua_CSFunction)_m_SetAnchorPosition);
            // Index -2 is the getter table: reading obj.anchor in Lua runs _g_get_anchor. The keys
            // must match the C# member names exactly, including "anchorOffet" as spelled.
            Utils.RegisterFunc(L, -2, "anchor", (XLua.LuaDLL.lua_CSFunction)_g_get_anchor);
            Utils.RegisterFunc(L, -2, "anchorOffet", (XLua.LuaDLL.lua_CSFunction)_g_get_anchorOffet);
            Utils.RegisterFunc(L, -2, "visible", (XLua.LuaDLL.lua_CSFunction)_g_get_visible);
            Utils.RegisterFunc(L, -2, "activated", (XLua.LuaDLL.lua_CSFunction)_g_get_activated);
            Utils.RegisterFunc(L, -2, "isUnregisterAtDisable", (XLua.LuaDLL.lua_CSFunction)_g_get_isUnregisterAtDisable);
            Utils.RegisterFunc(L, -2, "enableCamera", (XLua.LuaDLL.lua_CSFunction)_g_get_enableCamera);
            Utils.RegisterFunc(L, -2, "cameraMode", (XLua.LuaDLL.lua_CSFunction)_g_get_cameraMode);
            Utils.RegisterFunc(L, -2, "camTargetTag", (XLua.LuaDLL.lua_CSFunction)_g_get_camTargetTag);
            Utils.RegisterFunc(L, -2, "autoLinkTagCam", (XLua.LuaDLL.lua_CSFunction)_g_get_autoLinkTagCam);
            Utils.RegisterFunc(L, -2, "autoCamTag", (XLua.LuaDLL.lua_CSFunction)_g_get_autoCamTag);
            Utils.RegisterFunc(L, -2, "cameraTransform", (XLua.LuaDLL.lua_CSFunction)_g_get_cameraTransform);
            Utils.RegisterFunc(L, -2, "cameraTargetMode", (XLua.LuaDLL.lua_CSFunction)_g_get_cameraTargetMode);
            Utils.RegisterFunc(L, -2, "enableWallDetection", (XLua.LuaDLL.lua_CSFunction)_g_get_enableWallDetection);
            Utils.RegisterFunc(L, -2, "wallLayer", (XLua.LuaDLL.lua_CSFunction)_g_get_wallLayer);
            Utils.RegisterFunc(L, -2, "cameraLookAt", (XLua.LuaDLL.lua_CSFunction)_g_get_cameraLookAt);
            Utils.RegisterFunc(L, -2, "followOffset", (XLua.LuaDLL.lua_CSFunction)_g_get_followOffset);
            Utils.RegisterFunc(L, -2, "followDistance", (XLua.LuaDLL.lua_CSFunction)_g_get_followDistance);
            Utils.RegisterFunc(L, -2, "followHeight", (XLua.LuaDLL.lua_CSFunction)_g_get_followHeight);
            Utils.RegisterFunc(L, -2, "followRotationDamping", (XLua.LuaDLL.lua_CSFunction)_g_get_followRotationDamping);
            Utils.RegisterFunc(L, -2, "followHeightDamping", (XLua.LuaDLL.lua_CSFunction)_g_get_followHeightDamping);
            Utils.RegisterFunc(L, -2, "pointId", (XLua.LuaDLL.lua_CSFunction)_g_get_pointId);
            Utils.RegisterFunc(L, -2, "enableKeySimulation", (XLua.LuaDLL.lua_CSFunction)_g_get_enableKeySimulation);
            Utils.RegisterFunc(L, -2, "allowSimulationStandalone", (XLua.LuaDLL.lua_CSFunction)_g_get_allowSimulationStandalone);
            Utils.RegisterFunc(L, -2, "visibleOnStandalone", (XLua.LuaDLL.lua_CSFunction)_g_get_visibleOnStandalone);
            Utils.RegisterFunc(L, -2, "dPadAxisCount", (XLua.LuaDLL.lua_CSFunction)_g_get_dPadAxisCount);
            Utils.RegisterFunc(L, -2, "useFixedUpdate", (XLua.LuaDLL.lua_CSFunction)_g_get_useFixedUpdate);
            Utils.RegisterFunc(L, -2, "isOnDrag", (XLua.LuaDLL.lua_CSFunction)_g_get_isOnDrag);
            Utils.RegisterFunc(L, -2, "isSwipeIn", (XLua.LuaDLL.lua_CSFunction)_g_get_isSwipeIn);
            Utils.RegisterFunc(L, -2, "isSwipeOut", (XLua.LuaDLL.lua_CSFunction)_g_get_isSwipeOut);
            Utils.RegisterFunc(L, -2, "showPSInspector", (XLua.LuaDLL.lua_CSFunction)_g_get_showPSInspector);
            Utils.RegisterFunc(L, -2, "showSpriteInspector", (XLua.LuaDLL.lua_CSFunction)_g_get_showSpriteInspector);
            Utils.RegisterFunc(L, -2, "showEventInspector", (XLua.LuaDLL.lua_CSFunction)_g_get_showEventInspector);
            Utils.RegisterFunc(L, -2, "showBehaviourInspector", (XLua.LuaDLL.lua_CSFunction)_g_get_showBehaviourInspector);
            Utils.RegisterFunc(L, -2, "showAxesInspector", (XLua.LuaDLL.lua_CSFunction)_g_get_showAxesInspector);
            Utils.RegisterFunc(L, -2, "showTouchEventInspector", (XLua.LuaDLL.lua_CSFunction)_g_get_showTouchEventInspector);
            Utils.RegisterFunc(L, -2, "showDownEventInspector", (XLua.LuaDLL.lua_CSFunction)_g_get_showDownEventInspector);
            Utils.RegisterFunc(L, -2, "showPressEventInspector", (XLua.LuaDLL.lua_CSFunction)_g_get_showPressEventInspector);
            Utils.RegisterFunc(L, -2, "showCameraInspector", (XLua.LuaDLL.lua_CSFunction)_g_get_showCameraInspector);
            // Index -1 is the setter table: a Lua assignment such as obj.anchor = v runs
            // _s_set_anchor with obj in slot 1 and v in slot 2. The 38 setter keys here are the
            // same 38 names as the getters.
            Utils.RegisterFunc(L, -1, "anchor", (XLua.LuaDLL.lua_CSFunction)_s_set_anchor);
            Utils.RegisterFunc(L, -1, "anchorOffet", (XLua.LuaDLL.lua_CSFunction)_s_set_anchorOffet);
            Utils.RegisterFunc(L, -1, "visible", (XLua.LuaDLL.lua_CSFunction)_s_set_visible);
            Utils.RegisterFunc(L, -1, "activated", (XLua.LuaDLL.lua_CSFunction)_s_set_activated);
            Utils.RegisterFunc(L, -1, "isUnregisterAtDisable", (XLua.LuaDLL.lua_CSFunction)_s_set_isUnregisterAtDisable);
            Utils.RegisterFunc(L, -1, "enableCamera", (XLua.LuaDLL.lua_CSFunction)_s_set_enableCamera);
            Utils.RegisterFunc(L, -1, "cameraMode", (XLua.LuaDLL.lua_CSFunction)_s_set_cameraMode);
            Utils.RegisterFunc(L, -1, "camTargetTag", (XLua.LuaDLL.lua_CSFunction)_s_set_camTargetTag);
            Utils.RegisterFunc(L, -1, "autoLinkTagCam", (XLua.LuaDLL.lua_CSFunction)_s_set_autoLinkTagCam);
            Utils.RegisterFunc(L, -1, "autoCamTag", (XLua.LuaDLL.lua_CSFunction)_s_set_autoCamTag);
            Utils.RegisterFunc(L, -1, "cameraTransform", (XLua.LuaDLL.lua_CSFunction)_s_set_cameraTransform);
            Utils.RegisterFunc(L, -1, "cameraTargetMode", (XLua.LuaDLL.lua_CSFunction)_s_set_cameraTargetMode);
            Utils.RegisterFunc(L, -1, "enableWallDetection", (XLua.LuaDLL.lua_CSFunction)_s_set_enableWallDetection);
            Utils.RegisterFunc(L, -1, "wallLayer", (XLua.LuaDLL.lua_CSFunction)_s_set_wallLayer);
            Utils.RegisterFunc(L, -1, "cameraLookAt", (XLua.LuaDLL.lua_CSFunction)_s_set_cameraLookAt);
            Utils.RegisterFunc(L, -1, "followOffset", (XLua.LuaDLL.lua_CSFunction)_s_set_followOffset);
            Utils.RegisterFunc(L, -1, "followDistance", (XLua.LuaDLL.lua_CSFunction)_s_set_followDistance);
            Utils.RegisterFunc(L, -1, "followHeight", (XLua.LuaDLL.lua_CSFunction)_s_set_followHeight);
            Utils.RegisterFunc(L, -1, "followRotationDamping", (XLua.LuaDLL.lua_CSFunction)_s_set_followRotationDamping);
            Utils.RegisterFunc(L, -1, "followHeightDamping", (XLua.LuaDLL.lua_CSFunction)_s_set_followHeightDamping);
            Utils.RegisterFunc(L, -1, "pointId", (XLua.LuaDLL.lua_CSFunction)_s_set_pointId);
            Utils.RegisterFunc(L, -1, "enableKeySimulation", (XLua.LuaDLL.lua_CSFunction)_s_set_enableKeySimulation);
            Utils.RegisterFunc(L, -1, "allowSimulationStandalone", (XLua.LuaDLL.lua_CSFunction)_s_set_allowSimulationStandalone);
            Utils.RegisterFunc(L, -1, "visibleOnStandalone", (XLua.LuaDLL.lua_CSFunction)_s_set_visibleOnStandalone);
            Utils.RegisterFunc(L, -1, "dPadAxisCount", (XLua.LuaDLL.lua_CSFunction)_s_set_dPadAxisCount);
            Utils.RegisterFunc(L, -1, "useFixedUpdate", (XLua.LuaDLL.lua_CSFunction)_s_set_useFixedUpdate);
            Utils.RegisterFunc(L, -1, "isOnDrag", (XLua.LuaDLL.lua_CSFunction)_s_set_isOnDrag);
            Utils.RegisterFunc(L, -1, "isSwipeIn", (XLua.LuaDLL.lua_CSFunction)_s_set_isSwipeIn);
            Utils.RegisterFunc(L, -1, "isSwipeOut", (XLua.LuaDLL.lua_CSFunction)_s_set_isSwipeOut);
            Utils.RegisterFunc(L, -1, "showPSInspector", (XLua.LuaDLL.lua_CSFunction)_s_set_showPSInspector);
            Utils.RegisterFunc(L, -1, "showSpriteInspector", (XLua.LuaDLL.lua_CSFunction)_s_set_showSpriteInspector);
            Utils.RegisterFunc(L, -1, "showEventInspector", (XLua.LuaDLL.lua_CSFunction)_s_set_showEventInspector);
            Utils.RegisterFunc(L, -1, "showBehaviourInspector", (XLua.LuaDLL.lua_CSFunction)_s_set_showBehaviourInspector);
            Utils.RegisterFunc(L, -1, "showAxesInspector", (XLua.LuaDLL.lua_CSFunction)_s_set_showAxesInspector);
            Utils.RegisterFunc(L, -1, "showTouchEventInspector", (XLua.LuaDLL.lua_CSFunction)_s_set_showTouchEventInspector);
            Utils.RegisterFunc(L, -1, "showDownEventInspector", (XLua.LuaDLL.lua_CSFunction)_s_set_showDownEventInspector);
            Utils.RegisterFunc(L, -1, "showPressEventInspector", (XLua.LuaDLL.lua_CSFunction)_s_set_showPressEventInspector);
            Utils.RegisterFunc(L, -1, "showCameraInspector", (XLua.LuaDLL.lua_CSFunction)_s_set_showCameraInspector);
            // No custom indexer or new-indexer callbacks are supplied for this type, and this call
            // closes the object-level registration that BeginObjectRegister opened.
            Utils.EndObjectRegister(type, L, objectTranslator, null, null, null, null, null);
            // Class-level entry for ETCBase: __CreateInstance is the callback used when Lua calls
            // the type itself, and no static getters or setters are registered (the two trailing
            // zeros).
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            // Finishes the class entry using the same translator that was used for the object
            // tables above.
            Utils.EndClassRegister(type, L, objectTranslator);
        }

        /// <summary>
        /// Runs when a script calls ETCBase(...) as a constructor. It reads no arguments and always
        /// raises this Lua error, so no ETCBase instance can be created from the Lua side.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
            // luaL_error raises the error inside the Lua state; the int return only satisfies the
            // lua_CSFunction signature.
            return XLua.LuaDLL.Lua.luaL_error(L, "ETCBase does not have a constructor!");
        }

        /// <summary>
        /// Lua-callable wrapper for ETCBase.Start. The MonoPInvokeCallback attribute marks the
        /// static method as a native-callable lua_CSFunction under ahead-of-time compilation. Any
        /// Lua arguments after the object are not read, and the return of 0 tells Lua that the call
        /// produced no results.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Start(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                // The translator is looked up on each call rather than cached, because the
                // callback must work against whichever Lua state invoked it.
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                // Slot 1 must hold the ETCBase userdata, which a colon call provides. If a script
                // writes obj.Start() instead, or passes some other object, the cast or the method
                // call throws, and the catch below turns that exception into a Lua error.
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                o.Start();
                // Zero results pushed, so `local r = obj:Start()` leaves r nil.
                return 0;
            }
            catch (System.Exception e)
            {
                // A managed exception must not unwind through the native Lua frames, so it is
                // converted here. The message is "c# exception:" followed by e.ToString(), which
                // includes the exception type, message and stack trace, and the script can read it
                // with pcall.
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Calls OnEnable on the slot-1 instance with no arguments and returns nothing to Lua. Each
        /// call from a script runs the method again.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnEnable(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                // Same slot-1 rule as Start: the object has to arrive through colon syntax.
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                o.OnEnable();
                return 0;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Forwards a Lua obj:Update() call to the instance and returns no values. This is a direct
        /// call, so it runs whenever the script invokes it.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Update(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                o.Update();
                return 0;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Forwards obj:FixedUpdate() to the instance with no arguments read from Lua and no
        /// results returned.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_FixedUpdate(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                o.FixedUpdate();
                return 0;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Forwards obj:LateUpdate() to the instance. An exception thrown inside LateUpdate
        /// surfaces in Lua as an error carrying the C# stack trace.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_LateUpdate(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                o.LateUpdate();
                return 0;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Calls the parameterless SetAnchorPosition on the instance. Values a script passes after
        /// the object are ignored, because only slot 1 is read.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetAnchorPosition(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                // Runs the method on the instance that was fetched above and takes no values from
                // the stack.
                o.SetAnchorPosition();
                return 0;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Getter for anchor, an ETCBase.RectAnchor value, handed to Lua through the translator's
        /// general Push overload. It returns 1 so that Lua receives exactly that one value.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_anchor(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                // The field is read at call time, so a script sees the current value and not the
                // value from when the object first entered Lua.
                objectTranslator.Push(L, o.anchor);
                return 1;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Getter for anchorOffet, a UnityEngine.Vector2 pushed with the translator's dedicated
        /// Vector2 push. Lua receives a copy, so `obj.anchorOffet.x = 5` does not change the
        /// component. The write must go through the setter, for example `local v = obj.anchorOffet;
        /// v.x = 5; obj.anchorOffet = v`.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_anchorOffet(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                objectTranslator.PushUnityEngineVector2(L, o.anchorOffet);
                return 1;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Getter for visible, a bool pushed as a Lua boolean (true or false, never nil).
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_visible(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                // lua_pushboolean turns the C# bool into Lua's true/false, so Lua tests such as
                // `if obj.visible then` behave as expected.
                XLua.LuaDLL.Lua.lua_pushboolean(L, o.visible);
                return 1;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Getter for activated. The value is pushed as a Lua boolean, and reading it changes no
        /// state.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_activated(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                // A Lua local that holds this result is a snapshot and does not follow later
                // changes to activated.
                XLua.LuaDLL.Lua.lua_pushboolean(L, o.activated);
                return 1;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Getter for isUnregisterAtDisable, returned as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_isUnregisterAtDisable(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                XLua.LuaDLL.Lua.lua_pushboolean(L, o.isUnregisterAtDisable);
                return 1;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Getter for enableCamera. If slot 1 is not an ETCBase, the cast throws and the script
        /// gets a "c# exception:" error instead of a value.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_enableCamera(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                XLua.LuaDLL.Lua.lua_pushboolean(L, o.enableCamera);
                return 1;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Getter for cameraMode, an ETCBase.CameraMode enum handed to Lua through the general
        /// Push, like anchor and cameraTargetMode.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_cameraMode(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                objectTranslator.Push(L, o.cameraMode);
                return 1;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Getter for camTargetTag, a C# string pushed with lua_pushstring.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_camTargetTag(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                // The pushed Lua string is a separate Lua value, so string operations in Lua
                // cannot change the C# field.
                XLua.LuaDLL.Lua.lua_pushstring(L, o.camTargetTag);
                return 1;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Getter for autoLinkTagCam, pushed as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_autoLinkTagCam(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                XLua.LuaDLL.Lua.lua_pushboolean(L, o.autoLinkTagCam);
                return 1;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Getter for autoCamTag, pushed as a Lua string in the same way as camTargetTag.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_autoCamTag(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                XLua.LuaDLL.Lua.lua_pushstring(L, o.autoCamTag);
                return 1;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Getter for cameraTransform, a UnityEngine.Transform. Because Transform is a reference
        /// type, Lua receives a handle to the same object, and methods called on it from Lua act on
        /// that Transform.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_cameraTransform(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                // Uses the general Push because Transform has no dedicated push; the translator
                // chooses the Lua representation from the value's runtime type.
                objectTranslator.Push(L, o.cameraTransform);
                return 1;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Getter for cameraTargetMode, an ETCBase.CameraTargetMode enum pushed through the general
        /// Push.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_cameraTargetMode(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                objectTranslator.Push(L, o.cameraTargetMode);
                return 1;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Getter for enableWallDetection, returned as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_enableWallDetection(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                XLua.LuaDLL.Lua.lua_pushboolean(L, o.enableWallDetection);
                return 1;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Getter for wallLayer, a UnityEngine.LayerMask struct. It goes through the general Push,
        /// unlike the Vector2 and Vector3 members, which have dedicated pushes. As a struct, Lua
        /// gets a copy.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_wallLayer(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                objectTranslator.Push(L, o.wallLayer);
                return 1;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Getter for cameraLookAt, another Transform reference pushed the same way as
        /// cameraTransform.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_cameraLookAt(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                objectTranslator.Push(L, o.cameraLookAt);
                return 1;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Getter for followOffset, a UnityEngine.Vector3 pushed with the dedicated Vector3 push.
        /// As with anchorOffet, changing a component of the returned value in Lua leaves the field
        /// unchanged until the whole vector is assigned back.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_followOffset(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                objectTranslator.PushUnityEngineVector3(L, o.followOffset);
                return 1;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Getter for followDistance. The float is widened to a Lua number (double), so 0.1f shows
        /// up in Lua as about 0.10000000149 and not as 0.1.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_followDistance(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                // One number is pushed, and the return of 1 reports that single result to Lua.
                XLua.LuaDLL.Lua.lua_pushnumber(L, o.followDistance);
                return 1;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Getter for followHeight, a float widened to a Lua number in the same way as
        /// followDistance.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_followHeight(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                XLua.LuaDLL.Lua.lua_pushnumber(L, o.followHeight);
                return 1;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Getter for followRotationDamping, a float pushed with lua_pushnumber. Comparing it with
        /// a decimal literal in Lua can fail because of the widening described for followDistance.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_followRotationDamping(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                XLua.LuaDLL.Lua.lua_pushnumber(L, o.followRotationDamping);
                return 1;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Getter for followHeightDamping, pushed as a Lua number.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_followHeightDamping(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                XLua.LuaDLL.Lua.lua_pushnumber(L, o.followHeightDamping);
                return 1;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Getter for pointId, an int pushed with xlua_pushinteger. Lua receives a whole number, so
        /// 3 reads back as 3 with no fractional part.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_pointId(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, o.pointId);
                return 1;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Getter for enableKeySimulation, returned as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_enableKeySimulation(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                XLua.LuaDLL.Lua.lua_pushboolean(L, o.enableKeySimulation);
                return 1;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Getter for allowSimulationStandalone, returned as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_allowSimulationStandalone(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                XLua.LuaDLL.Lua.lua_pushboolean(L, o.allowSimulationStandalone);
                return 1;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Getter for visibleOnStandalone, returned as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_visibleOnStandalone(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                XLua.LuaDLL.Lua.lua_pushboolean(L, o.visibleOnStandalone);
                return 1;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Getter for dPadAxisCount. Its C# type is the ETCBase.DPadAxis enum (see the setter), so
        /// it goes through the general Push and not through a number push.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_dPadAxisCount(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                objectTranslator.Push(L, o.dPadAxisCount);
                return 1;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Getter for useFixedUpdate, returned as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_useFixedUpdate(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                XLua.LuaDLL.Lua.lua_pushboolean(L, o.useFixedUpdate);
                return 1;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Getter for isOnDrag, read from the instance at call time and pushed as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_isOnDrag(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                XLua.LuaDLL.Lua.lua_pushboolean(L, o.isOnDrag);
                return 1;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Getter for isSwipeIn, pushed as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_isSwipeIn(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                XLua.LuaDLL.Lua.lua_pushboolean(L, o.isSwipeIn);
                return 1;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Getter for isSwipeOut, pushed as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_isSwipeOut(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                XLua.LuaDLL.Lua.lua_pushboolean(L, o.isSwipeOut);
                return 1;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Getter for showPSInspector, pushed as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_showPSInspector(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                XLua.LuaDLL.Lua.lua_pushboolean(L, o.showPSInspector);
                return 1;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Getter for showSpriteInspector, pushed as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_showSpriteInspector(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                XLua.LuaDLL.Lua.lua_pushboolean(L, o.showSpriteInspector);
                return 1;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Getter for showEventInspector, pushed as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_showEventInspector(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                XLua.LuaDLL.Lua.lua_pushboolean(L, o.showEventInspector);
                return 1;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Getter for showBehaviourInspector, pushed as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_showBehaviourInspector(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                XLua.LuaDLL.Lua.lua_pushboolean(L, o.showBehaviourInspector);
                return 1;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Getter for showAxesInspector, pushed as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_showAxesInspector(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                XLua.LuaDLL.Lua.lua_pushboolean(L, o.showAxesInspector);
                return 1;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Getter for showTouchEventInspector, pushed as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_showTouchEventInspector(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                XLua.LuaDLL.Lua.lua_pushboolean(L, o.showTouchEventInspector);
                return 1;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Getter for showDownEventInspector, pushed as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_showDownEventInspector(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                XLua.LuaDLL.Lua.lua_pushboolean(L, o.showDownEventInspector);
                return 1;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Getter for showPressEventInspector, pushed as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_showPressEventInspector(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                XLua.LuaDLL.Lua.lua_pushboolean(L, o.showPressEventInspector);
                return 1;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Getter for showCameraInspector, the last of the 38 getters, pushed as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_showCameraInspector(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                // Reads the field directly; nothing is cached in the wrapper between calls.
                XLua.LuaDLL.Lua.lua_pushboolean(L, o.showCameraInspector);
                return 1;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Setter for anchor. Slot 2 is converted to ETCBase.RectAnchor by the translator's generic
        /// Get, and the return of 0 means the assignment yields no Lua values.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_anchor(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                ETCBase.RectAnchor valueRectAnchor;
                // The conversion happens before the assignment, so if Get throws, anchor keeps its
                // old value and the script gets a Lua error.
                objectTranslator.Get<ETCBase.RectAnchor>(L, 2, out valueRectAnchor);
                o.anchor = (ETCBase.RectAnchor)valueRectAnchor;
                return 0;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Setter for anchorOffet. The translator's Vector2 Get overload reads slot 2, and the
        /// whole struct is then replaced in a single assignment.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_anchorOffet(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                UnityEngine.Vector2 valueTemp;
                objectTranslator.Get(L, 2, out valueTemp);
                // Both x and y are written together, which is how a script must apply a change
                // made to a copy obtained from the getter.
                o.anchorOffet = valueTemp;
                return 0;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Setter for visible. lua_toboolean follows Lua truthiness: nil and false give false, and
        /// every other value gives true, so `obj.visible = 0` and `obj.visible = ""` both set true.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_visible(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                o.visible = XLua.LuaDLL.Lua.lua_toboolean(L, 2);
                return 0;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Setter for activated. A missing slot 2 counts as false under lua_toboolean, so passing
        /// no value clears the flag.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_activated(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                o.activated = XLua.LuaDLL.Lua.lua_toboolean(L, 2);
                return 0;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Setter for isUnregisterAtDisable, with the value converted by Lua truthiness: only nil
        /// or false store false.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_isUnregisterAtDisable(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                o.isUnregisterAtDisable = XLua.LuaDLL.Lua.lua_toboolean(L, 2);
                return 0;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Setter for enableCamera. The value is converted by Lua truthiness; for example the
        /// string "false" is truthy and stores true.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_enableCamera(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                o.enableCamera = XLua.LuaDLL.Lua.lua_toboolean(L, 2);
                return 0;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Setter for cameraMode. Slot 2 is converted to ETCBase.CameraMode by the translator's
        /// generic Get before the field is written.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_cameraMode(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                ETCBase.CameraMode valueCameraMode;
                objectTranslator.Get<ETCBase.CameraMode>(L, 2, out valueCameraMode);
                o.cameraMode = (ETCBase.CameraMode)valueCameraMode;
                return 0;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Setter for camTargetTag. lua_tostring takes a Lua string as is and converts a number to
        /// its text form, so a script assigning 12 stores "12".
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_camTargetTag(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                o.camTargetTag = XLua.LuaDLL.Lua.lua_tostring(L, 2);
                return 0;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Setter for autoLinkTagCam, converted by Lua truthiness.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_autoLinkTagCam(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                o.autoLinkTagCam = XLua.LuaDLL.Lua.lua_toboolean(L, 2);
                return 0;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Setter for autoCamTag, read with lua_tostring in the same way as camTargetTag, so
        /// numbers are stored as their string form.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_autoCamTag(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                o.autoCamTag = XLua.LuaDLL.Lua.lua_tostring(L, 2);
                return 0;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Setter for cameraTransform. GetObject is asked for a UnityEngine.Transform from slot 2,
        /// and the explicit cast throws InvalidCastException if the object returned is of another
        /// type, which leaves the field unchanged and raises a Lua error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_cameraTransform(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                // The stored value is the same Transform object the script passed in, not a copy.
                o.cameraTransform = (UnityEngine.Transform)objectTranslator.GetObject(L, 2, typeof(UnityEngine.Transform));
                return 0;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Setter for cameraTargetMode. Slot 2 goes through the translator's generic Get for
        /// ETCBase.CameraTargetMode.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_cameraTargetMode(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                ETCBase.CameraTargetMode valueCameraTargetMode;
                objectTranslator.Get<ETCBase.CameraTargetMode>(L, 2, out valueCameraTargetMode);
                o.cameraTargetMode = (ETCBase.CameraTargetMode)valueCameraTargetMode;
                return 0;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Setter for enableWallDetection, converted by Lua truthiness.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_enableWallDetection(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                o.enableWallDetection = XLua.LuaDLL.Lua.lua_toboolean(L, 2);
                return 0;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Setter for wallLayer. The translator's generic Get produces a UnityEngine.LayerMask from
        /// slot 2, and the struct is stored by value.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_wallLayer(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                UnityEngine.LayerMask valueLayerMask;
                objectTranslator.Get<UnityEngine.LayerMask>(L, 2, out valueLayerMask);
                o.wallLayer = (UnityEngine.LayerMask)valueLayerMask;
                return 0;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Setter for cameraLookAt. Like cameraTransform, slot 2 is fetched as a Transform and
        /// cast, and a value of the wrong type becomes a Lua error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_cameraLookAt(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                o.cameraLookAt = (UnityEngine.Transform)objectTranslator.GetObject(L, 2, typeof(UnityEngine.Transform));
                return 0;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Setter for followOffset. The translator's Vector3 Get overload reads slot 2, and all
        /// three components are replaced at once.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_followOffset(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                UnityEngine.Vector3 valueTemp;
                objectTranslator.Get(L, 2, out valueTemp);
                o.followOffset = valueTemp;
                return 0;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Setter for followDistance. lua_tonumber gives 0 when slot 2 is neither a number nor a
        /// numeric string, so `obj.followDistance = "abc"` stores 0 and "2.5" stores 2.5.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_followDistance(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                // The double is narrowed to float: 0.1 becomes the nearest float, and a value
                // beyond float range, such as 1e40, becomes positive infinity.
                o.followDistance = (float)XLua.LuaDLL.Lua.lua_tonumber(L, 2);
                return 0;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Setter for followHeight. Slot 2 is read with lua_tonumber, so a non-numeric value yields
        /// 0.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_followHeight(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                // Same double-to-float narrowing as followDistance, so precision beyond float's
                // roughly seven significant digits is lost.
                o.followHeight = (float)XLua.LuaDLL.Lua.lua_tonumber(L, 2);
                return 0;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Setter for followRotationDamping, converted through lua_tonumber and narrowed to float.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_followRotationDamping(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                o.followRotationDamping = (float)XLua.LuaDLL.Lua.lua_tonumber(L, 2);
                return 0;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Setter for followHeightDamping, converted through lua_tonumber and narrowed to float.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_followHeightDamping(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                o.followHeightDamping = (float)XLua.LuaDLL.Lua.lua_tonumber(L, 2);
                return 0;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Setter for pointId. Slot 2 is read with xlua_tointeger into the int field.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_pointId(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                o.pointId = XLua.LuaDLL.Lua.xlua_tointeger(L, 2);
                return 0;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Setter for enableKeySimulation, converted by Lua truthiness.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_enableKeySimulation(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                o.enableKeySimulation = XLua.LuaDLL.Lua.lua_toboolean(L, 2);
                return 0;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Setter for allowSimulationStandalone, converted by Lua truthiness.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_allowSimulationStandalone(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                o.allowSimulationStandalone = XLua.LuaDLL.Lua.lua_toboolean(L, 2);
                return 0;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Setter for visibleOnStandalone, converted by Lua truthiness.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_visibleOnStandalone(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                o.visibleOnStandalone = XLua.LuaDLL.Lua.lua_toboolean(L, 2);
                return 0;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Setter for dPadAxisCount. Slot 2 is converted to the ETCBase.DPadAxis enum by the
        /// translator's generic Get, matching the enum the getter pushes.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_dPadAxisCount(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                ETCBase.DPadAxis valueDPadAxis;
                objectTranslator.Get<ETCBase.DPadAxis>(L, 2, out valueDPadAxis);
                o.dPadAxisCount = (ETCBase.DPadAxis)valueDPadAxis;
                return 0;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Setter for useFixedUpdate, converted by Lua truthiness.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_useFixedUpdate(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                o.useFixedUpdate = XLua.LuaDLL.Lua.lua_toboolean(L, 2);
                return 0;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Setter for isOnDrag, converted by Lua truthiness; nil stores false.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_isOnDrag(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                o.isOnDrag = XLua.LuaDLL.Lua.lua_toboolean(L, 2);
                return 0;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Setter for isSwipeIn, converted by Lua truthiness.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_isSwipeIn(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                o.isSwipeIn = XLua.LuaDLL.Lua.lua_toboolean(L, 2);
                return 0;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Setter for isSwipeOut, converted by Lua truthiness.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_isSwipeOut(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                o.isSwipeOut = XLua.LuaDLL.Lua.lua_toboolean(L, 2);
                return 0;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Setter for showPSInspector, converted by Lua truthiness.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_showPSInspector(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                o.showPSInspector = XLua.LuaDLL.Lua.lua_toboolean(L, 2);
                return 0;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Setter for showSpriteInspector, converted by Lua truthiness.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_showSpriteInspector(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                o.showSpriteInspector = XLua.LuaDLL.Lua.lua_toboolean(L, 2);
                return 0;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Setter for showEventInspector, converted by Lua truthiness.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_showEventInspector(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                o.showEventInspector = XLua.LuaDLL.Lua.lua_toboolean(L, 2);
                return 0;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Setter for showBehaviourInspector, converted by Lua truthiness.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_showBehaviourInspector(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                o.showBehaviourInspector = XLua.LuaDLL.Lua.lua_toboolean(L, 2);
                return 0;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Setter for showAxesInspector, converted by Lua truthiness.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_showAxesInspector(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                o.showAxesInspector = XLua.LuaDLL.Lua.lua_toboolean(L, 2);
                return 0;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Setter for showTouchEventInspector, converted by Lua truthiness.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_showTouchEventInspector(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                o.showTouchEventInspector = XLua.LuaDLL.Lua.lua_toboolean(L, 2);
                return 0;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Setter for showDownEventInspector, converted by Lua truthiness.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_showDownEventInspector(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                o.showDownEventInspector = XLua.LuaDLL.Lua.lua_toboolean(L, 2);
                return 0;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Setter for showPressEventInspector, converted by Lua truthiness.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_showPressEventInspector(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                o.showPressEventInspector = XLua.LuaDLL.Lua.lua_toboolean(L, 2);
                return 0;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Setter for showCameraInspector, the last of the 38 setters, converted by Lua truthiness.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_showCameraInspector(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator;
                objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                ETCBase o;
                o = (ETCBase)objectTranslator.FastGetCSObj(L, 1);
                o.showCameraInspector = XLua.LuaDLL.Lua.lua_toboolean(L, 2);
                return 0;
            }
            catch (System.Exception e)
            {
                // An exception here means the object in slot 1 could not be used. The script
                // receives the "c# exception:" error, and no field has been changed.
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

    }
}
