#if USE_UNI_LUA
using LuaAPI = UniLua.Lua;
using RealStatePtr = UniLua.ILuaState;
using LuaCSFunction = UniLua.CSharpFunctionDelegate;
#else
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
#endif

using System;
using XLua;

namespace XLua.CSObjectWrap
{
    public class PKModeDataWrap
    {
		public static void __Register(RealStatePtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(PKModeData);
			Utils.BeginObjectRegister(type, L, translator, 0, 2, 0, 0, -1);
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Init", _m_Init);
			Utils.RegisterLazyFunc(L, Utils.METHOD_IDX, "<>xLuaBaseProxy_Init", type, LazyMemberTypes.Method, false);

			
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

		    Utils.BeginClassRegister(type, L, __CreateInstance, 6, 0, 0);
			
			
            
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetPKModeDisplay", _m_GetPKModeDisplay_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetPKModeRule", _m_GetPKModeRule_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "IsLevelProtect", _m_IsLevelProtect_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "IsAttackScene", _m_IsAttackScene_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetPKEvilType", _m_GetPKEvilType_xlua_st_);
			
			
			Utils.EndClassRegister(type, L, translator);
        }

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
			
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
			    if (LuaAPI.lua_gettop(L) == 1)
			    {
				    PKModeData gen_ret = new PKModeData();
				    translator.Push(L, gen_ret);
                    
                    return 1;
			    }
			    
			}
			catch(Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return LuaAPI.luaL_error(L, "invalid arguments to PKModeData constructor!");
            
        }
        
		
		
		
		
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Init(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                PKModeData gen_to_be_invoked = (PKModeData)translator.FastGetCSObj(L, 1);
            
            
			    gen_to_be_invoked.Init(  );
            
            
            
			    return 0;
            
		    } catch(Exception gen_e) {
			    return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
		    }
        }
        
		
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetPKModeDisplay_xlua_st_(RealStatePtr L)
        {
            try
            {
            
            
                {
                    int mapID = LuaAPI.xlua_tointeger(L, 1);
                    int curPKMode = LuaAPI.xlua_tointeger(L, 2);
                    int pkMode = LuaAPI.xlua_tointeger(L, 3);
                    int pkEvil = LuaAPI.xlua_tointeger(L, 4);
                    int vigor = LuaAPI.xlua_tointeger(L, 5);
                    
                    int gen_ret = PKModeData.GetPKModeDisplay( mapID, curPKMode, pkMode, pkEvil, vigor );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
        
                    
                    
                    
                    return 1;
                }
                
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetPKModeRule_xlua_st_(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                {
                    
                    PKModeRule gen_ret = PKModeData.GetPKModeRule(  );
                    translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_IsLevelProtect_xlua_st_(RealStatePtr L)
        {
            try
            {
            
            
                {
                    int mapId = LuaAPI.xlua_tointeger(L, 1);
                    
                    bool gen_ret = PKModeData.IsLevelProtect( mapId );
                    LuaAPI.lua_pushboolean(L, gen_ret);
        
                    
                    
                    
                    return 1;
                }
                
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_IsAttackScene_xlua_st_(RealStatePtr L)
        {
            try
            {
            
            
                {
                    int mapId = LuaAPI.xlua_tointeger(L, 1);
                    
                    bool gen_ret = PKModeData.IsAttackScene( mapId );
                    LuaAPI.lua_pushboolean(L, gen_ret);
        
                    
                    
                    
                    return 1;
                }
                
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetPKEvilType_xlua_st_(RealStatePtr L)
        {
            try
            {
            
            
                {
                    int evil = LuaAPI.xlua_tointeger(L, 1);
                    
                    int gen_ret = PKModeData.GetPKEvilType( evil );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
        
                    
                    
                    
                    return 1;
                }
                
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		
		
		
	}
}
