/*
 * Exposes BrilaNo.GameScene to Lua scripts through xLua. __Register builds the instance metatable
 * with seven method entries and a class table whose call creates a new scene. Lua invokes each _m_
 * callback with the scene in stack slot 1 and its arguments after it. The callback fetches the C#
 * objects through the ObjectTranslator found for that Lua state, calls the matching GameScene
 * method, pushes the results and returns how many values it pushed. Any C# exception thrown inside
 * a callback is caught and raised as a Lua error carrying the exception text.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds only static callbacks and no per-scene data; all state lives in the GameScene objects
    /// that the translator hands back from stack slot 1.
    /// </summary>
    public class BrilaNoGameSceneWrap
    {
	    
	    static LuaCSFunction cachedFunction0;
	    static LuaCSFunction cachedFunction1;
	    static LuaCSFunction cachedFunction2;
	    static LuaCSFunction cachedFunction3;
	    static LuaCSFunction cachedFunction4;
	    static LuaCSFunction cachedFunction5;
	    static LuaCSFunction cachedFunction6;
	    static LuaCSFunction cachedFunction7;
	    
        /// <summary>
        /// Instance methods are registered first, then the class table. The 7 passed to
        /// BeginObjectRegister sizes the method table for the seven RegisterFunc calls below, so it
        /// should change together with them.
        /// </summary>
        public static void __Register(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(BrilaNo.GameScene);
			Utils.BeginObjectRegister(type, L, translator, 0, 7, 0, 0, -1);
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Clear", _m_Clear);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddSceneObj", _m_AddSceneObj);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RemoveSceneObj", _m_RemoveSceneObj);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetSceneObjByIdent", _m_GetSceneObjByIdent);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetSceneObj", _m_GetSceneObj);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetSceneObjCount", _m_GetSceneObjCount);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetSceneObjList", _m_GetSceneObjList);
			
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
			
			// The class table gets __CreateInstance as its creator and no static fields or
			// properties.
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
                    BrilaNo.GameScene gen_ret = new BrilaNo.GameScene();
					translator.Push(L, gen_ret);
                    return 1;
                }
			}
			catch (Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
			return LuaAPI.luaL_error(L, "invalid arguments to BrilaNo.GameScene constructor!" );
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Clear(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BrilaNo.GameScene gen_to_be_invoked = (BrilaNo.GameScene)translator.FastGetCSObj(L, 1);
                
                gen_to_be_invoked.Clear(  );
                
                return 0;
            } catch (Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_AddSceneObj(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BrilaNo.GameScene gen_to_be_invoked = (BrilaNo.GameScene)translator.FastGetCSObj(L, 1);
                // The translator converts the Lua value in slot 2 into an ObjID. A value it cannot
                // convert surfaces as an exception and becomes a Lua error.
                SysUtils.ObjID _ident; translator.Get(L, 2, out _ident);
                
                    BrilaNo.GameSceneObj gen_ret = gen_to_be_invoked.AddSceneObj( _ident );
                    // The returned GameSceneObj is pushed as one value, and the callback returns
                    // 1.
                    translator.Push(L, gen_ret);
                    
                return 1;
            } catch (Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_RemoveSceneObj(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BrilaNo.GameScene gen_to_be_invoked = (BrilaNo.GameScene)translator.FastGetCSObj(L, 1);
                SysUtils.ObjID _ident; translator.Get(L, 2, out _ident);
                
                    bool gen_ret = gen_to_be_invoked.RemoveSceneObj( _ident );
                    // The result goes back as a Lua boolean, so scripts can test it directly.
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                return 1;
            } catch (Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetSceneObjByIdent(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BrilaNo.GameScene gen_to_be_invoked = (BrilaNo.GameScene)translator.FastGetCSObj(L, 1);
                SysUtils.ObjID _ident; translator.Get(L, 2, out _ident);
                
                    BrilaNo.GameSceneObj gen_ret = gen_to_be_invoked.GetSceneObjByIdent( _ident );
                    translator.Push(L, gen_ret);
                    
                return 1;
            } catch (Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetSceneObj(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BrilaNo.GameScene gen_to_be_invoked = (BrilaNo.GameScene)translator.FastGetCSObj(L, 1);
                SysUtils.ObjID _ident; translator.Get(L, 2, out _ident);
                
                    // GetSceneObj is declared to return the interface IGameSceneObj, so PushAny
                    // pushes it by its runtime type. AddSceneObj and GetSceneObjByIdent instead
                    // return the concrete GameSceneObj and use Push.
                    BrilaNo.Interface.IGameSceneObj gen_ret = gen_to_be_invoked.GetSceneObj( _ident );
                    translator.PushAny(L, gen_ret);
                    
                return 1;
            } catch (Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetSceneObjCount(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BrilaNo.GameScene gen_to_be_invoked = (BrilaNo.GameScene)translator.FastGetCSObj(L, 1);
                
                    int gen_ret = gen_to_be_invoked.GetSceneObjCount(  );
                    // The count is pushed as a Lua integer.
                    LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                return 1;
            } catch (Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetSceneObjList(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BrilaNo.GameScene gen_to_be_invoked = (BrilaNo.GameScene)translator.FastGetCSObj(L, 1);
                // Both lists arrive in slots 2 and 3 and are passed by ref, so GetSceneObjList may
                // fill them or assign other VarList objects to them.
                SysUtils.VarList _objList = (SysUtils.VarList)translator.GetObject(L, 2, typeof(SysUtils.VarList));
                SysUtils.VarList _identList = (SysUtils.VarList)translator.GetObject(L, 3, typeof(SysUtils.VarList));
                
                gen_to_be_invoked.GetSceneObjList( ref _objList, ref _identList );
                // Both lists are pushed back in order and the callback returns 2. Lua callers
                // should use these two returned values, because a ref parameter may now hold a
                // different VarList from the one passed in. For example, scene:GetSceneObjList(a,
                // b) yields the objects list first, then the ident list.
                translator.Push(L, _objList);
                translator.Push(L, _identList);
                
                return 2;
            } catch (Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
    }
}
