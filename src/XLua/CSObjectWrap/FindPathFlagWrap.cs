/*
 * Exposes the FindPathFlag class to Lua scripts through xLua: __Register builds the tables Lua
 * uses to look up its instance methods, field getters and setters, its constructor and its one
 * static method, CubicBezier. Every registered callback follows the same path: find the
 * ObjectTranslator for the Lua state, take the target object from stack slot 1 (static calls skip
 * this), read and convert the remaining slots into C# values, call FindPathFlag, push any results,
 * and return how many values were pushed. Methods with several C# overloads choose one by the
 * argument count and the Lua types on the stack, and report an "invalid arguments" error when
 * nothing matches. Any C# exception thrown along the way is caught and raised again as a Lua error
 * carrying the exception text.
 */
using System;
using System.Collections.Generic;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds only static entry points plus the registration routine; no state is kept here, as
    /// everything lives on the FindPathFlag objects the calls reach through the Lua stack.
    /// </summary>
    public class FindPathFlagWrap 
    {
        /// <summary>
        /// Empty constructor; every entry point used by Lua is static, so an instance of this
        /// wrapper is never needed for the bindings to work.
        /// </summary>
        public FindPathFlagWrap()
        {
        }
        
        
        /// <summary>
        /// Must run before Lua touches FindPathFlag, since until then Lua has no tables through
        /// which to find these methods, getters, setters or the constructor.
        /// </summary>
        public static void __Register(System.IntPtr L) 
        {
            // The translator is tied to this Lua state and handles converting C# objects and Lua
            // values in both directions for every call below.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(FindPathFlag);
            // The counts 11, 3 and 3 match the eleven method, three getter and three setter
            // registrations below; adding or removing a registration means keeping these counts in
            // step.
            Utils.BeginObjectRegister(type, L, translator, 0, 11, 3, 3, -1); 
            
            
            // Index -3 is the instance method table set up by BeginObjectRegister, so each name
            // here becomes callable as obj:Name(...) from Lua.
            Utils.RegisterFunc(L, -3, "Init", (XLua.LuaDLL.lua_CSFunction)_m_Init); 
            Utils.RegisterFunc(L, -3, "Clear", (XLua.LuaDLL.lua_CSFunction)_m_Clear); 
            Utils.RegisterFunc(L, -3, "AddOrRemovePathPointFlag", (XLua.LuaDLL.lua_CSFunction)_m_AddOrRemovePathPointFlag); 
            
			
            Utils.RegisterFunc(L, -3, "SetLinkPointToPoint", (XLua.LuaDLL.lua_CSFunction)_m_SetLinkPointToPoint); 
            Utils.RegisterFunc(L, -3, "GetIndexByPoint", (XLua.LuaDLL.lua_CSFunction)_m_GetIndexByPoint); 
            Utils.RegisterFunc(L, -3, "GetPointByIndex", (XLua.LuaDLL.lua_CSFunction)_m_GetPointByIndex); 
            Utils.RegisterFunc(L, -3, "SetDrawMoveLink", (XLua.LuaDLL.lua_CSFunction)_m_SetDrawMoveLink); 
            Utils.RegisterFunc(L, -3, "GetPathPointData", (XLua.LuaDLL.lua_CSFunction)_m_GetPathPointData); 
            Utils.RegisterFunc(L, -3, "SetPathPointData", (XLua.LuaDLL.lua_CSFunction)_m_SetPathPointData); 
            Utils.RegisterFunc(L, -3, "IsExceedIndex", (XLua.LuaDLL.lua_CSFunction)_m_IsExceedIndex); 
            Utils.RegisterFunc(L, -3, "IsValidForWalk", (XLua.LuaDLL.lua_CSFunction)_m_IsValidForWalk); 
			
			
            
            // Index -2 is the getter table: reading obj.parentObj, obj.AllPathPointFlag or
            // obj.FindPathFlagDic in Lua runs the matching _g_get_ function.
            Utils.RegisterFunc(L, -2, "parentObj", (XLua.LuaDLL.lua_CSFunction)_g_get_parentObj); 
            Utils.RegisterFunc(L, -2, "AllPathPointFlag", (XLua.LuaDLL.lua_CSFunction)_g_get_AllPathPointFlag); 
            Utils.RegisterFunc(L, -2, "FindPathFlagDic", (XLua.LuaDLL.lua_CSFunction)_g_get_FindPathFlagDic); 
            
            // Index -1 is the setter table; the same three names are registered so that assigning
            // obj.Name = value in Lua runs the matching _s_set_ function.
            Utils.RegisterFunc(L, -1, "parentObj", (XLua.LuaDLL.lua_CSFunction)_s_set_parentObj); 
            Utils.RegisterFunc(L, -1, "AllPathPointFlag", (XLua.LuaDLL.lua_CSFunction)_s_set_AllPathPointFlag); 
            Utils.RegisterFunc(L, -1, "FindPathFlagDic", (XLua.LuaDLL.lua_CSFunction)_s_set_FindPathFlagDic); 
            
			
			
			
			
			
			
            // The nulls pass no extra index or newindex handlers, so only the names registered
            // above are reachable on instances.
            Utils.EndObjectRegister(type, L, translator, null, null,
                null, null, null);

            // Class registration makes calling FindPathFlag(...) from Lua reach __CreateInstance.
            Utils.BeginClassRegister(type, L, __CreateInstance, 2, 0, 0);
            
			
            
            
            
            // Index -4 here is the class table, so CubicBezier is called as
            // FindPathFlag.CubicBezier(...) with no instance, unlike the instance methods
            // registered at -3.
            Utils.RegisterFunc(L, -4, "CubicBezier", _m_CubicBezier_xlua_st_);
            
            
			
			
            // Closes the class registration started above; the Begin and End calls must stay
            // paired in this order.
            Utils.EndClassRegister(type, L, translator);
        }
        
		
		
		
		
		
		
		
		
        
        /// <summary>
        /// Builds a new FindPathFlag for a Lua constructor call and returns it to Lua as the single
        /// result.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L) 
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Lua's call metamethod passes the table being called as the first value, so a
                // stack depth of 1 means the constructor got no arguments; any extra argument
                // skips this branch and ends in the "invalid arguments" error below.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    FindPathFlag gen_ret = new FindPathFlag();
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                // luaL_error raises a Lua error and does not come back here; the return only
                // satisfies the C# signature, and the exception text is appended after the "c#
                // exception:" prefix.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when the argument count did not match; no exception was thrown in that
            // case.
            return LuaAPI.luaL_error(L, "invalid arguments to FindPathFlag constructor!");
            
        }
        
        
        /// <summary>
        /// Forwards obj:Init(minCol, maxCol, cellSize) to the instance and returns nothing to Lua.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Init(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 is the object the colon call was made on; if it is not a FindPathFlag the
                // cast throws and the catch turns that into a Lua error.
                FindPathFlag gen_to_be_invoked = (FindPathFlag)translator.FastGetCSObj(L, 1);
            
                {
                    // No count or type check is made here, unlike the overloaded methods, so
                    // values of the wrong kind are converted by the Lua API instead of being
                    // rejected.
                    int _minCol = LuaAPI.xlua_tointeger(L, 2);
                    int _maxCol = LuaAPI.xlua_tointeger(L, 3);
                    // Lua numbers are doubles; the cast to float drops precision, so a cell size
                    // such as 0.1 reaches C# as the nearest float value.
                    float _cellSize = (float)LuaAPI.lua_tonumber(L, 4);
                    
                    gen_to_be_invoked.Init( _minCol, _maxCol, _cellSize );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Forwards obj:Clear() with no arguments; anything extra on the stack is ignored, since
        /// the count is never checked.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Clear(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FindPathFlag gen_to_be_invoked = (FindPathFlag)translator.FastGetCSObj(L, 1);
            
                
                {
                    
                    gen_to_be_invoked.Clear(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Dispatches obj:AddOrRemovePathPointFlag to one of two C# forms depending on whether a
        /// drawGizmos flag was passed.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_AddOrRemovePathPointFlag(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FindPathFlag gen_to_be_invoked = (FindPathFlag)translator.FastGetCSObj(L, 1);
            
            
            // The count includes self in slot 1, so it is one more than the number of arguments
            // written in the Lua call.
            int gen_param_count = LuaAPI.lua_gettop(L);
            
            // Four slots means add flag, position and drawGizmos; both flags must be real Lua
            // booleans, so passing 1 or nil in place of true or false falls through to the error.
            if(gen_param_count == 4&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN&& translator.Assignable<UnityEngine.Vector3>(L, 3)&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN) 
            {
                bool _add = LuaAPI.lua_toboolean(L, 2);
                UnityEngine.Vector3 _pos;translator.Get(L, 3, out _pos);
                bool _drawGizmos = LuaAPI.lua_toboolean(L, 4);
                
                gen_to_be_invoked.AddOrRemovePathPointFlag( _add, _pos, _drawGizmos );
                
                
                
                return 0;
            }
            // Three slots selects the form without drawGizmos, leaving that choice to the C# side;
            // for example obj:AddOrRemovePathPointFlag(true, pos) lands here.
            if(gen_param_count == 3&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN&& translator.Assignable<UnityEngine.Vector3>(L, 3)) 
            {
                bool _add = LuaAPI.lua_toboolean(L, 2);
                UnityEngine.Vector3 _pos;translator.Get(L, 3, out _pos);
                
                gen_to_be_invoked.AddOrRemovePathPointFlag( _add, _pos );
                
                
                
                return 0;
            }
            
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached when neither shape matched, such as a missing position or a number used for
            // the add flag.
            return LuaAPI.luaL_error(L, "invalid arguments to FindPathFlag.AddOrRemovePathPointFlag!");
        }
        
        /// <summary>
        /// Forwards obj:SetLinkPointToPoint(from, to) and returns the C# boolean result to Lua.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetLinkPointToPoint(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FindPathFlag gen_to_be_invoked = (FindPathFlag)translator.FastGetCSObj(L, 1);
            
                
                {
                    // Both positions are read with Get without a prior Assignable check, so any
                    // failure to convert surfaces only through the exception path.
                    UnityEngine.Vector3 _frompos;translator.Get(L, 2, out _frompos);
                    UnityEngine.Vector3 _topos;translator.Get(L, 3, out _topos);
                    
                        bool gen_ret = gen_to_be_invoked.SetLinkPointToPoint( _frompos, _topos );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Offers two forms of obj:GetIndexByPoint: grid row and column, or a world position; both
        /// return the same unsigned index type.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetIndexByPoint(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FindPathFlag gen_to_be_invoked = (FindPathFlag)translator.FastGetCSObj(L, 1);
            
            
            int gen_param_count = LuaAPI.lua_gettop(L);
            
            // Tested first: exactly two Lua numbers after self, for example obj:GetIndexByPoint(3,
            // 7), which selects the row and column form.
            if(gen_param_count == 3&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER) 
            {
                int _inrow = LuaAPI.xlua_tointeger(L, 2);
                int _incol = LuaAPI.xlua_tointeger(L, 3);
                
                    uint gen_ret = gen_to_be_invoked.GetIndexByPoint( _inrow, _incol );
                    // The result is pushed as an unsigned value, so Lua receives a non-negative
                    // integer in the range of uint.
                    LuaAPI.xlua_pushuint(L, gen_ret);
                
                
                
                return 1;
            }
            // Otherwise a single Vector3 argument selects the position form; one number alone
            // matches neither branch and raises the error below.
            if(gen_param_count == 2&& translator.Assignable<UnityEngine.Vector3>(L, 2)) 
            {
                UnityEngine.Vector3 _point;translator.Get(L, 2, out _point);
                
                    uint gen_ret = gen_to_be_invoked.GetIndexByPoint( _point );
                    LuaAPI.xlua_pushuint(L, gen_ret);
                
                
                
                return 1;
            }
            
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to FindPathFlag.GetIndexByPoint!");
        }
        
        /// <summary>
        /// Maps an index back to grid coordinates and returns them to Lua as two values, so a
        /// caller writes local row, col = obj:GetPointByIndex(i).
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetPointByIndex(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FindPathFlag gen_to_be_invoked = (FindPathFlag)translator.FastGetCSObj(L, 1);
            
                
                {
                    // The index is read as unsigned with no type check, matching the uint that
                    // GetIndexByPoint returns.
                    uint _pindex = LuaAPI.xlua_touint(L, 2);
                    int _outrow;
                    int _outcol;
                    
                    gen_to_be_invoked.GetPointByIndex( _pindex, out _outrow, out _outcol );
                    // The C# out parameters become ordinary results: row is pushed first, then
                    // column, which fixes their order on the Lua side.
                    LuaAPI.xlua_pushinteger(L, _outrow);
                    LuaAPI.xlua_pushinteger(L, _outcol);
                    
                    
                    
                    return 2;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Static entry for FindPathFlag.CubicBezier; without a self object, the arguments start at
        /// slot 1 rather than 2.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_CubicBezier_xlua_st_(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
            
            
            
            {
                // The four points are read in order start, start control, end control and end;
                // swapping the Lua arguments swaps the control points of the curve.
                UnityEngine.Vector3 _startPos;translator.Get(L, 1, out _startPos);
                UnityEngine.Vector3 _startControlPos;translator.Get(L, 2, out _startControlPos);
                UnityEngine.Vector3 _endControlPos;translator.Get(L, 3, out _endControlPos);
                UnityEngine.Vector3 _endPos;translator.Get(L, 4, out _endPos);
                // Progress is the fifth argument and is narrowed from a Lua double to float; the
                // returned point goes back to Lua as a Vector3.
                float _progress = (float)LuaAPI.lua_tonumber(L, 5);
                
                    UnityEngine.Vector3 gen_ret = FindPathFlag.CubicBezier( _startPos, _startControlPos, _endControlPos, _endPos, _progress );
                    translator.PushUnityEngineVector3(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Forwards obj:SetDrawMoveLink(from, to, bound) with no result.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetDrawMoveLink(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FindPathFlag gen_to_be_invoked = (FindPathFlag)translator.FastGetCSObj(L, 1);
            
                
                {
                    UnityEngine.Vector3 _frompos;translator.Get(L, 2, out _frompos);
                    UnityEngine.Vector3 _topos;translator.Get(L, 3, out _topos);
                    // Plain Lua truthiness applies here: any value other than nil or false,
                    // including 0, becomes true, and a missing fourth argument reads as false.
                    bool _bound = LuaAPI.lua_toboolean(L, 4);
                    
                    gen_to_be_invoked.SetDrawMoveLink( _frompos, _topos, _bound );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Returns the instance's path point dictionary, keyed by uint index, to Lua as one value.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetPathPointData(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FindPathFlag gen_to_be_invoked = (FindPathFlag)translator.FastGetCSObj(L, 1);
            
                
                {
                    
                        System.Collections.Generic.Dictionary<uint, PathPointData> gen_ret = gen_to_be_invoked.GetPathPointData(  );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Hands a path point dictionary and a two-dimensional float cost array from Lua to the
        /// instance, returning nothing.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetPathPointData(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FindPathFlag gen_to_be_invoked = (FindPathFlag)translator.FastGetCSObj(L, 1);
            
                
                {
                    // GetObject is given the exact target type, so the Lua values must be
                    // convertible to Dictionary<uint, PathPointData> and float[,]; otherwise the
                    // cast or the call fails inside the try.
                    System.Collections.Generic.Dictionary<uint, PathPointData> _pathData = (System.Collections.Generic.Dictionary<uint, PathPointData>)translator.GetObject(L, 2, typeof(System.Collections.Generic.Dictionary<uint, PathPointData>));
                    float[,] _rerangeNeighborCost = (float[,])translator.GetObject(L, 3, typeof(float[,]));
                    
                    gen_to_be_invoked.SetPathPointData( _pathData, _rerangeNeighborCost );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Forwards obj:IsExceedIndex(row, col) and returns its boolean; the two values are read as
        /// integers with no type check.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_IsExceedIndex(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FindPathFlag gen_to_be_invoked = (FindPathFlag)translator.FastGetCSObj(L, 1);
            
                
                {
                    int _toRow = LuaAPI.xlua_tointeger(L, 2);
                    int _toCol = LuaAPI.xlua_tointeger(L, 3);
                    
                        bool gen_ret = gen_to_be_invoked.IsExceedIndex( _toRow, _toCol );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Dispatches obj:IsValidForWalk across nine C# forms: four take grid numbers and return
        /// one boolean, five take two positions and return a boolean plus a link target position.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_IsValidForWalk(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FindPathFlag gen_to_be_invoked = (FindPathFlag)translator.FastGetCSObj(L, 1);
            
            
            // The branches below are tried in order and the first whose count and slot types match
            // wins, so a new overload must be placed where it cannot be shadowed by an earlier
            // check.
            int gen_param_count = LuaAPI.lua_gettop(L);
            
            // Grid form with every argument: fromRow, fromCol, fromHeight, toRow, toHeight as
            // numbers and a boolean bound; a non-boolean seventh value skips this branch.
            if(gen_param_count == 7&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 6) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 7) == LuaTypes.LUA_TBOOLEAN) 
            {
                int _fromRow = LuaAPI.xlua_tointeger(L, 2);
                int _fromCol = LuaAPI.xlua_tointeger(L, 3);
                float _fromHeight = (float)LuaAPI.lua_tonumber(L, 4);
                int _toRow = LuaAPI.xlua_tointeger(L, 5);
                float _toHeight = (float)LuaAPI.lua_tonumber(L, 6);
                bool _bound = LuaAPI.lua_toboolean(L, 7);
                
                    bool gen_ret = gen_to_be_invoked.IsValidForWalk( _fromRow, _fromCol, _fromHeight, _toRow, _toHeight, _bound );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                
                
                
                return 1;
            }
            // Same grid form without bound; the bound value is left to the C# side.
            if(gen_param_count == 6&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 6) == LuaTypes.LUA_TNUMBER) 
            {
                int _fromRow = LuaAPI.xlua_tointeger(L, 2);
                int _fromCol = LuaAPI.xlua_tointeger(L, 3);
                float _fromHeight = (float)LuaAPI.lua_tonumber(L, 4);
                int _toRow = LuaAPI.xlua_tointeger(L, 5);
                float _toHeight = (float)LuaAPI.lua_tonumber(L, 6);
                
                    bool gen_ret = gen_to_be_invoked.IsValidForWalk( _fromRow, _fromCol, _fromHeight, _toRow, _toHeight );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                
                
                
                return 1;
            }
            // Grid form with fromRow, fromCol, fromHeight and toRow only.
            if(gen_param_count == 5&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TNUMBER) 
            {
                int _fromRow = LuaAPI.xlua_tointeger(L, 2);
                int _fromCol = LuaAPI.xlua_tointeger(L, 3);
                float _fromHeight = (float)LuaAPI.lua_tonumber(L, 4);
                int _toRow = LuaAPI.xlua_tointeger(L, 5);
                
                    bool gen_ret = gen_to_be_invoked.IsValidForWalk( _fromRow, _fromCol, _fromHeight, _toRow );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                
                
                
                return 1;
            }
            // Shortest grid form, for example obj:IsValidForWalk(2, 5, 1.5), which has four slots
            // counting self and three numbers.
            if(gen_param_count == 4&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER) 
            {
                int _fromRow = LuaAPI.xlua_tointeger(L, 2);
                int _fromCol = LuaAPI.xlua_tointeger(L, 3);
                float _fromHeight = (float)LuaAPI.lua_tonumber(L, 4);
                
                    bool gen_ret = gen_to_be_invoked.IsValidForWalk( _fromRow, _fromCol, _fromHeight );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                
                
                
                return 1;
            }
            // Position forms start here and need values assignable to Vector3 in slots 2 and 3,
            // while the grid forms need a number in slot 2, so the same count can reach either
            // family depending on what was passed.
            if(gen_param_count == 7&& translator.Assignable<UnityEngine.Vector3>(L, 2)&& translator.Assignable<UnityEngine.Vector3>(L, 3)&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 6) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 7) == LuaTypes.LUA_TBOOLEAN) 
            {
                UnityEngine.Vector3 _start;translator.Get(L, 2, out _start);
                UnityEngine.Vector3 _finalTarget;translator.Get(L, 3, out _finalTarget);
                UnityEngine.Vector3 _linkTarget;
                float _fromHeight = (float)LuaAPI.lua_tonumber(L, 4);
                int _deep = LuaAPI.xlua_tointeger(L, 5);
                float _toHeight = (float)LuaAPI.lua_tonumber(L, 6);
                bool _bound = LuaAPI.lua_toboolean(L, 7);
                
                    bool gen_ret = gen_to_be_invoked.IsValidForWalk( _start, _finalTarget, out _linkTarget, _fromHeight, _deep, _toHeight, _bound );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                // C# requires the out parameter to be assigned, so the link target is pushed as
                // the second result even when the first is false.
                translator.PushUnityEngineVector3(L, _linkTarget);
                
                
                
                return 2;
            }
            if(gen_param_count == 6&& translator.Assignable<UnityEngine.Vector3>(L, 2)&& translator.Assignable<UnityEngine.Vector3>(L, 3)&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 6) == LuaTypes.LUA_TNUMBER) 
            {
                UnityEngine.Vector3 _start;translator.Get(L, 2, out _start);
                UnityEngine.Vector3 _finalTarget;translator.Get(L, 3, out _finalTarget);
                UnityEngine.Vector3 _linkTarget;
                float _fromHeight = (float)LuaAPI.lua_tonumber(L, 4);
                int _deep = LuaAPI.xlua_tointeger(L, 5);
                float _toHeight = (float)LuaAPI.lua_tonumber(L, 6);
                
                    bool gen_ret = gen_to_be_invoked.IsValidForWalk( _start, _finalTarget, out _linkTarget, _fromHeight, _deep, _toHeight );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                translator.PushUnityEngineVector3(L, _linkTarget);
                
                
                
                return 2;
            }
            if(gen_param_count == 5&& translator.Assignable<UnityEngine.Vector3>(L, 2)&& translator.Assignable<UnityEngine.Vector3>(L, 3)&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TNUMBER) 
            {
                UnityEngine.Vector3 _start;translator.Get(L, 2, out _start);
                UnityEngine.Vector3 _finalTarget;translator.Get(L, 3, out _finalTarget);
                UnityEngine.Vector3 _linkTarget;
                float _fromHeight = (float)LuaAPI.lua_tonumber(L, 4);
                int _deep = LuaAPI.xlua_tointeger(L, 5);
                
                    bool gen_ret = gen_to_be_invoked.IsValidForWalk( _start, _finalTarget, out _linkTarget, _fromHeight, _deep );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                translator.PushUnityEngineVector3(L, _linkTarget);
                
                
                
                return 2;
            }
            if(gen_param_count == 4&& translator.Assignable<UnityEngine.Vector3>(L, 2)&& translator.Assignable<UnityEngine.Vector3>(L, 3)&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER) 
            {
                UnityEngine.Vector3 _start;translator.Get(L, 2, out _start);
                UnityEngine.Vector3 _finalTarget;translator.Get(L, 3, out _finalTarget);
                UnityEngine.Vector3 _linkTarget;
                float _fromHeight = (float)LuaAPI.lua_tonumber(L, 4);
                
                    bool gen_ret = gen_to_be_invoked.IsValidForWalk( _start, _finalTarget, out _linkTarget, _fromHeight );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                translator.PushUnityEngineVector3(L, _linkTarget);
                
                
                
                return 2;
            }
            // With only start and final target, for example obj:IsValidForWalk(a, b), the stack
            // holds three slots; no grid form accepts fewer than four, so only this branch can
            // match.
            if(gen_param_count == 3&& translator.Assignable<UnityEngine.Vector3>(L, 2)&& translator.Assignable<UnityEngine.Vector3>(L, 3)) 
            {
                UnityEngine.Vector3 _start;translator.Get(L, 2, out _start);
                UnityEngine.Vector3 _finalTarget;translator.Get(L, 3, out _finalTarget);
                UnityEngine.Vector3 _linkTarget;
                
                    bool gen_ret = gen_to_be_invoked.IsValidForWalk( _start, _finalTarget, out _linkTarget );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                translator.PushUnityEngineVector3(L, _linkTarget);
                
                
                
                return 2;
            }
            
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Raised when no branch matched, such as a boolean in place of a height or more than
            // six arguments.
            return LuaAPI.luaL_error(L, "invalid arguments to FindPathFlag.IsValidForWalk!");
        }
        
        
        
        /// <summary>
        /// Backs reading obj.parentObj in Lua; slot 1 is the instance and the field value is pushed
        /// as the one result.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_parentObj(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FindPathFlag gen_to_be_invoked = (FindPathFlag)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.parentObj);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // The return sits after the try so that a successful push always reports exactly one
            // value.
            return 1;
        }
        
        /// <summary>
        /// Backs reading obj.AllPathPointFlag, the dictionary from uint index to GameObject.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_AllPathPointFlag(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FindPathFlag gen_to_be_invoked = (FindPathFlag)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.AllPathPointFlag);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Backs reading obj.FindPathFlagDic, the dictionary from uint index to a list of uint
        /// values.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_FindPathFlagDic(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FindPathFlag gen_to_be_invoked = (FindPathFlag)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.FindPathFlagDic);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        
        /// <summary>
        /// Backs obj.parentObj = value in Lua: slot 1 is the instance and slot 2 the new value.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_parentObj(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FindPathFlag gen_to_be_invoked = (FindPathFlag)translator.FastGetCSObj(L, 1);
                // The value is converted to UnityEngine.GameObject and cast; anything that cannot
                // be converted or cast throws and becomes a Lua error.
                gen_to_be_invoked.parentObj = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Backs obj.AllPathPointFlag = value, replacing the whole dictionary rather than editing
        /// entries.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_AllPathPointFlag(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FindPathFlag gen_to_be_invoked = (FindPathFlag)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.AllPathPointFlag = (System.Collections.Generic.Dictionary<uint, UnityEngine.GameObject>)translator.GetObject(L, 2, typeof(System.Collections.Generic.Dictionary<uint, UnityEngine.GameObject>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Backs obj.FindPathFlagDic = value, converting the Lua value to Dictionary&lt;uint,
        /// List&lt;uint&gt;&gt; before replacing the member.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_FindPathFlagDic(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FindPathFlag gen_to_be_invoked = (FindPathFlag)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.FindPathFlagDic = (System.Collections.Generic.Dictionary<uint, System.Collections.Generic.List<uint>>)translator.GetObject(L, 2, typeof(System.Collections.Generic.Dictionary<uint, System.Collections.Generic.List<uint>>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        
		
		
		
		
    }
}
