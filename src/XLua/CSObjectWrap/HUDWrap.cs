/*
 * Exposes the HUD class to Lua through xLua. __Register installs 25 instance-method callbacks,
 * five property getters and four setters, plus a constructor that takes no user arguments. Each
 * callback looks up the ObjectTranslator for the Lua state, takes the HUD receiver from stack slot
 * 1 and reads the remaining arguments from slot 2 upward. It then calls the matching HUD member
 * and returns how many values it pushed back onto the Lua stack. Overloaded members and members
 * with a default argument pick a branch by argument count and Lua type, and fail with an "invalid
 * arguments" error when no branch matches. Any C# exception is caught and handed to the Lua caller
 * as a Lua error carrying the exception text.
 */
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

using System;
using XLua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds only static callbacks and keeps no state of its own; everything a callback needs comes
    /// from the Lua state pointer it receives.
    /// </summary>
    public class HUDWrap 
    {
        /// <summary>
        /// Builds the Lua-side view of HUD in two phases: first the per-instance table of methods
        /// and properties, then the class table that carries the constructor. The Begin and End
        /// calls of each phase must stay paired and in this order.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
			// The translator is fetched per Lua state, so the same registration works for every
			// state that the pool knows about.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(HUD);
			// The 25, 5 and 4 passed here equal the counts of method, getter and setter
			// registrations below. Adding or removing a registration means changing the matching
			// count as well.
			Utils.BeginObjectRegister(type, L, translator, 0, 25, 5, 4, -1);
			
			
			// The string key is the name Lua code uses (hud:Store()), so renaming a HUD method
			// does not change the Lua name unless the key changes too.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Store", _m_Store);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ShowChildrenStatus", _m_ShowChildrenStatus);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ShowFuncIconStatus", _m_ShowFuncIconStatus);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ShowNpcState", _m_ShowNpcState);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ChangeNameColor", _m_ChangeNameColor);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ChangeNameColorByProperty", _m_ChangeNameColorByProperty);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RTransform", _m_RTransform);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpdateShield", _m_UpdateShield);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "InitHUD", _m_InitHUD);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Release", _m_Release);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpdateHp", _m_UpdateHp);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpdateMp", _m_UpdateMp);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpdateInfomation", _m_UpdateInfomation);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpdateHud", _m_UpdateHud);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpdateHudName", _m_UpdateHudName);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpdateHudTaskFlag", _m_UpdateHudTaskFlag);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsLeader", _m_IsLeader);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ShowEmoji", _m_ShowEmoji);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ChangeProperty", _m_ChangeProperty);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ChangeGuild", _m_ChangeGuild);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ChangeTeam", _m_ChangeTeam);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetLength", _m_GetLength);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpdateGuild", _m_UpdateGuild);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ChangeTitle", _m_ChangeTitle);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetBloodBarVisible", _m_SetBloodBarVisible);
			
			
			// Getter keys are what Lua reads as fields (hud.offset); each key maps to one _g_get_
			// callback below.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "Owner", _g_get_Owner);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Type", _g_get_Type);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "offset", _g_get_offset);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "cameraDistance", _g_get_cameraDistance);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "funcIconDistance", _g_get_funcIconDistance);
            
			// Only four setters are registered, so Owner can be read from Lua but has no
			// assignment path here.
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "Type", _s_set_Type);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "offset", _s_set_offset);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "cameraDistance", _s_set_cameraDistance);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "funcIconDistance", _s_set_funcIconDistance);
            
			// Every optional argument is null, so the instance table gets nothing beyond the
			// methods, getters and setters registered above.
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // __CreateInstance becomes the handler for calling the class table from Lua; no static
		    // members are registered between this call and EndClassRegister.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
			
			Utils.EndClassRegister(type, L, translator);
        }

        /// <summary>
        /// Constructor entry point; the attribute marks it as a native Lua callback of the
        /// lua_CSFunction shape.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Calling the class from Lua puts the class table itself in slot 1, so a top of 1
                // means no user arguments were given. For example, HUD() gives top 1 and builds an
                // object, while HUD(5) gives top 2 and falls through to the error below.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    HUD gen_ret = new HUD();
					// The new object is pushed as the single result, which is why the branch
					// returns 1.
					translator.Push(L, gen_ret);
                    
                    return 1;
                }
                
			} catch(Exception gen_e) {
				// The exception text, stack trace included, becomes the Lua error message; the
				// luaL_error result is returned as the callback's result count.
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            // Reached only when the argument count check failed without any exception.
            return LuaAPI.luaL_error(L, "invalid arguments to HUD constructor!");
            
        }
        
        
        /// <summary>
        /// Wrapper for a parameterless void method; the same shape repeats for
        /// ChangeNameColorByProperty, Release, UpdateInfomation, UpdateGuild and ChangeTitle below.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Store(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                // A Lua colon call places the receiver in slot 1. A non-HUD object makes this cast
                // throw, and a null reference makes the call below throw; either way the catch
                // turns it into a Lua error.
                HUD gen_to_be_invoked = (HUD)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    
                    gen_to_be_invoked.Store(  );
                    
                    
                    
                    // Zero means no values are returned to Lua.
                    return 0;
                }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Single-signature wrappers like this one skip the count and type checks that the
        /// overloaded wrappers make, and read each argument straight from its slot.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ShowChildrenStatus(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                HUD gen_to_be_invoked = (HUD)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    // Uses Lua truthiness: only nil and false give false. A missing argument reads
                    // as nil, so hud:ShowChildrenStatus() passes false, while
                    // hud:ShowChildrenStatus(0) passes true.
                    bool _isShow = LuaAPI.lua_toboolean(L, 2);
                    
                    gen_to_be_invoked.ShowChildrenStatus( _isShow );
                    
                    
                    
                    return 0;
                }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ShowFuncIconStatus(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                HUD gen_to_be_invoked = (HUD)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    // Same truthiness rule as ShowChildrenStatus: nil and false hide, any other
                    // value, 0 included, shows.
                    bool _isShow = LuaAPI.lua_toboolean(L, 2);
                    
                    gen_to_be_invoked.ShowFuncIconStatus( _isShow );
                    
                    
                    
                    return 0;
                }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Passes one integer state through unchecked; what the value means is decided inside HUD.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ShowNpcState(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                HUD gen_to_be_invoked = (HUD)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    // No type check is made on slot 2, so the integer conversion helper alone
                    // decides what a non-number or missing value becomes.
                    int _state = LuaAPI.xlua_tointeger(L, 2);
                    
                    gen_to_be_invoked.ShowNpcState( _state );
                    
                    
                    
                    return 0;
                }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Stands in for a HUD method with one optional integer argument, offering a one-argument
        /// call and a no-argument call from Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ChangeNameColor(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                HUD gen_to_be_invoked = (HUD)translator.FastGetCSObj(L, 1);
            
            
            
                // The count includes the receiver, so one user argument gives 2 and none gives 1.
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Both the count and the Lua type must match. hud:ChangeNameColor(3) passes 3,
                // while hud:ChangeNameColor("red") has count 2 but fails the type test and ends in
                // the invalid-arguments error.
                if(gen_param_count == 2&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)
                {
                    int colorType = LuaAPI.xlua_tointeger(L, 2);
                    
                    gen_to_be_invoked.ChangeNameColor( colorType );
                    
                    return 0;
                }
                // A call with no user argument supplies 0 here, so hud:ChangeNameColor() behaves
                // like hud:ChangeNameColor(0).
                if(gen_param_count == 1) 
                {
                    
                    gen_to_be_invoked.ChangeNameColor( 0 );
                    
                    return 0;
                }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached on any other count, such as two user arguments (count 3), or on a non-number
            // single argument.
            return LuaAPI.luaL_error(L, "invalid arguments to HUD.ChangeNameColor!");
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ChangeNameColorByProperty(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                HUD gen_to_be_invoked = (HUD)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    
                    gen_to_be_invoked.ChangeNameColorByProperty(  );
                    
                    
                    
                    return 0;
                }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// The only method wrapper besides GetLength that returns a value to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_RTransform(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                HUD gen_to_be_invoked = (HUD)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    
                        UnityEngine.RectTransform gen_ret = gen_to_be_invoked.RTransform(  );
                        // The RectTransform goes through the general object push, so Lua receives
                        // a reference to the same Unity component, not a copy.
                        translator.Push(L, gen_ret);
                    
                    
                    
                    // One result is reported because exactly one value was pushed.
                    return 1;
                }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Takes a single integer read without a type check, like UpdateHp below.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UpdateShield(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                HUD gen_to_be_invoked = (HUD)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    int maxValue = LuaAPI.xlua_tointeger(L, 2);
                    
                    gen_to_be_invoked.UpdateShield( maxValue );
                    
                    
                    
                    return 0;
                }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Chooses among three InitHUD overloads by argument count and by the Lua type of each
        /// slot. The 5-argument form has one overload; the two 6-argument forms differ in slots 4
        /// and 5.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_InitHUD(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                HUD gen_to_be_invoked = (HUD)translator.FastGetCSObj(L, 1);
            
            
            
                // Includes the receiver, so the 5-argument branch means four user arguments and
                // the 6-argument branches mean five.
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Slot 3 may be nil or a string, slot 4 must be a Lua number, and slot 5 must
                // convert to HUDType. Example: hud:InitHUD(head, "Ann", 100, t) gives count 5 and
                // calls InitHUD(head, "Ann", 100, t).
                if(gen_param_count == 5&& translator.Assignable<UnityEngine.Transform>(L, 2)&& (LuaAPI.lua_isnil(L, 3) || LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TSTRING)&& (LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER)&& translator.Assignable<HUDManager.HUDType>(L, 5))
                {
                    UnityEngine.Transform headTran = (UnityEngine.Transform)translator.GetObject(L, 2, typeof(UnityEngine.Transform));
                    // A nil name passes the check above and reaches HUD as a null string.
                    string PlayerName = LuaAPI.lua_tostring(L, 3);
                    int HpMax = LuaAPI.xlua_tointeger(L, 4);
                    HUDManager.HUDType type;translator.Get(L, 5, out type);
                    
                    gen_to_be_invoked.InitHUD( headTran, PlayerName, HpMax, type );
                    
                    
                    
                    return 0;
                }
                // Tested before the PlayerId/GuildName form, so a 6-argument call with a number in
                // slot 5 always lands here. Example: hud:InitHUD(head, "Ann", 100, 50, t) becomes
                // HpMax 100 and MpMax 50.
                if(gen_param_count == 6&& translator.Assignable<UnityEngine.Transform>(L, 2)&& (LuaAPI.lua_isnil(L, 3) || LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TSTRING)&& (LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER)&& (LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TNUMBER)&& translator.Assignable<HUDManager.HUDType>(L, 6))
                {
                    UnityEngine.Transform headTran = (UnityEngine.Transform)translator.GetObject(L, 2, typeof(UnityEngine.Transform));
                    string PlayerName = LuaAPI.lua_tostring(L, 3);
                    int HpMax = LuaAPI.xlua_tointeger(L, 4);
                    int MpMax = LuaAPI.xlua_tointeger(L, 5);
                    HUDManager.HUDType type;translator.Get(L, 6, out type);
                    
                    gen_to_be_invoked.InitHUD( headTran, PlayerName, HpMax, MpMax, type );
                    
                    
                    
                    return 0;
                }
                // Slot 5 must be nil or a string, which keeps this branch apart from the
                // HpMax/MpMax one. Slot 4 also accepts a 64-bit integer value, which the branch
                // above rejects because that check tests only for a plain number. Example:
                // hud:InitHUD(head, "Ann", 12345, nil, t) gives PlayerId 12345 and a null
                // GuildName.
                if(gen_param_count == 6&& translator.Assignable<UnityEngine.Transform>(L, 2)&& (LuaAPI.lua_isnil(L, 3) || LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TSTRING)&& (LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER || LuaAPI.lua_isint64(L, 4))&& (LuaAPI.lua_isnil(L, 5) || LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TSTRING)&& translator.Assignable<HUDManager.HUDType>(L, 6))
                {
                    UnityEngine.Transform headTran = (UnityEngine.Transform)translator.GetObject(L, 2, typeof(UnityEngine.Transform));
                    string PlayerName = LuaAPI.lua_tostring(L, 3);
                    // Read as a 64-bit value so that IDs beyond the int range survive the trip
                    // from Lua.
                    long PlayerId = LuaAPI.lua_toint64(L, 4);
                    string GuildName = LuaAPI.lua_tostring(L, 5);
                    HUDManager.HUDType type;translator.Get(L, 6, out type);
                    
                    gen_to_be_invoked.InitHUD( headTran, PlayerName, PlayerId, GuildName, type );
                    
                    
                    
                    return 0;
                }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached when the count is neither 5 nor 6 or when a slot fails its type test, for
            // example a table in slot 3.
            return LuaAPI.luaL_error(L, "invalid arguments to HUD.InitHUD!");
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Release(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                HUD gen_to_be_invoked = (HUD)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    
                    gen_to_be_invoked.Release(  );
                    
                    
                    
                    return 0;
                }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Passes the current value only; the maximum comes from the earlier InitHUD call on the
        /// HUD object.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UpdateHp(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                HUD gen_to_be_invoked = (HUD)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    int current = LuaAPI.xlua_tointeger(L, 2);
                    
                    gen_to_be_invoked.UpdateHp( current );
                    
                    
                    
                    return 0;
                }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads two unchecked integers, slots 2 and 3, in the order the HUD method declares them.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UpdateMp(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                HUD gen_to_be_invoked = (HUD)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    int current = LuaAPI.xlua_tointeger(L, 2);
                    int chongneng = LuaAPI.xlua_tointeger(L, 3);
                    
                    gen_to_be_invoked.UpdateMp( current, chongneng );
                    
                    
                    
                    return 0;
                }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Parameterless call that only forwards to HUD.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UpdateInfomation(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                HUD gen_to_be_invoked = (HUD)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    
                    gen_to_be_invoked.UpdateInfomation(  );
                    
                    
                    
                    return 0;
                }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// None of the three arguments is type-checked. The Transform comes through the
        /// translator's conversion to Transform, and the two strings come straight from the stack.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UpdateHud(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                HUD gen_to_be_invoked = (HUD)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    // The translator converts slot 2 to a Transform. A value that cannot convert
                    // makes the cast or the later use throw, which the catch reports.
                    UnityEngine.Transform headTran = (UnityEngine.Transform)translator.GetObject(L, 2, typeof(UnityEngine.Transform));
                    string playerName = LuaAPI.lua_tostring(L, 3);
                    string title = LuaAPI.lua_tostring(L, 4);
                    
                    gen_to_be_invoked.UpdateHud( headTran, playerName, title );
                    
                    
                    
                    return 0;
                }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Takes a parent Transform and a name string, read in that slot order.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UpdateHudName(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                HUD gen_to_be_invoked = (HUD)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    UnityEngine.Transform parentNode = (UnityEngine.Transform)translator.GetObject(L, 2, typeof(UnityEngine.Transform));
                    string playerName = LuaAPI.lua_tostring(L, 3);
                    
                    gen_to_be_invoked.UpdateHudName( parentNode, playerName );
                    
                    
                    
                    return 0;
                }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Takes a parent Transform and an asset path string, with the same slot order as
        /// UpdateHudName.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UpdateHudTaskFlag(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                HUD gen_to_be_invoked = (HUD)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    UnityEngine.Transform parentNode = (UnityEngine.Transform)translator.GetObject(L, 2, typeof(UnityEngine.Transform));
                    string assetPath = LuaAPI.lua_tostring(L, 3);
                    
                    gen_to_be_invoked.UpdateHudTaskFlag( parentNode, assetPath );
                    
                    
                    
                    return 0;
                }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads a Lua-truthy flag from slot 2 and an integer from slot 3. hud:IsLeader(nil, 2)
        /// passes false and 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsLeader(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                HUD gen_to_be_invoked = (HUD)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    bool leader = LuaAPI.lua_toboolean(L, 2);
                    int teamPos = LuaAPI.xlua_tointeger(L, 3);
                    
                    gen_to_be_invoked.IsLeader( leader, teamPos );
                    
                    
                    
                    return 0;
                }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// The parameter is typed object, so any Lua value is accepted and converted by the
        /// translator.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ShowEmoji(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                HUD gen_to_be_invoked = (HUD)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    // Converting to object lets numbers, strings, tables and wrapped C# objects
                    // all arrive in their default C# form; HUD must deal with whatever type it
                    // receives.
                    object _level = (object)translator.GetObject(L, 2, typeof(object));
                    
                    gen_to_be_invoked.ShowEmoji( _level );
                    
                    
                    
                    return 0;
                }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Forwards one unchecked integer from slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ChangeProperty(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                HUD gen_to_be_invoked = (HUD)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    int value = LuaAPI.xlua_tointeger(L, 2);
                    
                    gen_to_be_invoked.ChangeProperty( value );
                    
                    
                    
                    return 0;
                }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads the guild name from slot 2 and an integer from slot 3; a nil name reaches HUD as a
        /// null string.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ChangeGuild(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                HUD gen_to_be_invoked = (HUD)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    string guildName = LuaAPI.lua_tostring(L, 2);
                    int multi = LuaAPI.xlua_tointeger(L, 3);
                    
                    gen_to_be_invoked.ChangeGuild( guildName, multi );
                    
                    
                    
                    return 0;
                }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Offers two ChangeTeam overloads, with and without a trailing boolean, chosen by argument
        /// count.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ChangeTeam(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                HUD gen_to_be_invoked = (HUD)translator.FastGetCSObj(L, 1);
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // This branch checks the Lua type strictly, unlike the truthiness reads elsewhere.
                // hud:ChangeTeam(t, true) matches, but hud:ChangeTeam(t, 1) has count 3 with a
                // number in slot 3 and so ends in the invalid-arguments error instead of falling
                // back to the shorter overload.
                if(gen_param_count == 3&& translator.Assignable<HUDManager.HUDType>(L, 2)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 3))
                {
                    HUDManager.HUDType type;translator.Get(L, 2, out type);
                    bool value = LuaAPI.lua_toboolean(L, 3);
                    
                    gen_to_be_invoked.ChangeTeam( type, value );
                    
                    return 0;
                }
                // With only the HUDType given, the single-argument overload runs and the boolean
                // is left to HUD's own handling.
                if(gen_param_count == 2&& translator.Assignable<HUDManager.HUDType>(L, 2)) 
                {
                    HUDManager.HUDType type;translator.Get(L, 2, out type);
                    
                    gen_to_be_invoked.ChangeTeam( type );
                    
                    return 0;
                }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached for any other count, or when slot 2 does not convert to HUDType.
            return LuaAPI.luaL_error(L, "invalid arguments to HUD.ChangeTeam!");
        }
        
        /// <summary>
        /// Returns one float result to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetLength(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                HUD gen_to_be_invoked = (HUD)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    
                        float gen_ret = gen_to_be_invoked.GetLength(  );
                        // The float widens to a Lua number, so Lua sees the float's exact value,
                        // for example 0.1f arrives as 0.100000001490116.
                        LuaAPI.lua_pushnumber(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Parameterless call that only forwards to HUD.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UpdateGuild(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                HUD gen_to_be_invoked = (HUD)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    
                    gen_to_be_invoked.UpdateGuild(  );
                    
                    
                    
                    return 0;
                }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Parameterless call that only forwards to HUD.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ChangeTitle(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                HUD gen_to_be_invoked = (HUD)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    
                    gen_to_be_invoked.ChangeTitle(  );
                    
                    
                    
                    return 0;
                }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Takes one Lua-truthy flag: nil and false give false, any other value gives true.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetBloodBarVisible(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                HUD gen_to_be_invoked = (HUD)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    bool value = LuaAPI.lua_toboolean(L, 2);
                    
                    gen_to_be_invoked.SetBloodBarVisible( value );
                    
                    
                    
                    return 0;
                }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        
        /// <summary>
        /// Getter callbacks follow one shape: receiver from slot 1, one value pushed, result count
        /// 1 returned after the try block.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Owner(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUD gen_to_be_invoked = (HUD)translator.FastGetCSObj(L, 1);
                // Owner is pushed through the general object path, so whatever it holds reaches
                // Lua as its translator-converted form.
                translator.Push(L, gen_to_be_invoked.Owner);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Type(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUD gen_to_be_invoked = (HUD)translator.FastGetCSObj(L, 1);
                // The HUDType value goes through the general push; the matching setter reads it
                // back with translator.Get.
                translator.Push(L, gen_to_be_invoked.Type);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_offset(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUD gen_to_be_invoked = (HUD)translator.FastGetCSObj(L, 1);
                // Uses the translator's Vector3-specific push instead of the general one, matching
                // the Vector3-specific Get in the offset setter.
                translator.PushUnityEngineVector3(L, gen_to_be_invoked.offset);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_cameraDistance(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUD gen_to_be_invoked = (HUD)translator.FastGetCSObj(L, 1);
                // The float field widens to a Lua number, as in GetLength.
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.cameraDistance);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_funcIconDistance(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUD gen_to_be_invoked = (HUD)translator.FastGetCSObj(L, 1);
                // Same float-to-number widening as cameraDistance.
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.funcIconDistance);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return 1;
        }
        
        
        
        /// <summary>
        /// Setter callbacks take the receiver from slot 1 and the new value from slot 2, and return
        /// 0 because nothing is pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_Type(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                HUD gen_to_be_invoked = (HUD)translator.FastGetCSObj(L, 1);
                // The translator converts slot 2 to HUDType; a value that does not convert raises
                // an exception that the catch reports.
                HUDManager.HUDType gen_value; translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.Type = gen_value;
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_offset(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                HUD gen_to_be_invoked = (HUD)translator.FastGetCSObj(L, 1);
                // Vector3 is a struct, so the translated value is stored by value and later
                // changes in Lua do not reach the field.
                UnityEngine.Vector3 gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.offset = gen_value;
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_cameraDistance(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                HUD gen_to_be_invoked = (HUD)translator.FastGetCSObj(L, 1);
                // Lua numbers are doubles, so the cast to float rounds: assigning 0.1 stores 0.1f,
                // which reads back as 0.100000001490116.
                float gen_value = (float)LuaAPI.lua_tonumber(L, 2);
				gen_to_be_invoked.cameraDistance = gen_value;
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_funcIconDistance(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                HUD gen_to_be_invoked = (HUD)translator.FastGetCSObj(L, 1);
                // Same double-to-float rounding as the cameraDistance setter.
                float gen_value = (float)LuaAPI.lua_tonumber(L, 2);
				gen_to_be_invoked.funcIconDistance = gen_value;
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Zero results, since a Lua field assignment has no value to return.
            return 0;
        }
        
		
		
		
		
    }
}
