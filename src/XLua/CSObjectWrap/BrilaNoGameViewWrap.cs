/*
 * Exposes BrilaNo.GameView to Lua through xLua. __Register fills the instance metatable with nine
 * method entries and gives the class table a creator. Every _m_ callback reads the view from stack
 * slot 1 through the ObjectTranslator for that Lua state and reads its arguments from the
 * following slots. It calls the matching GameView method, pushes the results and returns their
 * count. Most view objects are addressed by a string name read with lua_tostring, whereas
 * GameScene uses ObjID values. Each callback turns a C# exception into a Lua error carrying the
 * exception text.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds only static callbacks; view data lives in the GameView objects reached through the
    /// translator.
    /// </summary>
    public class BrilaNoGameViewWrap
    {
	    
	    static LuaCSFunction cachedFunction0;
	    static LuaCSFunction cachedFunction1;
	    static LuaCSFunction cachedFunction2;
	    static LuaCSFunction cachedFunction3;
	    static LuaCSFunction cachedFunction4;
	    static LuaCSFunction cachedFunction5;
	    static LuaCSFunction cachedFunction6;
	    static LuaCSFunction cachedFunction7;
	    static LuaCSFunction cachedFunction8;
	    static LuaCSFunction cachedFunction9;
	    
        /// <summary>
        /// The 9 passed to BeginObjectRegister sizes the method table for the nine RegisterFunc
        /// calls that follow and should change together with them. The Lua-visible names are the
        /// strings given here, including SetCapaticty as written.
        /// </summary>
        public static void __Register(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(BrilaNo.GameView);
			Utils.BeginObjectRegister(type, L, translator, 0, 9, 0, 0, -1);
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetCapaticty", _m_SetCapaticty);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetCapacity", _m_GetCapacity);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddViewObj", _m_AddViewObj);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RemoveViewObj", _m_RemoveViewObj);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ChangeViewObj", _m_ChangeViewObj);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetViewObjByIdent", _m_GetViewObjByIdent);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetViewObj", _m_GetViewObj);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetViewObjCount", _m_GetViewObjCount);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetViewObjList", _m_GetViewObjList);
			
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
			
			Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			Utils.EndClassRegister(type, L, translator);
        }
        
	    [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CreateInstance(IntPtr L)
        {
			
            try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 1)
                {
                    BrilaNo.GameView gen_ret = new BrilaNo.GameView();
					translator.Push(L, gen_ret);
                    return 1;
                }
			}
			catch (Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
			return LuaAPI.luaL_error(L, "invalid arguments to BrilaNo.GameView constructor!" );
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SetCapaticty(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BrilaNo.GameView gen_to_be_invoked = (BrilaNo.GameView)translator.FastGetCSObj(L, 1);
                int _cap = LuaAPI.xlua_tointeger(L, 2);
                
                gen_to_be_invoked.SetCapaticty( _cap );
                
                return 0;
            } catch (Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetCapacity(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BrilaNo.GameView gen_to_be_invoked = (BrilaNo.GameView)translator.FastGetCSObj(L, 1);
                
                    int gen_ret = gen_to_be_invoked.GetCapacity(  );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                return 1;
            } catch (Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_AddViewObj(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BrilaNo.GameView gen_to_be_invoked = (BrilaNo.GameView)translator.FastGetCSObj(L, 1);
                // The name in slot 2 is read as a string and passed on as is.
                System.String _name = LuaAPI.lua_tostring(L, 2);
                
                    // The returned GameViewObj is pushed as a single result.
                    BrilaNo.GameViewObj gen_ret = gen_to_be_invoked.AddViewObj( _name );
                    translator.Push(L, gen_ret);
                    
                return 1;
            } catch (Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_RemoveViewObj(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BrilaNo.GameView gen_to_be_invoked = (BrilaNo.GameView)translator.FastGetCSObj(L, 1);
                System.String _name = LuaAPI.lua_tostring(L, 2);
                
                    // Whether the removal happened is returned to Lua as a boolean.
                    bool gen_ret = gen_to_be_invoked.RemoveViewObj( _name );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                return 1;
            } catch (Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ChangeViewObj(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BrilaNo.GameView gen_to_be_invoked = (BrilaNo.GameView)translator.FastGetCSObj(L, 1);
                // The old name comes from slot 2 and the new one from slot 3. For example,
                // view:ChangeViewObj("a", "b") passes "a" as _oldName and "b" as _newName.
                System.String _oldName = LuaAPI.lua_tostring(L, 2);
                System.String _newName = LuaAPI.lua_tostring(L, 3);
                
                    bool gen_ret = gen_to_be_invoked.ChangeViewObj( _oldName, _newName );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                return 1;
            } catch (Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetViewObjByIdent(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BrilaNo.GameView gen_to_be_invoked = (BrilaNo.GameView)translator.FastGetCSObj(L, 1);
                System.String _name = LuaAPI.lua_tostring(L, 2);
                
                    // GetViewObjByIdent is declared to return the interface IGameViewObj, so
                    // PushAny pushes it by its runtime type. AddViewObj returns the concrete
                    // GameViewObj and uses Push.
                    BrilaNo.Interface.IGameViewObj gen_ret = gen_to_be_invoked.GetViewObjByIdent( _name );
                    translator.PushAny(L, gen_ret);
                    
                return 1;
            } catch (Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetViewObj(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BrilaNo.GameView gen_to_be_invoked = (BrilaNo.GameView)translator.FastGetCSObj(L, 1);
                System.String _name = LuaAPI.lua_tostring(L, 2);
                
                    // GetViewObj maps a name to an ObjID rather than an object. The ObjID is
                    // pushed with the translator's pusher dedicated to that type.
                    SysUtils.ObjID gen_ret = gen_to_be_invoked.GetViewObj( _name );
                    translator.PushSysUtilsObjID(L, gen_ret);
                    
                return 1;
            } catch (Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetViewObjCount(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BrilaNo.GameView gen_to_be_invoked = (BrilaNo.GameView)translator.FastGetCSObj(L, 1);
                
                    int gen_ret = gen_to_be_invoked.GetViewObjCount(  );
                    // Pushes the count as a Lua integer.
                    LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                return 1;
            } catch (Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetViewObjList(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BrilaNo.GameView gen_to_be_invoked = (BrilaNo.GameView)translator.FastGetCSObj(L, 1);
                // The object list and the name list arrive in slots 2 and 3 and are passed by ref,
                // so GetViewObjList may fill them or assign different VarList objects to them.
                SysUtils.VarList _objList = (SysUtils.VarList)translator.GetObject(L, 2, typeof(SysUtils.VarList));
                SysUtils.VarList _nameList = (SysUtils.VarList)translator.GetObject(L, 3, typeof(SysUtils.VarList));
                
                gen_to_be_invoked.GetViewObjList( ref _objList, ref _nameList );
                // Both lists are pushed back, objects first and names second, and the callback
                // returns 2. Lua callers should use these returned values, since a ref parameter
                // may now hold a different list from the one passed in.
                translator.Push(L, _objList);
                translator.Push(L, _nameList);
                
                return 2;
            } catch (Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
    }
}
