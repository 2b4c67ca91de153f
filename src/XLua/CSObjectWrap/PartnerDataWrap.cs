/*
 * Exposes the PartnerData class to Lua through xLua. __Register fills an instance table holding
 * Init and a lazily resolved base proxy for it. It also fills a class table holding a constructor
 * and 26 static functions. Every callback follows one path: find the ObjectTranslator for the Lua
 * state, read arguments from fixed stack slots, call the matching PartnerData member, and push at
 * most one result. Any C# exception thrown while converting or calling is caught and reported as a
 * Lua error carrying the exception text. __Register has to run before Lua can reach any of these
 * callbacks.
 */
using System;
using XLua;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;


namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds no fields, so each callback works only from the Lua stack and the translator looked up
    /// for that state.
    /// </summary>
    public class PartnerDataWrap
    {
        /// <summary>
        /// Builds both tables for PartnerData on the given state. Each Begin/End pair must bracket
        /// its RegisterFunc calls, because those calls add to whatever table the matching Begin
        /// call set up.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
            // The translator maps C# objects to Lua values for this particular state, so it is
            // looked up from the pool by state pointer rather than stored.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(PartnerData);
            // The numeric arguments give the metamethod, method, getter and setter counts the
            // instance table is prepared for. The 2 matches the two METHOD_IDX entries registered
            // next, so adding or removing instance members means updating it.
            Utils.BeginObjectRegister(type, L, translator, 0, 2, 0, 0);

            // Init is an instance method, so Lua calls it with the object in slot 1, as in
            // obj:Init().
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Init", _m_Init);
			// This entry has no generated stub; it is resolved by reflection when first accessed,
			// and the false marks it as an instance member rather than a static one.
			Utils.RegisterLazyFunc(L, Utils.METHOD_IDX, "<>xLuaBaseProxy_Init", type, LazyMemberTypes.Method, false);

            // The null arguments leave instances with no custom index, newindex, getter or setter
            // handling beyond the registered methods.
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            // __CreateInstance handles calls to the class table itself. The 27 is the field count
            // the class table is prepared for, covering the static entries added below.
            Utils.BeginClassRegister(type, L, __CreateInstance, 27, 0, 0);
            // The five Load...Complete entries share one shape: two arguments in, nothing
            // returned.
            Utils.RegisterFunc(L, Utils.CLS_IDX, "LoadLevelCostComplete", _m_LoadLevelCostComplete_xlua_st_); 
            Utils.RegisterFunc(L, Utils.CLS_IDX, "LoadStampComplete", _m_LoadStampComplete_xlua_st_); 
            Utils.RegisterFunc(L, Utils.CLS_IDX, "LoadStampItemComplete", _m_LoadStampItemComplete_xlua_st_); 
            Utils.RegisterFunc(L, Utils.CLS_IDX, "LoadStampRecommendComplete", _m_LoadStampRecommendComplete_xlua_st_); 
            Utils.RegisterFunc(L, Utils.CLS_IDX, "LoadStampSkillComplete", _m_LoadStampSkillComplete_xlua_st_); 
            // From here on each entry returns exactly one value to Lua, whatever PartnerData hands
            // back.
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetPartner", _m_GetPartner_xlua_st_); 
            Utils.RegisterFunc(L, Utils.CLS_IDX, "ByChipIdGetPartner", _m_ByChipIdGetPartner_xlua_st_); 
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetPartnerDic", _m_GetPartnerDic_xlua_st_); 
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetPartnerJiban", _m_GetPartnerJiban_xlua_st_); 
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetPartnerAddProp", _m_GetPartnerAddProp_xlua_st_); 
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetPartnerAddPropIndex", _m_GetPartnerAddPropIndex_xlua_st_); 
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetPartnerUpExp", _m_GetPartnerUpExp_xlua_st_); 
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetPartnerUnLockHelpLevel", _m_GetPartnerUnLockHelpLevel_xlua_st_); 
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetPartnerAptitude", _m_GetPartnerAptitude_xlua_st_); 
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetAllPartnerItemExp", _m_GetAllPartnerItemExp_xlua_st_); 
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetPartnerIdByItemId", _m_GetPartnerIdByItemId_xlua_st_); 
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetRandomAction", _m_GetRandomAction_xlua_st_); 
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetPartnerStamp", _m_GetPartnerStamp_xlua_st_); 
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetPartnerStampItem", _m_GetPartnerStampItem_xlua_st_); 
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetAllStampItem", _m_GetAllStampItem_xlua_st_); 
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetRecommendStamp", _m_GetRecommendStamp_xlua_st_); 
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetPartnerStampSkillInfo", _m_GetPartnerStampSkillInfo_xlua_st_); 
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetStampSkillPosition", _m_GetStampSkillPosition_xlua_st_); 
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetPartnerLife", _m_GetPartnerLife_xlua_st_); 
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetPartnerAllBattle", _m_GetPartnerAllBattle_xlua_st_); 
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetPartnerBattle", _m_GetPartnerBattle_xlua_st_); 
            
			
            // Has to come after the last CLS_IDX registration so that every static function ends
            // up in the finished class table.
            Utils.EndClassRegister(type, L, translator);
        }

        /// <summary>
        /// The attribute marks this static method as a native callback, which ahead-of-time
        /// compiled Unity builds need before native Lua code may call into it.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
			try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// Calling the class table from Lua passes the table itself as argument 1. A stack
				// top of exactly 1 therefore means PartnerData() with no arguments. PartnerData(5)
				// gives a top of 2, skips the constructor and falls through to the
				// invalid-arguments error below.
				if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    PartnerData __cl_gen_ret = new PartnerData();
                    // The new object is handed to the translator, and the 1 returned tells Lua one
                    // value was left on the stack.
                    translator.Push(L, __cl_gen_ret);
                    return 1;
                }
                
			} catch(System.Exception __gen_e) {
				// The exception's ToString text, stack trace included, becomes the Lua error
				// message.
				return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
			}
            // Reached only when the argument-count check fails; constructor exceptions take the
            // catch path above instead.
            return LuaAPI.luaL_error(L, "invalid arguments to PartnerData constructor!");
            
        }
        
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Init(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                // Slot 1 holds the receiver. If it is some other C# type the cast throws, and the
                // catch turns that into a Lua error.
                PartnerData gen_to_be_invoked = (PartnerData)translator.FastGetCSObj(L, 1);
            
                    // Runs against the instance from slot 1; any further values Lua passed are not
                    // read.
                    gen_to_be_invoked.Init(  );
                    
                // Init returns nothing, so zero results are reported.
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_LoadLevelCostComplete_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                // As a static call there is no receiver, so arguments start at slot 1. The value
                // is fetched as UnityEngine.Object and passed on as abName without a null check.
                UnityEngine.Object abName = (UnityEngine.Object)translator.GetObject(L, 1, typeof(UnityEngine.Object));
                // Slot 2 accepts any value the translator can convert to object, and it is
                // forwarded unchanged.
                System.Object obj = translator.GetObject(L, 2, typeof(System.Object));
                PartnerData.LoadLevelCostComplete( abName, obj );
                // Nothing is pushed, so Lua receives no return values.
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_LoadStampComplete_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                // Same conversion as LoadLevelCostComplete: slot 1 as UnityEngine.Object and slot
                // 2 as object, in that order.
                UnityEngine.Object abName = (UnityEngine.Object)translator.GetObject(L, 1, typeof(UnityEngine.Object));
                System.Object obj = translator.GetObject(L, 2, typeof(System.Object));
                PartnerData.LoadStampComplete( abName, obj );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_LoadStampItemComplete_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                // Argument order matters: swapping the two in Lua would make the slot 1 cast to
                // UnityEngine.Object fail unless both values happen to be Unity objects.
                UnityEngine.Object abName = (UnityEngine.Object)translator.GetObject(L, 1, typeof(UnityEngine.Object));
                System.Object obj = translator.GetObject(L, 2, typeof(System.Object));
                PartnerData.LoadStampItemComplete( abName, obj );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_LoadStampRecommendComplete_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                // Same two-slot conversion as the other Load...Complete wrappers; only the
                // PartnerData target differs.
                UnityEngine.Object abName = (UnityEngine.Object)translator.GetObject(L, 1, typeof(UnityEngine.Object));
                System.Object obj = translator.GetObject(L, 2, typeof(System.Object));
                PartnerData.LoadStampRecommendComplete( abName, obj );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_LoadStampSkillComplete_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                // Last of the five loaders, converted the same way and also returning nothing.
                UnityEngine.Object abName = (UnityEngine.Object)translator.GetObject(L, 1, typeof(UnityEngine.Object));
                System.Object obj = translator.GetObject(L, 2, typeof(System.Object));
                PartnerData.LoadStampSkillComplete( abName, obj );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetPartner_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                
                
                    
                    // The server id is read as a 64-bit integer, so ids beyond the int range reach
                    // GetPartner intact.
                    long partnerServerId = LuaAPI.lua_toint64(L, 1);
                    
                        PartnerItem __cl_gen_ret = PartnerData.GetPartner( partnerServerId );
                        // The PartnerItem is pushed without inspection, so whatever GetPartner
                        // returns for an unknown id is what Lua receives.
                        translator.Push(L, __cl_gen_ret);
                    
                    
                    // One result is reported on every path that reaches here.
                    return 1;
                
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ByChipIdGetPartner_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                
                
                    
                    // Same shape as GetPartner but keyed by chip id; both lookups return a
                    // PartnerItem.
                    long partnerChipId = LuaAPI.lua_toint64(L, 1);
                    
                        PartnerItem __cl_gen_ret = PartnerData.ByChipIdGetPartner( partnerChipId );
                        translator.Push(L, __cl_gen_ret);
                    
                    
                    return 1;
                
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetPartnerDic_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                    
                        // Takes no arguments, so any values Lua passes are ignored. The dictionary
                        // is keyed by long.
                        System.Collections.Generic.Dictionary<long, PartnerItem> __cl_gen_ret = PartnerData.GetPartnerDic(  );
                        translator.Push(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetPartnerJiban_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                
                
                    
                    // The partner table id is read as 64-bit, like the other table-id lookups in
                    // this class.
                    long partnerTableId = LuaAPI.lua_toint64(L, 1);
                    
                        PartnerJiban __cl_gen_ret = PartnerData.GetPartnerJiban( partnerTableId );
                        translator.Push(L, __cl_gen_ret);
                    
                    
                    return 1;
                
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetPartnerAddProp_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                    
                        // No arguments are read; the list of strings goes back through the
                        // translator like the other collection results.
                        System.Collections.Generic.List<string> __cl_gen_ret = PartnerData.GetPartnerAddProp(  );
                        translator.Push(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetPartnerAddPropIndex_xlua_st_(RealStatePtr L)
        {
            // No translator is fetched here, because both the argument and the result are
            // primitives handled directly by LuaAPI.
            try {
                
                
                
                    
                    // The property name comes from slot 1 as a string.
                    string propName = LuaAPI.lua_tostring(L, 1);
                    
                    
                        int __cl_gen_ret = PartnerData.GetPartnerAddPropIndex( propName );
                        // The int index is pushed as a Lua integer rather than through the
                        // translator.
                        LuaAPI.xlua_pushinteger(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetPartnerUpExp_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                
                
                    
                    // form is read as a 32-bit integer, unlike the 64-bit ids used elsewhere in
                    // this class.
                    int form = LuaAPI.xlua_tointeger(L, 1);
                    
                        PartnerUpExp __cl_gen_ret = PartnerData.GetPartnerUpExp( form );
                        translator.Push(L, __cl_gen_ret);
                    
                    
                    return 1;
                
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetPartnerUnLockHelpLevel_xlua_st_(RealStatePtr L)
        {
            try {
                
                
                
                    
                    // gate comes in as an int and the int result goes back directly, so this
                    // wrapper never touches the translator.
                    int gate = LuaAPI.xlua_tointeger(L, 1);
                    
                    
                        int __cl_gen_ret = PartnerData.GetPartnerUnLockHelpLevel( gate );
                        LuaAPI.xlua_pushinteger(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetPartnerAptitude_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                
                
                    
                    // The slot 1 value is read as 64-bit and passed straight through as the key
                    // for the aptitude lookup.
                    long partnerAptitude = LuaAPI.lua_toint64(L, 1);
                    
                        PartnerAptitude __cl_gen_ret = PartnerData.GetPartnerAptitude( partnerAptitude );
                        translator.Push(L, __cl_gen_ret);
                    
                    
                    return 1;
                
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetAllPartnerItemExp_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                    
                        // Takes no arguments and returns a dictionary from long keys to int
                        // values.
                        System.Collections.Generic.Dictionary<long, int> __cl_gen_ret = PartnerData.GetAllPartnerItemExp(  );
                        translator.Push(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetPartnerIdByItemId_xlua_st_(RealStatePtr L)
        {
            try {
                
                
                    
                    // Long in and long out: lua_pushint64 keeps the full 64-bit result instead of
                    // narrowing it.
                    long tableId = LuaAPI.lua_toint64(L, 1);
                    
                        long __cl_gen_ret = PartnerData.GetPartnerIdByItemId( tableId );
                        LuaAPI.lua_pushint64(L, __cl_gen_ret);
                    
                    
                    return 1;
                
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetRandomAction_xlua_st_(RealStatePtr L)
        {
            try {
                
                
                    
                    long tableId = LuaAPI.lua_toint64(L, 1);
                    
                        // The string result is pushed with lua_pushstring, with no translator
                        // involved.
                        string __cl_gen_ret = PartnerData.GetRandomAction( tableId );
                        LuaAPI.lua_pushstring(L, __cl_gen_ret);
                    
                    
                    return 1;
                
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetPartnerStamp_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                
                
                    
                    // The character id is read as a 32-bit int.
                    int nCharacterId = LuaAPI.xlua_tointeger(L, 1);
                    
                        PartnerStamp __cl_gen_ret = PartnerData.GetPartnerStamp( nCharacterId );
                        translator.Push(L, __cl_gen_ret);
                    
                    
                    return 1;
                
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetPartnerStampItem_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                
                
                    
                    // The stamp item is looked up by a 64-bit table id.
                    long tableId = LuaAPI.lua_toint64(L, 1);
                    
                        PartnerStampItem __cl_gen_ret = PartnerData.GetPartnerStampItem( tableId );
                        translator.Push(L, __cl_gen_ret);
                    
                    
                    return 1;
                
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetAllStampItem_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                    
                        // The result is already a LuaTable, so pushing it returns that table to
                        // Lua.
                        XLua.LuaTable __cl_gen_ret = PartnerData.GetAllStampItem(  );
                        translator.Push(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetRecommendStamp_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                
                
                    
                    // Two int arguments are read in order: slot 1 is nSex and slot 2 is
                    // nProfession. Both are plain integers, so passing them swapped from Lua
                    // raises no error and simply queries the other combination.
                    int nSex = LuaAPI.xlua_tointeger(L, 1);
                    
                    int nProfession = LuaAPI.xlua_tointeger(L, 2);
                    
                        XLua.LuaTable __cl_gen_ret = PartnerData.GetRecommendStamp( nSex, nProfession );
                        translator.Push(L, __cl_gen_ret);
                    
                    
                    return 1;
                
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetPartnerStampSkillInfo_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                
                
                    
                    // The skill id is read as a 32-bit int.
                    int nSkillId = LuaAPI.xlua_tointeger(L, 1);
                    
                        PartnerStampSkill __cl_gen_ret = PartnerData.GetPartnerStampSkillInfo( nSkillId );
                        translator.Push(L, __cl_gen_ret);
                    
                    
                    return 1;
                
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetStampSkillPosition_xlua_st_(RealStatePtr L)
        {
            try {
                
                
                    
                    // Mixed types: slot 1 is read as an int position and slot 2 as a 64-bit
                    // partner table id. The order must match the PartnerData signature.
                    int nSPos = LuaAPI.xlua_tointeger(L, 1);
                    
                    long partnerTableId = LuaAPI.lua_toint64(L, 2);
                    
                    
                        int __cl_gen_ret = PartnerData.GetStampSkillPosition( nSPos, partnerTableId );
                        // The int result is pushed directly, so no translator lookup is needed in
                        // this wrapper.
                        LuaAPI.xlua_pushinteger(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetPartnerLife_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                
                
                    
                    // The partner table id is read as 64-bit.
                    long partnerTableId = LuaAPI.lua_toint64(L, 1);
                    
                        PartnerLife __cl_gen_ret = PartnerData.GetPartnerLife( partnerTableId );
                        translator.Push(L, __cl_gen_ret);
                    
                    
                    return 1;
                
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetPartnerAllBattle_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                
                
                    
                    // The table id is read as 64-bit, and the LuaTable result is pushed back as
                    // is.
                    long tableId = LuaAPI.lua_toint64(L, 1);
                    
                        XLua.LuaTable __cl_gen_ret = PartnerData.GetPartnerAllBattle( tableId );
                        translator.Push(L, __cl_gen_ret);
                    
                    
                    return 1;
                
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetPartnerBattle_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                
                
                    
                    // Slot 1 is the 64-bit table id and slot 2 is the int type, matching the
                    // two-argument PartnerData.GetPartnerBattle.
                    long tableId = LuaAPI.lua_toint64(L, 1);
                    
                    int type = LuaAPI.xlua_tointeger(L, 2);
                    
                        PartnerBattle __cl_gen_ret = PartnerData.GetPartnerBattle( tableId, type );
                        // The PartnerBattle for that id and type goes back through the translator,
                        // unchecked, as the single result.
                        translator.Push(L, __cl_gen_ret);
                    
                    
                    return 1;
                
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        
        
		
		
	}
}
