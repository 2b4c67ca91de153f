/*
 * Lets Lua scripts assign members of an IUnitObject. Each setter looks up the ObjectTranslator for
 * the calling Lua state, takes the target object from stack slot 1 and the new value from slot 2,
 * converts that value to the member's C# type and stores it. The conversion depends on the member
 * type: lua_toboolean for flags, lua_tonumber narrowed to float, xlua_tointeger for integer
 * members, lua_toint64, lua_tostring, translator.GetObject for the Unity object members, and the
 * translator's typed Get overload for the enum, Vector3 and Quaternion members. The setters keep
 * no state of their own, and each returns 0, so an assignment pushes nothing back to Lua. Any
 * exception raised while fetching, casting or assigning is caught and reported as a Lua error that
 * carries the exception text.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua.CSObjectWrap
{
    public partial class IUnitObjectWrap
    {
        /// <summary>
        /// The attribute marks the static method as a native callback with the lua_CSFunction
        /// signature, so ahead-of-time compiled builds such as IL2CPP can let Lua's C code call
        /// into it. Every setter here carries the same attribute.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_BossHurtPoint(System.IntPtr L)
        {
            try {
			    // The translator is looked up from the state pointer on each call rather than
			    // cached. This lets the same setter serve whichever Lua state invokes it.
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 must hold the object being assigned to. If it is not an IUnitObject, the
                // cast throws InvalidCastException. If it resolves to null, the assignment below
                // throws instead. Either way the catch turns the failure into a Lua error.
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                
			    // GetObject converts slot 2 toward Transform and the result is cast again. If the
			    // returned object is of another type, the cast throws before the assignment runs,
			    // so BossHurtPoint keeps its previous value.
			    gen_to_be_set.BossHurtPoint = (UnityEngine.Transform)translator.GetObject(L, 2, typeof(UnityEngine.Transform));
            
            } catch(System.Exception gen_e) {
                // Concatenation calls the exception's ToString, so the message holds the type,
                // text and stack trace after the "c# exception:" prefix. Handing it to luaL_error
                // reports the failure to the Lua caller instead of letting a managed exception
                // reach native code.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Zero is the number of values left for Lua, since an assignment produces no result.
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_EmitTransform(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The setters expect the target in slot 1 and the new value in slot 2, so any
                // caller must push them in exactly that order.
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                
			    // The right-hand side is evaluated completely before EmitTransform is written, so
			    // a failed conversion never leaves a half-set member.
			    gen_to_be_set.EmitTransform = (UnityEngine.Transform)translator.GetObject(L, 2, typeof(UnityEngine.Transform));
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_TalkCameraPoint(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                
			    // TalkCameraPoint uses the same two-step conversion: first GetObject with the
			    // Transform type, then an explicit cast.
			    gen_to_be_set.TalkCameraPoint = (UnityEngine.Transform)translator.GetObject(L, 2, typeof(UnityEngine.Transform));
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_CanGatherEffect(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                
			    // CanGatherEffect is converted toward GameObject rather than Transform. A Lua
			    // value holding a Transform would therefore fail the cast unless GetObject itself
			    // returns a GameObject for it.
			    gen_to_be_set.CanGatherEffect = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_mParabolaDistance1(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                
			    // lua_tonumber yields 0 for a value that is neither a number nor a numeric string,
			    // so assigning a table here sets mParabolaDistance1 to 0 instead of raising an
			    // error. A string "2.5" converts to 2.5.
			    gen_to_be_set.mParabolaDistance1 = (float)LuaAPI.lua_tonumber(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_mParabolaDistance2(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                
			    // The double-to-float cast loses precision. For example, 16777217 becomes
			    // 16777216, and a value above about 3.4e38, such as 1e39, becomes positive
			    // infinity.
			    gen_to_be_set.mParabolaDistance2 = (float)LuaAPI.lua_tonumber(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_IsKillBoss(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                
			    // lua_toboolean follows Lua truthiness: only nil and false give false. Passing 0
			    // from Lua therefore sets IsKillBoss to true.
			    gen_to_be_set.IsKillBoss = LuaAPI.lua_toboolean(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_IsBoss(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                
			    // A missing slot 2 reads as nil and so stores false in IsBoss. No error is raised
			    // for an absent value.
			    gen_to_be_set.IsBoss = LuaAPI.lua_toboolean(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_IsRole(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                
			    // The Lua string "false" is a non-nil value, so it sets IsRole to true. Only the
			    // boolean false clears the flag.
			    gen_to_be_set.IsRole = LuaAPI.lua_toboolean(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_IsPlayer(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                
			    // IsPlayer is written directly. This setter makes no check against the other role
			    // flags such as IsNpc or IsBoss, so several can be true at once.
			    gen_to_be_set.IsPlayer = LuaAPI.lua_toboolean(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_IsNpc(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                
			    // The same truthiness rule applies to IsNpc: any number, including 0, or any table
			    // or userdata sets it to true.
			    gen_to_be_set.IsNpc = LuaAPI.lua_toboolean(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_IsTrajactoryNpcObject(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                
			    // IsTrajactoryNpcObject is set without reading any other member, so its
			    // consistency with IsNpc is up to the caller.
			    gen_to_be_set.IsTrajactoryNpcObject = LuaAPI.lua_toboolean(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_IsComputeCollision(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                
			    // IsComputeCollision is set on its own. This setter does not touch isCollider or
			    // hasCollision, even though they are separate flags on the same object.
			    gen_to_be_set.IsComputeCollision = LuaAPI.lua_toboolean(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_isCollider(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                
			    // isCollider takes the Lua truth value of slot 2, so nil from an unset Lua
			    // variable clears it to false.
			    gen_to_be_set.isCollider = LuaAPI.lua_toboolean(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_hasCollision(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                
			    // hasCollision is assigned as a plain bool. The setter triggers no collision
			    // update of its own beyond whatever the member's own setter does.
			    gen_to_be_set.hasCollision = LuaAPI.lua_toboolean(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_IsMoving(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                
			    // IsMoving receives the truth value directly. Setting it from Lua does not start
			    // or stop any movement inside this wrapper.
			    gen_to_be_set.IsMoving = LuaAPI.lua_toboolean(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_IsAnimatorMoving(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                
			    // IsAnimatorMoving is written independently of IsMoving, so the two can differ
			    // after a Lua assignment.
			    gen_to_be_set.IsAnimatorMoving = LuaAPI.lua_toboolean(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_IsFindingPath(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                
			    // Any exception thrown by the IsFindingPath member's own setter is caught by the
			    // surrounding handler and becomes a Lua error, just like a conversion failure.
			    gen_to_be_set.IsFindingPath = LuaAPI.lua_toboolean(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_LastAutoFight(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                
			    // LastAutoFight stores the truth value. A Lua number such as 1 and the boolean
			    // true give the same result.
			    gen_to_be_set.LastAutoFight = LuaAPI.lua_toboolean(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_cgStatus(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                
			    // xlua_tointeger reads slot 2 as an integer. No range check happens in this
			    // setter, so any bound on cgStatus must be enforced by the member itself.
			    gen_to_be_set.cgStatus = LuaAPI.xlua_tointeger(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_IsGathering(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                
			    // IsGathering is a bool and is set independently of ClientGathering, which
			    // receives an integer in its own setter below.
			    gen_to_be_set.IsGathering = LuaAPI.lua_toboolean(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_saStatus(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                
			    // saStatus is converted the same way as cgStatus, and the value is stored exactly
			    // as xlua_tointeger returns it.
			    gen_to_be_set.saStatus = LuaAPI.xlua_tointeger(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_IsCopy(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                
			    // IsCopy takes Lua truthiness. Assigning nil from Lua clears it rather than
			    // leaving it unchanged.
			    gen_to_be_set.IsCopy = LuaAPI.lua_toboolean(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_CurrentMotionMode(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                
			    // The enum is read into a local through the translator's typed Get overload. If
			    // Get throws, the assignment never runs and CurrentMotionMode keeps its old value.
			    ClientConstDefine.MOTION_MODE gen_value;
			    translator.Get(L, 2, out gen_value);
			    // The member is written only after Get has filled gen_value, so the order of these
			    // two lines matters.
			    gen_to_be_set.CurrentMotionMode = gen_value;
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_CopyMovePos(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                
			    // CopyMovePos is a Vector3 struct. The translator fills a local copy, and the
			    // member receives that whole value in one assignment.
			    UnityEngine.Vector3 gen_value;
			    translator.Get(L, 2, out gen_value);
			    // Because Vector3 is a value type, later changes to the Lua-side value do not
			    // affect the stored position.
			    gen_to_be_set.CopyMovePos = gen_value;
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_isCarryState(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                
			    // isCarryState takes the truth value of slot 2. This setter does not change the
			    // related isLiftState or mIsCarrier flags.
			    gen_to_be_set.isCarryState = LuaAPI.lua_toboolean(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_isMoveBox(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                
			    // isMoveBox is set alone. Any link between it and isCarryState is not kept by this
			    // setter.
			    gen_to_be_set.isMoveBox = LuaAPI.lua_toboolean(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_isLiftState(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                
			    // isLiftState takes Lua truthiness, so 0 sets it to true and only nil or false
			    // clear it.
			    gen_to_be_set.isLiftState = LuaAPI.lua_toboolean(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_mIsCarrier(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                
			    // mIsCarrier is written as a plain bool with the same conversion as the other
			    // flags.
			    gen_to_be_set.mIsCarrier = LuaAPI.lua_toboolean(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_mSitDownState(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                
			    // mSitDownState and WaitSitDown are set by separate calls. Nothing here orders
			    // them or keeps them consistent.
			    gen_to_be_set.mSitDownState = LuaAPI.lua_toboolean(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_WaitSitDown(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                
			    // WaitSitDown takes Lua truthiness from slot 2. Assigning nil from Lua clears it
			    // to false rather than leaving it unchanged.
			    gen_to_be_set.WaitSitDown = LuaAPI.lua_toboolean(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_IsPlayEffect(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                
			    // IsPlayEffect receives the truth value. Setting it does not itself play or stop
			    // an effect in this wrapper.
			    gen_to_be_set.IsPlayEffect = LuaAPI.lua_toboolean(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_IsTransfer(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                
			    // IsTransfer is written as a bool. Whether a non-boolean Lua value counts as true
			    // follows the nil/false rule.
			    gen_to_be_set.IsTransfer = LuaAPI.lua_toboolean(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_ClientGathering(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                
			    // ClientGathering is an integer member, unlike the bool IsGathering. Passing true
			    // from Lua goes through xlua_tointeger rather than becoming 1 by truthiness.
			    gen_to_be_set.ClientGathering = LuaAPI.xlua_tointeger(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_SelfVisible(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                
			    // SelfVisible takes the Lua truth value. Nothing else changes here, so any
			    // visibility update depends on the member's own setter.
			    gen_to_be_set.SelfVisible = LuaAPI.lua_toboolean(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_mCurrentWill(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                
			    // mCurrentWill is narrowed from double to float. 0.1 is stored as roughly
			    // 0.100000001, and no clamp against mMaxWill is applied here.
			    gen_to_be_set.mCurrentWill = (float)LuaAPI.lua_tonumber(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_mMaxWill(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                
			    // mMaxWill may be set to 0 or a negative number, because the setter passes through
			    // whatever lua_tonumber returns.
			    gen_to_be_set.mMaxWill = (float)LuaAPI.lua_tonumber(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_mWillRate(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                
			    // mWillRate is stored as a float. A non-numeric value such as a table becomes 0
			    // rather than raising an error.
			    gen_to_be_set.mWillRate = (float)LuaAPI.lua_tonumber(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_mShowWill(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                
			    // mShowWill takes Lua truthiness and is set separately from the will amounts
			    // above.
			    gen_to_be_set.mShowWill = LuaAPI.lua_toboolean(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_mWillAdding(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                
			    // mWillAdding is a plain flag. Setting it does not alter mCurrentWill in this
			    // setter.
			    gen_to_be_set.mWillAdding = LuaAPI.lua_toboolean(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_NpcType(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                
			    // NpcType receives the integer read from slot 2 with no check that it names a
			    // known type.
			    gen_to_be_set.NpcType = LuaAPI.xlua_tointeger(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_Level(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                
			    // Level is stored as read, so 0 or a negative number passes through unchanged.
			    gen_to_be_set.Level = LuaAPI.xlua_tointeger(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_MoveSpeed(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                
			    // MoveSpeed is narrowed to float, and values beyond the float range become
			    // infinity. The cast does not throw, so no Lua error is raised.
			    gen_to_be_set.MoveSpeed = (float)LuaAPI.lua_tonumber(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_Job(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                
			    // Job is stored exactly as xlua_tointeger returns it.
			    gen_to_be_set.Job = LuaAPI.xlua_tointeger(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_Sex(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                
			    // Sex is converted the same way as Job and is not validated here.
			    gen_to_be_set.Sex = LuaAPI.xlua_tointeger(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_targetRotation(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                
			    // targetRotation is filled through the typed Get overload. The Quaternion is
			    // stored as given, so any normalisation is left to the caller.
			    UnityEngine.Quaternion gen_value;
			    translator.Get(L, 2, out gen_value);
			    // The assignment happens only after Get succeeds, so a bad Lua value leaves the
			    // previous rotation in place.
			    gen_to_be_set.targetRotation = gen_value;
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_FlowIsReach(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                
			    // FlowIsReach takes Lua truthiness, and it is independent of the integer
			    // FlowInStory.
			    gen_to_be_set.FlowIsReach = LuaAPI.lua_toboolean(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_FlowInStory(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                
			    // FlowInStory is read as an integer, so a Lua boolean does not map to 0 or 1 by
			    // truthiness here.
			    gen_to_be_set.FlowInStory = LuaAPI.xlua_tointeger(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_LastWaitStoryTime(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                
			    // LastWaitStoryTime is read with lua_toint64 rather than xlua_tointeger, so slot 2
			    // is taken as a 64-bit integer.
			    gen_to_be_set.LastWaitStoryTime = LuaAPI.lua_toint64(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_Name(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                
			    // Name receives lua_tostring's result. A Lua number is given in its string form,
			    // as in the standard Lua API.
			    gen_to_be_set.Name = LuaAPI.lua_tostring(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_ModelHeight(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                
			    // ModelHeight is narrowed to float like the other numeric members, and 0 or a
			    // negative height passes through unchanged.
			    gen_to_be_set.ModelHeight = (float)LuaAPI.lua_tonumber(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
    }
}
