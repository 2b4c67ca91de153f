/*
 * Exposes movement, rotation, effect, linking and state-query methods of IUnitObject to Lua as
 * static callbacks with the lua_CSFunction signature. Each callback finds the ObjectTranslator
 * bound to the calling Lua state, takes the target object from stack slot 1, converts the
 * remaining slots into C# arguments, calls the matching IUnitObject method and returns how many
 * values it left on the Lua stack. Methods with several overloads choose one by argument count and
 * Lua type before converting anything, and raise an "invalid arguments" Lua error when no branch
 * fits. Any managed exception is turned into a Lua error that carries the exception text. The
 * callbacks keep no state of their own; everything they use comes from the Lua state pointer
 * passed in.
 */
using System;
using UnityEngine;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
namespace XLua.CSObjectWrap
{
    public partial class IUnitObjectWrap 
    {
        /// <summary>
        /// The attribute marks the static method as callable from native code, which Unity's
        /// ahead-of-time builds need before a managed function can be handed to the Lua C library
        /// as a callback.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_RemoveFastRunEffect(RealStatePtr L)
        {
            // Everything sits inside the try so that no managed exception unwinds into the native
            // Lua frames that called this function; failures leave only through luaL_error.
            try
            {
			    // The translator is looked up from L on every call, because it owns the mapping
			    // from Lua userdata to C# objects that FastGetCSObj and GetObject rely on.
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
                
                // Slot 1 is the receiver, which a Lua colon call such as obj:RemoveFastRunEffect()
                // places there. If slot 1 holds something that is not an IUnitObject, the cast
                // throws and the catch below reports it as a Lua error.
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                
                    
                    gen_to_be_invoked.RemoveFastRunEffect(  );
                    
                    
                        
                    // The return value is the count of results pushed onto the Lua stack; 0 means
                    // the Lua caller receives no values.
                    return 0;
            }
            catch(System.Exception gen_e) {
                // Concatenating the exception calls its ToString, so the Lua error message
                // includes the exception type, message and stack trace.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnMoveSpeedChange(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
                
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                
                    
                    // lua_tostring also accepts a number: a Lua value of 5 in slot 2 arrives here
                    // as the string "5". A nil or missing slot 2 gives null.
                    string _oldValue = LuaAPI.lua_tostring(L, 2);
                    // The old value reaches OnMoveSpeedChange as text, whatever Lua type the
                    // caller used.
                    gen_to_be_invoked.OnMoveSpeedChange( _oldValue );
                    
                    
                        
                    return 0;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetGuid(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
                
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                
                    
                    // Nothing is pushed after this call, so from Lua it returns no values even if
                    // GetGuid produces one.
                    gen_to_be_invoked.GetGuid(  );
                    
                    
                        
                    return 0;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_CollectQuickRunEffect(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
                
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                
                    
                    // No arguments beyond the receiver are read; any extra values the Lua caller
                    // passes are ignored.
                    gen_to_be_invoked.CollectQuickRunEffect(  );
                    
                    
                        
                    return 0;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnChuangongChange(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
                
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                
                    
                    // Slot 2 is not type-checked. A table or boolean there is neither string nor
                    // number, so the method receives null rather than an argument error.
                    string _paramName = LuaAPI.lua_tostring(L, 2);
                    gen_to_be_invoked.OnChuangongChange( _paramName );
                    
                    
                        
                    return 0;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnSocialActionChange(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
                
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                
                    
                    // Same conversion as the other string parameters: a numeric action name such
                    // as 3 arrives as "3".
                    string _actionName = LuaAPI.lua_tostring(L, 2);
                    gen_to_be_invoked.OnSocialActionChange( _actionName );
                    
                    
                        
                    return 0;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_PlayPickUpAction(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
                
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                
                    
                    // PlayPickUpAction is called with no arguments; only slot 1 matters.
                    gen_to_be_invoked.PlayPickUpAction(  );
                    
                    
                        
                    return 0;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SaEffectComplete(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
                
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                
                    
                    // GetObject converts slot 2 with GameObject as the expected type. If it yields
                    // an object of another type, the explicit cast throws and the catch turns that
                    // into a Lua error.
                    UnityEngine.GameObject _effect = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                    gen_to_be_invoked.SaEffectComplete( _effect );
                    
                    
                        
                    return 0;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_CgEffectComplete(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
                
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                
                    
                    // Same conversion as in SaEffectComplete; only the target method differs.
                    UnityEngine.GameObject _effect = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                    gen_to_be_invoked.CgEffectComplete( _effect );
                    
                    
                        
                    return 0;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnGatheringChange(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
                
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                
                    
                    // Gathering changes are reported with the parameter name as a string read from
                    // slot 2, converted the same way as in OnChuangongChange.
                    string _paramName = LuaAPI.lua_tostring(L, 2);
                    gen_to_be_invoked.OnGatheringChange( _paramName );
                    
                    
                        
                    return 0;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnHpChange(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
                
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                
                    
                    // HP changes follow the same string path as move-speed changes, so a numeric
                    // old HP such as 120 arrives as "120".
                    string _oldValue = LuaAPI.lua_tostring(L, 2);
                    gen_to_be_invoked.OnHpChange( _oldValue );
                    
                    
                        
                    return 0;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Rotate(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
                
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                
                    
                    // The Quaternion is declared and filled on one line through the translator's
                    // out-parameter Get, which reads the Lua value in slot 2 as that struct.
                    UnityEngine.Quaternion _dstQ;translator.Get(L, 2, out _dstQ);
                    gen_to_be_invoked.Rotate( _dstQ );
                    
                    
                        
                    return 0;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_RotateLerp(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
                
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                
                    
                    // RotateLerp receives its target rotation the same way Rotate does.
                    UnityEngine.Quaternion _dstQ;translator.Get(L, 2, out _dstQ);
                    gen_to_be_invoked.RotateLerp( _dstQ );
                    
                    
                        
                    return 0;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_RotationXZ(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
                
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                
                    
                    // lua_tonumber gives 0 for a value that is not a number or numeric string, so
                    // a missing height becomes 0f. The double result is narrowed to float, so 0.1
                    // becomes about 0.100000001f.
                    float _height = (float)LuaAPI.lua_tonumber(L, 2);
                    // The deviation is read from slot 3 with the same rule; a call with only a
                    // height passes 0f here.
                    float _deviation = (float)LuaAPI.lua_tonumber(L, 3);
                    // Both floats are passed in slot order: height first, then deviation.
                    gen_to_be_invoked.RotationXZ( _height, _deviation );
                    
                    
                        
                    return 0;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_RotateAroundY(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
            
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
            
                // lua_gettop counts the receiver too, so obj:RotateAroundY(90, true) gives 3 and
                // obj:RotateAroundY(90) gives 2.
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // The type tests are strict: obj:RotateAroundY(90, 1) has count 3, but slot 3 is a
                // number rather than a boolean, so this branch is skipped.
                if(gen_param_count == 3&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN) 
                {
                    float _dstAngle = (float)LuaAPI.lua_tonumber(L, 2);
                    bool _isTrn = LuaAPI.lua_toboolean(L, 3);
                    
                    gen_to_be_invoked.RotateAroundY( _dstAngle, _isTrn );
                    
                    return 0;
                }
                // Each branch needs a different count, so at most one of the two can match and
                // their order does not affect which overload runs.
                if(gen_param_count == 2&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER) 
                {
                    float _dstAngle = (float)LuaAPI.lua_tonumber(L, 2);
                    
                    gen_to_be_invoked.RotateAroundY( _dstAngle );
                    
                    return 0;
                }
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // Reached when no branch matched, for example obj:RotateAroundY("90"), because a
            // string slot has type LUA_TSTRING rather than LUA_TNUMBER.
            return LuaAPI.luaL_error(L, "invalid arguments to IUnitObject.RotateAroundY!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_CarrierTurn2Target(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
                
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                
                    
                    // The target forward direction is read from slot 2 as a Vector3 without any
                    // prior type test.
                    UnityEngine.Vector3 _dstForward;translator.Get(L, 2, out _dstForward);
                    gen_to_be_invoked.CarrierTurn2Target( _dstForward );
                    
                    
                        
                    return 0;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Turn2Forward(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
                
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                
                    
                    // Turn2Forward takes another unit; slot 2 is converted with IUnitObject as the
                    // expected type and then cast.
                    IUnitObject _obj = (IUnitObject)translator.GetObject(L, 2, typeof(IUnitObject));
                    gen_to_be_invoked.Turn2Forward( _obj );
                    
                    
                        
                    return 0;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Turn2Target(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
            
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
            
                // All three Turn2Target branches need a count of 2, so unlike the other overloaded
                // callbacks here, their order decides which overload runs.
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // The Vector3 form is tried first; if slot 2 can be read as a Vector3, the unit
                // turns toward that position and the object overloads are never tried.
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.Vector3>(L, 2)) 
                {
                    UnityEngine.Vector3 _pos;translator.Get(L, 2, out _pos);
                    
                    gen_to_be_invoked.Turn2Target( _pos );
                    
                    return 0;
                }
                // The IUnitObject test comes before the Transform test, so a value that passes
                // both calls the IUnitObject overload.
                if(gen_param_count == 2&& translator.Assignable<IUnitObject>(L, 2)) 
                {
                    IUnitObject _obj = (IUnitObject)translator.GetObject(L, 2, typeof(IUnitObject));
                    
                    gen_to_be_invoked.Turn2Target( _obj );
                    
                    return 0;
                }
                // The Transform overload runs only when slot 2 failed both earlier tests.
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.Transform>(L, 2)) 
                {
                    UnityEngine.Transform _obj = (UnityEngine.Transform)translator.GetObject(L, 2, typeof(UnityEngine.Transform));
                    
                    gen_to_be_invoked.Turn2Target( _obj );
                    
                    return 0;
                }
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // Reached for a wrong count, as in obj:Turn2Target(a, b) with count 3, or for a slot 2
            // that passes none of the three tests.
            return LuaAPI.luaL_error(L, "invalid arguments to IUnitObject.Turn2Target!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SendRotate2Server(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
                
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                
                    
                    // The point is read from slot 2 as a Vector3 and passed on unchanged to
                    // SendRotate2Server.
                    UnityEngine.Vector3 _point;translator.Get(L, 2, out _point);
                    gen_to_be_invoked.SendRotate2Server( _point );
                    
                    
                        
                    return 0;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Move(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
            
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
            
                // Move offers three overloads selected by count: 5, 4 or 3 including the receiver.
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // All five slots must match: a Vector3-assignable slot 2, a number, then two
                // booleans. obj:Move(pos, 3.5, true, false) gives count 5 and runs this branch.
                if(gen_param_count == 5&& translator.Assignable<UnityEngine.Vector3>(L, 2)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN&& LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TBOOLEAN) 
                {
                    UnityEngine.Vector3 _pos;translator.Get(L, 2, out _pos);
                    float moveSpeed = (float)LuaAPI.lua_tonumber(L, 3);
                    bool _isCanMoveJumpPoint = LuaAPI.lua_toboolean(L, 4);
                    bool _b_send = LuaAPI.lua_toboolean(L, 5);
                    
                    gen_to_be_invoked.Move( _pos, moveSpeed, _isCanMoveJumpPoint, _b_send );
                    
                    return 0;
                }
                // With count 4, slot 4 must be a real boolean. obj:Move(pos, 3, nil) has count 4,
                // but slot 4 is nil, so this branch fails and so do the others.
                if(gen_param_count == 4&& translator.Assignable<UnityEngine.Vector3>(L, 2)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN) 
                {
                    UnityEngine.Vector3 _pos;translator.Get(L, 2, out _pos);
                    float moveSpeed = (float)LuaAPI.lua_tonumber(L, 3);
                    bool _isCanMoveJumpPoint = LuaAPI.lua_toboolean(L, 4);
                    
                    gen_to_be_invoked.Move( _pos, moveSpeed, _isCanMoveJumpPoint );
                    
                    return 0;
                }
                // The shortest form takes only position and speed; the speed is narrowed from
                // double to float like the other numeric arguments.
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.Vector3>(L, 2)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER) 
                {
                    UnityEngine.Vector3 _pos;translator.Get(L, 2, out _pos);
                    float musp = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    gen_to_be_invoked.Move( _pos, musp );
                    
                    return 0;
                }
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // This error is raised for any call that fits none of the three shapes above,
            // including a speed passed as a string such as "3".
            return LuaAPI.luaL_error(L, "invalid arguments to IUnitObject.Move!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SkillStop(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
                
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                
                    
                    // SkillStop takes no arguments; only slot 1 is read.
                    gen_to_be_invoked.SkillStop(  );
                    
                    
                        
                    return 0;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Stop(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
                
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                
                    
                    // Stop is a separate method from SkillStop and StopAutoMove, and it is called
                    // without arguments.
                    gen_to_be_invoked.Stop(  );
                    
                    
                        
                    return 0;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_VertifyMove(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
                
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                
                    
                    // VertifyMove is called on the receiver alone; nothing is pushed afterwards.
                    gen_to_be_invoked.VertifyMove(  );
                    
                    
                        
                    return 0;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetFindPathMove(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
            
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
            
                // SetFindPathMove accepts 6, 5, 4 or 3 stack values including the receiver, each
                // count mapping to one overload.
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // The longest form adds a third boolean in slot 6 after the two booleans that the
                // five-value form also takes.
                if(gen_param_count == 6&& translator.Assignable<UnityEngine.Vector3>(L, 2)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN&& LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TBOOLEAN&& LuaAPI.lua_type(L, 6) == LuaTypes.LUA_TBOOLEAN) 
                {
                    UnityEngine.Vector3 dst;translator.Get(L, 2, out dst);
                    float moveSpeed = (float)LuaAPI.lua_tonumber(L, 3);
                    bool _isCanMoveJumpPoint = LuaAPI.lua_toboolean(L, 4);
                    bool _b_send = LuaAPI.lua_toboolean(L, 5);
                    bool _is4Find = LuaAPI.lua_toboolean(L, 6);
                    
                    gen_to_be_invoked.SetFindPathMove( dst, moveSpeed, _isCanMoveJumpPoint, _b_send, _is4Find );
                    
                    return 0;
                }
                // Five values: destination, speed and two booleans. A nil in slot 5 fails the
                // boolean test and leads to the error below.
                if(gen_param_count == 5&& translator.Assignable<UnityEngine.Vector3>(L, 2)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN&& LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TBOOLEAN) 
                {
                    UnityEngine.Vector3 dst;translator.Get(L, 2, out dst);
                    float moveSpeed = (float)LuaAPI.lua_tonumber(L, 3);
                    bool _isCanMoveJumpPoint = LuaAPI.lua_toboolean(L, 4);
                    bool _b_send = LuaAPI.lua_toboolean(L, 5);
                    
                    gen_to_be_invoked.SetFindPathMove( dst, moveSpeed, _isCanMoveJumpPoint, _b_send );
                    
                    return 0;
                }
                // Four values: destination, speed and the jump-point flag.
                if(gen_param_count == 4&& translator.Assignable<UnityEngine.Vector3>(L, 2)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN) 
                {
                    UnityEngine.Vector3 dst;translator.Get(L, 2, out dst);
                    float moveSpeed = (float)LuaAPI.lua_tonumber(L, 3);
                    bool _isCanMoveJumpPoint = LuaAPI.lua_toboolean(L, 4);
                    
                    gen_to_be_invoked.SetFindPathMove( dst, moveSpeed, _isCanMoveJumpPoint );
                    
                    return 0;
                }
                // Three values: destination and speed only. Slot 2 must pass the Vector3 test
                // before any conversion is attempted.
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.Vector3>(L, 2)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER) 
                {
                    UnityEngine.Vector3 dst;translator.Get(L, 2, out dst);
                    float moveSpeed = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    gen_to_be_invoked.SetFindPathMove( dst, moveSpeed );
                    
                    return 0;
                }
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // Raised when the count is outside 3 to 6, or when any slot fails its type test for
            // that count.
            return LuaAPI.luaL_error(L, "invalid arguments to IUnitObject.SetFindPathMove!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_StopAutoMove(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
            
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
            
                // StopAutoMove accepts one, two or three stack values including the receiver.
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Both flags must be Lua booleans; obj:StopAutoMove(true, 0) has count 3 but fails
                // here and matches no other branch.
                if(gen_param_count == 3&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN) 
                {
                    bool _isSendServer = LuaAPI.lua_toboolean(L, 2);
                    bool _b_stop = LuaAPI.lua_toboolean(L, 3);
                    
                    gen_to_be_invoked.StopAutoMove( _isSendServer, _b_stop );
                    
                    return 0;
                }
                // With one flag, only whether to notify the server is passed.
                if(gen_param_count == 2&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN) 
                {
                    bool _isSendServer = LuaAPI.lua_toboolean(L, 2);
                    
                    gen_to_be_invoked.StopAutoMove( _isSendServer );
                    
                    return 0;
                }
                // A count of 1 means only the receiver, as in obj:StopAutoMove().
                if(gen_param_count == 1) 
                {
                    gen_to_be_invoked.StopAutoMove( );
                    
                    return 0;
                }
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // Reached, for example, for obj:StopAutoMove("yes"), where slot 2 is a string rather
            // than a boolean.
            return LuaAPI.luaL_error(L, "invalid arguments to IUnitObject.StopAutoMove!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnVisiable(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
                
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                
                    
                    // OnVisiable is invoked with no arguments and pushes nothing back to Lua.
                    gen_to_be_invoked.OnVisiable(  );
                    
                    
                        
                    return 0;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnInvisiable(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
                
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                
                    
                    // OnInvisiable mirrors OnVisiable: no arguments, no results.
                    gen_to_be_invoked.OnInvisiable(  );
                    
                    
                        
                    return 0;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_PlayDeadEffect(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
                
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                
                    
                    // PlayDeadEffect is invoked with no arguments and returns no values to Lua.
                    gen_to_be_invoked.PlayDeadEffect(  );
                    
                    
                        
                    return 0;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_CantMove(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
                
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                
                    // Unlike the void wrappers, the bool result is kept so it can be handed back
                    // to Lua.
                    bool gen_ret = gen_to_be_invoked.CantMove(  );
                    // The result becomes a Lua boolean, which Lua then tests as true or false
                    // directly.
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    
                    
                    // Returning 1 tells Lua that exactly one value, the boolean just pushed, is
                    // the function's result.
                    return 1;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_CanBeMove(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
                
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                
                    // CanBeMove follows the same one-result pattern: its bool is pushed and 1 is
                    // returned.
                    bool gen_ret = gen_to_be_invoked.CanBeMove(  );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    
                    
                    return 1;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_CantRotate(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
                
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                
                    // CantRotate's result goes back to Lua as a boolean on the stack.
                    bool gen_ret = gen_to_be_invoked.CantRotate(  );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    
                    
                    return 1;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_CantMoveSpeed(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
                
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                
                    // CantMoveSpeed's bool is pushed the same way, so Lua can branch on it
                    // directly.
                    bool gen_ret = gen_to_be_invoked.CantMoveSpeed(  );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    
                    
                    return 1;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_CantUseSkill(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
                
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                
                    // CantUseSkill's bool is returned to Lua as the call's single result.
                    bool gen_ret = gen_to_be_invoked.CantUseSkill(  );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    
                    
                    return 1;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Send2ServerCS(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
                
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                
                    
                    // Send2ServerCS takes no arguments here; only the receiver in slot 1 is read.
                    gen_to_be_invoked.Send2ServerCS(  );
                    
                    
                        
                    return 0;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Send2ServerCancelCS(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
                
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                
                    
                    // Send2ServerCancelCS is called on the receiver alone and pushes nothing.
                    gen_to_be_invoked.Send2ServerCancelCS(  );
                    
                    
                        
                    return 0;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_StopSocialAction(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
                
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                
                    
                    // The social id comes from slot 2 through xLua's integer read, so no string
                    // form is involved as it is for the name-based callbacks.
                    int _socialID = LuaAPI.xlua_tointeger(L, 2);
                    gen_to_be_invoked.StopSocialAction( _socialID );
                    
                    
                        
                    return 0;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_UnLink(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
                
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                
                    
                    // UnLink takes no arguments, unlike BUnLink, which needs a manager object.
                    gen_to_be_invoked.UnLink(  );
                    
                    
                        
                    return 0;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_BUnLink(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
                
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                
                    
                    // Slot 2 is converted to a LinkNpcManager and cast; a value of another type
                    // makes the cast throw, and the catch reports it.
                    LinkNpcManager _manager = (LinkNpcManager)translator.GetObject(L, 2, typeof(LinkNpcManager));
                    gen_to_be_invoked.BUnLink( _manager );
                    
                    
                        
                    return 0;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_LinkSuccess(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
                
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                
                    
                    // LinkSuccess is invoked with no arguments and returns no values.
                    gen_to_be_invoked.LinkSuccess(  );
                    
                    
                        
                    return 0;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_StartLink(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
                
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                
                    
                    // StartLink reads three arguments in fixed slots with no count or type check;
                    // the object id is read through the translator's out-parameter Get, as the
                    // struct arguments are.
                    SysUtils.ObjID _objID;translator.Get(L, 2, out _objID);
                    // The destination comes from slot 3, after the object id in slot 2.
                    UnityEngine.Vector3 _dstPos;translator.Get(L, 3, out _dstPos);
                    // The link size is read from slot 4 and narrowed to float; a missing slot 4
                    // gives 0f.
                    float _linkSize = (float)LuaAPI.lua_tonumber(L, 4);
                    gen_to_be_invoked.StartLink( _objID, _dstPos, _linkSize );
                    
                    
                        
                    return 0;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
    }
}
