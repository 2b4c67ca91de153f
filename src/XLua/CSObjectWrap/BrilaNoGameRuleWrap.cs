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
using System.Collections.Generic;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class BrilaNoGameRuleWrap 
    {
		public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(BrilaNo.GameRule);
			Utils.BeginObjectRegister(type, L, translator, 0, 8, 0, 0);
			
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "addPropTableItem", _m_addPropTableItem);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "getPropTableItem", _m_getPropTableItem);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "getPropTable", _m_getPropTable);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "getRecordInfo", _m_getRecordInfo);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "clearPropertyTab", _m_clearPropertyTab);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "addRecordItem", _m_addRecordItem);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "getRecordItem", _m_getRecordItem);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "clearRecord", _m_clearRecord);
			
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    Utils.BeginClassRegister(type, L, __CreateInstance, 2, 0, 0);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "getInstance", _m_getInstance_xlua_st_);
            
			
			Utils.EndClassRegister(type, L, translator);
        }
		
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
			return LuaAPI.luaL_error(L, "BrilaNo.GameRule does not have a constructor!");
        }
		
		
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_getInstance_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                {
                    
                        BrilaNo.GameRule gen_ret = BrilaNo.GameRule.getInstance(  );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_addPropTableItem(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                BrilaNo.GameRule gen_to_be_invoked = (BrilaNo.GameRule)translator.FastGetCSObj(L, 1);
                BrilaNo.GlobalServerMsg _key;translator.Get(L, 2, out _key);
                BrilaNo.Propetry _value = (BrilaNo.Propetry)translator.GetObject(L, 3, typeof(BrilaNo.Propetry));
                    
                gen_to_be_invoked.addPropTableItem( _key, _value );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_getPropTableItem(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                BrilaNo.GameRule gen_to_be_invoked = (BrilaNo.GameRule)translator.FastGetCSObj(L, 1);
                BrilaNo.GlobalServerMsg _key;translator.Get(L, 2, out _key);
                BrilaNo.Propetry _value = (BrilaNo.Propetry)translator.GetObject(L, 3, typeof(BrilaNo.Propetry));
                    
                    var gen_ret = gen_to_be_invoked.getPropTableItem( _key, ref _value );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    translator.Push(L, _value);
                        
                    
                    
                    
                    return 2;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_getPropTable(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                BrilaNo.GameRule gen_to_be_invoked = (BrilaNo.GameRule)translator.FastGetCSObj(L, 1);
                
                {
                    
                        System.Collections.Generic.Dictionary<BrilaNo.GlobalServerMsg, BrilaNo.Propetry> gen_ret = gen_to_be_invoked.getPropTable(  );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_getRecordInfo(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                BrilaNo.GameRule gen_to_be_invoked = (BrilaNo.GameRule)translator.FastGetCSObj(L, 1);
                
                {
                    
                        System.Collections.Generic.Dictionary<BrilaNo.GlobalServerMsg, BrilaNo.Record> gen_ret = gen_to_be_invoked.getRecordInfo(  );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_clearPropertyTab(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                BrilaNo.GameRule gen_to_be_invoked = (BrilaNo.GameRule)translator.FastGetCSObj(L, 1);
                
                    gen_to_be_invoked.clearPropertyTab(  );
                    
                    
                    
                    return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_addRecordItem(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                BrilaNo.GameRule gen_to_be_invoked = (BrilaNo.GameRule)translator.FastGetCSObj(L, 1);
                BrilaNo.GlobalServerMsg _key;translator.Get(L, 2, out _key);
                BrilaNo.Record _value = (BrilaNo.Record)translator.GetObject(L, 3, typeof(BrilaNo.Record));
                    
                gen_to_be_invoked.addRecordItem( _key, _value );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_getRecordItem(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                BrilaNo.GameRule gen_to_be_invoked = (BrilaNo.GameRule)translator.FastGetCSObj(L, 1);
                BrilaNo.GlobalServerMsg _key;translator.Get(L, 2, out _key);
                BrilaNo.Record _value = (BrilaNo.Record)translator.GetObject(L, 3, typeof(BrilaNo.Record));
                    
                    var gen_ret = gen_to_be_invoked.getRecordItem( _key, ref _value );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    translator.Push(L, _value);
                        
                    
                    
                    
                    return 2;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_clearRecord(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                BrilaNo.GameRule gen_to_be_invoked = (BrilaNo.GameRule)translator.FastGetCSObj(L, 1);
                
                    gen_to_be_invoked.clearRecord(  );
                    
                    
                    
                    return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
    }
}
