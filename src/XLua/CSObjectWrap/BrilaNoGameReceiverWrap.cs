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


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class BrilaNoGameReceiverWrap 
    {
		public BrilaNoGameReceiverWrap()
		{
			
		}
        
		public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(BrilaNo.GameReceiver);
			Utils.BeginObjectRegister(type, L, translator, 0, 58, 0, 0, -1);
			
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RecvRecordRow", _m_RecvRecordRow);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetView", _m_GetView);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetViewObj", _m_GetViewObj);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddRecord", _m_AddRecord);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RecvRecordGrid", _m_RecvRecordGrid);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetSimpleProtocal", _m_SetSimpleProtocal);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetBeatType", _m_SetBeatType);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetBeatInterval", _m_SetBeatInterval);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetCheckInterval", _m_SetCheckInterval);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetBeatType", _m_GetBeatType);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetBeatInterval", _m_GetBeatInterval);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetCheckInterval", _m_GetCheckInterval);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetPropertyTableMd5", _m_SetPropertyTableMd5);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetPropertyTableMd5", _m_GetPropertyTableMd5);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetRecordTableMd5", _m_SetRecordTableMd5);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetRecordTableMd5", _m_GetRecordTableMd5);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetGameClient", _m_SetGameClient);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetGameMsgHander", _m_SetGameMsgHander);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetGameMsgHandler", _m_GetGameMsgHandler);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetCustomHandler", _m_SetCustomHandler);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetCustomHandler", _m_GetCustomHandler);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetMaxCustomArguments", _m_SetMaxCustomArguments);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetMaxCustomArguments", _m_GetMaxCustomArguments);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ClearRoles", _m_ClearRoles);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ClearPropertyTable", _m_ClearPropertyTable);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ClearRecordTable", _m_ClearRecordTable);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddRoleData", _m_AddRoleData);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddPropData", _m_AddPropData);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddRecData", _m_AddRecData);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RegisterCallBack", _m_RegisterCallBack);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RemoveCallBack", _m_RemoveCallBack);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Excute_CallBack", _m_Excute_CallBack);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetRecDataByIndex", _m_GetRecDataByIndex);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetPropDataByIndex", _m_GetPropDataByIndex);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetRoleCount", _m_GetRoleCount);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetRoleInfoCount", _m_GetRoleInfoCount);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetRoleIndex", _m_GetRoleIndex);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetRoleSysFlags", _m_GetRoleSysFlags);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetServerInfo", _m_GetServerInfo);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetRoleName", _m_GetRoleName);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetRolePara", _m_GetRolePara);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetRoleDeleted", _m_GetRoleDeleted);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetRoleDeleteTime", _m_GetRoleDeleteTime);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetRoleInfo", _m_GetRoleInfo);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GerPropertyName", _m_GerPropertyName);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RecvProperty", _m_RecvProperty);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RecvViewProperty", _m_RecvViewProperty);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetRecordName", _m_GetRecordName);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetSceneObj", _m_GetSceneObj);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ClearMunus", _m_ClearMunus);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetMenuCount", _m_GetMenuCount);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetMenuType", _m_GetMenuType);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetMenuMark", _m_GetMenuMark);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetMenuContent", _m_GetMenuContent);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddMenuData", _m_AddMenuData);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ClearAll", _m_ClearAll);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ProcessMsg", _m_ProcessMsg);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "DumpMsgStat", _m_DumpMsgStat);
			
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			
			
			
			Utils.EndClassRegister(type, L, translator);
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    BrilaNo.GameReceiver gen_ret = new BrilaNo.GameReceiver();
                    translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to BrilaNo.GameReceiver constructor!");
            
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_RecvRecordRow(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BrilaNo.GameReceiver gen_to_be_invoked = (BrilaNo.GameReceiver)translator.FastGetCSObj(L, 1);
                BrilaNo.GameRecord gen_param_record = (BrilaNo.GameRecord)translator.GetObject(L, 2, typeof(BrilaNo.GameRecord));
                int gen_param_record_row = LuaAPI.xlua_tointeger(L, 3);
                SysUtils.StreamByteReader gen_param_reader = (SysUtils.StreamByteReader)translator.GetObject(L, 4, typeof(SysUtils.StreamByteReader));
                int gen_param_data_size = LuaAPI.xlua_tointeger(L, 5);
                int gen_param_only_view = LuaAPI.xlua_tointeger(L, 6);
                
                
                
                    bool gen_ret = gen_to_be_invoked.RecvRecordRow( ref gen_param_record, gen_param_record_row, ref gen_param_reader, gen_param_data_size, gen_param_only_view );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    translator.Push(L, gen_param_record);
                        
                    translator.Push(L, gen_param_reader);
                    
                    
                    
                    return 3;
                
                
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetView(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BrilaNo.GameReceiver gen_to_be_invoked = (BrilaNo.GameReceiver)translator.FastGetCSObj(L, 1);
                string gen_param_ident = LuaAPI.lua_tostring(L, 2);
                
                
                
                    BrilaNo.GameView gen_ret = gen_to_be_invoked.GetView( gen_param_ident );
                    translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                
                
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetViewObj(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BrilaNo.GameReceiver gen_to_be_invoked = (BrilaNo.GameReceiver)translator.FastGetCSObj(L, 1);
                string gen_param_view_ident = LuaAPI.lua_tostring(L, 2);
                string gen_param_obj_id = LuaAPI.lua_tostring(L, 3);
                
                
                
                    BrilaNo.GameViewObj gen_ret = gen_to_be_invoked.GetViewObj( gen_param_view_ident, gen_param_obj_id );
                    translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                
                
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_AddRecord(RealStatePtr L)
        {
            try {
            
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BrilaNo.GameReceiver gen_to_be_invoked = (BrilaNo.GameReceiver)translator.FastGetCSObj(L, 1);
            
            
            
            {
                
                if(LuaAPI.lua_gettop(L) == 3 && translator.Assignable<BrilaNo.GameObj>(L, 2) && LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3))
                {
                    BrilaNo.GameObj gen_param_record = (BrilaNo.GameObj)translator.GetObject(L, 2, typeof(BrilaNo.GameObj));
                    int gen_param_mask = LuaAPI.xlua_tointeger(L, 3);
                    
                    
                    var gen_ret = gen_to_be_invoked.AddRecord( ref gen_param_record, gen_param_mask );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    translator.Push(L, gen_param_record);
                        
                    
                    
                    
                    return 2;
                }
                if(LuaAPI.lua_gettop(L) == 3 && translator.Assignable<BrilaNo.GameView>(L, 2) && LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3))
                {
                    BrilaNo.GameView gen_param_record = (BrilaNo.GameView)translator.GetObject(L, 2, typeof(BrilaNo.GameView));
                    int gen_param_mask = LuaAPI.xlua_tointeger(L, 3);
                    
                    
                    var gen_ret = gen_to_be_invoked.AddRecord( ref gen_param_record, gen_param_mask );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    translator.Push(L, gen_param_record);
                        
                    
                    
                    
                    return 2;
                }
                if(LuaAPI.lua_gettop(L) == 3 && translator.Assignable<BrilaNo.GameViewObj>(L, 2) && LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3))
                {
                    BrilaNo.GameViewObj gen_param_record = (BrilaNo.GameViewObj)translator.GetObject(L, 2, typeof(BrilaNo.GameViewObj));
                    int gen_param_mask = LuaAPI.xlua_tointeger(L, 3);
                    
                    
                    var gen_ret = gen_to_be_invoked.AddRecord( ref gen_param_record, gen_param_mask );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    translator.Push(L, gen_param_record);
                        
                    
                    
                    
                    return 2;
                }
                if(LuaAPI.lua_gettop(L) == 3 && translator.Assignable<BrilaNo.GameSceneObj>(L, 2) && LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3))
                {
                    BrilaNo.GameSceneObj gen_param_record = (BrilaNo.GameSceneObj)translator.GetObject(L, 2, typeof(BrilaNo.GameSceneObj));
                    int gen_param_mask = LuaAPI.xlua_tointeger(L, 3);
                    
                    
                    var gen_ret = gen_to_be_invoked.AddRecord( ref gen_param_record, gen_param_mask );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    translator.Push(L, gen_param_record);
                        
                    
                    
                    
                    return 2;
                }
                if(LuaAPI.lua_gettop(L) == 3 && translator.Assignable<BrilaNo.GameScene>(L, 2) && LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3))
                {
                    BrilaNo.GameScene gen_param_record = (BrilaNo.GameScene)translator.GetObject(L, 2, typeof(BrilaNo.GameScene));
                    int gen_param_mask = LuaAPI.xlua_tointeger(L, 3);
                    
                    
                    var gen_ret = gen_to_be_invoked.AddRecord( ref gen_param_record, gen_param_mask );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    translator.Push(L, gen_param_record);
                        
                    
                    
                    
                    return 2;
                }
                
            }
            
            
            
            
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to BrilaNo.GameReceiver.AddRecord!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_RecvRecordGrid(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BrilaNo.GameReceiver gen_to_be_invoked = (BrilaNo.GameReceiver)translator.FastGetCSObj(L, 1);
                BrilaNo.GameRecord gen_param_record = (BrilaNo.GameRecord)translator.GetObject(L, 2, typeof(BrilaNo.GameRecord));
                int gen_param_col = LuaAPI.xlua_tointeger(L, 3);
                int gen_param_row = LuaAPI.xlua_tointeger(L, 4);
                int gen_param_old_row = LuaAPI.xlua_tointeger(L, 5);
                int gen_param_row_data_size = LuaAPI.xlua_tointeger(L, 6);
                SysUtils.StreamByteReader gen_param_reader = (SysUtils.StreamByteReader)translator.GetObject(L, 7, typeof(SysUtils.StreamByteReader));
                int gen_param_data_size = LuaAPI.xlua_tointeger(L, 8);
                
                
                
                    bool gen_ret = gen_to_be_invoked.RecvRecordGrid( ref gen_param_record, gen_param_col, gen_param_row, gen_param_old_row, gen_param_row_data_size, ref gen_param_reader, gen_param_data_size );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    translator.Push(L, gen_param_record);
                        
                    translator.Push(L, gen_param_reader);
                    
                    
                    
                    return 3;
                
                
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetSimpleProtocal(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BrilaNo.GameReceiver gen_to_be_invoked = (BrilaNo.GameReceiver)translator.FastGetCSObj(L, 1);
                bool gen_param_use = LuaAPI.lua_toboolean(L, 2);
                
                
                
                gen_to_be_invoked.SetSimpleProtocal( gen_param_use );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetBeatType(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BrilaNo.GameReceiver gen_to_be_invoked = (BrilaNo.GameReceiver)translator.FastGetCSObj(L, 1);
                uint gen_param_val = LuaAPI.xlua_touint(L, 2);
                
                
                
                gen_to_be_invoked.SetBeatType( gen_param_val );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetBeatInterval(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BrilaNo.GameReceiver gen_to_be_invoked = (BrilaNo.GameReceiver)translator.FastGetCSObj(L, 1);
                uint gen_param_val = LuaAPI.xlua_touint(L, 2);
                
                
                
                gen_to_be_invoked.SetBeatInterval( gen_param_val );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetCheckInterval(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BrilaNo.GameReceiver gen_to_be_invoked = (BrilaNo.GameReceiver)translator.FastGetCSObj(L, 1);
                uint gen_param_val = LuaAPI.xlua_touint(L, 2);
                
                
                
                gen_to_be_invoked.SetCheckInterval( gen_param_val );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetBeatType(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BrilaNo.GameReceiver gen_to_be_invoked = (BrilaNo.GameReceiver)translator.FastGetCSObj(L, 1);
                
                    uint gen_ret = gen_to_be_invoked.GetBeatType(  );
                    LuaAPI.xlua_pushuint(L, gen_ret);
                
                
                
                return 1;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetBeatInterval(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BrilaNo.GameReceiver gen_to_be_invoked = (BrilaNo.GameReceiver)translator.FastGetCSObj(L, 1);
                
                    uint gen_ret = gen_to_be_invoked.GetBeatInterval(  );
                    LuaAPI.xlua_pushuint(L, gen_ret);
                
                
                
                return 1;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetCheckInterval(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BrilaNo.GameReceiver gen_to_be_invoked = (BrilaNo.GameReceiver)translator.FastGetCSObj(L, 1);
                
                    uint gen_ret = gen_to_be_invoked.GetCheckInterval(  );
                    LuaAPI.xlua_pushuint(L, gen_ret);
                
                
                
                return 1;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetPropertyTableMd5(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BrilaNo.GameReceiver gen_to_be_invoked = (BrilaNo.GameReceiver)translator.FastGetCSObj(L, 1);
                byte[] gen_param_value = LuaAPI.lua_tobytes(L, 2);
                
                
                
                gen_to_be_invoked.SetPropertyTableMd5( gen_param_value );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetPropertyTableMd5(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BrilaNo.GameReceiver gen_to_be_invoked = (BrilaNo.GameReceiver)translator.FastGetCSObj(L, 1);
                
                    string gen_ret = gen_to_be_invoked.GetPropertyTableMd5(  );
                    LuaAPI.lua_pushstring(L, gen_ret);
                
                
                
                return 1;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetRecordTableMd5(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BrilaNo.GameReceiver gen_to_be_invoked = (BrilaNo.GameReceiver)translator.FastGetCSObj(L, 1);
                byte[] gen_param_value = LuaAPI.lua_tobytes(L, 2);
                
                
                
                gen_to_be_invoked.SetRecordTableMd5( gen_param_value );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetRecordTableMd5(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BrilaNo.GameReceiver gen_to_be_invoked = (BrilaNo.GameReceiver)translator.FastGetCSObj(L, 1);
                
                    string gen_ret = gen_to_be_invoked.GetRecordTableMd5(  );
                    LuaAPI.lua_pushstring(L, gen_ret);
                
                
                
                return 1;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetGameClient(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BrilaNo.GameReceiver gen_to_be_invoked = (BrilaNo.GameReceiver)translator.FastGetCSObj(L, 1);
                BrilaNo.GameClient gen_param_client = (BrilaNo.GameClient)translator.GetObject(L, 2, typeof(BrilaNo.GameClient));
                
                
                
                gen_to_be_invoked.SetGameClient( gen_param_client );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetGameMsgHander(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BrilaNo.GameReceiver gen_to_be_invoked = (BrilaNo.GameReceiver)translator.FastGetCSObj(L, 1);
                BrilaNo.Interface.IGameMsgHander gen_param_gmh = (BrilaNo.Interface.IGameMsgHander)translator.GetObject(L, 2, typeof(BrilaNo.Interface.IGameMsgHander));
                
                
                
                gen_to_be_invoked.SetGameMsgHander( gen_param_gmh );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetGameMsgHandler(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BrilaNo.GameReceiver gen_to_be_invoked = (BrilaNo.GameReceiver)translator.FastGetCSObj(L, 1);
                BrilaNo.Interface.IGameMsgHander gen_ret = gen_to_be_invoked.GetGameMsgHandler(  );
                translator.PushAny(L, gen_ret);
                    
                
                
                
                return 1;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetCustomHandler(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BrilaNo.GameReceiver gen_to_be_invoked = (BrilaNo.GameReceiver)translator.FastGetCSObj(L, 1);
                BrilaNo.Interface.ICustomHandler gen_param_ch = (BrilaNo.Interface.ICustomHandler)translator.GetObject(L, 2, typeof(BrilaNo.Interface.ICustomHandler));
                
                
                
                gen_to_be_invoked.SetCustomHandler( gen_param_ch );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetCustomHandler(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BrilaNo.GameReceiver gen_to_be_invoked = (BrilaNo.GameReceiver)translator.FastGetCSObj(L, 1);
                BrilaNo.Interface.ICustomHandler gen_ret = gen_to_be_invoked.GetCustomHandler(  );
                translator.PushAny(L, gen_ret);
                    
                
                
                
                return 1;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetMaxCustomArguments(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BrilaNo.GameReceiver gen_to_be_invoked = (BrilaNo.GameReceiver)translator.FastGetCSObj(L, 1);
                int gen_param_max = LuaAPI.xlua_tointeger(L, 2);
                
                
                
                gen_to_be_invoked.SetMaxCustomArguments( gen_param_max );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetMaxCustomArguments(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BrilaNo.GameReceiver gen_to_be_invoked = (BrilaNo.GameReceiver)translator.FastGetCSObj(L, 1);
                
                    int gen_ret = gen_to_be_invoked.GetMaxCustomArguments(  );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
                
                
                
                return 1;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ClearRoles(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BrilaNo.GameReceiver gen_to_be_invoked = (BrilaNo.GameReceiver)translator.FastGetCSObj(L, 1);
            
                gen_to_be_invoked.ClearRoles(  );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ClearPropertyTable(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BrilaNo.GameReceiver gen_to_be_invoked = (BrilaNo.GameReceiver)translator.FastGetCSObj(L, 1);
            
                gen_to_be_invoked.ClearPropertyTable(  );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ClearRecordTable(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BrilaNo.GameReceiver gen_to_be_invoked = (BrilaNo.GameReceiver)translator.FastGetCSObj(L, 1);
            
                gen_to_be_invoked.ClearRecordTable(  );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_AddRoleData(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BrilaNo.GameReceiver gen_to_be_invoked = (BrilaNo.GameReceiver)translator.FastGetCSObj(L, 1);
                int gen_param_role_ind = LuaAPI.xlua_tointeger(L, 2);
                BrilaNo.RoleData gen_param_data = (BrilaNo.RoleData)translator.GetObject(L, 3, typeof(BrilaNo.RoleData));
                
                
                
                    gen_to_be_invoked.AddRoleData( gen_param_role_ind, ref gen_param_data );
                    translator.Push(L, gen_param_data);
                        
                    
                    
                    return 1;
                
                
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_AddPropData(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BrilaNo.GameReceiver gen_to_be_invoked = (BrilaNo.GameReceiver)translator.FastGetCSObj(L, 1);
                int gen_param_prop_ind = LuaAPI.xlua_tointeger(L, 2);
                BrilaNo.PropData gen_param_data;translator.Get(L, 3, out gen_param_data);
                
                
                
                    gen_to_be_invoked.AddPropData( gen_param_prop_ind, ref gen_param_data );
                    translator.Push(L, gen_param_data);
                        
                    translator.Update(L, 3, gen_param_data);
                    
                    
                    
                    return 1;
                
                
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_AddRecData(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BrilaNo.GameReceiver gen_to_be_invoked = (BrilaNo.GameReceiver)translator.FastGetCSObj(L, 1);
                int gen_param_rec_ind = LuaAPI.xlua_tointeger(L, 2);
                BrilaNo.RecData gen_param_data = (BrilaNo.RecData)translator.GetObject(L, 3, typeof(BrilaNo.RecData));
                
                
                
                    gen_to_be_invoked.AddRecData( gen_param_rec_ind, ref gen_param_data );
                    translator.Push(L, gen_param_data);
                        
                    
                    
                    return 1;
                
                
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_RegisterCallBack(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BrilaNo.GameReceiver gen_to_be_invoked = (BrilaNo.GameReceiver)translator.FastGetCSObj(L, 1);
                BrilaNo.SocketEvent gen_param_event;translator.Get(L, 2, out gen_param_event);
                BrilaNo.Interface.CallBack gen_param_cb = translator.GetDelegate<BrilaNo.Interface.CallBack>(L, 3);
                
                
                
                    bool gen_ret = gen_to_be_invoked.RegisterCallBack( gen_param_event, gen_param_cb );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                        
                    
                    
                    return 1;
                
                
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_RemoveCallBack(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BrilaNo.GameReceiver gen_to_be_invoked = (BrilaNo.GameReceiver)translator.FastGetCSObj(L, 1);
                BrilaNo.SocketEvent gen_param_event;translator.Get(L, 2, out gen_param_event);
                
                
                
                    bool gen_ret = gen_to_be_invoked.RemoveCallBack( gen_param_event );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                        
                    
                    
                    return 1;
                
                
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Excute_CallBack(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BrilaNo.GameReceiver gen_to_be_invoked = (BrilaNo.GameReceiver)translator.FastGetCSObj(L, 1);
                BrilaNo.SocketEvent gen_param_event;translator.Get(L, 2, out gen_param_event);
                SysUtils.VarList gen_param_params = (SysUtils.VarList)translator.GetObject(L, 3, typeof(SysUtils.VarList));
                
                
                
                    bool gen_ret = gen_to_be_invoked.Excute_CallBack( gen_param_event, gen_param_params );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                        
                    
                    
                    return 1;
                
                
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetRecDataByIndex(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BrilaNo.GameReceiver gen_to_be_invoked = (BrilaNo.GameReceiver)translator.FastGetCSObj(L, 1);
                int gen_param_index = LuaAPI.xlua_tointeger(L, 2);
                
                
                
                    BrilaNo.RecData gen_ret = gen_to_be_invoked.GetRecDataByIndex( gen_param_index );
                    translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                
                
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetPropDataByIndex(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BrilaNo.GameReceiver gen_to_be_invoked = (BrilaNo.GameReceiver)translator.FastGetCSObj(L, 1);
                int gen_param_index = LuaAPI.xlua_tointeger(L, 2);
                
                
                
                    BrilaNo.PropData gen_ret = gen_to_be_invoked.GetPropDataByIndex( gen_param_index );
                    translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                
                
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetRoleCount(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BrilaNo.GameReceiver gen_to_be_invoked = (BrilaNo.GameReceiver)translator.FastGetCSObj(L, 1);
                
                    int gen_ret = gen_to_be_invoked.GetRoleCount(  );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
                
                
                
                return 1;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetRoleInfoCount(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BrilaNo.GameReceiver gen_to_be_invoked = (BrilaNo.GameReceiver)translator.FastGetCSObj(L, 1);
                
                    int gen_ret = gen_to_be_invoked.GetRoleInfoCount(  );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
                
                
                
                return 1;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetRoleIndex(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BrilaNo.GameReceiver gen_to_be_invoked = (BrilaNo.GameReceiver)translator.FastGetCSObj(L, 1);
                int gen_param_data_ind = LuaAPI.xlua_tointeger(L, 2);
                
                
                
                    int gen_ret = gen_to_be_invoked.GetRoleIndex( gen_param_data_ind );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
                
                
                
                return 1;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetRoleSysFlags(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BrilaNo.GameReceiver gen_to_be_invoked = (BrilaNo.GameReceiver)translator.FastGetCSObj(L, 1);
                int gen_param_ind = LuaAPI.xlua_tointeger(L, 2);
                
                
                
                    int gen_ret = gen_to_be_invoked.GetRoleSysFlags( gen_param_ind );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
                
                
                
                return 1;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetServerInfo(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BrilaNo.GameReceiver gen_to_be_invoked = (BrilaNo.GameReceiver)translator.FastGetCSObj(L, 1);
                int gen_param_ind = LuaAPI.xlua_tointeger(L, 2);
                
                
                
                    string gen_ret = gen_to_be_invoked.GetServerInfo( gen_param_ind );
                    LuaAPI.lua_pushstring(L, gen_ret);
                
                
                
                return 1;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetRoleName(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BrilaNo.GameReceiver gen_to_be_invoked = (BrilaNo.GameReceiver)translator.FastGetCSObj(L, 1);
                int gen_param_ind = LuaAPI.xlua_tointeger(L, 2);
                
                
                
                    string gen_ret = gen_to_be_invoked.GetRoleName( gen_param_ind );
                    LuaAPI.lua_pushstring(L, gen_ret);
                
                
                
                return 1;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetRolePara(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BrilaNo.GameReceiver gen_to_be_invoked = (BrilaNo.GameReceiver)translator.FastGetCSObj(L, 1);
                int gen_param_ind = LuaAPI.xlua_tointeger(L, 2);
                
                
                
                    string gen_ret = gen_to_be_invoked.GetRolePara( gen_param_ind );
                    LuaAPI.lua_pushstring(L, gen_ret);
                
                
                
                return 1;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetRoleDeleted(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BrilaNo.GameReceiver gen_to_be_invoked = (BrilaNo.GameReceiver)translator.FastGetCSObj(L, 1);
                int gen_param_ind = LuaAPI.xlua_tointeger(L, 2);
                
                
                
                    int gen_ret = gen_to_be_invoked.GetRoleDeleted( gen_param_ind );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
                
                
                
                return 1;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetRoleDeleteTime(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BrilaNo.GameReceiver gen_to_be_invoked = (BrilaNo.GameReceiver)translator.FastGetCSObj(L, 1);
                int gen_param_ind = LuaAPI.xlua_tointeger(L, 2);
                
                
                
                    double gen_ret = gen_to_be_invoked.GetRoleDeleteTime( gen_param_ind );
                    LuaAPI.lua_pushnumber(L, gen_ret);
                
                
                
                return 1;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetRoleInfo(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BrilaNo.GameReceiver gen_to_be_invoked = (BrilaNo.GameReceiver)translator.FastGetCSObj(L, 1);
                SysUtils.VarList gen_param_propList = (SysUtils.VarList)translator.GetObject(L, 2, typeof(SysUtils.VarList));
                SysUtils.VarList gen_param_recList = (SysUtils.VarList)translator.GetObject(L, 3, typeof(SysUtils.VarList));
                
                
                
                gen_to_be_invoked.GetRoleInfo( ref gen_param_propList, ref gen_param_recList );
                translator.Push(L, gen_param_propList);
                    
                translator.Push(L, gen_param_recList);
                    
                
                
                
                return 2;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GerPropertyName(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BrilaNo.GameReceiver gen_to_be_invoked = (BrilaNo.GameReceiver)translator.FastGetCSObj(L, 1);
                int gen_param_ind = LuaAPI.xlua_tointeger(L, 2);
                
                
                
                    string gen_ret = gen_to_be_invoked.GerPropertyName( gen_param_ind );
                    LuaAPI.lua_pushstring(L, gen_ret);
                
                
                
                return 1;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_RecvProperty(RealStatePtr L)
        {
            try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BrilaNo.GameReceiver gen_to_be_invoked = (BrilaNo.GameReceiver)translator.FastGetCSObj(L, 1);
            
            
            
            {
                
                if(LuaAPI.lua_gettop(L) == 5 && translator.Assignable<BrilaNo.GameObj>(L, 2) && translator.Assignable<SysUtils.StreamByteReader>(L, 3) && LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 4) && LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 5))
                {
                    BrilaNo.GameObj gen_param_object = (BrilaNo.GameObj)translator.GetObject(L, 2, typeof(BrilaNo.GameObj));
                    SysUtils.StreamByteReader gen_param_reader = (SysUtils.StreamByteReader)translator.GetObject(L, 3, typeof(SysUtils.StreamByteReader));
                    int gen_param_data_size = LuaAPI.xlua_tointeger(L, 4);
                    bool gen_param_only_view = LuaAPI.lua_toboolean(L, 5);
                    
                    
                    var gen_ret = gen_to_be_invoked.RecvProperty( ref gen_param_object, ref gen_param_reader, gen_param_data_size, gen_param_only_view );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    translator.Push(L, gen_param_object);
                        
                    translator.Push(L, gen_param_reader);
                    
                    
                    
                    return 3;
                }
                if(LuaAPI.lua_gettop(L) == 5 && translator.Assignable<BrilaNo.GameView>(L, 2) && translator.Assignable<SysUtils.StreamByteReader>(L, 3) && LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 4) && LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 5))
                {
                    BrilaNo.GameView gen_param_object = (BrilaNo.GameView)translator.GetObject(L, 2, typeof(BrilaNo.GameView));
                    SysUtils.StreamByteReader gen_param_reader = (SysUtils.StreamByteReader)translator.GetObject(L, 3, typeof(SysUtils.StreamByteReader));
                    int gen_param_data_size = LuaAPI.xlua_tointeger(L, 4);
                    bool gen_param_only_view = LuaAPI.lua_toboolean(L, 5);
                    
                    
                    var gen_ret = gen_to_be_invoked.RecvProperty( ref gen_param_object, ref gen_param_reader, gen_param_data_size, gen_param_only_view );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    translator.Push(L, gen_param_object);
                        
                    translator.Push(L, gen_param_reader);
                    
                    
                    
                    return 3;
                }
                if(LuaAPI.lua_gettop(L) == 5 && translator.Assignable<BrilaNo.GameScene>(L, 2) && translator.Assignable<SysUtils.StreamByteReader>(L, 3) && LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 4) && LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 5))
                {
                    BrilaNo.GameScene gen_param_object = (BrilaNo.GameScene)translator.GetObject(L, 2, typeof(BrilaNo.GameScene));
                    SysUtils.StreamByteReader gen_param_reader = (SysUtils.StreamByteReader)translator.GetObject(L, 3, typeof(SysUtils.StreamByteReader));
                    int gen_param_data_size = LuaAPI.xlua_tointeger(L, 4);
                    bool gen_param_only_view = LuaAPI.lua_toboolean(L, 5);
                    
                    
                    var gen_ret = gen_to_be_invoked.RecvProperty( ref gen_param_object, ref gen_param_reader, gen_param_data_size, gen_param_only_view );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    translator.Push(L, gen_param_object);
                        
                    translator.Push(L, gen_param_reader);
                    
                    
                    
                    return 3;
                }
                if(LuaAPI.lua_gettop(L) == 5 && translator.Assignable<BrilaNo.GameSceneObj>(L, 2) && translator.Assignable<SysUtils.StreamByteReader>(L, 3) && LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 4) && LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 5))
                {
                    BrilaNo.GameSceneObj gen_param_object = (BrilaNo.GameSceneObj)translator.GetObject(L, 2, typeof(BrilaNo.GameSceneObj));
                    SysUtils.StreamByteReader gen_param_reader = (SysUtils.StreamByteReader)translator.GetObject(L, 3, typeof(SysUtils.StreamByteReader));
                    int gen_param_data_size = LuaAPI.xlua_tointeger(L, 4);
                    bool gen_param_only_view = LuaAPI.lua_toboolean(L, 5);
                    
                    
                    var gen_ret = gen_to_be_invoked.RecvProperty( ref gen_param_object, ref gen_param_reader, gen_param_data_size, gen_param_only_view );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    translator.Push(L, gen_param_object);
                        
                    translator.Push(L, gen_param_reader);
                    
                    
                    
                    return 3;
                }
                
            }
            
            
            
            
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to BrilaNo.GameReceiver.RecvProperty!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_RecvViewProperty(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BrilaNo.GameReceiver gen_to_be_invoked = (BrilaNo.GameReceiver)translator.FastGetCSObj(L, 1);
                string gen_param_view_ident = LuaAPI.lua_tostring(L, 2);
                BrilaNo.GameViewObj gen_param_object = (BrilaNo.GameViewObj)translator.GetObject(L, 3, typeof(BrilaNo.GameViewObj));
                SysUtils.StreamByteReader gen_param_reader = (SysUtils.StreamByteReader)translator.GetObject(L, 4, typeof(SysUtils.StreamByteReader));
                int gen_param_data_size = LuaAPI.xlua_tointeger(L, 5);
                bool gen_param_only_view = LuaAPI.lua_toboolean(L, 6);
                
                
                
                    bool gen_ret = gen_to_be_invoked.RecvViewProperty( gen_param_view_ident, ref gen_param_object, ref gen_param_reader, gen_param_data_size, gen_param_only_view );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    translator.Push(L, gen_param_object);
                        
                    translator.Push(L, gen_param_reader);
                    
                    
                    
                    return 3;
                
                
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetRecordName(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BrilaNo.GameReceiver gen_to_be_invoked = (BrilaNo.GameReceiver)translator.FastGetCSObj(L, 1);
                int gen_param_ind = LuaAPI.xlua_tointeger(L, 2);
                
                
                
                    string gen_ret = gen_to_be_invoked.GetRecordName( gen_param_ind );
                    LuaAPI.lua_pushstring(L, gen_ret);
                
                
                
                return 1;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetSceneObj(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BrilaNo.GameReceiver gen_to_be_invoked = (BrilaNo.GameReceiver)translator.FastGetCSObj(L, 1);
                SysUtils.ObjID gen_param_objID;translator.Get(L, 2, out gen_param_objID);
                
                
                
                    BrilaNo.GameSceneObj gen_ret = gen_to_be_invoked.GetSceneObj( gen_param_objID );
                    translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                
                
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ClearMunus(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BrilaNo.GameReceiver gen_to_be_invoked = (BrilaNo.GameReceiver)translator.FastGetCSObj(L, 1);
            
                gen_to_be_invoked.ClearMunus(  );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetMenuCount(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BrilaNo.GameReceiver gen_to_be_invoked = (BrilaNo.GameReceiver)translator.FastGetCSObj(L, 1);
                
                    int gen_ret = gen_to_be_invoked.GetMenuCount(  );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
                
                
                
                return 1;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetMenuType(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BrilaNo.GameReceiver gen_to_be_invoked = (BrilaNo.GameReceiver)translator.FastGetCSObj(L, 1);
                int gen_param_ind = LuaAPI.xlua_tointeger(L, 2);
                
                
                
                    int gen_ret = gen_to_be_invoked.GetMenuType( gen_param_ind );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
                
                
                
                return 1;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetMenuMark(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BrilaNo.GameReceiver gen_to_be_invoked = (BrilaNo.GameReceiver)translator.FastGetCSObj(L, 1);
                int gen_param_ind = LuaAPI.xlua_tointeger(L, 2);
                
                
                
                    int gen_ret = gen_to_be_invoked.GetMenuMark( gen_param_ind );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
                
                
                
                return 1;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetMenuContent(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BrilaNo.GameReceiver gen_to_be_invoked = (BrilaNo.GameReceiver)translator.FastGetCSObj(L, 1);
                int gen_param_ind = LuaAPI.xlua_tointeger(L, 2);
                
                
                
                    string gen_ret = gen_to_be_invoked.GetMenuContent( gen_param_ind );
                    LuaAPI.lua_pushstring(L, gen_ret);
                
                
                
                return 1;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_AddMenuData(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BrilaNo.GameReceiver gen_to_be_invoked = (BrilaNo.GameReceiver)translator.FastGetCSObj(L, 1);
                int gen_param_ind = LuaAPI.xlua_tointeger(L, 2);
                BrilaNo.MenuData gen_param_data = (BrilaNo.MenuData)translator.GetObject(L, 3, typeof(BrilaNo.MenuData));
                
                
                
                    bool gen_ret = gen_to_be_invoked.AddMenuData( gen_param_ind, ref gen_param_data );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    translator.Push(L, gen_param_data);
                        
                    
                    
                    return 2;
                
                
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ClearAll(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BrilaNo.GameReceiver gen_to_be_invoked = (BrilaNo.GameReceiver)translator.FastGetCSObj(L, 1);
                
                    bool gen_ret = gen_to_be_invoked.ClearAll(  );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                
                
                
                return 1;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ProcessMsg(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BrilaNo.GameReceiver gen_to_be_invoked = (BrilaNo.GameReceiver)translator.FastGetCSObj(L, 1);
                byte[] gen_param_msg = LuaAPI.lua_tobytes(L, 2);
                int gen_param_len = LuaAPI.xlua_tointeger(L, 3);
                
                
                
                gen_to_be_invoked.ProcessMsg( gen_param_msg, gen_param_len );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_DumpMsgStat(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BrilaNo.GameReceiver gen_to_be_invoked = (BrilaNo.GameReceiver)translator.FastGetCSObj(L, 1);
                string gen_param_file_name = LuaAPI.lua_tostring(L, 2);
                
                
                
                    bool gen_ret = gen_to_be_invoked.DumpMsgStat( gen_param_file_name );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                
                
                
                return 1;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        
        
    }
}
