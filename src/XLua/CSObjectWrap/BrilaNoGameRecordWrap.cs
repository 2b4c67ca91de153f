/*
 * Exposes BrilaNo.GameRecord to Lua through XLua. __Register builds the instance method table for
 * the type on a Lua state, binding each Lua-visible name to a static callback, and installs
 * __CreateInstance as the constructor. Each callback finds the ObjectTranslator for the state,
 * takes the GameRecord from stack slot 1, reads the remaining arguments from slot 2 onward, calls
 * the matching GameRecord method and pushes the results. Each callback returns how many values it
 * pushed, which is how many results the Lua caller receives. Every callback turns a C# exception
 * into a Lua error carrying the exception text, so a failure is raised inside the calling Lua
 * script. __Register has to run on a state before Lua code there can construct a GameRecord or
 * call these names on one.
 */
#pragma warning disable 414
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Every member shown is static. Lua reaches GameRecord only through the tables that __Register
    /// fills, not through an instance of this class.
    /// </summary>
    public class BrilaNoGameRecordWrap 
    {
		static XLua.LuaDLL.lua_CSFunction sta;
		static XLua.LuaDLL.lua_CSFunction stb;
		static XLua.LuaDLL.lua_CSFunction stc;
		static XLua.LuaDLL.lua_CSFunction std;
		static XLua.LuaDLL.lua_CSFunction ste;
		static XLua.LuaDLL.lua_CSFunction stf;
		static XLua.LuaDLL.lua_CSFunction stg;
		static XLua.LuaDLL.lua_CSFunction sth;
		static XLua.LuaDLL.lua_CSFunction sti;
		static XLua.LuaDLL.lua_CSFunction stj;
		static XLua.LuaDLL.lua_CSFunction stk;
		static XLua.LuaDLL.lua_CSFunction stl;
		static XLua.LuaDLL.lua_CSFunction stm;
		static XLua.LuaDLL.lua_CSFunction stn;
		static XLua.LuaDLL.lua_CSFunction sto;
		static XLua.LuaDLL.lua_CSFunction stp;
		static XLua.LuaDLL.lua_CSFunction stq;
		static XLua.LuaDLL.lua_CSFunction sts;
		static XLua.LuaDLL.lua_CSFunction stt;
		static XLua.LuaDLL.lua_CSFunction stu;
		static XLua.LuaDLL.lua_CSFunction stv;
		static XLua.LuaDLL.lua_CSFunction stw;
		
		
        /// <summary>
        /// Registration runs in two phases on the same state: an object phase that fills the
        /// per-instance method table, then a class phase that makes the type callable as a
        /// constructor. Each Begin call is paired with its End call.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
        	// The translator is looked up per state. The registration calls and every callback
        	// below use it to move C# objects onto and off the Lua stack.
        	ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(BrilaNo.GameRecord);
			// The 21 here is the method count, and it equals the number of RegisterFunc calls that
			// follow. Adding or removing a binding below means changing this number to match.
			Utils.BeginObjectRegister(type, L, translator, 0, 21, 0, 0, 	-1);
			
			
			// These strings are the names Lua scripts call, and they must be used exactly as
			// written, including the lower-case c in GetColcount. Each one maps to the _m_
			// callback of the same method.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetRowSet", _m_GetRowSet);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetName", _m_SetName);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetName", _m_GetName);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetColCount", _m_SetColCount);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetColcount", _m_GetColcount);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetColType", _m_SetColType);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetColType", _m_GetColType);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetRowCount", _m_GetRowCount);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "InsertRow", _m_InsertRow);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "DeleteRow", _m_DeleteRow);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ClearRow", _m_ClearRow);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "FindRow", _m_FindRow);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetValue", _m_SetValue);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetInt", _m_GetInt);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetFloat", _m_GetFloat);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetDouble", _m_GetDouble);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetBool", _m_GetBool);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetValue", _m_GetValue);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetInt64", _m_GetInt64);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetString", _m_GetString);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ReleaseAll", _m_ReleaseAll);
            
			
			// Every optional handler argument is null, so the instance side consists only of the
			// methods registered above.
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // Class registration makes __CreateInstance the function Lua runs when it calls the
		    // GameRecord class. No static members are registered between this call and
		    // EndClassRegister.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			
			Utils.EndClassRegister(type, L, translator);
        }
        
		
        /// <summary>
        /// Chooses a constructor by counting the stack. When Lua calls the class, slot 1 holds the
        /// class itself, so user arguments begin at slot 2. GameRecord() gives a top of 1 and uses
        /// the parameterless constructor. GameRecord(5) gives a top of 2 with a number in slot 2,
        /// so _tid becomes 5. A string argument, or two or more arguments, matches neither branch
        /// and falls through to the invalid-arguments error. The new object is pushed as the single
        /// result.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				
				if(LuaAPI.lua_gettop(L) == 1)
				{
					
					BrilaNo.GameRecord gen_ret = new BrilaNo.GameRecord();
					translator.Push(L, gen_ret);
                    
					return 1;
				}
				
				// The type check makes a non-number second argument skip this branch instead of
				// being coerced to an integer.
				if(LuaAPI.lua_gettop(L) == 2 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)
				{
					int _tid = LuaAPI.xlua_tointeger(L, 2);
					
					BrilaNo.GameRecord gen_ret = new BrilaNo.GameRecord(_tid);
					translator.Push(L, gen_ret);
                    
					return 1;
				}
				
			}
			catch(System.Exception gen_e) {
				// An exception thrown inside a constructor becomes a Lua error, and the exception
				// text is appended to the message.
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            // Reached only when neither argument shape matched. Lua sees this as an error, not as
            // a nil result.
            return LuaAPI.luaL_error(L, "invalid arguments to BrilaNo.GameRecord constructor!");
            
        }
        
		
        
		
        
        
        
        /// <summary>
        /// Returns one value, the List&lt;SysUtils.VarList&gt; from GetRowSet, pushed through the
        /// translator as a C# object.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetRowSet(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                // The object must sit in slot 1, so Lua must call with colon syntax, for example
                // record:GetRowSet(). If slot 1 holds a different C# type, the cast throws, and
                // the catch below turns that into a Lua error.
                BrilaNo.GameRecord gen_to_be_invoked = (BrilaNo.GameRecord)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                        System.Collections.Generic.List<SysUtils.VarList> gen_ret = gen_to_be_invoked.GetRowSet(  );
                        translator.Push(L, gen_ret);
                    
                    
                    
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Takes the name from slot 2 as a string and returns no values to Lua.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetName(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                BrilaNo.GameRecord gen_to_be_invoked = (BrilaNo.GameRecord)translator.FastGetCSObj(L, 1);
            
            
                {
                    string _name = LuaAPI.lua_tostring(L, 2);
                    
                    gen_to_be_invoked.SetName( _name );
                    
                    
                    
                    
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Returns one value, the record's name as a Lua string.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetName(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                BrilaNo.GameRecord gen_to_be_invoked = (BrilaNo.GameRecord)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                        string gen_ret = gen_to_be_invoked.GetName(  );
                        LuaAPI.lua_pushstring(L, gen_ret);
                    
                    
                    
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads the column count from slot 2 as an integer and returns nothing to Lua.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetColCount(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                BrilaNo.GameRecord gen_to_be_invoked = (BrilaNo.GameRecord)translator.FastGetCSObj(L, 1);
            
            
                {
                    int _colCount = LuaAPI.xlua_tointeger(L, 2);
                    
                    gen_to_be_invoked.SetColCount( _colCount );
                    
                    
                    
                    
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Returns one value, the column count, pushed as a Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetColcount(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                BrilaNo.GameRecord gen_to_be_invoked = (BrilaNo.GameRecord)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                        int gen_ret = gen_to_be_invoked.GetColcount(  );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    
                    
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Takes the column index from slot 2 and the type code from slot 3. The bool from
        /// SetColType comes back to Lua as a boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetColType(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                BrilaNo.GameRecord gen_to_be_invoked = (BrilaNo.GameRecord)translator.FastGetCSObj(L, 1);
            
            
                {
                    int _col = LuaAPI.xlua_tointeger(L, 2);
                    int _colType = LuaAPI.xlua_tointeger(L, 3);
                    
                        bool gen_ret = gen_to_be_invoked.SetColType( _col, _colType );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Takes the column index from slot 2 and returns the integer type code that GetColType
        /// reports for that column.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetColType(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                BrilaNo.GameRecord gen_to_be_invoked = (BrilaNo.GameRecord)translator.FastGetCSObj(L, 1);
            
            
                {
                    int _col = LuaAPI.xlua_tointeger(L, 2);
                    
                        int gen_ret = gen_to_be_invoked.GetColType( _col );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    
                    
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Returns one value, the current row count as a Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetRowCount(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                BrilaNo.GameRecord gen_to_be_invoked = (BrilaNo.GameRecord)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                        int gen_ret = gen_to_be_invoked.GetRowCount(  );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    
                    
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Takes the row index from slot 2. The bool from InsertRow comes back to Lua as a boolean,
        /// so Lua callers check the result instead of catching an error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_InsertRow(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                BrilaNo.GameRecord gen_to_be_invoked = (BrilaNo.GameRecord)translator.FastGetCSObj(L, 1);
            
            
                {
                    int _nIndex = LuaAPI.xlua_tointeger(L, 2);
                    
                        bool gen_ret = gen_to_be_invoked.InsertRow( _nIndex );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Takes the row index from slot 2 and returns DeleteRow's bool as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_DeleteRow(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                BrilaNo.GameRecord gen_to_be_invoked = (BrilaNo.GameRecord)translator.FastGetCSObj(L, 1);
            
            
                {
                    int _nIndex = LuaAPI.xlua_tointeger(L, 2);
                    
                        bool gen_ret = gen_to_be_invoked.DeleteRow( _nIndex );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Returns no values. Lua callers get nothing back from ClearRow.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ClearRow(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                BrilaNo.GameRecord gen_to_be_invoked = (BrilaNo.GameRecord)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    gen_to_be_invoked.ClearRow(  );
                    
                    
                    
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Takes four arguments after the object: column (slot 2), search value (slot 3, converted
        /// to SysUtils.Var by the translator), start position (slot 4) and direction (slot 5). It
        /// returns the integer from FindRow.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_FindRow(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                BrilaNo.GameRecord gen_to_be_invoked = (BrilaNo.GameRecord)translator.FastGetCSObj(L, 1);
            
            
                {
                    int _col = LuaAPI.xlua_tointeger(L, 2);
                    SysUtils.Var _varVal;translator.Get(L, 3, out _varVal);
                    int _startPos = LuaAPI.xlua_tointeger(L, 4);
                    // lua_toboolean follows Lua truthiness: only nil and false give false.
                    // record:FindRow(c, v, 0) with slot 5 omitted searches with _backward false,
                    // and passing the number 0 gives true.
                    bool _backward = LuaAPI.lua_toboolean(L, 5);
                    
                        int gen_ret = gen_to_be_invoked.FindRow( _col, _varVal, _startPos, _backward );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    
                    
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Takes the row from slot 2, the column from slot 3 and the value from slot 4 as
        /// SysUtils.Var. It returns SetValue's bool.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetValue(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                BrilaNo.GameRecord gen_to_be_invoked = (BrilaNo.GameRecord)translator.FastGetCSObj(L, 1);
            
            
                {
                    int _row = LuaAPI.xlua_tointeger(L, 2);
                    int _col = LuaAPI.xlua_tointeger(L, 3);
                    SysUtils.Var _varVal;translator.Get(L, 4, out _varVal);
                    
                        bool gen_ret = gen_to_be_invoked.SetValue( _row, _col, _varVal );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// GetInt takes a ref parameter, so Lua passes its starting value in slot 4 and gets two
        /// results back: the success bool and the value after the call. For example, local ok, v =
        /// record:GetInt(r, c, 0).
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetInt(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                BrilaNo.GameRecord gen_to_be_invoked = (BrilaNo.GameRecord)translator.FastGetCSObj(L, 1);
            
            
                {
                    int _row = LuaAPI.xlua_tointeger(L, 2);
                    int _col = LuaAPI.xlua_tointeger(L, 3);
                    int _retVal = LuaAPI.xlua_tointeger(L, 4);
                    
                        bool gen_ret = gen_to_be_invoked.GetInt( _row, _col, ref _retVal );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    // This pushes _retVal as it stands after the call, whether or not GetInt
                    // returned true. Callers should check ok before trusting v.
                    LuaAPI.xlua_pushinteger(L, _retVal);
                    
                    
                    
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // The 2 here matches the two pushes above, the bool and then the ref value, in that
            // order.
            return 2;
        }
        
        /// <summary>
        /// This uses the same two-result ref pattern as _m_GetInt, for float values.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetFloat(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                BrilaNo.GameRecord gen_to_be_invoked = (BrilaNo.GameRecord)translator.FastGetCSObj(L, 1);
            
            
                {
                    int _row = LuaAPI.xlua_tointeger(L, 2);
                    int _col = LuaAPI.xlua_tointeger(L, 3);
                    // The slot 4 value is narrowed from a Lua number (double) to float before the
                    // call. After the call it is widened back by lua_pushnumber, so the value
                    // makes the trip at float precision.
                    float _retVal = (float)LuaAPI.lua_tonumber(L, 4);
                    
                        bool gen_ret = gen_to_be_invoked.GetFloat( _row, _col, ref _retVal );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    LuaAPI.lua_pushnumber(L, _retVal);
                    
                    
                    
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 2;
        }
        
        /// <summary>
        /// This is the ref pattern from _m_GetInt, with double values. Here the slot 4 number is
        /// passed through at full Lua number precision.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetDouble(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                BrilaNo.GameRecord gen_to_be_invoked = (BrilaNo.GameRecord)translator.FastGetCSObj(L, 1);
            
            
                {
                    int _row = LuaAPI.xlua_tointeger(L, 2);
                    int _col = LuaAPI.xlua_tointeger(L, 3);
                    double _retVal = LuaAPI.lua_tonumber(L, 4);
                    
                        bool gen_ret = gen_to_be_invoked.GetDouble( _row, _col, ref _retVal );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    LuaAPI.lua_pushnumber(L, _retVal);
                    
                    
                    
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 2;
        }
        
        /// <summary>
        /// This is the ref pattern from _m_GetInt, with a bool. The starting value follows Lua
        /// truthiness, so a nil in slot 4 starts _retVal as false. The second result is the bool
        /// after the call.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetBool(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                BrilaNo.GameRecord gen_to_be_invoked = (BrilaNo.GameRecord)translator.FastGetCSObj(L, 1);
            
            
                {
                    int _row = LuaAPI.xlua_tointeger(L, 2);
                    int _col = LuaAPI.xlua_tointeger(L, 3);
                    bool _retVal = LuaAPI.lua_toboolean(L, 4);
                    
                        bool gen_ret = gen_to_be_invoked.GetBool( _row, _col, ref _retVal );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    LuaAPI.lua_pushboolean(L, _retVal);
                    
                    
                    
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 2;
        }
        
        /// <summary>
        /// This follows the ref pattern from _m_GetInt with a SysUtils.Var. The value after the
        /// call is pushed as the second result, and it is also written back into the Lua value at
        /// slot 4.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetValue(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                BrilaNo.GameRecord gen_to_be_invoked = (BrilaNo.GameRecord)translator.FastGetCSObj(L, 1);
            
            
                {
                    int _row = LuaAPI.xlua_tointeger(L, 2);
                    int _col = LuaAPI.xlua_tointeger(L, 3);
                    SysUtils.Var _retVal;translator.Get(L, 4, out _retVal);
                    
                        bool gen_ret = gen_to_be_invoked.GetValue( _row, _col, ref _retVal );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    translator.Push(L, _retVal);
                        // Update copies the value after the call back into the argument at slot 4.
                        // A caller that reads the variable it passed in sees the result as well as
                        // the second return value.
                        translator.Update(L, 4, _retVal);
                    
                    
                    
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 2;
        }
        
        /// <summary>
        /// This is the ref pattern from _m_GetInt for 64-bit integers. It reads and pushes with the
        /// int64 calls, not lua_tonumber and lua_pushnumber, so the value never passes through a
        /// double.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetInt64(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                BrilaNo.GameRecord gen_to_be_invoked = (BrilaNo.GameRecord)translator.FastGetCSObj(L, 1);
            
            
                {
                    int _row = LuaAPI.xlua_tointeger(L, 2);
                    int _col = LuaAPI.xlua_tointeger(L, 3);
                    long _retVal = LuaAPI.lua_toint64(L, 4);
                    
                        bool gen_ret = gen_to_be_invoked.GetInt64( _row, _col, ref _retVal );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    LuaAPI.lua_pushint64(L, _retVal);
                    
                    
                    
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 2;
        }
        
        /// <summary>
        /// Takes the row from slot 2 and the column from slot 3. Unlike the typed getters above, it
        /// returns a single value, the string from GetString, with no success flag.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetString(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                BrilaNo.GameRecord gen_to_be_invoked = (BrilaNo.GameRecord)translator.FastGetCSObj(L, 1);
            
            
                {
                    int _row = LuaAPI.xlua_tointeger(L, 2);
                    int _col = LuaAPI.xlua_tointeger(L, 3);
                    
                        string gen_ret = gen_to_be_invoked.GetString( _row, _col );
                        LuaAPI.lua_pushstring(L, gen_ret);
                    
                    
                    
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Calls ReleaseAll on the record and returns no values to Lua.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ReleaseAll(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                BrilaNo.GameRecord gen_to_be_invoked = (BrilaNo.GameRecord)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    gen_to_be_invoked.ReleaseAll(  );
                    
                    
                    
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        
        
    }
}
