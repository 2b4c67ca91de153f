/*
 * Exposes GuildData to Lua through xLua. __Register fills two sets of tables: the instance tables
 * get the Init method, and the class tables get 35 static functions, 18 static getters and 18
 * matching setters, each name bound to a static callback further down. Every callback has the same
 * shape. It finds the ObjectTranslator for the Lua state, reads arguments from fixed stack slots,
 * calls the matching GuildData member, pushes any result and returns the number of values it
 * pushed. Each callback wraps its work in a try block whose catch turns a C# exception into a Lua
 * error carrying the exception text.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// The wrapper holds no state of its own. Each member is a static callback whose int return
    /// value is the number of results it leaves on the Lua stack for the caller.
    /// </summary>
    public class GuildDataWrap
    {
        /// <summary>
        /// Builds the object and class tables for GuildData on the Lua state L. RegisterFunc finds
        /// its target table through fixed stack offsets (METHOD_IDX, CLS_IDX, GETTER_IDX,
        /// SETTER_IDX). Those offsets only point at the right tables between the matching Begin and
        /// End calls. A registration must therefore stay inside its own Begin/End pair, and the
        /// object pair must be closed before the class pair opens.
        /// </summary>
        public static void __Register(System.IntPtr L)
        {
            // The same translator is handed to the Begin and End calls, so both sections convert
            // values for this one Lua state.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(GuildData);
            // The counts size the object tables: 0 metamethods, 2 methods (Init and its base proxy
            // below), 0 getters and 0 setters. Adding an instance member means raising the
            // matching count. The final -1 passes no type id.
            Utils.BeginObjectRegister(type, L, translator, 0, 2, 0, 0, -1);
            
			// Lua reaches this through an instance with colon syntax, obj:Init(), which places the
			// instance at stack index 1 where _m_Init reads it.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Init", _m_Init);
			
			// No generated callback backs this name. The false flag marks it as an instance
			// member, and xLua resolves it lazily, by reflection, when Lua first looks it up.
			Utils.RegisterLazyFunc(L, Utils.METHOD_IDX, "<>xLuaBaseProxy_Init", type, LazyMemberTypes.Method, false);
			
			
			// Closes the object section. The null arguments supply none of the optional extra
			// handlers this call accepts.
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            // __CreateInstance becomes the constructor that Lua reaches by calling the class
            // table. The 36 sizes the class table for the 35 static functions registered below,
            // with one more slot. The two 18s match the 18 getters and 18 setters registered after
            // them. Keep these numbers in step when adding static members.
            Utils.BeginClassRegister(type, L, __CreateInstance, 36, 18, 18);
			// Static functions go on the class table (CLS_IDX), so Lua calls them with a dot on
			// the class, not a colon on an instance. Their first argument therefore sits at stack
			// index 1, with no self object before it.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetGuildPositionData", _m_GetGuildPositionData_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetGuildPositionList", _m_GetGuildPositionList_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetFlagList", _m_GetFlagList_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetFlagData", _m_GetFlagData_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetMainItemList", _m_GetMainItemList_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetGuildTaskDataByTaskId", _m_GetGuildTaskDataByTaskId_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetGuildTaskData", _m_GetGuildTaskData_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetGuildTaskBaseData", _m_GetGuildTaskBaseData_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetCanTrainLevel", _m_GetCanTrainLevel_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetGuildTrainData", _m_GetGuildTrainData_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetGuildTrainPropData", _m_GetGuildTrainPropData_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetGuildTrainList", _m_GetGuildTrainList_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetWelfareItemList", _m_GetWelfareItemList_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetGuildBuildData", _m_GetGuildBuildData_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetGuildBuildMaxLevel", _m_GetGuildBuildMaxLevel_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetGuildBuildTypesData", _m_GetGuildBuildTypesData_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetGuildSetting", _m_GetGuildSetting_xlua_st_);
			// The five Load...Complete functions take a (prefab, userData) pair and push nothing.
			// The other thirty are lookups that each push exactly one value.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "LoadGuildActiveRedpackDataComplete", _m_LoadGuildActiveRedpackDataComplete_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetGuildRedPackActiveData", _m_GetGuildRedPackActiveData_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetGuildMaxRedPackData", _m_GetGuildMaxRedPackData_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetGuildRedPackDataList", _m_GetGuildRedPackDataList_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "LoadGuildRedpackDataComplete", _m_LoadGuildRedpackDataComplete_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetGuildRedPackData", _m_GetGuildRedPackData_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "LoadGuildFastAnswerDataComplete", _m_LoadGuildFastAnswerDataComplete_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetGuildFastAnswerList", _m_GetGuildFastAnswerList_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "LoadGuildBigWageDataComplete", _m_LoadGuildBigWageDataComplete_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetGuildWageItemList", _m_GetGuildWageItemList_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetGuildWage", _m_GetGuildWage_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetGuildWageList", _m_GetGuildWageList_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "LoadGuildWageDataComplete", _m_LoadGuildWageDataComplete_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetGuildMyWageList", _m_GetGuildMyWageList_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetGuildMyWage", _m_GetGuildMyWage_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "LoadGuildGatherDataComplete", _m_LoadGuildGatherDataComplete_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetGatherData", _m_GetGatherData_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetGuildDonateData", _m_GetGuildDonateData_xlua_st_);
			
			
			// Getters and setters share their names. Reading a field such as mFlagList from Lua
			// goes to the GETTER_IDX entry, and assigning it goes to the SETTER_IDX entry.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "mFlagList", _g_get_mFlagList);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mPositionList", _g_get_mPositionList);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mMainItemList", _g_get_mMainItemList);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mTaskItemList", _g_get_mTaskItemList);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mTaskBaseItemList", _g_get_mTaskBaseItemList);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mTrainsList", _g_get_mTrainsList);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mTrainPropsList", _g_get_mTrainPropsList);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mWelfaresList", _g_get_mWelfaresList);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mBuildsList", _g_get_mBuildsList);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mGuildSettingList", _g_get_mGuildSettingList);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mGuildActiveRedpackDataList", _g_get_mGuildActiveRedpackDataList);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mGuildRedpackDataList", _g_get_mGuildRedpackDataList);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mGuildFastAnswerDataList", _g_get_mGuildFastAnswerDataList);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mGuildBigWageDataList", _g_get_mGuildBigWageDataList);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mGuildWageDataList", _g_get_mGuildWageDataList);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mGuildGatherDataList", _g_get_mGuildGatherDataList);
            // Two fields end in Dic rather than List. All 18, whatever the suffix, are Dictionary
            // types, and their key types are spelled out in the setter casts below.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mGuildWelcomeItemDic", _g_get_mGuildWelcomeItemDic);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mGuildDonateDataDic", _g_get_mGuildDonateDataDic);
            
			// Each setter replaces the whole static dictionary reference. It does not merge
			// entries into the existing dictionary.
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "mFlagList", _s_set_mFlagList);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mPositionList", _s_set_mPositionList);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mMainItemList", _s_set_mMainItemList);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mTaskItemList", _s_set_mTaskItemList);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mTaskBaseItemList", _s_set_mTaskBaseItemList);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mTrainsList", _s_set_mTrainsList);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mTrainPropsList", _s_set_mTrainPropsList);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mWelfaresList", _s_set_mWelfaresList);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mBuildsList", _s_set_mBuildsList);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mGuildSettingList", _s_set_mGuildSettingList);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mGuildActiveRedpackDataList", _s_set_mGuildActiveRedpackDataList);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mGuildRedpackDataList", _s_set_mGuildRedpackDataList);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mGuildFastAnswerDataList", _s_set_mGuildFastAnswerDataList);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mGuildBigWageDataList", _s_set_mGuildBigWageDataList);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mGuildWageDataList", _s_set_mGuildWageDataList);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mGuildGatherDataList", _s_set_mGuildGatherDataList);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mGuildWelcomeItemDic", _s_set_mGuildWelcomeItemDic);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mGuildDonateDataDic", _s_set_mGuildDonateDataDic);
			
			// Closes the class section opened by BeginClassRegister, balancing the tables that
			// call placed on the stack.
			Utils.EndClassRegister(type, L, translator);
        }
        
        /// <summary>
        /// The attribute lets this static method be handed to native Lua as a lua_CSFunction on
        /// ahead-of-time compiled platforms such as IL2CPP. Every callback in this class carries it
        /// for the same reason.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // When Lua calls the class table, the table itself is the only value on the stack,
                // so a top of 1 means no constructor arguments were given. A call with one
                // argument raises the top to 2 and skips this branch. It then falls through to the
                // invalid-arguments error.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    // The new instance is pushed, and returning 1 tells Lua the call produced one
                    // result.
                    GuildData gen_ret = new GuildData();
					translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                // Covers the constructor and the push. The message is "c# exception:" followed by
                // the exception's text.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when the argument count did not select the parameterless constructor
            // above.
            return LuaAPI.luaL_error(L, "invalid arguments to GuildData constructor!");
            
        }
        
        
        /// <summary>
        /// Instance callback behind obj:Init(). It takes no arguments beyond the instance itself.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Init(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // FastGetCSObj reads the self object at index 1. If that slot holds a C# object of
			    // another type, the cast throws and the catch reports it as a Lua error.
			    GuildData gen_to_be_invoked = (GuildData)translator.FastGetCSObj(L, 1);
                
                    // Any exception thrown inside GuildData.Init surfaces in Lua as the "c#
                    // exception:" error below. It never reaches the native caller as a C#
                    // exception.
                    gen_to_be_invoked.Init(  );
                
                
                
                // Init returns void, so nothing is pushed and zero results go back to Lua.
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Static lookup by int index. It reads one value from stack index 1, calls
        /// GuildData.GetGuildPositionData, and pushes whatever object comes back.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetGuildPositionData_xlua_st_(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                    // No type check precedes the read. The index is whatever xlua_tointeger makes
                    // of the value at slot 1.
                    int _index = LuaAPI.xlua_tointeger(L, 1);
                    
                        // The returned object goes straight to translator.Push. This wrapper adds
                        // no not-found handling of its own.
                        GuildPositionData gen_ret = GuildData.GetGuildPositionData( _index );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Takes no arguments. Nothing reads the stack, so any values Lua passes are ignored. The
        /// List&lt;GuildPositionData&gt; result is handed to translator.Push, which decides how Lua
        /// sees it.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetGuildPositionList_xlua_st_(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                
                    
                        System.Collections.Generic.List<GuildPositionData> gen_ret = GuildData.GetGuildPositionList(  );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Argument-free like the position list above. It pushes the List&lt;GuildFlagData&gt;
        /// returned by GuildData.GetFlagList as one result.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetFlagList_xlua_st_(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                
                    
                        System.Collections.Generic.List<GuildFlagData> gen_ret = GuildData.GetFlagList(  );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads the flag key as a 64-bit integer with lua_toint64, matching the long parameter of
        /// GetFlagData. mFlagList is also keyed by long, as its setter shows.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetFlagData_xlua_st_(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                    // The (long) cast spells out the conversion of the lua_toint64 result to the
                    // long parameter type.
                    long _index = (long)LuaAPI.lua_toint64(L, 1);
                    
                        GuildFlagData gen_ret = GuildData.GetFlagData( _index );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Argument-free. It pushes the List&lt;GuildMainData&gt; from GuildData.GetMainItemList as
        /// one result.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetMainItemList_xlua_st_(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                
                    
                        System.Collections.Generic.List<GuildMainData> gen_ret = GuildData.GetMainItemList(  );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Looks a task up by task id. The id arrives as a 64-bit integer at index 1 and is passed
        /// unchanged to GetGuildTaskDataByTaskId.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetGuildTaskDataByTaskId_xlua_st_(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                    long _taskId = (long)LuaAPI.lua_toint64(L, 1);
                    
                        GuildTaskData gen_ret = GuildData.GetGuildTaskDataByTaskId( _taskId );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// A second GuildTaskData lookup, taking a long id through GetGuildTaskData. Like the one
        /// above, it reads the key with lua_toint64, so both accept full 64-bit ids from Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetGuildTaskData_xlua_st_(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                    long _id = (long)LuaAPI.lua_toint64(L, 1);
                    
                        GuildTaskData gen_ret = GuildData.GetGuildTaskData( _id );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Unlike the two task lookups above, this one reads its id with xlua_tointeger, because
        /// GetGuildTaskBaseData takes an int. The C# method's parameter type decides which reader
        /// each wrapper uses.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetGuildTaskBaseData_xlua_st_(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                    int _id = LuaAPI.xlua_tointeger(L, 1);
                    
                        GuildTaskBaseData gen_ret = GuildData.GetGuildTaskBaseData( _id );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Returns a plain int, so the result is pushed with xlua_pushinteger and the translator is
        /// never looked up. This method and GetGuildBuildMaxLevel are the only static callbacks
        /// here without a translator. For example, an int result from GetCanTrainLevel(3) reaches
        /// Lua as a Lua integer with no object wrapping.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetCanTrainLevel_xlua_st_(System.IntPtr L)
        {
            try {
                
                    int _index = LuaAPI.xlua_tointeger(L, 1);
                    
                        int gen_ret = GuildData.GetCanTrainLevel( _index );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    
                    
                    return 1;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Int-index lookup returning a GuildTrainsData. mTrainsList, per its setter, is also a
        /// Dictionary keyed by int.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetGuildTrainData_xlua_st_(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                    int _index = LuaAPI.xlua_tointeger(L, 1);
                    
                        GuildTrainsData gen_ret = GuildData.GetGuildTrainData( _index );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads a level as an int from index 1 and passes it to GetGuildTrainPropData. The
        /// resulting GuildTrainPropData is pushed through the translator.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetGuildTrainPropData_xlua_st_(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                    int _nLevel = LuaAPI.xlua_tointeger(L, 1);
                    
                        GuildTrainPropData gen_ret = GuildData.GetGuildTrainPropData( _nLevel );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Argument-free. It pushes the List&lt;GuildTrainsData&gt; from GetGuildTrainList as one
        /// result.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetGuildTrainList_xlua_st_(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                
                    
                        System.Collections.Generic.List<GuildTrainsData> gen_ret = GuildData.GetGuildTrainList(  );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Argument-free. It pushes the List&lt;GuildWelfareData&gt; from GetWelfareItemList as one
        /// result.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetWelfareItemList_xlua_st_(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                
                    
                        System.Collections.Generic.List<GuildWelfareData> gen_ret = GuildData.GetWelfareItemList(  );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// The only static callback here with two arguments. The small type comes from index 1 and
        /// the level from index 2, so argument order in Lua matters. A call with (2, 5) passes
        /// nSmallType 2 and nLevel 5. No check here confirms that both values were supplied.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetGuildBuildData_xlua_st_(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                    int _nSmallType = LuaAPI.xlua_tointeger(L, 1);
                    int _nLevel = LuaAPI.xlua_tointeger(L, 2);
                    
                        GuildBuildBaseData gen_ret = GuildData.GetGuildBuildData( _nSmallType, _nLevel );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Like GetCanTrainLevel, it pushes an int directly with xlua_pushinteger, so no translator
        /// is needed. It reads the small type from index 1, just as GetGuildBuildData does.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetGuildBuildMaxLevel_xlua_st_(System.IntPtr L)
        {
            try {
                
                    int _nSmallType = LuaAPI.xlua_tointeger(L, 1);
                    
                        int gen_ret = GuildData.GetGuildBuildMaxLevel( _nSmallType );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    
                    
                    return 1;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Argument-free. It returns a List&lt;int&gt; rather than data objects, pushed through the
        /// translator like the other lists.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetGuildBuildTypesData_xlua_st_(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                
                    
                        System.Collections.Generic.List<int> gen_ret = GuildData.GetGuildBuildTypesData(  );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Argument-free. It pushes the single GuildSettingData that GetGuildSetting returns, not a
        /// list or dictionary.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetGuildSetting_xlua_st_(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                
                    
                        GuildSettingData gen_ret = GuildData.GetGuildSetting(  );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Forwards a (prefab, userData) pair from Lua to LoadGuildActiveRedpackDataComplete. The
        /// C# method is void, so zero results are returned.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_LoadGuildActiveRedpackDataComplete_xlua_st_(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                    // GetObject converts slot 1 toward UnityEngine.Object. The explicit cast
                    // throws if the conversion yields an object of another type, and the catch
                    // reports that as a Lua error.
                    UnityEngine.Object _prefab = (UnityEngine.Object)translator.GetObject(L, 1, typeof(UnityEngine.Object));
                    // userData is requested as a plain object, so any Lua value the translator can
                    // convert is accepted. No further narrowing happens here.
                    object _userData = translator.GetObject(L, 2, typeof(object));
                    
                    GuildData.LoadGuildActiveRedpackDataComplete( _prefab, _userData );
                    
                    
                    
                    return 0;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Looks up active red-pack data by a 64-bit id read with lua_toint64.
        /// mGuildActiveRedpackDataList is also keyed by long.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetGuildRedPackActiveData_xlua_st_(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                    long _activeId = (long)LuaAPI.lua_toint64(L, 1);
                    
                        GuildActiveRedpackData gen_ret = GuildData.GetGuildRedPackActiveData( _activeId );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Argument-free. It pushes the single GuildActiveRedpackData from GetGuildMaxRedPackData.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetGuildMaxRedPackData_xlua_st_(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                
                    
                        GuildActiveRedpackData gen_ret = GuildData.GetGuildMaxRedPackData(  );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Argument-free. Its list holds GuildActiveRedpackData items, the same type as the two
        /// lookups above, not GuildRedpackData.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetGuildRedPackDataList_xlua_st_(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                
                    
                        System.Collections.Generic.List<GuildActiveRedpackData> gen_ret = GuildData.GetGuildRedPackDataList(  );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Same (prefab, userData) forwarding shape as the other Load...Complete callbacks. Slot 1
        /// must convert to UnityEngine.Object, slot 2 may be any convertible value, and nothing is
        /// pushed back.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_LoadGuildRedpackDataComplete_xlua_st_(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                    UnityEngine.Object _prefab = (UnityEngine.Object)translator.GetObject(L, 1, typeof(UnityEngine.Object));
                    object _userData = translator.GetObject(L, 2, typeof(object));
                    
                    GuildData.LoadGuildRedpackDataComplete( _prefab, _userData );
                    
                    
                    
                    return 0;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Looks up a single GuildRedpackData by a long id. This is a different result type from
        /// GetGuildRedPackActiveData, though both read a 64-bit key from slot 1.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetGuildRedPackData_xlua_st_(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                    long _redpackId = (long)LuaAPI.lua_toint64(L, 1);
                    
                        GuildRedpackData gen_ret = GuildData.GetGuildRedPackData( _redpackId );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Forwards (prefab, userData) to LoadGuildFastAnswerDataComplete. A bad prefab argument
        /// fails in the cast before the C# method runs.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_LoadGuildFastAnswerDataComplete_xlua_st_(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                    UnityEngine.Object _prefab = (UnityEngine.Object)translator.GetObject(L, 1, typeof(UnityEngine.Object));
                    object _userData = translator.GetObject(L, 2, typeof(object));
                    
                    GuildData.LoadGuildFastAnswerDataComplete( _prefab, _userData );
                    
                    
                    
                    return 0;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Argument-free. It pushes the List&lt;GuildFastAnswerData&gt; from
        /// GetGuildFastAnswerList.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetGuildFastAnswerList_xlua_st_(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                
                    
                        System.Collections.Generic.List<GuildFastAnswerData> gen_ret = GuildData.GetGuildFastAnswerList(  );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Forwards (prefab, userData) to LoadGuildBigWageDataComplete and returns zero results.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_LoadGuildBigWageDataComplete_xlua_st_(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                    UnityEngine.Object _prefab = (UnityEngine.Object)translator.GetObject(L, 1, typeof(UnityEngine.Object));
                    object _userData = translator.GetObject(L, 2, typeof(object));
                    
                    GuildData.LoadGuildBigWageDataComplete( _prefab, _userData );
                    
                    
                    
                    return 0;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Argument-free. Despite the wage-item wording, the list holds GuildBigWageData, the same
        /// type GetGuildWage returns.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetGuildWageItemList_xlua_st_(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                
                    
                        System.Collections.Generic.List<GuildBigWageData> gen_ret = GuildData.GetGuildWageItemList(  );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads an int wage id and pushes one GuildBigWageData. mGuildBigWageDataList is keyed by
        /// long, but this wrapper passes an int because that is GetGuildWage's parameter type.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetGuildWage_xlua_st_(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                    int _wageId = LuaAPI.xlua_tointeger(L, 1);
                    
                        GuildBigWageData gen_ret = GuildData.GetGuildWage( _wageId );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Takes the same int wage id as GetGuildWage but returns a
        /// List&lt;GuildBigWageItemData&gt;, the per-item entries rather than the wage record.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetGuildWageList_xlua_st_(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                    int _wageId = LuaAPI.xlua_tointeger(L, 1);
                    
                        System.Collections.Generic.List<GuildBigWageItemData> gen_ret = GuildData.GetGuildWageList( _wageId );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Forwards (prefab, userData) to LoadGuildWageDataComplete, with the same conversion rules
        /// as the other load callbacks.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_LoadGuildWageDataComplete_xlua_st_(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                    UnityEngine.Object _prefab = (UnityEngine.Object)translator.GetObject(L, 1, typeof(UnityEngine.Object));
                    object _userData = translator.GetObject(L, 2, typeof(object));
                    
                    GuildData.LoadGuildWageDataComplete( _prefab, _userData );
                    
                    
                    
                    return 0;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Argument-free. It pushes the List&lt;GuildWageData&gt; from GetGuildMyWageList. Its item
        /// type differs from the GuildBigWageData of the wage lookups above.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetGuildMyWageList_xlua_st_(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                
                    
                        System.Collections.Generic.List<GuildWageData> gen_ret = GuildData.GetGuildMyWageList(  );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Int wage id in, one GuildWageData out. Pairs with GetGuildMyWageList above the way
        /// GetGuildWage pairs with GetGuildWageItemList.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetGuildMyWage_xlua_st_(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                    int _wageId = LuaAPI.xlua_tointeger(L, 1);
                    
                        GuildWageData gen_ret = GuildData.GetGuildMyWage( _wageId );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Forwards (prefab, userData) to LoadGuildGatherDataComplete and returns zero results.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_LoadGuildGatherDataComplete_xlua_st_(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                    UnityEngine.Object _prefab = (UnityEngine.Object)translator.GetObject(L, 1, typeof(UnityEngine.Object));
                    object _userData = translator.GetObject(L, 2, typeof(object));
                    
                    GuildData.LoadGuildGatherDataComplete( _prefab, _userData );
                    
                    
                    
                    return 0;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Looks up GuildGatherData by a 64-bit id read with lua_toint64, matching the long keys of
        /// mGuildGatherDataList.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetGatherData_xlua_st_(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                    long _gatherId = (long)LuaAPI.lua_toint64(L, 1);
                    
                        GuildGatherData gen_ret = GuildData.GetGatherData( _gatherId );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads an int id. This matches mGuildDonateDataDic, one of the four static dictionaries
        /// keyed by int rather than long.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetGuildDonateData_xlua_st_(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                    int _nId = LuaAPI.xlua_tointeger(L, 1);
                    
                        GuildDonateData gen_ret = GuildData.GetGuildDonateData( _nId );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Static getter. It reads nothing from the stack and pushes the current value of
        /// GuildData.mFlagList, a Dictionary&lt;long, GuildFlagData&gt;. The return 1 sits after
        /// the try, so the success path falls through to it while the catch returns the Lua error
        /// instead.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_mFlagList(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                translator.Push(L, GuildData.mFlagList);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes GuildData.mPositionList, a Dictionary&lt;long, GuildPositionData&gt;, in the same
        /// fall-through shape.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_mPositionList(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                translator.Push(L, GuildData.mPositionList);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes GuildData.mMainItemList, a Dictionary&lt;long, GuildMainData&gt;.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_mMainItemList(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                translator.Push(L, GuildData.mMainItemList);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes GuildData.mTaskItemList, a Dictionary&lt;long, GuildTaskData&gt;.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_mTaskItemList(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                translator.Push(L, GuildData.mTaskItemList);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes GuildData.mTaskBaseItemList. Its keys are long, although GetGuildTaskBaseData
        /// takes an int id.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_mTaskBaseItemList(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                translator.Push(L, GuildData.mTaskBaseItemList);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes GuildData.mTrainsList, keyed by int rather than long.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_mTrainsList(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                translator.Push(L, GuildData.mTrainsList);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes GuildData.mTrainPropsList, a Dictionary&lt;long, GuildTrainPropData&gt;.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_mTrainPropsList(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                translator.Push(L, GuildData.mTrainPropsList);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes GuildData.mWelfaresList, a Dictionary&lt;long, GuildWelfareData&gt;.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_mWelfaresList(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                translator.Push(L, GuildData.mWelfaresList);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes GuildData.mBuildsList, a Dictionary&lt;int, GuildBuildsData&gt;.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_mBuildsList(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                translator.Push(L, GuildData.mBuildsList);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes GuildData.mGuildSettingList, a Dictionary&lt;int, GuildSettingData&gt;.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_mGuildSettingList(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                translator.Push(L, GuildData.mGuildSettingList);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes GuildData.mGuildActiveRedpackDataList, a Dictionary&lt;long,
        /// GuildActiveRedpackData&gt;.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_mGuildActiveRedpackDataList(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                translator.Push(L, GuildData.mGuildActiveRedpackDataList);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes GuildData.mGuildRedpackDataList, a Dictionary&lt;long, GuildRedpackData&gt;.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_mGuildRedpackDataList(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                translator.Push(L, GuildData.mGuildRedpackDataList);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes GuildData.mGuildFastAnswerDataList, a Dictionary&lt;long,
        /// GuildFastAnswerData&gt;.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_mGuildFastAnswerDataList(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                translator.Push(L, GuildData.mGuildFastAnswerDataList);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes GuildData.mGuildBigWageDataList, a Dictionary&lt;long, GuildBigWageData&gt;.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_mGuildBigWageDataList(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                translator.Push(L, GuildData.mGuildBigWageDataList);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes GuildData.mGuildWageDataList, a Dictionary&lt;long, GuildWageData&gt;.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_mGuildWageDataList(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                translator.Push(L, GuildData.mGuildWageDataList);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes GuildData.mGuildGatherDataList, a Dictionary&lt;long, GuildGatherData&gt;.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_mGuildGatherDataList(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                translator.Push(L, GuildData.mGuildGatherDataList);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes GuildData.mGuildWelcomeItemDic, a Dictionary&lt;long, GuildWelcomeItemData&gt;.
        /// Only the getter and setter reach this field from Lua; no static function here returns
        /// it.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_mGuildWelcomeItemDic(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                translator.Push(L, GuildData.mGuildWelcomeItemDic);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes GuildData.mGuildDonateDataDic, a Dictionary&lt;int, GuildDonateData&gt;.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_mGuildDonateDataDic(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                translator.Push(L, GuildData.mGuildDonateDataDic);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Static setter. The value Lua assigns sits at stack index 1. GetObject converts it toward
        /// Dictionary&lt;long, GuildFlagData&gt;, and the cast requires exactly that type, so a
        /// dictionary with int keys or other values throws and becomes a Lua error. It returns zero
        /// results.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_mFlagList(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                GuildData.mFlagList = (System.Collections.Generic.Dictionary<long, GuildFlagData>)translator.GetObject(L, 1, typeof(System.Collections.Generic.Dictionary<long, GuildFlagData>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Assigns mPositionList from slot 1. The value must convert to Dictionary&lt;long,
        /// GuildPositionData&gt;.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_mPositionList(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                GuildData.mPositionList = (System.Collections.Generic.Dictionary<long, GuildPositionData>)translator.GetObject(L, 1, typeof(System.Collections.Generic.Dictionary<long, GuildPositionData>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Assigns mMainItemList. The value must convert to Dictionary&lt;long, GuildMainData&gt;,
        /// or the cast fails into a Lua error.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_mMainItemList(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                GuildData.mMainItemList = (System.Collections.Generic.Dictionary<long, GuildMainData>)translator.GetObject(L, 1, typeof(System.Collections.Generic.Dictionary<long, GuildMainData>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Assigns mTaskItemList from a Dictionary&lt;long, GuildTaskData&gt; at slot 1.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_mTaskItemList(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                GuildData.mTaskItemList = (System.Collections.Generic.Dictionary<long, GuildTaskData>)translator.GetObject(L, 1, typeof(System.Collections.Generic.Dictionary<long, GuildTaskData>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Assigns mTaskBaseItemList from a Dictionary&lt;long, GuildTaskBaseData&gt; at slot 1.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_mTaskBaseItemList(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                GuildData.mTaskBaseItemList = (System.Collections.Generic.Dictionary<long, GuildTaskBaseData>)translator.GetObject(L, 1, typeof(System.Collections.Generic.Dictionary<long, GuildTaskBaseData>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Assigns mTrainsList. Its key type is int, so a long-keyed dictionary fails the cast.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_mTrainsList(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                GuildData.mTrainsList = (System.Collections.Generic.Dictionary<int, GuildTrainsData>)translator.GetObject(L, 1, typeof(System.Collections.Generic.Dictionary<int, GuildTrainsData>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Assigns mTrainPropsList from a Dictionary&lt;long, GuildTrainPropData&gt;.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_mTrainPropsList(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                GuildData.mTrainPropsList = (System.Collections.Generic.Dictionary<long, GuildTrainPropData>)translator.GetObject(L, 1, typeof(System.Collections.Generic.Dictionary<long, GuildTrainPropData>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Assigns mWelfaresList from a Dictionary&lt;long, GuildWelfareData&gt;.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_mWelfaresList(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                GuildData.mWelfaresList = (System.Collections.Generic.Dictionary<long, GuildWelfareData>)translator.GetObject(L, 1, typeof(System.Collections.Generic.Dictionary<long, GuildWelfareData>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Assigns mBuildsList. Its key type is int, and its value type is GuildBuildsData rather
        /// than the GuildBuildBaseData returned by GetGuildBuildData.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_mBuildsList(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                GuildData.mBuildsList = (System.Collections.Generic.Dictionary<int, GuildBuildsData>)translator.GetObject(L, 1, typeof(System.Collections.Generic.Dictionary<int, GuildBuildsData>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Assigns mGuildSettingList from a Dictionary&lt;int, GuildSettingData&gt;.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_mGuildSettingList(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                GuildData.mGuildSettingList = (System.Collections.Generic.Dictionary<int, GuildSettingData>)translator.GetObject(L, 1, typeof(System.Collections.Generic.Dictionary<int, GuildSettingData>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Assigns mGuildActiveRedpackDataList from a Dictionary&lt;long,
        /// GuildActiveRedpackData&gt;.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_mGuildActiveRedpackDataList(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                GuildData.mGuildActiveRedpackDataList = (System.Collections.Generic.Dictionary<long, GuildActiveRedpackData>)translator.GetObject(L, 1, typeof(System.Collections.Generic.Dictionary<long, GuildActiveRedpackData>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Assigns mGuildRedpackDataList from a Dictionary&lt;long, GuildRedpackData&gt;.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_mGuildRedpackDataList(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                GuildData.mGuildRedpackDataList = (System.Collections.Generic.Dictionary<long, GuildRedpackData>)translator.GetObject(L, 1, typeof(System.Collections.Generic.Dictionary<long, GuildRedpackData>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Assigns mGuildFastAnswerDataList from a Dictionary&lt;long, GuildFastAnswerData&gt;.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_mGuildFastAnswerDataList(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                GuildData.mGuildFastAnswerDataList = (System.Collections.Generic.Dictionary<long, GuildFastAnswerData>)translator.GetObject(L, 1, typeof(System.Collections.Generic.Dictionary<long, GuildFastAnswerData>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Assigns mGuildBigWageDataList from a Dictionary&lt;long, GuildBigWageData&gt;.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_mGuildBigWageDataList(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                GuildData.mGuildBigWageDataList = (System.Collections.Generic.Dictionary<long, GuildBigWageData>)translator.GetObject(L, 1, typeof(System.Collections.Generic.Dictionary<long, GuildBigWageData>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Assigns mGuildWageDataList from a Dictionary&lt;long, GuildWageData&gt;.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_mGuildWageDataList(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                GuildData.mGuildWageDataList = (System.Collections.Generic.Dictionary<long, GuildWageData>)translator.GetObject(L, 1, typeof(System.Collections.Generic.Dictionary<long, GuildWageData>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Assigns mGuildGatherDataList from a Dictionary&lt;long, GuildGatherData&gt;.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_mGuildGatherDataList(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                GuildData.mGuildGatherDataList = (System.Collections.Generic.Dictionary<long, GuildGatherData>)translator.GetObject(L, 1, typeof(System.Collections.Generic.Dictionary<long, GuildGatherData>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Assigns mGuildWelcomeItemDic from a Dictionary&lt;long, GuildWelcomeItemData&gt;.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_mGuildWelcomeItemDic(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                GuildData.mGuildWelcomeItemDic = (System.Collections.Generic.Dictionary<long, GuildWelcomeItemData>)translator.GetObject(L, 1, typeof(System.Collections.Generic.Dictionary<long, GuildWelcomeItemData>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Assigns mGuildDonateDataDic. It is the last of the four int-keyed dictionaries, and the
        /// cast accepts only Dictionary&lt;int, GuildDonateData&gt;.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_mGuildDonateDataDic(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                GuildData.mGuildDonateDataDic = (System.Collections.Generic.Dictionary<int, GuildDonateData>)translator.GetObject(L, 1, typeof(System.Collections.Generic.Dictionary<int, GuildDonateData>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
	}
}
