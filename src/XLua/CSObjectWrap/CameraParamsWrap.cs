/*
 * Exposes CameraParams to Lua through one constructor callback, 24 property getters, 24 property
 * setters and __Register, which installs them all in the Lua state. Every callback is static and
 * first looks up the ObjectTranslator bound to the Lua state it was called from. It then reads its
 * inputs from fixed stack slots: slot 1 holds the CameraParams instance, and slot 2 holds the new
 * value in setters only. Getters copy one value from the object onto the Lua stack and return 1,
 * while setters convert slot 2 and store it on the object, returning 0. Any C# exception is caught
 * inside the callback and raised in Lua as an error string carrying the exception text.
 */
using System;
using UnityEngine;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds no state of its own, because every member is a static callback or the registration
    /// routine. All state lives in the Lua state and in the CameraParams objects passed in.
    /// </summary>
    public class CameraParamsWrap 
    {
        /// <summary>
        /// Constructor entry point handed to BeginClassRegister in __Register. It builds a
        /// CameraParams with the parameterless constructor and pushes it as the single result. Only
        /// a stack holding exactly one value is accepted. A call that passes any further argument
        /// raises the count to two or more, skips the branch and ends in the invalid-arguments
        /// error below.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
			
			// The try covers both the translator lookup and the construction, so an exception
			// thrown by the CameraParams constructor reaches Lua as an error rather than escaping
			// into native Lua code.
			try {
                // The static callbacks keep no reference to a translator, so each one finds it
                // from L. The translator is what converts between C# objects and Lua values for
                // this particular state.
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				if(LuaAPI.lua_gettop(L) == 1)
				{
					
					CameraParams __cl_gen_ret = new CameraParams();
					// Push wraps the new object for Lua. The 1 returned next tells Lua that one
					// result, the new instance, sits on top of the stack.
					translator.Push(L, __cl_gen_ret);
                    
					return 1;
				}
				
			} catch (System.Exception gen_e) {
				// luaL_error raises a Lua error whose message is the prefix plus the exception's
				// ToString text, which includes its type, message and stack trace. The int it
				// returns only satisfies the callback signature.
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            // Reached only when the argument-count check failed without an exception being thrown.
            return LuaAPI.luaL_error(L, "invalid arguments to CameraParams constructor!");
            
        }
        
        /// <summary>
        /// Getter for Fov, called with the CameraParams in slot 1. lua_pushnumber hands the value
        /// to Lua as a plain number, so a Fov of 60 reads back as 60. The 1 returned at the end
        /// counts that single pushed value.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Fov(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                // FastGetCSObj fetches the C# object behind slot 1. If that slot holds anything
                // other than a CameraParams, the cast or the member access throws, and the catch
                // turns that into a Lua error.
                CameraParams gen_to_be_invoked = (CameraParams)translator.FastGetCSObj(L, 1);
			
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.Fov);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Returned only after the push succeeded. An exception leaves the try through the
            // error path instead, so no partial result is reported.
            return 1;
        }
        
        /// <summary>
        /// Offset is a UnityEngine.Vector3, a value type, so PushUnityEngineVector3 receives a copy
        /// of it. Changing x, y or z on the vector Lua gets back leaves the object untouched until
        /// the whole vector is written back through the Offset setter.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Offset(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                CameraParams gen_to_be_invoked = (CameraParams)translator.FastGetCSObj(L, 1);
			
                translator.PushUnityEngineVector3(L, gen_to_be_invoked.Offset);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// NearFarScale goes out through the Vector2 push helper rather than lua_pushnumber. The
        /// same copy rule as Offset applies, so Lua must assign a modified vector back to store it.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_NearFarScale(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                CameraParams gen_to_be_invoked = (CameraParams)translator.FastGetCSObj(L, 1);
			
                translator.PushUnityEngineVector2(L, gen_to_be_invoked.NearFarScale);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes LookDownAngle as a number. Neither this getter nor its setter checks a range, so
        /// whatever value the setter last stored is what Lua reads here.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_LookDownAngle(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                CameraParams gen_to_be_invoked = (CameraParams)translator.FastGetCSObj(L, 1);
			
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.LookDownAngle);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// UpDownAngle is a Vector2 rather than a single number, so Lua receives a two-component
        /// vector here and must pass one to the matching setter.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_UpDownAngle(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                CameraParams gen_to_be_invoked = (CameraParams)translator.FastGetCSObj(L, 1);
			
                translator.PushUnityEngineVector2(L, gen_to_be_invoked.UpDownAngle);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes NearFarPanle through the Vector2 helper. The name is the one registered in
        /// __Register, so Lua code must use this exact spelling.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_NearFarPanle(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                CameraParams gen_to_be_invoked = (CameraParams)translator.FastGetCSObj(L, 1);
			
                translator.PushUnityEngineVector2(L, gen_to_be_invoked.NearFarPanle);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Same shape as the Fov getter: the object from slot 1 is read once and its DefDistance is
        /// pushed as a number.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_DefDistance(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                CameraParams gen_to_be_invoked = (CameraParams)translator.FastGetCSObj(L, 1);
			
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.DefDistance);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes TaskDistance as a Lua number. A value stored as positive infinity by the setter
        /// comes back as Lua's infinity.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_TaskDistance(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                CameraParams gen_to_be_invoked = (CameraParams)translator.FastGetCSObj(L, 1);
			
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.TaskDistance);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads FollowDistance from the slot 1 object. A missing or wrong object in slot 1
        /// surfaces as a Lua error, not as nil.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_FollowDistance(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                CameraParams gen_to_be_invoked = (CameraParams)translator.FastGetCSObj(L, 1);
			
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.FollowDistance);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes AttackDistance. Like the other distance getters, it returns exactly one value, so
        /// a Lua multiple assignment receives nil for any extra targets.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_AttackDistance(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                CameraParams gen_to_be_invoked = (CameraParams)translator.FastGetCSObj(L, 1);
			
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.AttackDistance);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes ResetCameraRotateSpeed as a number with no conversion beyond the widening that
        /// lua_pushnumber performs.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_ResetCameraRotateSpeed(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                CameraParams gen_to_be_invoked = (CameraParams)translator.FastGetCSObj(L, 1);
			
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.ResetCameraRotateSpeed);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes BossZoomInSpeed. This getter is independent of the other zoom speeds, so each one
        /// must be read separately.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_BossZoomInSpeed(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                CameraParams gen_to_be_invoked = (CameraParams)translator.FastGetCSObj(L, 1);
			
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.BossZoomInSpeed);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes IntoFightZoomInSpeed as one Lua number.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_IntoFightZoomInSpeed(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                CameraParams gen_to_be_invoked = (CameraParams)translator.FastGetCSObj(L, 1);
			
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.IntoFightZoomInSpeed);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes FollowHeaderZoomInSpeed as one Lua number, following the same try-and-report
        /// pattern as every getter here.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_FollowHeaderZoomInSpeed(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                CameraParams gen_to_be_invoked = (CameraParams)translator.FastGetCSObj(L, 1);
			
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.FollowHeaderZoomInSpeed);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes TaskZoomInSpeed. A value set from Lua earlier returns rounded to single
        /// precision, because the setter stores a System.Single.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_TaskZoomInSpeed(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                CameraParams gen_to_be_invoked = (CameraParams)translator.FastGetCSObj(L, 1);
			
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.TaskZoomInSpeed);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes IntoNormalZoomSpeed as a Lua number.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_IntoNormalZoomSpeed(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                CameraParams gen_to_be_invoked = (CameraParams)translator.FastGetCSObj(L, 1);
			
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.IntoNormalZoomSpeed);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes SwitchCameraModeSpeed as a Lua number.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_SwitchCameraModeSpeed(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                CameraParams gen_to_be_invoked = (CameraParams)translator.FastGetCSObj(L, 1);
			
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.SwitchCameraModeSpeed);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes CollisionMoveSpeed as a Lua number.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_CollisionMoveSpeed(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                CameraParams gen_to_be_invoked = (CameraParams)translator.FastGetCSObj(L, 1);
			
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.CollisionMoveSpeed);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes SmartRotateSpeed as a Lua number.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_SmartRotateSpeed(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                CameraParams gen_to_be_invoked = (CameraParams)translator.FastGetCSObj(L, 1);
			
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.SmartRotateSpeed);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes ManuRotateSpeed. The name is used exactly as the member is spelled in C# and as
        /// it is registered for Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_ManuRotateSpeed(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                CameraParams gen_to_be_invoked = (CameraParams)translator.FastGetCSObj(L, 1);
			
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.ManuRotateSpeed);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes AutoRotateSpeed as a Lua number.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_AutoRotateSpeed(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                CameraParams gen_to_be_invoked = (CameraParams)translator.FastGetCSObj(L, 1);
			
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.AutoRotateSpeed);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// MouseRotateAdd is a Vector2 and goes out as a copy through PushUnityEngineVector2. Edits
        /// made in Lua stick only after assignment through the setter.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_MouseRotateAdd(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                CameraParams gen_to_be_invoked = (CameraParams)translator.FastGetCSObj(L, 1);
			
                translator.PushUnityEngineVector2(L, gen_to_be_invoked.MouseRotateAdd);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// PointRotateAdd is pushed the same way as MouseRotateAdd: a Vector2 copy that must be
        /// written back whole to change the object.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_PointRotateAdd(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                CameraParams gen_to_be_invoked = (CameraParams)translator.FastGetCSObj(L, 1);
			
                translator.PushUnityEngineVector2(L, gen_to_be_invoked.PointRotateAdd);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes RotatePixelLimit as a plain number. It is the last of the 24 getters registered
        /// in __Register.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_RotatePixelLimit(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                CameraParams gen_to_be_invoked = (CameraParams)translator.FastGetCSObj(L, 1);
			
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.RotatePixelLimit);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Setter for Fov: slot 1 is the object and slot 2 is the value being assigned.
        /// lua_tonumber converts a number or a numeric string and gives 0 for anything else, so
        /// assigning nil or a table sets Fov to 0 without an error. Returning 0 means nothing is
        /// handed back to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_Fov(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CameraParams gen_to_be_invoked = (CameraParams)translator.FastGetCSObj(L, 1);
                // The Lua double is narrowed to System.Single, so 0.1 is stored as about
                // 0.100000001490116.
                gen_to_be_invoked.Fov = (System.Single)LuaAPI.lua_tonumber(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Offset setter. translator.Get builds a Vector3 from slot 2 before the assignment, so the
        /// object only ever sees the finished vector.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_Offset(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CameraParams gen_to_be_invoked = (CameraParams)translator.FastGetCSObj(L, 1);
                UnityEngine.Vector3 gen_value;translator.Get(L, 2, out gen_value);
				// Assigning happens only after Get returned. If the conversion throws, Offset
				// keeps its old value and the catch reports the error.
				gen_to_be_invoked.Offset = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Sets NearFarScale from a Vector2 converted out of slot 2. The object receives the whole
        /// vector in one assignment, never one component at a time.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_NearFarScale(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CameraParams gen_to_be_invoked = (CameraParams)translator.FastGetCSObj(L, 1);
                UnityEngine.Vector2 gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.NearFarScale = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Sets LookDownAngle. A numeric string such as "30" converts to 30, while a non-numeric
        /// value stores 0 rather than raising an error.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_LookDownAngle(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CameraParams gen_to_be_invoked = (CameraParams)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.LookDownAngle = (System.Single)LuaAPI.lua_tonumber(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Sets UpDownAngle from a Vector2 in slot 2, mirroring its getter, which pushes a Vector2.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_UpDownAngle(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CameraParams gen_to_be_invoked = (CameraParams)translator.FastGetCSObj(L, 1);
                UnityEngine.Vector2 gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.UpDownAngle = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Sets NearFarPanle from a Vector2 read out of slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_NearFarPanle(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CameraParams gen_to_be_invoked = (CameraParams)translator.FastGetCSObj(L, 1);
                UnityEngine.Vector2 gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.NearFarPanle = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Sets DefDistance. A Lua value of 12.5 is stored exactly as 12.5f, because it fits in
        /// single precision.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_DefDistance(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CameraParams gen_to_be_invoked = (CameraParams)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.DefDistance = (System.Single)LuaAPI.lua_tonumber(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Sets TaskDistance. A value such as 1e40 exceeds the float range, and the cast to
        /// System.Single stores positive infinity without any exception.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_TaskDistance(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CameraParams gen_to_be_invoked = (CameraParams)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.TaskDistance = (System.Single)LuaAPI.lua_tonumber(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Sets FollowDistance from slot 2. Only slot 2 is read, so any further arguments on the
        /// stack are ignored.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_FollowDistance(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CameraParams gen_to_be_invoked = (CameraParams)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.FollowDistance = (System.Single)LuaAPI.lua_tonumber(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Sets AttackDistance. No comparison with the other distances is made, so their relative
        /// order is up to the caller.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_AttackDistance(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CameraParams gen_to_be_invoked = (CameraParams)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.AttackDistance = (System.Single)LuaAPI.lua_tonumber(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Sets ResetCameraRotateSpeed. Negative values pass straight through, since no sign check
        /// is made.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_ResetCameraRotateSpeed(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CameraParams gen_to_be_invoked = (CameraParams)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.ResetCameraRotateSpeed = (System.Single)LuaAPI.lua_tonumber(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Sets BossZoomInSpeed from the number in slot 2, narrowed to System.Single.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_BossZoomInSpeed(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CameraParams gen_to_be_invoked = (CameraParams)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.BossZoomInSpeed = (System.Single)LuaAPI.lua_tonumber(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Sets IntoFightZoomInSpeed. A nil value stores 0 because of lua_tonumber's fallback.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_IntoFightZoomInSpeed(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CameraParams gen_to_be_invoked = (CameraParams)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.IntoFightZoomInSpeed = (System.Single)LuaAPI.lua_tonumber(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Sets FollowHeaderZoomInSpeed from slot 2, using the same number conversion as the other
        /// float setters.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_FollowHeaderZoomInSpeed(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CameraParams gen_to_be_invoked = (CameraParams)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.FollowHeaderZoomInSpeed = (System.Single)LuaAPI.lua_tonumber(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Sets TaskZoomInSpeed. The value is narrowed to single precision, so reading it back may
        /// differ from what Lua wrote in its last decimal places.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_TaskZoomInSpeed(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CameraParams gen_to_be_invoked = (CameraParams)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.TaskZoomInSpeed = (System.Single)LuaAPI.lua_tonumber(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Sets IntoNormalZoomSpeed from the number in slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_IntoNormalZoomSpeed(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CameraParams gen_to_be_invoked = (CameraParams)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.IntoNormalZoomSpeed = (System.Single)LuaAPI.lua_tonumber(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Sets SwitchCameraModeSpeed from the number in slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_SwitchCameraModeSpeed(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CameraParams gen_to_be_invoked = (CameraParams)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.SwitchCameraModeSpeed = (System.Single)LuaAPI.lua_tonumber(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Sets CollisionMoveSpeed from the number in slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_CollisionMoveSpeed(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CameraParams gen_to_be_invoked = (CameraParams)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.CollisionMoveSpeed = (System.Single)LuaAPI.lua_tonumber(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Sets SmartRotateSpeed from the number in slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_SmartRotateSpeed(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CameraParams gen_to_be_invoked = (CameraParams)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.SmartRotateSpeed = (System.Single)LuaAPI.lua_tonumber(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Sets ManuRotateSpeed from the number in slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_ManuRotateSpeed(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CameraParams gen_to_be_invoked = (CameraParams)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.ManuRotateSpeed = (System.Single)LuaAPI.lua_tonumber(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Sets AutoRotateSpeed from the number in slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_AutoRotateSpeed(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CameraParams gen_to_be_invoked = (CameraParams)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.AutoRotateSpeed = (System.Single)LuaAPI.lua_tonumber(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Sets MouseRotateAdd. Unlike the number setters, the Vector2 conversion here is done by
        /// translator.Get rather than by lua_tonumber.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_MouseRotateAdd(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CameraParams gen_to_be_invoked = (CameraParams)translator.FastGetCSObj(L, 1);
                UnityEngine.Vector2 gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.MouseRotateAdd = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Sets PointRotateAdd from a Vector2 converted out of slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_PointRotateAdd(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CameraParams gen_to_be_invoked = (CameraParams)translator.FastGetCSObj(L, 1);
                UnityEngine.Vector2 gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.PointRotateAdd = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Sets RotatePixelLimit from slot 2, narrowed to System.Single. It is the last of the 24
        /// setters.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_RotatePixelLimit(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CameraParams gen_to_be_invoked = (CameraParams)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.RotatePixelLimit = (System.Single)LuaAPI.lua_tonumber(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
		
        /// <summary>
        /// Installs every callback above for CameraParams in the given Lua state.
        /// BeginObjectRegister and EndObjectRegister bracket the instance-side registrations, and
        /// BeginClassRegister and EndClassRegister then attach __CreateInstance on the class side.
        /// Each Begin and End pair works on the same Lua stack, so the RegisterFunc calls must stay
        /// between them. The two 24s passed to BeginObjectRegister equal the number of getter and
        /// setter registrations that follow, so adding or removing a property means changing both
        /// counts together.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
        	ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(CameraParams);
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 24, 24, -1);
			
			
			
			// The string is the key Lua code reads by, so p.Fov dispatches to _g_get_Fov. This
			// line is the only place where the Lua name is paired with its callback.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "Fov", _g_get_Fov);
			    Utils.RegisterFunc(L, Utils.GETTER_IDX, "Offset", _g_get_Offset);
			    Utils.RegisterFunc(L, Utils.GETTER_IDX, "NearFarScale", _g_get_NearFarScale);
			    Utils.RegisterFunc(L, Utils.GETTER_IDX, "LookDownAngle", _g_get_LookDownAngle);
			    Utils.RegisterFunc(L, Utils.GETTER_IDX, "UpDownAngle", _g_get_UpDownAngle);
			    Utils.RegisterFunc(L, Utils.GETTER_IDX, "NearFarPanle", _g_get_NearFarPanle);
			    Utils.RegisterFunc(L, Utils.GETTER_IDX, "DefDistance", _g_get_DefDistance);
			    Utils.RegisterFunc(L, Utils.GETTER_IDX, "TaskDistance", _g_get_TaskDistance);
			    Utils.RegisterFunc(L, Utils.GETTER_IDX, "FollowDistance", _g_get_FollowDistance);
			    Utils.RegisterFunc(L, Utils.GETTER_IDX, "AttackDistance", _g_get_AttackDistance);
			    Utils.RegisterFunc(L, Utils.GETTER_IDX, "ResetCameraRotateSpeed", _g_get_ResetCameraRotateSpeed);
			    Utils.RegisterFunc(L, Utils.GETTER_IDX, "BossZoomInSpeed", _g_get_BossZoomInSpeed);
			    Utils.RegisterFunc(L, Utils.GETTER_IDX, "IntoFightZoomInSpeed", _g_get_IntoFightZoomInSpeed);
			    Utils.RegisterFunc(L, Utils.GETTER_IDX, "FollowHeaderZoomInSpeed", _g_get_FollowHeaderZoomInSpeed);
			    Utils.RegisterFunc(L, Utils.GETTER_IDX, "TaskZoomInSpeed", _g_get_TaskZoomInSpeed);
			    Utils.RegisterFunc(L, Utils.GETTER_IDX, "IntoNormalZoomSpeed", _g_get_IntoNormalZoomSpeed);
			    Utils.RegisterFunc(L, Utils.GETTER_IDX, "SwitchCameraModeSpeed", _g_get_SwitchCameraModeSpeed);
			    Utils.RegisterFunc(L, Utils.GETTER_IDX, "CollisionMoveSpeed", _g_get_CollisionMoveSpeed);
			    Utils.RegisterFunc(L, Utils.GETTER_IDX, "SmartRotateSpeed", _g_get_SmartRotateSpeed);
			    Utils.RegisterFunc(L, Utils.GETTER_IDX, "ManuRotateSpeed", _g_get_ManuRotateSpeed);
			    Utils.RegisterFunc(L, Utils.GETTER_IDX, "AutoRotateSpeed", _g_get_AutoRotateSpeed);
			    Utils.RegisterFunc(L, Utils.GETTER_IDX, "MouseRotateAdd", _g_get_MouseRotateAdd);
			    Utils.RegisterFunc(L, Utils.GETTER_IDX, "PointRotateAdd", _g_get_PointRotateAdd);
			    Utils.RegisterFunc(L, Utils.GETTER_IDX, "RotatePixelLimit", _g_get_RotatePixelLimit);
			    
			// Setters use the same names under SETTER_IDX, so p.Fov = 45 dispatches to _s_set_Fov.
			// Both lists follow the same order, which makes a missing partner easy to spot.
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "Fov", _s_set_Fov);
			    Utils.RegisterFunc(L, Utils.SETTER_IDX, "Offset", _s_set_Offset);
			    Utils.RegisterFunc(L, Utils.SETTER_IDX, "NearFarScale", _s_set_NearFarScale);
			    Utils.RegisterFunc(L, Utils.SETTER_IDX, "LookDownAngle", _s_set_LookDownAngle);
			    Utils.RegisterFunc(L, Utils.SETTER_IDX, "UpDownAngle", _s_set_UpDownAngle);
			    Utils.RegisterFunc(L, Utils.SETTER_IDX, "NearFarPanle", _s_set_NearFarPanle);
			    Utils.RegisterFunc(L, Utils.SETTER_IDX, "DefDistance", _s_set_DefDistance);
			    Utils.RegisterFunc(L, Utils.SETTER_IDX, "TaskDistance", _s_set_TaskDistance);
			    Utils.RegisterFunc(L, Utils.SETTER_IDX, "FollowDistance", _s_set_FollowDistance);
			    Utils.RegisterFunc(L, Utils.SETTER_IDX, "AttackDistance", _s_set_AttackDistance);
			    Utils.RegisterFunc(L, Utils.SETTER_IDX, "ResetCameraRotateSpeed", _s_set_ResetCameraRotateSpeed);
			    Utils.RegisterFunc(L, Utils.SETTER_IDX, "BossZoomInSpeed", _s_set_BossZoomInSpeed);
			    Utils.RegisterFunc(L, Utils.SETTER_IDX, "IntoFightZoomInSpeed", _s_set_IntoFightZoomInSpeed);
			    Utils.RegisterFunc(L, Utils.SETTER_IDX, "FollowHeaderZoomInSpeed", _s_set_FollowHeaderZoomInSpeed);
			    Utils.RegisterFunc(L, Utils.SETTER_IDX, "TaskZoomInSpeed", _s_set_TaskZoomInSpeed);
			    Utils.RegisterFunc(L, Utils.SETTER_IDX, "IntoNormalZoomSpeed", _s_set_IntoNormalZoomSpeed);
			    Utils.RegisterFunc(L, Utils.SETTER_IDX, "SwitchCameraModeSpeed", _s_set_SwitchCameraModeSpeed);
			    Utils.RegisterFunc(L, Utils.SETTER_IDX, "CollisionMoveSpeed", _s_set_CollisionMoveSpeed);
			    Utils.RegisterFunc(L, Utils.SETTER_IDX, "SmartRotateSpeed", _s_set_SmartRotateSpeed);
			    Utils.RegisterFunc(L, Utils.SETTER_IDX, "ManuRotateSpeed", _s_set_ManuRotateSpeed);
			    Utils.RegisterFunc(L, Utils.SETTER_IDX, "AutoRotateSpeed", _s_set_AutoRotateSpeed);
			    Utils.RegisterFunc(L, Utils.SETTER_IDX, "MouseRotateAdd", _s_set_MouseRotateAdd);
			    Utils.RegisterFunc(L, Utils.SETTER_IDX, "PointRotateAdd", _s_set_PointRotateAdd);
			    Utils.RegisterFunc(L, Utils.SETTER_IDX, "RotatePixelLimit", _s_set_RotatePixelLimit);
            
			
			
			
			
			// Closes the instance registration opened by BeginObjectRegister. The null arguments
			// add nothing beyond the getters and setters registered above.
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // Binds __CreateInstance as the constructor for calls made on the class. The zero
		    // counts match the absence of any static getters or setters between this call and
		    // EndClassRegister.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			
			
			
			// Closes the class registration begun just above. Like the object pair, it must follow
			// its Begin call because both calls work on the same Lua stack.
			Utils.EndClassRegister(type, L, translator);
        }
		
		
		
    }
}
