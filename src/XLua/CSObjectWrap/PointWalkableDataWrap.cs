/*
 * Exposes PointWalkableData to Lua through xLua. __Register fills the instance-side method, getter
 * and setter tables, then the class table with a constructor, two static functions and nine
 * constants. Each callback looks up the translator for its Lua state, reads self from stack slot 1
 * (instance members only) and its arguments after it, and converts Lua numbers and booleans to C#
 * types. It then calls the C# member, pushes any result and returns how many Lua results it left.
 * Overloaded wrappers pick a branch by argument count and Lua types, filling fixed values for
 * omitted trailing arguments. Unmatched calls and any C# exception are handed back to Lua through
 * luaL_error.
 */
using System;
using System.Collections.Generic;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds only static callbacks and an empty constructor, so no state survives between calls;
    /// every callback rebuilds what it needs from the Lua stack it is given.
    /// </summary>
    public class PointWalkableDataWrap
    {
		public PointWalkableDataWrap()
		{
		}

		
		/// <summary>
		/// Object-side registration is opened, filled and closed before the class-side registration
		/// starts, and each Begin call is paired with its End call in that order.
		/// </summary>
		public static void __Register(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(PointWalkableData);
			// The 0, 11, 4 and 3 line up with the meta entries, methods, getters and setters
			// registered below (none, eleven, four, three), so adding or removing a member here
			// should keep these numbers in step.
			Utils.BeginObjectRegister(type, L, translator, 0, 11, 4, 3, -1);
			
            // Entries in METHOD_IDX are called on an instance with colon syntax, e.g.
            // obj:SetWalkMarker(i, m), which puts the object in slot 1 ahead of the arguments.
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetWalkMarker", _m_SetWalkMarker);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetFloorHeight", _m_SetFloorHeight);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetSpaceHeight", _m_SetSpaceHeight);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetWalkMarker", _m_GetWalkMarker);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetFloorHeight", _m_GetFloorHeight);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetSpaceHeight", _m_GetSpaceHeight);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ClearPoint", _m_ClearPoint);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetCurHeightToFloor", _m_GetCurHeightToFloor);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "CanMove", _m_CanMove);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetDynamicCollision", _m_SetDynamicCollision);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "HaveFloor", _m_HaveFloor);
            
            // WalkMarker, FloorHeight and SpaceHeight get both a getter and a setter.
            // CurPointSumFloor gets a getter only, so Lua has no registered way to assign it.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "CurPointSumFloor", _g_get_CurPointSumFloor);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "WalkMarker", _g_get_WalkMarker);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "FloorHeight", _g_get_FloorHeight);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "SpaceHeight", _g_get_SpaceHeight);
            
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "WalkMarker", _s_set_WalkMarker);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "FloorHeight", _s_set_FloorHeight);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "SpaceHeight", _s_set_SpaceHeight);
            
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // __CreateInstance becomes the constructor invoked when Lua calls the class table. The
		    // static functions and constants below are attached to that table until
		    // EndClassRegister closes it.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 12, 0, 0);
			
            // Static entries are called with dot syntax on the class table, so their arguments
            // start at slot 1 with no instance in front, unlike the instance methods.
            Utils.RegisterFunc(L, Utils.CLS_IDX, "IsMove", _m_IsMove_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "ComputeDynamicCollision", _m_ComputeDynamicCollision_xlua_st_);
			
            
			// Constants are registered as boxed literals with explicit C# types (float, byte,
			// ushort) and reach Lua as plain numbers. They are fixed values written here, so a
			// change to the matching C# constants is not picked up unless this list is edited too.
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "INVALID_HEIGHT", -10000f);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ERROR_VALUE", -1f);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DEF_MARKER", (byte)255);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DEF_HEIGHT", 100000000f);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DEF_SPACE", 100000000f);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DIGIT", (ushort)100);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DYNAMIC_COLLISION", (byte)128);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UNIT_SIZE", (byte)7);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PATH_POINT", (byte)64);
            
			Utils.EndClassRegister(type, L, translator);
        }

		
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
		    try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // lua_gettop counts every value on the stack, including the class table in slot 1.
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 1) 
                {
                    PointWalkableData gen_ret = new PointWalkableData();
                    // The new object is left on the stack, and returning 1 tells Lua that it is
                    // the single result.
                    translator.Push(L, gen_ret);
                    return 1;
                }
            } catch (System.Exception gen_e) {
			    // Any C# exception is turned into a Lua error whose message carries the
			    // exception's ToString text, stack trace included.
			    return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            // Reached only when the argument count did not match; this message is the error Lua
            // sees for a wrong constructor call.
            return LuaAPI.luaL_error(L, "invalid arguments to PointWalkableData constructor!");
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetWalkMarker(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // FastGetCSObj fetches the C# object behind slot 1. If slot 1 does not hold a
                // PointWalkableData, the cast or the call below throws, and the catch reports it
                // as a Lua error.
                PointWalkableData gen_to_be_invoked = (PointWalkableData)translator.FastGetCSObj(L, 1);
            
            
                {
                    // Without overflow checking, the byte cast keeps only the low 8 bits, e.g. 300
                    // becomes 44 and -1 becomes 255, so out-of-range positions silently land on
                    // another index.
                    byte _index = (byte)LuaAPI.xlua_tointeger(L, 2);
                    byte _marker = (byte)LuaAPI.xlua_tointeger(L, 3);
                    
                    gen_to_be_invoked.SetWalkMarker( _index, _marker );
                    
                    
                    
                    // Returning 0 tells Lua the call produces no results.
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
			    return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetFloorHeight(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PointWalkableData gen_to_be_invoked = (PointWalkableData)translator.FastGetCSObj(L, 1);
            
            
                {
                    byte _index = (byte)LuaAPI.xlua_tointeger(L, 2);
                    // lua_tonumber yields a double, and narrowing it to float can change it, e.g.
                    // 0.1 arrives as the nearest float rather than the exact double.
                    float _height = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    gen_to_be_invoked.SetFloorHeight( _index, _height );
                    
                    
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
			    return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetSpaceHeight(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PointWalkableData gen_to_be_invoked = (PointWalkableData)translator.FastGetCSObj(L, 1);
            
            
                {
                    byte _index = (byte)LuaAPI.xlua_tointeger(L, 2);
                    float _height = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    gen_to_be_invoked.SetSpaceHeight( _index, _height );
                    
                    
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
			    return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetWalkMarker(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PointWalkableData gen_to_be_invoked = (PointWalkableData)translator.FastGetCSObj(L, 1);
            
            
			    // The count includes self in slot 1, so 2 means exactly one user argument.
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                {
                    if(gen_param_count == 2 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)
                    {
                        byte _pos = (byte)LuaAPI.xlua_tointeger(L, 2);
                        
                            byte gen_ret = gen_to_be_invoked.GetWalkMarker( _pos );
                            // The byte result goes back as a Lua integer in the range 0 to 255.
                            LuaAPI.xlua_pushinteger(L, gen_ret);
                        
                        
                        
                        
                        return 1;
                    }
                }
                if(gen_param_count == 1) 
                {
                    
                        // With only self on the stack, position 0 is read.
                        byte gen_ret = gen_to_be_invoked.GetWalkMarker(0);
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    
                    
                    
                    return 1;
                }
                
            } catch (System.Exception gen_e) {
			    return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return LuaAPI.luaL_error(L, "invalid arguments to PointWalkableData.GetWalkMarker!");
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetFloorHeight(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PointWalkableData gen_to_be_invoked = (PointWalkableData)translator.FastGetCSObj(L, 1);
            
            
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                {
                    if(gen_param_count == 2 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)
                    {
                        byte _pos = (byte)LuaAPI.xlua_tointeger(L, 2);
                        
                            float gen_ret = gen_to_be_invoked.GetFloorHeight( _pos );
                            // The float result widens to a Lua number (double) without loss.
                            LuaAPI.lua_pushnumber(L, gen_ret);
                        
                        
                        
                        
                        return 1;
                    }
                }
                if(gen_param_count == 1) 
                {
                    
                        float gen_ret = gen_to_be_invoked.GetFloorHeight(0);
                        LuaAPI.lua_pushnumber(L, gen_ret);
                    
                    
                    
                    
                    return 1;
                }
                
            } catch (System.Exception gen_e) {
			    return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return LuaAPI.luaL_error(L, "invalid arguments to PointWalkableData.GetFloorHeight!");
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetSpaceHeight(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PointWalkableData gen_to_be_invoked = (PointWalkableData)translator.FastGetCSObj(L, 1);
            
            
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                {
                    if(gen_param_count == 2 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)
                    {
                        byte _pos = (byte)LuaAPI.xlua_tointeger(L, 2);
                        
                            float gen_ret = gen_to_be_invoked.GetSpaceHeight( _pos );
                            LuaAPI.lua_pushnumber(L, gen_ret);
                        
                        
                        
                        
                        return 1;
                    }
                }
                if(gen_param_count == 1) 
                {
                    
                        float gen_ret = gen_to_be_invoked.GetSpaceHeight(0);
                        LuaAPI.lua_pushnumber(L, gen_ret);
                    
                    
                    
                    
                    return 1;
                }
                
            } catch (System.Exception gen_e) {
			    return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return LuaAPI.luaL_error(L, "invalid arguments to PointWalkableData.GetSpaceHeight!");
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ClearPoint(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PointWalkableData gen_to_be_invoked = (PointWalkableData)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    gen_to_be_invoked.ClearPoint(  );
                    
                    
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
			    return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetCurHeightToFloor(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PointWalkableData gen_to_be_invoked = (PointWalkableData)translator.FastGetCSObj(L, 1);
            
            
                {
                    float _posHeight = (float)LuaAPI.lua_tonumber(L, 2);
                    
                        byte gen_ret = gen_to_be_invoked.GetCurHeightToFloor( _posHeight );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    
                    
                    
                    return 1;
                }
                
            } catch (System.Exception gen_e) {
			    return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_CanMove(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PointWalkableData gen_to_be_invoked = (PointWalkableData)translator.FastGetCSObj(L, 1);
            
            
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                {
                    // The flag must be an actual Lua boolean. obj:CanMove(0, 1, nil) has count 4
                    // but fails this type check, matches neither shorter count, and raises the
                    // invalid-arguments error rather than falling back to false.
                    if(gen_param_count == 4 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN)
                    {
                        // Both positions wrap to a byte as in the setters, so 256 reaches CanMove
                        // as 0.
                        byte _startPos = (byte)LuaAPI.xlua_tointeger(L, 2);
                        byte _endPos = (byte)LuaAPI.xlua_tointeger(L, 3);
                        bool _moveType = LuaAPI.lua_toboolean(L, 4);
                        
                            bool gen_ret = gen_to_be_invoked.CanMove( _startPos, _endPos, _moveType );
                            LuaAPI.lua_pushboolean(L, gen_ret);
                        
                        
                        
                        
                        return 1;
                    }
                }
                
                {
                    if(gen_param_count == 3 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER)
                    {
                        byte _startPos = (byte)LuaAPI.xlua_tointeger(L, 2);
                        byte _endPos = (byte)LuaAPI.xlua_tointeger(L, 3);
                        
                            bool gen_ret = gen_to_be_invoked.CanMove( _startPos, _endPos, false );
                            LuaAPI.lua_pushboolean(L, gen_ret);
                        
                        
                        
                        
                        return 1;
                    }
                }
                
                {
                    if(gen_param_count == 2 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)
                    {
                        byte _startPos = (byte)LuaAPI.xlua_tointeger(L, 2);
                        
                            // Only start is given here, so obj:CanMove(5) runs CanMove(5, 1,
                            // false).
                            bool gen_ret = gen_to_be_invoked.CanMove( _startPos, 1, false );
                            LuaAPI.lua_pushboolean(L, gen_ret);
                        
                        
                        
                        
                        return 1;
                    }
                }
                
            } catch (System.Exception gen_e) {
			    return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            // Reached when no shape matched, including any call whose argument count is outside
            // two to four.
            return LuaAPI.luaL_error(L, "invalid arguments to PointWalkableData.CanMove!");
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_IsMove_xlua_st_(RealStatePtr L)
        {
		    try {
            
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                {
                    if(gen_param_count == 3 && LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN)
                    {
                        byte _startPos = (byte)LuaAPI.xlua_tointeger(L, 1);
                        byte _endPos = (byte)LuaAPI.xlua_tointeger(L, 2);
                        bool _moveType = LuaAPI.lua_toboolean(L, 3);
                        
                            bool gen_ret = PointWalkableData.IsMove( _startPos, _endPos, _moveType );
                            LuaAPI.lua_pushboolean(L, gen_ret);
                        
                        
                        
                        
                        return 1;
                    }
                }
                
                {
                    if(gen_param_count == 2 && LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)
                    {
                        byte _startPos = (byte)LuaAPI.xlua_tointeger(L, 1);
                        byte _endPos = (byte)LuaAPI.xlua_tointeger(L, 2);
                        
                            bool gen_ret = PointWalkableData.IsMove( _startPos, _endPos, false );
                            LuaAPI.lua_pushboolean(L, gen_ret);
                        
                        
                        
                        
                        return 1;
                    }
                }
                // The one-argument shape checks the type in a nested if; when that check fails,
                // control drops to the error after the try block.
                if(gen_param_count == 1) 
                {
                    if(LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TNUMBER)
                    {
                        byte _startPos = (byte)LuaAPI.xlua_tointeger(L, 1);
                        
                            // end is fixed at 1 and moveType at false, matching the shortest shape
                            // of the instance wrapper.
                            bool gen_ret = PointWalkableData.IsMove( _startPos, 1, false );
                            LuaAPI.lua_pushboolean(L, gen_ret);
                        
                        
                        
                        
                        return 1;
                    }
                }
                
            } catch (System.Exception gen_e) {
			    return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return LuaAPI.luaL_error(L, "invalid arguments to PointWalkableData.IsMove!");
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetDynamicCollision(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PointWalkableData gen_to_be_invoked = (PointWalkableData)translator.FastGetCSObj(L, 1);
            
            
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                {
                    if(gen_param_count == 3 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN)
                    {
                        // The index wraps to a byte without overflow checking, e.g. 260 becomes 4.
                        byte _index = (byte)LuaAPI.xlua_tointeger(L, 2);
                        bool _marker = LuaAPI.lua_toboolean(L, 3);
                        
                        gen_to_be_invoked.SetDynamicCollision( _index, _marker );
                        
                        
                        
                        return 0;
                    }
                }
                
                {
                    if(gen_param_count == 2 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)
                    {
                        byte _index = (byte)LuaAPI.xlua_tointeger(L, 2);
                        
                        gen_to_be_invoked.SetDynamicCollision( _index, false );
                        
                        
                        
                        return 0;
                    }
                }
                
            } catch (System.Exception gen_e) {
			    return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return LuaAPI.luaL_error(L, "invalid arguments to PointWalkableData.SetDynamicCollision!");
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ComputeDynamicCollision_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    if(LuaAPI.lua_gettop(L) == 2 && LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN)
                    {
                        byte _index = (byte)LuaAPI.xlua_tointeger(L, 1);
                        bool _marker = LuaAPI.lua_toboolean(L, 2);
                        
                            byte gen_ret = PointWalkableData.ComputeDynamicCollision( _index, _marker );
                            // The computed byte comes back to Lua as an integer between 0 and 255.
                            LuaAPI.xlua_pushinteger(L, gen_ret);
                        
                        
                        
                        
                        return 1;
                    }
                }
                
                {
                    if(LuaAPI.lua_gettop(L) == 1 && LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TNUMBER)
                    {
                        byte _index = (byte)LuaAPI.xlua_tointeger(L, 1);
                        
                            byte gen_ret = PointWalkableData.ComputeDynamicCollision( _index, false );
                            LuaAPI.xlua_pushinteger(L, gen_ret);
                        
                        
                        
                        
                        return 1;
                    }
                }
                
            } catch (System.Exception gen_e) {
			    return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return LuaAPI.luaL_error(L, "invalid arguments to PointWalkableData.ComputeDynamicCollision!");
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_HaveFloor(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PointWalkableData gen_to_be_invoked = (PointWalkableData)translator.FastGetCSObj(L, 1);
            
            
                {
                    byte _value = (byte)LuaAPI.xlua_tointeger(L, 2);
                    
                        bool gen_ret = gen_to_be_invoked.HaveFloor( _value );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    
                    return 1;
                }
                
            } catch (System.Exception gen_e) {
			    return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_CurPointSumFloor(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                PointWalkableData gen_to_be_invoked = (PointWalkableData)translator.FastGetCSObj(L, 1);
                // xlua_pushinteger hands the value to Lua as an integer rather than a float.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.CurPointSumFloor);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_WalkMarker(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                PointWalkableData gen_to_be_invoked = (PointWalkableData)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.WalkMarker);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_FloorHeight(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                PointWalkableData gen_to_be_invoked = (PointWalkableData)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.FloorHeight);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_SpaceHeight(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                PointWalkableData gen_to_be_invoked = (PointWalkableData)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.SpaceHeight);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_WalkMarker(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                PointWalkableData gen_to_be_invoked = (PointWalkableData)translator.FastGetCSObj(L, 1);
                // GetObject converts the slot 2 value toward List<byte>, and the result is
                // assigned to the property as a whole; a conversion or cast failure becomes a Lua
                // error through the catch.
                gen_to_be_invoked.WalkMarker = (List<byte>)translator.GetObject(L, 2, typeof(List<byte>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_FloorHeight(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                PointWalkableData gen_to_be_invoked = (PointWalkableData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.FloorHeight = (List<float>)translator.GetObject(L, 2, typeof(List<float>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_SpaceHeight(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                PointWalkableData gen_to_be_invoked = (PointWalkableData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.SpaceHeight = (List<float>)translator.GetObject(L, 2, typeof(List<float>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
    }
}
