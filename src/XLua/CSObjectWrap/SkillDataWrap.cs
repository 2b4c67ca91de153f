/*
 * Exposes the static lookup and initialisation API of SkillData, its one instance method Init, and
 * its static dictionary mSkillStickRangeDataList to Lua scripts. __Register installs each callback
 * under a Lua-visible name in an object table (instance members) and a class table (static
 * members, the constructor and the static field accessors). Every callback follows the same path:
 * find the ObjectTranslator bound to the Lua state, read arguments from fixed stack positions,
 * call the matching SkillData member, push any result and return how many values it pushed. Any
 * exception thrown along the way is caught and turned into a Lua error, so script code sees a
 * failure instead of an exception crossing into native code. No state is held here; all data lives
 * in SkillData itself.
 */
using System;
using System.Collections.Generic;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds only static callbacks and the registration routine; Lua reaches SkillData through the
    /// tables built in __Register, never through an instance of this class.
    /// </summary>
    public class SkillDataWrap
    {
		/// <summary>
		/// Builds both Lua-side tables for SkillData; it must run for a given Lua state before
		/// scripts in that state can call any of the names registered below.
		/// </summary>
		public static void __Register(IntPtr L)
		{
			// Each Lua state has its own translator, which maps C# objects to Lua values and back,
			// so it is looked up from L rather than cached.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Type type = typeof(SkillData);
			// The count of 2 matches the two method entries registered before EndObjectRegister
			// (Init and its lazy base proxy); the zeros match the absence of metamethods, getters
			// and setters on instances.
			Utils.BeginObjectRegister(type, L, translator, 0, 2, 0, 0, -1);
			
			// Instance methods are called from Lua with the object as the first argument, which is
			// why _m_Init reads its target from stack index 1.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Init", _m_Init);
			// Registered lazily, so this entry is only resolved when a script first looks it up,
			// not at registration time.
			Utils.RegisterLazyFunc(L, Utils.METHOD_IDX, "<>xLuaBaseProxy_Init", type, LazyMemberTypes.Method, false);
			
			
			
			// The null arguments mean no custom indexers or array accessors are supplied, so
			// instance lookups use only the method table filled above.
			Utils.EndObjectRegister(type, L, translator, null, null, 
			    null, null, null);

			// __CreateInstance becomes the constructor; the trailing 1, 1 match the single static
			// getter and single static setter registered at the end of this method.
			Utils.BeginClassRegister(type, L, __CreateInstance, 28, 1, 1);
			// Static functions take no self argument, so each of these callbacks reads its first
			// real parameter from stack index 1.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetSkillByCoolDownType", _m_GetSkillByCoolDownType_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetCoolDownTypeBySkillId", _m_GetCoolDownTypeBySkillId_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetSkillInfo", _m_GetSkillInfo_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "InitSkillStep", _m_InitSkillStep_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetSkillStepInfo", _m_GetSkillStepInfo_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "LoadSkillStickRangeDataComplete", _m_LoadSkillStickRangeDataComplete_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetSkillRangeStickInfo", _m_GetSkillRangeStickInfo_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetSkillRangeInfo", _m_GetSkillRangeInfo_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetCameraShakeInfo", _m_GetCameraShakeInfo_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetSkillEffectInfo", _m_GetSkillEffectInfo_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetSkillSoundInfo", _m_GetSkillSoundInfo_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "InitSkillStepParam", _m_InitSkillStepParam_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetSkillStepParamInfo", _m_GetSkillStepParamInfo_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "InitBuff", _m_InitBuff_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetBuffInfo", _m_GetBuffInfo_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetCameraAnimation", _m_GetCameraAnimation_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "InitSkillAction", _m_InitSkillAction_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetSkillActionInfo", _m_GetSkillActionInfo_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "InitSkillPSEffect", _m_InitSkillPSEffect_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetSkillPSEffectInfo", _m_GetSkillPSEffectInfo_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "InitChangeRole", _m_InitChangeRole_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetVector3", _m_GetVector3_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "JoinSkill", _m_JoinSkill_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetChangeRoleInfo", _m_GetChangeRoleInfo_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "InitSkillPassive", _m_InitSkillPassive_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "InitSkillModify", _m_InitSkillModify_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetPassiveSkillEffect", _m_GetPassiveSkillEffect_xlua_st_);
			// Getter and setter are registered under the same name, so reading and assigning
			// SkillData.mSkillStickRangeDataList in Lua routes to the two accessor callbacks
			// below.
			Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "mSkillStickRangeDataList", _g_get_mSkillStickRangeDataList);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "mSkillStickRangeDataList", _s_set_mSkillStickRangeDataList);
            
			
			// Closes the class table; registration calls for this type must sit between
			// BeginClassRegister and this call.
			Utils.EndClassRegister(type, L, translator);
        }
        
        
        /// <summary>
        /// Marks the method as callable from native code, which Unity's ahead-of-time builds need
        /// before a managed static method can be handed to Lua as a C function.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
				// Calling the class table passes the table itself at index 1, so a stack of
				// exactly one value means no constructor arguments; any extra argument skips this
				// branch and falls through to the invalid-arguments error.
				if(LuaAPI.lua_gettop(L) == 1)
				{
					
					SkillData gen_ret = new SkillData();
					translator.Push(L, gen_ret);
                    
					// One value, the new SkillData, was pushed, and the return value tells Lua how
					// many results to take from the stack.
					return 1;
				}
			} catch(Exception gen_e) {
				// The exception text, including its stack trace from ToString, is appended so the
				// Lua error message shows where the C# side failed.
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            // Reached only when the argument count did not match the single parameterless
            // constructor.
            return LuaAPI.luaL_error(L, "invalid arguments to SkillData constructor!");
            
        }
        
		
        
		
        
        
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Init(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                // Index 1 holds the instance (the colon-call receiver); if it is not a SkillData
                // the cast throws and the catch below reports it as a Lua error.
                SkillData gen_to_be_invoked = (SkillData)translator.FastGetCSObj(L, 1);
            
                
                {
                    
                    gen_to_be_invoked.Init(  );
                    
                    
                    
                    // Init returns nothing, so zero results are reported to Lua.
                    return 0;
                }
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetSkillByCoolDownType_xlua_st_(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                // The cool-down type is read as a 64-bit integer to match the long parameter;
                // other lookups below read int ids with xlua_tointeger, so the reader must change
                // together with the C# parameter type.
                long _type = LuaAPI.lua_toint64(L, 1);
                
                    // The List<long> is pushed through the translator as a C# object, so Lua
                    // receives a reference to the list rather than a Lua table.
                    System.Collections.Generic.List<long> gen_ret = SkillData.GetSkillByCoolDownType( _type );
                    translator.Push(L, gen_ret);
                    
                
                
                
                return 1;
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetCoolDownTypeBySkillId_xlua_st_(IntPtr L)
        {
            try {
                // No translator is fetched here because both the argument and the result are plain
                // 64-bit integers handled directly by the Lua API.
                long __skillId = LuaAPI.lua_toint64(L, 1);
                
                    long gen_ret = SkillData.GetCoolDownTypeBySkillId( __skillId );
                    // The long result is pushed as a 64-bit integer, keeping the value's full
                    // range on the Lua side.
                    LuaAPI.lua_pushint64(L, gen_ret);
                    
                
                
                
                return 1;
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetSkillInfo_xlua_st_(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                long _id = LuaAPI.lua_toint64(L, 1);
                
                    SkillInfo gen_ret = SkillData.GetSkillInfo( _id );
                    translator.Push(L, gen_ret);
                    
                
                
                
                return 1;
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_InitSkillStep_xlua_st_(IntPtr L)
        {
            try {
                
                {
                    
                    // This and the other Init callbacks take no parameters, so any arguments a
                    // script passes are ignored rather than rejected.
                    SkillData.InitSkillStep(  );
                    
                    
                    
                    return 0;
                }
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetSkillStepInfo_xlua_st_(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                // Step ids are int-sized, unlike the long skill ids used by GetSkillInfo, so the
                // same numeric value is read with a different width depending on which lookup is
                // called.
                int _id = LuaAPI.xlua_tointeger(L, 1);
                
                    SkillStepInfo gen_ret = SkillData.GetSkillStepInfo( _id );
                    translator.Push(L, gen_ret);
                    
                
                
                
                return 1;
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_LoadSkillStickRangeDataComplete_xlua_st_(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                // The first argument is converted to UnityEngine.Object; a value of another type
                // makes the cast throw and surfaces as a Lua error.
                UnityEngine.Object _o = (UnityEngine.Object)translator.GetObject(L, 1, typeof(UnityEngine.Object));
                // The second argument is taken as a plain object, so any Lua value the translator
                // can convert is passed through unchanged in type.
                object _orgjson = translator.GetObject(L, 2, typeof(object));
                
                {
                    
                    // Both values are handed straight to SkillData, which is responsible for
                    // interpreting them; this callback returns no results.
                    SkillData.LoadSkillStickRangeDataComplete( _o, _orgjson );
                    
                    
                    
                    return 0;
                }
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetSkillRangeStickInfo_xlua_st_(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                long _id = LuaAPI.lua_toint64(L, 1);
                
                    // The stick-range lookup takes a long id, matching the long keys of
                    // mSkillStickRangeDataList exposed at the end of this class.
                    SkillStickRangeData gen_ret = SkillData.GetSkillRangeStickInfo( _id );
                    translator.Push(L, gen_ret);
                    
                
                
                
                return 1;
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetSkillRangeInfo_xlua_st_(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                int _id = LuaAPI.xlua_tointeger(L, 1);
                
                    SkillRangeInfo gen_ret = SkillData.GetSkillRangeInfo( _id );
                    translator.Push(L, gen_ret);
                    
                
                
                
                return 1;
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetCameraShakeInfo_xlua_st_(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                // Like the other int-id lookups, the id comes from stack index 1 and the looked-up
                // record is pushed as a single result.
                int _id = LuaAPI.xlua_tointeger(L, 1);
                
                    CameraShakeInfo gen_ret = SkillData.GetCameraShakeInfo( _id );
                    translator.Push(L, gen_ret);
                    
                
                
                
                return 1;
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetSkillEffectInfo_xlua_st_(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                int _id = LuaAPI.xlua_tointeger(L, 1);
                
                    SkillEffectInfo gen_ret = SkillData.GetSkillEffectInfo( _id );
                    translator.Push(L, gen_ret);
                    
                
                
                
                return 1;
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetSkillSoundInfo_xlua_st_(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                int _id = LuaAPI.xlua_tointeger(L, 1);
                
                    SkillSoundInfo gen_ret = SkillData.GetSkillSoundInfo( _id );
                    translator.Push(L, gen_ret);
                    
                
                
                
                return 1;
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_InitSkillStepParam_xlua_st_(IntPtr L)
        {
            try {
                
                {
                    
                    SkillData.InitSkillStepParam(  );
                    
                    
                    
                    return 0;
                }
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetSkillStepParamInfo_xlua_st_(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                int _id = LuaAPI.xlua_tointeger(L, 1);
                
                    // Whatever GetSkillStepParamInfo returns for the id is pushed unchanged; this
                    // callback adds no handling of its own for ids it cannot find.
                    SkillStepParamInfo gen_ret = SkillData.GetSkillStepParamInfo( _id );
                    translator.Push(L, gen_ret);
                    
                
                
                
                return 1;
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_InitBuff_xlua_st_(IntPtr L)
        {
            try {
                
                {
                    
                    SkillData.InitBuff(  );
                    
                    
                    
                    return 0;
                }
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetBuffInfo_xlua_st_(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                long _id = LuaAPI.lua_toint64(L, 1);
                
                    // Buff ids are long, so this reader uses lua_toint64 like GetSkillInfo rather
                    // than the int reader used by the step lookups.
                    BuffInfo gen_ret = SkillData.GetBuffInfo( _id );
                    translator.Push(L, gen_ret);
                    
                
                
                
                return 1;
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetCameraAnimation_xlua_st_(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                int _id = LuaAPI.xlua_tointeger(L, 1);
                
                    SkillCameraAnimation gen_ret = SkillData.GetCameraAnimation( _id );
                    translator.Push(L, gen_ret);
                    
                
                
                
                return 1;
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_InitSkillAction_xlua_st_(IntPtr L)
        {
            try {
                
                {
                    
                    SkillData.InitSkillAction(  );
                    
                    
                    
                    return 0;
                }
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetSkillActionInfo_xlua_st_(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                int _id = LuaAPI.xlua_tointeger(L, 1);
                
                    SkillActionInfo gen_ret = SkillData.GetSkillActionInfo( _id );
                    translator.Push(L, gen_ret);
                    
                
                
                
                return 1;
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_InitSkillPSEffect_xlua_st_(IntPtr L)
        {
            try {
                
                {
                    
                    SkillData.InitSkillPSEffect(  );
                    
                    
                    
                    return 0;
                }
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetSkillPSEffectInfo_xlua_st_(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                // Particle-effect ids are read as long, unlike the int ids used by
                // GetSkillEffectInfo above, so the two effect lookups are not interchangeable in
                // width.
                long _id = LuaAPI.lua_toint64(L, 1);
                
                    SkillPSEffect gen_ret = SkillData.GetSkillPSEffectInfo( _id );
                    translator.Push(L, gen_ret);
                    
                
                
                
                return 1;
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_InitChangeRole_xlua_st_(IntPtr L)
        {
            try {
                
                {
                    
                    SkillData.InitChangeRole(  );
                    
                    
                    
                    return 0;
                }
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetVector3_xlua_st_(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                // The translator converts the Lua argument to a string array; if it yields
                // something that is not a string[], the cast throws and becomes a Lua error.
                string[] _vstr = (string[])translator.GetObject(L, 1, typeof(string[]));
                
                    UnityEngine.Vector3 gen_ret = SkillData.GetVector3( _vstr );
                    // Uses the Vector3-specific push instead of the general Push, so the result
                    // reaches Lua through the translator's dedicated Vector3 path.
                    translator.PushUnityEngineVector3(L, gen_ret);
                    
                
                
                
                return 1;
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_JoinSkill_xlua_st_(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                // Takes a ChangeRoleData object, such as one previously returned to Lua by
                // GetChangeRoleInfo, and converts it back for the C# call.
                ChangeRoleData _data = (ChangeRoleData)translator.GetObject(L, 1, typeof(ChangeRoleData));
                
                    string gen_ret = SkillData.JoinSkill( _data );
                    // The joined result is pushed as a Lua string, so scripts receive text rather
                    // than a C# object reference.
                    LuaAPI.lua_pushstring(L, gen_ret);
                    
                
                
                
                return 1;
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetChangeRoleInfo_xlua_st_(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                long _id = LuaAPI.lua_toint64(L, 1);
                
                    // The role-change record is looked up by a long id and pushed through the
                    // translator as a C# object.
                    ChangeRoleData gen_ret = SkillData.GetChangeRoleInfo( _id );
                    translator.Push(L, gen_ret);
                    
                
                
                
                return 1;
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_InitSkillPassive_xlua_st_(IntPtr L)
        {
            try {
                
                {
                    
                    SkillData.InitSkillPassive(  );
                    
                    
                    
                    return 0;
                }
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_InitSkillModify_xlua_st_(IntPtr L)
        {
            try {
                
                {
                    
                    // Like InitSkillPassive above, this callback only triggers SkillData's own
                    // initialisation and reports no results.
                    SkillData.InitSkillModify(  );
                    
                    
                    
                    return 0;
                }
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetPassiveSkillEffect_xlua_st_(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                // The skill id comes first as a 64-bit integer.
                long _id = LuaAPI.lua_toint64(L, 1);
                // The step is the second argument at index 2 and is read as int; scripts must pass
                // arguments in this order.
                int _step = LuaAPI.xlua_tointeger(L, 2);
                
                    // Both values are passed in the same order they were read, and the single
                    // SkillModifyInfo result is pushed back.
                    SkillModifyInfo gen_ret = SkillData.GetPassiveSkillEffect( _id, _step );
                    translator.Push(L, gen_ret);
                    
                
                
                
                return 1;
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            
            
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_mSkillStickRangeDataList(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                // Pushes the current dictionary object itself through the translator, so Lua works
                // with the live C# dictionary rather than a table snapshot.
                translator.Push(L, SkillData.mSkillStickRangeDataList);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // The return sits after the try block because only the success path reaches it; a
            // failure leaves through the catch.
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_mSkillStickRangeDataList(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// Replaces the whole static dictionary with the converted argument, so every later
				// GetSkillRangeStickInfo call sees the new object; a value that does not convert
				// to this dictionary type makes the cast throw.
				SkillData.mSkillStickRangeDataList = (System.Collections.Generic.Dictionary<long, SkillStickRangeData>)translator.GetObject(L, 1, typeof(System.Collections.Generic.Dictionary<long, SkillStickRangeData>));
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Assignment produces no value, so zero results are reported.
            return 0;
        }
        
		
    }
}
