/*
 * Exposes MoveComponent to Lua through xLua. __Register fills the type's method, getter and setter
 * tables, then builds the class table with its constructor and two constants. Every other static
 * method here is a callback that Lua invokes with the raw state pointer. Each callback finds the
 * ObjectTranslator for that state and takes the C# instance from stack slot 1. It converts the
 * remaining slots to C# values, calls the matching member, pushes any results and returns how many
 * it pushed. Overloaded members are chosen by exact stack size plus Lua type tests, and any C#
 * exception is turned into a Lua error.
 */
#pragma warning disable 436, 169, 1591
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

using System;
using XLua;

namespace XLua
{
    using Object = UnityEngine.Object;

    namespace CSObjectWrap
    {
        /// <summary>
        /// Carries no fields. Every callback is static and gets its translator and target object
        /// from the Lua state on each call, so one set of functions serves every MoveComponent
        /// instance.
        /// </summary>
        public class MoveComponentWrap    
        {
                   
            /// <summary>
            /// Must run before Lua touches any MoveComponent member. It builds the instance-side
            /// tables first, between BeginObjectRegister and EndObjectRegister, and then the
            /// class-side table, between BeginClassRegister and EndClassRegister. Each Begin is
            /// closed by its End before the next group starts.
            /// </summary>
            public static void __Register(RealStatePtr L)
            {
                // Resolves the translator bound to this Lua state. The callbacks below repeat the
                // same lookup, so objects pushed during registration and during later calls go
                // through the same translator.
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                System.Type type = typeof(MoveComponent);
                // The last three numbers match the registrations below: 28 methods, 35 getters and
                // 33 setters. Keep them in step whenever a RegisterFunc line is added or removed.
                // The leading 0 means no metamethods are added for this type.
                Utils.BeginObjectRegister(type, L, translator, 0, 28, 35, 33);
			
			
                
				// Each string is the key Lua looks up after a colon call, so names such as
				// PustMotion must be used exactly as written. The function registered is the
				// static callback, which unpacks the stack before calling the C# member.
				Utils.RegisterFunc(L, Utils.METHOD_IDX, "Initialize", _m_Initialize);
				Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetStepOffset", _m_SetStepOffset);
				Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnUpdate", _m_OnUpdate);
				Utils.RegisterFunc(L, Utils.METHOD_IDX, "Move", _m_Move);
				Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetAround8Point", _m_GetAround8Point);
				Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnLocation", _m_OnLocation);
				Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpdateMove", _m_UpdateMove);
				Utils.RegisterFunc(L, Utils.METHOD_IDX, "StartOtherDown", _m_StartOtherDown);
				Utils.RegisterFunc(L, Utils.METHOD_IDX, "StartOtherJump", _m_StartOtherJump);
				Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetOtherJumpTo", _m_SetOtherJumpTo);
				Utils.RegisterFunc(L, Utils.METHOD_IDX, "OtherJump", _m_OtherJump);
				Utils.RegisterFunc(L, Utils.METHOD_IDX, "StopJump", _m_StopJump);
				Utils.RegisterFunc(L, Utils.METHOD_IDX, "ResetJump", _m_ResetJump);
				Utils.RegisterFunc(L, Utils.METHOD_IDX, "StartJump", _m_StartJump);
				Utils.RegisterFunc(L, Utils.METHOD_IDX, "CheckFindPathMove", _m_CheckFindPathMove);
				Utils.RegisterFunc(L, Utils.METHOD_IDX, "TryMove", _m_TryMove);
				Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetFindPathMove", _m_SetFindPathMove);
				Utils.RegisterFunc(L, Utils.METHOD_IDX, "PopMotion", _m_PopMotion);
				Utils.RegisterFunc(L, Utils.METHOD_IDX, "ClearPath", _m_ClearPath);
				Utils.RegisterFunc(L, Utils.METHOD_IDX, "ClearPathPoint", _m_ClearPathPoint);
				Utils.RegisterFunc(L, Utils.METHOD_IDX, "Clear", _m_Clear);
				Utils.RegisterFunc(L, Utils.METHOD_IDX, "StopAutoMoveDead", _m_StopAutoMoveDead);
				Utils.RegisterFunc(L, Utils.METHOD_IDX, "DirectMove", _m_DirectMove);
				Utils.RegisterFunc(L, Utils.METHOD_IDX, "PustMotion", _m_PustMotion);
				Utils.RegisterFunc(L, Utils.METHOD_IDX, "StopAutoMove", _m_StopAutoMove);
				Utils.RegisterFunc(L, Utils.METHOD_IDX, "StopAutoMoveAndClearData", _m_StopAutoMoveAndClearData);
				Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsPathFindSamePoint", _m_IsPathFindSamePoint);
				Utils.RegisterFunc(L, Utils.METHOD_IDX, "ChangeMoveSpeed", _m_ChangeMoveSpeed);
				
				
				// Getter entries let Lua read members with dot syntax. For example, mc.mSpeed runs
				// _g_get_mSpeed and yields a number. Each read goes to the live component, so the
				// Lua side never holds a cached value.
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "UnitObject", _g_get_UnitObject);
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsAnimatorMoving", _g_get_IsAnimatorMoving);
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsMoving", _g_get_IsMoving);
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "mSpeed", _g_get_mSpeed);
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "mLastSpeed", _g_get_mLastSpeed);
				// CharacterCtrl and FindingPaths appear only in this getter list and have no
				// setter entry below. That is why there are two more getters than setters, and why
				// Lua can only read these two members.
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "CharacterCtrl", _g_get_CharacterCtrl);
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "CharacterEnabled", _g_get_CharacterEnabled);
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "FindingPaths", _g_get_FindingPaths);
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "_speed", _g_get__speed);
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "gravity", _g_get_gravity);
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "mGravity", _g_get_mGravity);
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "mGravityConf", _g_get_mGravityConf);
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "mGravityConf2", _g_get_mGravityConf2);
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "mStartDownSpeed", _g_get_mStartDownSpeed);
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "mIsJump", _g_get_mIsJump);
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "mIsDown", _g_get_mIsDown);
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "changeDir", _g_get_changeDir);
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "flyPos", _g_get_flyPos);
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "changePos", _g_get_changePos);
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "mHighPoint", _g_get_mHighPoint);
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "mfallOff", _g_get_mfallOff);
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "mfMoveSpeed", _g_get_mfMoveSpeed);
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "mIsFly", _g_get_mIsFly);
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "moveListener", _g_get_moveListener);
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "breakPathListener", _g_get_breakPathListener);
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "pathStartPointListener", _g_get_pathStartPointListener);
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "pathNextPointListener", _g_get_pathNextPointListener);
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "pathInterruptedListener", _g_get_pathInterruptedListener);
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "pathEndListener", _g_get_pathEndListener);
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "luaPathEndListener", _g_get_luaPathEndListener);
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "luaPathNextListener", _g_get_luaPathNextListener);
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "luaPathFindEndListener", _g_get_luaPathFindEndListener);
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "luaBreakPathListener", _g_get_luaBreakPathListener);
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "unitBreakPathListener", _g_get_unitBreakPathListener);
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "unitPathEndListener", _g_get_unitPathEndListener);
				
				// Setter entries route assignments such as mc.mSpeed = 4 to _s_set_mSpeed. The
				// instance arrives in stack slot 1 and the new value in slot 2.
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "UnitObject", _s_set_UnitObject);
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "IsAnimatorMoving", _s_set_IsAnimatorMoving);
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "IsMoving", _s_set_IsMoving);
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "mSpeed", _s_set_mSpeed);
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "mLastSpeed", _s_set_mLastSpeed);
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "CharacterEnabled", _s_set_CharacterEnabled);
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "_speed", _s_set__speed);
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "gravity", _s_set_gravity);
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "mGravity", _s_set_mGravity);
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "mGravityConf", _s_set_mGravityConf);
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "mGravityConf2", _s_set_mGravityConf2);
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "mStartDownSpeed", _s_set_mStartDownSpeed);
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "mIsJump", _s_set_mIsJump);
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "mIsDown", _s_set_mIsDown);
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "changeDir", _s_set_changeDir);
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "flyPos", _s_set_flyPos);
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "changePos", _s_set_changePos);
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "mHighPoint", _s_set_mHighPoint);
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "mfallOff", _s_set_mfallOff);
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "mfMoveSpeed", _s_set_mfMoveSpeed);
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "mIsFly", _s_set_mIsFly);
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "moveListener", _s_set_moveListener);
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "breakPathListener", _s_set_breakPathListener);
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "pathStartPointListener", _s_set_pathStartPointListener);
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "pathNextPointListener", _s_set_pathNextPointListener);
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "pathInterruptedListener", _s_set_pathInterruptedListener);
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "pathEndListener", _s_set_pathEndListener);
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "luaPathEndListener", _s_set_luaPathEndListener);
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "luaPathNextListener", _s_set_luaPathNextListener);
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "luaPathFindEndListener", _s_set_luaPathFindEndListener);
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "luaBreakPathListener", _s_set_luaBreakPathListener);
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "unitBreakPathListener", _s_set_unitBreakPathListener);
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "unitPathEndListener", _s_set_unitPathEndListener);
			    
			
			
			
					
			
			// Closes the instance-side registration. The null slots supply no indexer callbacks,
			// so no custom indexing is layered over the names registered above.
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // Opens the class table with __CreateInstance as the callable constructor. The getter
		    // and setter counts are zero because no static properties are registered.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 3, 0, 0);
			// Each constant expression is evaluated once, while __Register runs, and the result is
			// stored in the class table. Lua therefore sees the value that existed at registration
			// time.
			Utils.RegisterObject(L, translator, Utils.CLS_FIELD_IDX, "DEFAULT_CLIENT_MOVESPEED", MoveComponent.DEFAULT_CLIENT_MOVESPEED);
			Utils.RegisterObject(L, translator, Utils.CLS_FIELD_IDX, "DEFAULT_CLIENT_JUMPSPEED", MoveComponent.DEFAULT_CLIENT_JUMPSPEED);
			
			
            
			
			
			
			// Closes the class table. From here on, Lua can call the class to construct an
			// instance and can read the two constants.
			Utils.EndClassRegister(type, L, translator);
        }

        
		/// <summary>
		/// Runs when Lua calls the class table itself. Under the call metamethod the class table
		/// arrives as argument 1, so a stack top of exactly 1 means the caller passed no
		/// constructor arguments.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
            // Only the construction and the push are guarded. A throw from either becomes a Lua
            // error with the exception text appended.
            try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				if(LuaAPI.lua_gettop(L) == 1)
				{
					
					// Uses the parameterless constructor, because it is the only constructor form
					// this callback dispatches to.
					MoveComponent gen_ret = new MoveComponent();
					// Hands the new object to the translator, which wraps it for Lua. Later colon
					// calls on it get it back through FastGetCSObj.
					translator.Push(L, gen_ret);
                    
					// Reports one return value: the new instance now on top of the stack.
					return 1;
				}
            } catch(Exception gen_e) {
                // luaL_error raises a Lua error instead of returning normally, so the return only
                // satisfies the C# signature. Concatenating the exception uses its ToString, so
                // the message includes the type, message and stack trace.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached when constructor arguments were supplied. For example, calling the class
            // with 5 gives a stack top of 2, which skips the branch above and ends here.
            return LuaAPI.luaL_error(L, "invalid arguments to MoveComponent constructor!");
            
        }
        
		
        
		
        
        /// <summary>
        /// The attribute marks the callback so native Lua code can call it, which ahead-of-time
        /// builds such as IL2CPP need. Lua calls it as mc:Initialize() with no further arguments.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Initialize(RealStatePtr L)
        {
		    // The instance lookup sits inside the try as well. A failure on a bad self therefore
		    // becomes a Lua error rather than an exception escaping into native code.
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 is self under colon-call syntax. Calling mc.Initialize() with a dot and
                // no arguments leaves slot 1 without the component, and the resulting failure is
                // reported through the catch.
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                
            			        
                    {
                        
                        // Takes no arguments, so anything on the stack after self is ignored.
                        gen_to_be_invoked.Initialize(  );
                        
                        
                        
                        // Zero tells Lua that nothing was pushed, so the call evaluates to no
                        // values.
                        return 0;
                    }
                
            } catch(Exception gen_e) {
                // This is the same conversion every callback uses. The Lua caller receives a
                // string starting with c# exception: and can trap it with pcall.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Forwards one number to SetStepOffset. Unlike the overloaded callbacks further down, it
        /// runs no count or type test.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SetStepOffset(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                
            			        
                    {
                        // lua_tonumber yields 0 for a value that is neither a number nor a numeric
                        // string, so mc:SetStepOffset('x') passes 0. The double is then narrowed
                        // to float; for example, 0.3 becomes about 0.30000001.
                        float _fValue = (float)LuaAPI.lua_tonumber(L, 2);
                        
                        gen_to_be_invoked.SetStepOffset( _fValue );
                        
                        
                        
                        // Nothing is pushed back to Lua.
                        return 0;
                    }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Lets Lua drive OnUpdate directly. The wrapper adds no timing or guard, so calling it
        /// twice in one frame runs it twice.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_OnUpdate(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                
            			        
                    {
                        
                        // Invoked with no arguments. Extra Lua arguments are never read.
                        gen_to_be_invoked.OnUpdate(  );
                        
                        
                        
                        return 0;
                    }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Dispatches to one of four Move overloads by stack size, then checks each slot's Lua
        /// type. Stack sizes 2, 3, 4 and 5 map to 1, 2, 3 and 4 real arguments, because slot 1 is
        /// self.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Move(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                
            
            
                // The stack top counts self too, so mc:Move(v, 3) gives 3.
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Assignable tests that slot 2 can become a Vector3 before Get reads it. A failed
                // test just falls through to the later branches and, in the end, to the
                // invalid-arguments error.
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.Vector3>(L, 2))
                {
                    // Get copies the vector out of slot 2 into a local. Vector3 is a struct passed
                    // by value, so Move cannot alter the Lua-side vector.
                    UnityEngine.Vector3 _vTarget;translator.Get(L, 2, out _vTarget);
                    gen_to_be_invoked.Move( _vTarget );
                    
                    
                    
                    return 0;
                }
                // The type tests are strict: slot 3 must be a real number, and slots 4 and 5 must
                // be real booleans. A numeric string such as '3' fails LUA_TNUMBER, and nil for a
                // flag fails LUA_TBOOLEAN. So mc:Move(v, 3, true, nil) reaches the error at the
                // end instead of this branch.
                if(gen_param_count == 5&& translator.Assignable<UnityEngine.Vector3>(L, 2)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 4)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 5))
                {
                    UnityEngine.Vector3 _vTarget;translator.Get(L, 2, out _vTarget);
                    // The number is narrowed to float after the type test, so precision beyond
                    // float is lost. For example, 1e39 becomes positive infinity.
                    float _fSpeed = (float)LuaAPI.lua_tonumber(L, 3);
                    bool _bNeedDec = LuaAPI.lua_toboolean(L, 4);
                    // lua_toboolean is safe to apply here because the slot has already been
                    // checked to hold a boolean, so the value passes through unchanged.
                    bool _bNeedIncEffect = LuaAPI.lua_toboolean(L, 5);
                    gen_to_be_invoked.Move( _vTarget, _fSpeed, _bNeedDec, _bNeedIncEffect );
                    
                    
                    
                    return 0;
                }
                // The four-slot form. Each branch tests a different count, so their order does not
                // change which one wins.
                if(gen_param_count == 4&& translator.Assignable<UnityEngine.Vector3>(L, 2)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 4))
                {
                    UnityEngine.Vector3 _vTarget;translator.Get(L, 2, out _vTarget);
                    float _fSpeed = (float)LuaAPI.lua_tonumber(L, 3);
                    bool _bNeedDec = LuaAPI.lua_toboolean(L, 4);
                    gen_to_be_invoked.Move( _vTarget, _fSpeed, _bNeedDec );
                    
                    
                    
                    return 0;
                }
                // The smallest typed form: target plus speed. For example, mc:Move(v, 2.5) lands
                // here with a stack top of 3.
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.Vector3>(L, 2)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3))
                {
                    UnityEngine.Vector3 _vTarget;translator.Get(L, 2, out _vTarget);
                    float _fSpeed = (float)LuaAPI.lua_tonumber(L, 3);
                    gen_to_be_invoked.Move( _vTarget, _fSpeed );
                    
                    
                    
                    return 0;
                }
                
            } catch(Exception gen_e) {
                // An exception from Assignable, Get or Move itself ends up here.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached when no branch matched. Examples are a call with no target (stack top 1),
            // more than four arguments, or a flag slot holding a number.
            return LuaAPI.luaL_error(L, "invalid arguments to MoveComponent.Move!");
            
        }
        
        /// <summary>
        /// A single-form wrapper that returns a Vector3. It runs no argument-type tests, so each
        /// slot is converted as far as the translator and lua_tonumber allow.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetAround8Point(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                
            			        
                    {
                        // No Assignable test precedes this Get, unlike in Move. A slot that does
                        // not hold a vector is left to the translator's own conversion.
                        UnityEngine.Vector3 _vTarget;translator.Get(L, 2, out _vTarget);
                        // A range that is left out or is not a number reads as 0.
                        float _fRange = (float)LuaAPI.lua_tonumber(L, 3);
                        
                            // Calls GetAround8Point and pushes the result through the translator's
                            // Vector3-specific push. Lua receives a copy, so editing it afterwards
                            // does not touch the component.
                            UnityEngine.Vector3 gen_ret = gen_to_be_invoked.GetAround8Point( _vTarget, _fRange );
                            translator.PushUnityEngineVector3(L, gen_ret);
                        
                        
                        
                        // Reports exactly one value: the computed point.
                        return 1;
                    }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Takes a position in slot 2 and a range in slot 3, and returns nothing to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_OnLocation(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                
            			        
                    {
                        UnityEngine.Vector3 _vPosition;translator.Get(L, 2, out _vPosition);
                        // The range becomes 0 when it is left out, because lua_tonumber returns 0
                        // for an empty slot.
                        float _fRange = (float)LuaAPI.lua_tonumber(L, 3);
                        
                        // The arguments are passed in stack order: position first, then range.
                        gen_to_be_invoked.OnLocation( _vPosition, _fRange );
                        
                        
                        
                        return 0;
                    }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// A no-argument pass-through to UpdateMove. As with OnUpdate, how often it runs is left
        /// entirely to the Lua caller.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_UpdateMove(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                
            			        
                    {
                        
                        // Nothing after self is read, and nothing is pushed back.
                        gen_to_be_invoked.UpdateMove(  );
                        
                        
                        
                        return 0;
                    }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Reads one vector from slot 2 and passes it on. No count or type test is done first.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_StartOtherDown(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                
            			        
                    {
                        // This is a copy of the Lua vector, so later edits on the Lua side do not
                        // reach the component.
                        UnityEngine.Vector3 _vChangePos;translator.Get(L, 2, out _vChangePos);
                        
                        gen_to_be_invoked.StartOtherDown( _vChangePos );
                        
                        
                        
                        return 0;
                    }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// The mode comes first, in slot 2, and the target second, in slot 3. Neither slot is
        /// type-tested, so arguments swapped in Lua are not detected here.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_StartOtherJump(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                
            			        
                    {
                        // The mode is converted by the translator's generic Get for the
                        // JUMP_STEP_MODE enum, which is the same path the mIsJump setter uses.
                        ClientConstDefine.JUMP_STEP_MODE _type;translator.Get(L, 2, out _type);
                        // The target vector is copied out of slot 3 after the mode has been read.
                        UnityEngine.Vector3 _targetPos;translator.Get(L, 3, out _targetPos);
                        
                        gen_to_be_invoked.StartOtherJump( _type, _targetPos );
                        
                        
                        
                        return 0;
                    }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Takes a single vector from slot 2 and passes it to SetOtherJumpTo, with no result
        /// pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SetOtherJumpTo(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                
            			        
                    {
                        UnityEngine.Vector3 _targetPos;translator.Get(L, 2, out _targetPos);
                        
                        gen_to_be_invoked.SetOtherJumpTo( _targetPos );
                        
                        
                        
                        return 0;
                    }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Takes three arguments after self, read from slots 2, 3 and 4 in that order: target
        /// vector, stopping distance and base speed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_OtherJump(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                
            			        
                    {
                        UnityEngine.Vector3 _targetPos;translator.Get(L, 2, out _targetPos);
                        // Both numbers fall back to 0 when left out. For example, mc:OtherJump(v)
                        // passes a stopping distance of 0 and a base speed of 0.
                        float _fStoppingDistance = (float)LuaAPI.lua_tonumber(L, 3);
                        float _baseSpeed = (float)LuaAPI.lua_tonumber(L, 4);
                        
                        gen_to_be_invoked.OtherJump( _targetPos, _fStoppingDistance, _baseSpeed );
                        
                        
                        
                        return 0;
                    }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Takes no arguments; stack slots after self are never read.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_StopJump(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                
            			        
                    {
                        
                        // The call is made with no arguments, and nothing is pushed back.
                        gen_to_be_invoked.StopJump(  );
                        
                        
                        
                        return 0;
                    }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Same shape as StopJump: resolve self, call the member, push nothing.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ResetJump(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                
            			        
                    {
                        
                        gen_to_be_invoked.ResetJump(  );
                        
                        
                        
                        return 0;
                    }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// StartJump takes no arguments here, whereas StartOtherJump needs a mode and a target.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_StartJump(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                
            			        
                    {
                        
                        gen_to_be_invoked.StartJump(  );
                        
                        
                        
                        return 0;
                    }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// A pass-through with no arguments and no result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CheckFindPathMove(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                
            			        
                    {
                        
                        // Any value the member might produce is not pushed, because the callback
                        // returns 0.
                        gen_to_be_invoked.CheckFindPathMove(  );
                        
                        
                        
                        return 0;
                    }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Wraps TryMove, whose out parameter becomes a second Lua return value. The four forms are
        /// chosen by stack size, from 2 to 5. Every form returns the vector first and the flag
        /// second.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_TryMove(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // The full form: target plus three strict booleans. A number or nil in any flag
                // slot skips this branch.
                if(gen_param_count == 5&& translator.Assignable<UnityEngine.Vector3>(L, 2)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 3)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 4)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 5))
                {
                    UnityEngine.Vector3 _targetPos;translator.Get(L, 2, out _targetPos);
                    // Left unassigned here, because C# fills it through the out argument during
                    // the call.
                    bool _bStopAtEnd;
                    bool _bCheckHeight = LuaAPI.lua_toboolean(L, 3);
                    bool _bCheckFly = LuaAPI.lua_toboolean(L, 4);
                    bool _bFixHeight = LuaAPI.lua_toboolean(L, 5);
                    
                        // The returned Vector3 and the out flag are both produced by this single
                        // call.
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.TryMove( _targetPos, out _bStopAtEnd, _bCheckHeight, _bCheckFly, _bFixHeight );
                        // The push order fixes the Lua results. For example, local pos, stop =
                        // mc:TryMove(v, true) puts the vector in pos and the out flag in stop.
                        translator.PushUnityEngineVector3(L, gen_ret);
                        LuaAPI.lua_pushboolean(L, _bStopAtEnd);
                        
                    
                    
                    
                    // Reports two results, matching the two pushes above.
                    return 2;
                }
                // Leaves out the last flag; only the height and fly flags are passed to the C#
                // call.
                if(gen_param_count == 4&& translator.Assignable<UnityEngine.Vector3>(L, 2)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 3)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 4))
                {
                    UnityEngine.Vector3 _targetPos;translator.Get(L, 2, out _targetPos);
                    bool _bStopAtEnd;
                    bool _bCheckHeight = LuaAPI.lua_toboolean(L, 3);
                    bool _bCheckFly = LuaAPI.lua_toboolean(L, 4);
                    
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.TryMove( _targetPos, out _bStopAtEnd, _bCheckHeight, _bCheckFly );
                        translator.PushUnityEngineVector3(L, gen_ret);
                        LuaAPI.lua_pushboolean(L, _bStopAtEnd);
                        
                    
                    
                    
                    return 2;
                }
                // The height-flag form. For example, mc:TryMove(v, false) has a stack top of 3 and
                // lands here.
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.Vector3>(L, 2)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 3))
                {
                    UnityEngine.Vector3 _targetPos;translator.Get(L, 2, out _targetPos);
                    bool _bStopAtEnd;
                    bool _bCheckHeight = LuaAPI.lua_toboolean(L, 3);
                    
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.TryMove( _targetPos, out _bStopAtEnd, _bCheckHeight );
                        translator.PushUnityEngineVector3(L, gen_ret);
                        LuaAPI.lua_pushboolean(L, _bStopAtEnd);
                        
                    
                    
                    
                    return 2;
                }
                // The target-only form. The out flag is still returned as the second value.
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.Vector3>(L, 2))
                {
                    UnityEngine.Vector3 _targetPos;translator.Get(L, 2, out _targetPos);
                    bool _bStopAtEnd;
                    
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.TryMove( _targetPos, out _bStopAtEnd );
                        translator.PushUnityEngineVector3(L, gen_ret);
                        LuaAPI.lua_pushboolean(L, _bStopAtEnd);
                        
                    
                    
                    
                    return 2;
                }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached for any other shape, such as a target followed by a number.
            return LuaAPI.luaL_error(L, "invalid arguments to MoveComponent.TryMove!");
            
        }
        
        /// <summary>
        /// Has four forms with 2 to 5 real arguments (stack top 3 to 6). Unlike TryMove there is no
        /// target-only form, so mc:SetFindPathMove(v) raises the invalid-arguments error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SetFindPathMove(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // The widest form. The last flag is read from slot 6 and must be a real boolean,
                // like slots 4 and 5.
                if(gen_param_count == 6&& translator.Assignable<UnityEngine.Vector3>(L, 2)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 4)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 5)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 6))
                {
                    UnityEngine.Vector3 _vTarget;translator.Get(L, 2, out _vTarget);
                    // The speed must already have passed the LUA_TNUMBER test. An integer such as
                    // 4 counts as a number and becomes 4.0f.
                    float _fSpeed = (float)LuaAPI.lua_tonumber(L, 3);
                    bool _bNeedDec = LuaAPI.lua_toboolean(L, 4);
                    bool _bNeedEffect = LuaAPI.lua_toboolean(L, 5);
                    bool _sameNeedSend = LuaAPI.lua_toboolean(L, 6);
                    gen_to_be_invoked.SetFindPathMove( _vTarget, _fSpeed, _bNeedDec, _bNeedEffect, _sameNeedSend );
                    
                    
                    
                    return 0;
                }
                // Same as the branch above, without the last flag.
                if(gen_param_count == 5&& translator.Assignable<UnityEngine.Vector3>(L, 2)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 4)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 5))
                {
                    UnityEngine.Vector3 _vTarget;translator.Get(L, 2, out _vTarget);
                    float _fSpeed = (float)LuaAPI.lua_tonumber(L, 3);
                    bool _bNeedDec = LuaAPI.lua_toboolean(L, 4);
                    bool _bNeedEffect = LuaAPI.lua_toboolean(L, 5);
                    gen_to_be_invoked.SetFindPathMove( _vTarget, _fSpeed, _bNeedDec, _bNeedEffect );
                    
                    
                    
                    return 0;
                }
                // Target, speed and one flag.
                if(gen_param_count == 4&& translator.Assignable<UnityEngine.Vector3>(L, 2)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 4))
                {
                    UnityEngine.Vector3 _vTarget;translator.Get(L, 2, out _vTarget);
                    float _fSpeed = (float)LuaAPI.lua_tonumber(L, 3);
                    bool _bNeedDec = LuaAPI.lua_toboolean(L, 4);
                    gen_to_be_invoked.SetFindPathMove( _vTarget, _fSpeed, _bNeedDec );
                    
                    
                    
                    return 0;
                }
                // The minimum form: target and speed. For example, mc:SetFindPathMove(v, 3) has a
                // stack top of 3.
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.Vector3>(L, 2)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3))
                {
                    UnityEngine.Vector3 _vTarget;translator.Get(L, 2, out _vTarget);
                    float _fSpeed = (float)LuaAPI.lua_tonumber(L, 3);
                    gen_to_be_invoked.SetFindPathMove( _vTarget, _fSpeed );
                    
                    
                    
                    return 0;
                }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Covers a stack top of 1 or 2, and any typed slot that fails its test.
            return LuaAPI.luaL_error(L, "invalid arguments to MoveComponent.SetFindPathMove!");
            
        }
        
        /// <summary>
        /// Returns whatever PopMotion yields, as a MotionData pushed through the general object
        /// push. The C# result is not inspected here.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_PopMotion(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                
            			        
                    {
                        
                            MotionData gen_ret = gen_to_be_invoked.PopMotion(  );
                            // translator.Push maps the value to a Lua value according to its
                            // runtime type. A null result arrives in Lua as nil.
                            translator.Push(L, gen_ret);
                        
                        
                        
                        // Reports one result in either case.
                        return 1;
                    }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Has two forms: with one boolean (stack top 2) or with none (stack top 1).
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ClearPath(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // The flag must be a real boolean. For example, mc:ClearPath(1) matches neither
                // branch and raises the error at the end.
                if(gen_param_count == 2&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 2))
                {
                    bool _bStopAutoMove = LuaAPI.lua_toboolean(L, 2);
                    gen_to_be_invoked.ClearPath( _bStopAutoMove );
                    
                    
                    
                    return 0;
                }
                // The no-argument form. The counts differ, so testing it after the boolean form
                // does not change the outcome.
                if(gen_param_count == 1)
                {
                    
                    gen_to_be_invoked.ClearPath(  );
                    
                    
                    
                    return 0;
                }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached for a non-boolean second argument or for more than one argument.
            return LuaAPI.luaL_error(L, "invalid arguments to MoveComponent.ClearPath!");
            
        }
        
        /// <summary>
        /// Takes no arguments and pushes no result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ClearPathPoint(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                
            			        
                    {
                        
                        // The call is made with no arguments; nothing after self on the stack is
                        // read.
                        gen_to_be_invoked.ClearPathPoint(  );
                        
                        
                        
                        return 0;
                    }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// A plain pass-through to Clear, with no arguments and no result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Clear(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                
            			        
                    {
                        
                        gen_to_be_invoked.Clear(  );
                        
                        
                        
                        return 0;
                    }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Takes no arguments; only self is read from the stack.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_StopAutoMoveDead(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                
            			        
                    {
                        
                        // Nothing is returned to Lua after this call.
                        gen_to_be_invoked.StopAutoMoveDead(  );
                        
                        
                        
                        return 0;
                    }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Takes one target vector and returns the Vector3 that DirectMove produces. No type test
        /// precedes the Get.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_DirectMove(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                
            			        
                    {
                        UnityEngine.Vector3 _v3Target;translator.Get(L, 2, out _v3Target);
                        
                            UnityEngine.Vector3 gen_ret = gen_to_be_invoked.DirectMove( _v3Target );
                            // The result is pushed as a Vector3 copy, and one value is reported.
                            translator.PushUnityEngineVector3(L, gen_ret);
                        
                        
                        
                        return 1;
                    }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Takes five arguments after self in fixed slots: integer motion (2), speed (3), target
        /// vector (4), stopping distance (5) and minimum stopping distance (6). Nothing is
        /// type-tested, so arguments in the wrong order are converted without complaint.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_PustMotion(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                
            			        
                    {
                        // The motion is read as an integer. A value that is left out reads as 0.
                        int _motion = LuaAPI.xlua_tointeger(L, 2);
                        float _speed = (float)LuaAPI.lua_tonumber(L, 3);
                        // The target vector sits in slot 4, after the two numbers.
                        UnityEngine.Vector3 _v3Target;translator.Get(L, 4, out _v3Target);
                        // Both distances read as 0 when left out. For example, mc:PustMotion(1, 5,
                        // v) passes 0 for the stopping distance and for the minimum stopping
                        // distance.
                        float _stoppingDis = (float)LuaAPI.lua_tonumber(L, 5);
                        float _minStoppingDis = (float)LuaAPI.lua_tonumber(L, 6);
                        
                        gen_to_be_invoked.PustMotion( _motion, _speed, _v3Target, _stoppingDis, _minStoppingDis );
                        
                        
                        
                        return 0;
                    }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Has three forms chosen by stack size: two booleans, one boolean, or none. Every flag
        /// slot must hold a real boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_StopAutoMove(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // For example, mc:StopAutoMove(true, false) lands here with a stack top of 3.
                if(gen_param_count == 3&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 2)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 3))
                {
                    bool _stopMove = LuaAPI.lua_toboolean(L, 2);
                    bool _clearData = LuaAPI.lua_toboolean(L, 3);
                    gen_to_be_invoked.StopAutoMove( _stopMove, _clearData );
                    
                    
                    
                    return 0;
                }
                // The single-flag form, for example mc:StopAutoMove(true).
                if(gen_param_count == 2&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 2))
                {
                    bool _stopMove = LuaAPI.lua_toboolean(L, 2);
                    gen_to_be_invoked.StopAutoMove( _stopMove );
                    
                    
                    
                    return 0;
                }
                // The no-argument form, for example mc:StopAutoMove().
                if(gen_param_count == 1)
                {
                    
                    gen_to_be_invoked.StopAutoMove(  );
                    
                    
                    
                    return 0;
                }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached for any non-boolean flag, or for more than two arguments.
            return LuaAPI.luaL_error(L, "invalid arguments to MoveComponent.StopAutoMove!");
            
        }
        
        /// <summary>
        /// Same dispatch shape and argument names as StopAutoMove, but it calls
        /// StopAutoMoveAndClearData.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_StopAutoMoveAndClearData(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Two strict booleans. For example, mc:StopAutoMoveAndClearData(true, true) uses
                // this branch.
                if(gen_param_count == 3&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 2)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 3))
                {
                    bool _stopMove = LuaAPI.lua_toboolean(L, 2);
                    bool _clearData = LuaAPI.lua_toboolean(L, 3);
                    gen_to_be_invoked.StopAutoMoveAndClearData( _stopMove, _clearData );
                    
                    
                    
                    return 0;
                }
                // One strict boolean. A nil here fails the test rather than being treated as
                // false.
                if(gen_param_count == 2&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 2))
                {
                    bool _stopMove = LuaAPI.lua_toboolean(L, 2);
                    gen_to_be_invoked.StopAutoMoveAndClearData( _stopMove );
                    
                    
                    
                    return 0;
                }
                // Bare call with self only.
                if(gen_param_count == 1)
                {
                    
                    gen_to_be_invoked.StopAutoMoveAndClearData(  );
                    
                    
                    
                    return 0;
                }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached when no form matched.
            return LuaAPI.luaL_error(L, "invalid arguments to MoveComponent.StopAutoMoveAndClearData!");
            
        }
        
        /// <summary>
        /// Returns a Lua boolean for the given target. The value goes through lua_pushboolean, so
        /// Lua gets true or false, never nil.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_IsPathFindSamePoint(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                
            			        
                    {
                        // The target is read without an Assignable test.
                        UnityEngine.Vector3 _vTarget;translator.Get(L, 2, out _vTarget);
                        
                            bool gen_ret = gen_to_be_invoked.IsPathFindSamePoint( _vTarget );
                            LuaAPI.lua_pushboolean(L, gen_ret);
                        
                        
                        
                        // Reports one result: the comparison outcome.
                        return 1;
                    }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Forwards one number to ChangeMoveSpeed. A speed that is left out or not numeric becomes
        /// 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ChangeMoveSpeed(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                
            			        
                    {
                        // Narrowed from double to float before the call.
                        float _fSpeed = (float)LuaAPI.lua_tonumber(L, 2);
                        
                        gen_to_be_invoked.ChangeMoveSpeed( _fSpeed );
                        
                        
                        
                        return 0;
                    }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        

        
        
        
        /// <summary>
        /// Each getter takes the instance in slot 1, pushes one value and returns 1. The return
        /// sits after the try block, because an error inside the block raises through luaL_error
        /// instead of reaching it.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_UnitObject(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                // UnitObject is pushed through the general push, so Lua receives the wrapped
                // object, or nil when the member is null.
                translator.Push(L, gen_to_be_invoked.UnitObject);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Boolean members are pushed with lua_pushboolean, which gives Lua a real boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_IsAnimatorMoving(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsAnimatorMoving);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Each read evaluates the C# member at that moment, so a later change on the C# side is
        /// seen on the next read.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_IsMoving(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsMoving);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Numbers are pushed as Lua numbers. A float widens to double exactly; for example, 0.1f
        /// reads back as 0.100000001490116.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_mSpeed(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.mSpeed);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Uses the same numeric path as mSpeed; the value comes back widened to double.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_mLastSpeed(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.mLastSpeed);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Read-only from Lua, because no setter is registered. The member is handed to the general
        /// push as it is.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_CharacterCtrl(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.CharacterCtrl);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Both a read and a write are registered for this member, paired with
        /// _s_set_CharacterEnabled.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_CharacterEnabled(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.CharacterEnabled);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Read-only from Lua, like CharacterCtrl. The value is passed to the general push without
        /// any conversion here.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_FindingPaths(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.FindingPaths);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// The numeric getter for _speed. The name is used as it stands, underscore included, as in
        /// mc._speed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get__speed(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked._speed);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes gravity as a Lua number.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_gravity(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.gravity);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes mGravity as a Lua number, read independently of gravity.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_mGravity(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.mGravity);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes mGravityConf as a number.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_mGravityConf(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.mGravityConf);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes mGravityConf2 as a number.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_mGravityConf2(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.mGravityConf2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes mStartDownSpeed as a number.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_mStartDownSpeed(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.mStartDownSpeed);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushed through the general push rather than lua_pushboolean or lua_pushnumber, because
        /// its type is the JUMP_STEP_MODE enum that the matching setter reads.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_mIsJump(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.mIsJump);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes mIsDown as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_mIsDown(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.mIsDown);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes changeDir as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_changeDir(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.changeDir);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Vector3 is a struct, so Lua receives a copy. mc.flyPos.y = 2 changes only that copy; to
        /// change the component, a whole vector has to be assigned back through the setter.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_flyPos(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                translator.PushUnityEngineVector3(L, gen_to_be_invoked.flyPos);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// changePos is pushed as a boolean, not as a position.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_changePos(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.changePos);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes mHighPoint as a number.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_mHighPoint(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.mHighPoint);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes mfallOff as a boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_mfallOff(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.mfallOff);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes mfMoveSpeed as a number.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_mfMoveSpeed(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.mfMoveSpeed);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes mIsFly as a boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_mIsFly(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.mIsFly);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Delegate getters hand the stored delegate to the general push. Lua gets nil when no
        /// delegate is stored.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_moveListener(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.moveListener);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Same delegate read, for breakPathListener.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_breakPathListener(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.breakPathListener);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Same delegate read, for pathStartPointListener.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_pathStartPointListener(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.pathStartPointListener);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Same delegate read, for pathNextPointListener.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_pathNextPointListener(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.pathNextPointListener);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Same delegate read, for pathInterruptedListener.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_pathInterruptedListener(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.pathInterruptedListener);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Same delegate read, for pathEndListener.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_pathEndListener(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.pathEndListener);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Same delegate read, for luaPathEndListener.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_luaPathEndListener(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.luaPathEndListener);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Same delegate read, for luaPathNextListener.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_luaPathNextListener(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.luaPathNextListener);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Same delegate read, for luaPathFindEndListener.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_luaPathFindEndListener(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.luaPathFindEndListener);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Same delegate read, for luaBreakPathListener.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_luaBreakPathListener(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.luaBreakPathListener);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Same delegate read, for unitBreakPathListener.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_unitBreakPathListener(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.unitBreakPathListener);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Same delegate read, for unitPathEndListener, the last getter registered.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_unitPathEndListener(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.unitPathEndListener);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
		
        
		
		
		
		
        /// <summary>
        /// Each setter takes the instance in slot 1 and the new value in slot 2, assigns it and
        /// pushes nothing, so it returns 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_UnitObject(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                // The value is fetched for the IUnitObject type and then cast. Whether a
                // mismatching value is assigned or fails into the catch depends on what the
                // translator returns.
                gen_to_be_invoked.UnitObject = (IUnitObject)translator.GetObject(L, 2, typeof(IUnitObject));
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_IsAnimatorMoving(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                // lua_toboolean treats only nil and false as false. So mc.IsAnimatorMoving = 0
                // sets true, because 0 is truthy in Lua.
                gen_to_be_invoked.IsAnimatorMoving = LuaAPI.lua_toboolean(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_IsMoving(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                // Writes the flag directly under the same truthiness rule. For example, assigning
                // a table sets true.
                gen_to_be_invoked.IsMoving = LuaAPI.lua_toboolean(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_mSpeed(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                // Goes through lua_tonumber, then narrowing to float. mc.mSpeed = 'abc' stores 0,
                // while mc.mSpeed = '2.5' stores 2.5 because numeric strings convert.
                gen_to_be_invoked.mSpeed = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_mLastSpeed(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                // Same numeric conversion as mSpeed; non-numeric input stores 0.
                gen_to_be_invoked.mLastSpeed = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_CharacterEnabled(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                // Uses the truthiness rule, so only nil or false disables it.
                gen_to_be_invoked.CharacterEnabled = LuaAPI.lua_toboolean(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set__speed(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                // Numeric write for _speed; the value is narrowed to float.
                gen_to_be_invoked._speed = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_gravity(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                // Numeric write for gravity.
                gen_to_be_invoked.gravity = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_mGravity(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                // Numeric write for mGravity; it is not linked to the gravity setter.
                gen_to_be_invoked.mGravity = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_mGravityConf(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                // Numeric write for mGravityConf.
                gen_to_be_invoked.mGravityConf = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_mGravityConf2(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                // Numeric write for mGravityConf2.
                gen_to_be_invoked.mGravityConf2 = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_mStartDownSpeed(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                // Numeric write for mStartDownSpeed.
                gen_to_be_invoked.mStartDownSpeed = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_mIsJump(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                // Converts slot 2 to the JUMP_STEP_MODE enum before assigning. If the conversion
                // throws, the assignment below never runs.
                ClientConstDefine.JUMP_STEP_MODE gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.mIsJump = gen_value;
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_mIsDown(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                // Boolean write for mIsDown.
                gen_to_be_invoked.mIsDown = LuaAPI.lua_toboolean(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_changeDir(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                // Boolean write for changeDir.
                gen_to_be_invoked.changeDir = LuaAPI.lua_toboolean(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_flyPos(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                // Reads the whole vector into a local and assigns it in one step. Single
                // components cannot be set through this setter.
                UnityEngine.Vector3 gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.flyPos = gen_value;
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_changePos(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                // Boolean write for changePos.
                gen_to_be_invoked.changePos = LuaAPI.lua_toboolean(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_mHighPoint(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                // Numeric write for mHighPoint.
                gen_to_be_invoked.mHighPoint = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_mfallOff(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                // Boolean write for mfallOff.
                gen_to_be_invoked.mfallOff = LuaAPI.lua_toboolean(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_mfMoveSpeed(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                // Numeric write for mfMoveSpeed.
                gen_to_be_invoked.mfMoveSpeed = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_mIsFly(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                // Boolean write for mIsFly.
                gen_to_be_invoked.mIsFly = LuaAPI.lua_toboolean(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_moveListener(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                // GetDelegate turns the Lua value in slot 2 into a MoveListener. This is a plain
                // assignment, not a += combine.
                gen_to_be_invoked.moveListener = translator.GetDelegate<MoveListener>(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_breakPathListener(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                // Converts slot 2 to a BreakPathListener and assigns it.
                gen_to_be_invoked.breakPathListener = translator.GetDelegate<BreakPathListener>(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_pathStartPointListener(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                // Converts slot 2 to a PathStartPointListener and assigns it.
                gen_to_be_invoked.pathStartPointListener = translator.GetDelegate<PathStartPointListener>(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_pathNextPointListener(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                // Converts slot 2 to a PathNextPointListener and assigns it.
                gen_to_be_invoked.pathNextPointListener = translator.GetDelegate<PathNextPointListener>(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_pathInterruptedListener(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                // Converts slot 2 to a PathInterruptedListener and assigns it.
                gen_to_be_invoked.pathInterruptedListener = translator.GetDelegate<PathInterruptedListener>(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_pathEndListener(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                // Converts slot 2 to a PathEndListener and assigns it.
                gen_to_be_invoked.pathEndListener = translator.GetDelegate<PathEndListener>(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_luaPathEndListener(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                // Converts slot 2 to a LuaPathEndListener and assigns it.
                gen_to_be_invoked.luaPathEndListener = translator.GetDelegate<LuaPathEndListener>(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_luaPathNextListener(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                // Converts slot 2 to a LuaPathNextListener and assigns it.
                gen_to_be_invoked.luaPathNextListener = translator.GetDelegate<LuaPathNextListener>(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_luaPathFindEndListener(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                // Uses the LuaOnPathFindEndListener delegate type for the luaPathFindEndListener
                // member.
                gen_to_be_invoked.luaPathFindEndListener = translator.GetDelegate<LuaOnPathFindEndListener>(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_luaBreakPathListener(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                // Converts slot 2 to a LuaBreakPathListener and assigns it.
                gen_to_be_invoked.luaBreakPathListener = translator.GetDelegate<LuaBreakPathListener>(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_unitBreakPathListener(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                // Converts slot 2 to a UnitBreakPathListener and assigns it.
                gen_to_be_invoked.unitBreakPathListener = translator.GetDelegate<UnitBreakPathListener>(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_unitPathEndListener(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MoveComponent gen_to_be_invoked = (MoveComponent)translator.FastGetCSObj(L, 1);
                // Converts slot 2 to a UnitPathEndListener and assigns it. This is the last setter
                // registered, matching the final entry of the setter list.
                gen_to_be_invoked.unitPathEndListener = translator.GetDelegate<UnitPathEndListener>(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		
		
		
        }
    }
}
