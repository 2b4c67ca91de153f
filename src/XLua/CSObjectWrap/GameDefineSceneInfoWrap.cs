/*
 * Exposes GameDefine.SceneInfo to Lua scripts through xLua. __Register fills the per-type tables
 * so that each of 23 member names maps to one getter and one setter callback, and it installs
 * __CreateInstance as the constructor that runs when Lua calls the class table. Every callback
 * looks up the ObjectTranslator for the Lua state and reads the SceneInfo from stack slot 1. A
 * getter then pushes one member's value and returns 1; a setter writes the value in stack slot 2
 * into that member and returns 0. Each callback body sits inside a try block, so any C# exception
 * it throws becomes a Lua error that carries the exception text. __Register has to run before Lua
 * code uses the type, because the callbacks can only be reached through the tables it fills.
 */
using System;
using UnityEngine;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// The class holds no fields. Its callbacks are private statics, reached only through the
    /// delegates that __Register passes to xLua.
    /// </summary>
    public class GameDefineSceneInfoWrap
    {
		/// <summary>
		/// Registration has two paired phases: BeginObjectRegister/EndObjectRegister build the
		/// tables used for instances, and BeginClassRegister/EndClassRegister build the table Lua
		/// sees for the type itself. To expose a new member, add a getter and a setter RegisterFunc
		/// line here and raise the getter and setter counts passed to BeginObjectRegister.
		/// </summary>
		public static void __Register(IntPtr L)
        {
            // The translator is looked up per Lua state, so this registration writes into the
            // state identified by L.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// This Type object keys both the instance and the class registration, tying the tables
			// to SceneInfo rather than to this wrapper class.
			Type type = typeof(GameDefine.SceneInfo);
			// The trailing counts size the tables about to be filled: 0 metamethods, 0 methods, 23
			// getters and 23 setters. They match the RegisterFunc calls below one for one.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 23, 23);
			
			// GETTER_IDX entries are consulted when Lua reads a field of an instance, so obj.mId
			// runs _g_get_mId. Each key string is exactly the name Lua code must use, including
			// case.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "mId", _g_get_mId);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mName", _g_get_mName);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "maxPlayer", _g_get_maxPlayer);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mResource", _g_get_mResource);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mMiniMap", _g_get_mMiniMap);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mMapPath", _g_get_mMapPath);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mBgm", _g_get_mBgm);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mIsFightScene", _g_get_mIsFightScene);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "isShowName", _g_get_isShowName);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "sceneName", _g_get_sceneName);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "bgName", _g_get_bgName);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "LoadingType", _g_get_LoadingType);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "isAutoFight", _g_get_isAutoFight);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "TabVisType", _g_get_TabVisType);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "AutoFightDistance", _g_get_AutoFightDistance);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "dayOrNight", _g_get_dayOrNight);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Delivery", _g_get_Delivery);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mAutoRender", _g_get_mAutoRender);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mEffectLow", _g_get_mEffectLow);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "FindEnemyDistance", _g_get_FindEnemyDistance);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "SceneType", _g_get_SceneType);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Type", _g_get_Type);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mMainID", _g_get_mMainID);
            
			
			// SETTER_IDX entries serve assignments such as obj.mId = 5. Every name in the getter
			// list also appears here, so each listed member can be both read and written from Lua.
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "mId", _s_set_mId);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mName", _s_set_mName);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "maxPlayer", _s_set_maxPlayer);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mResource", _s_set_mResource);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mMiniMap", _s_set_mMiniMap);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mMapPath", _s_set_mMapPath);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mBgm", _s_set_mBgm);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mIsFightScene", _s_set_mIsFightScene);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "isShowName", _s_set_isShowName);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "sceneName", _s_set_sceneName);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "bgName", _s_set_bgName);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "LoadingType", _s_set_LoadingType);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "isAutoFight", _s_set_isAutoFight);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "TabVisType", _s_set_TabVisType);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "AutoFightDistance", _s_set_AutoFightDistance);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "dayOrNight", _s_set_dayOrNight);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Delivery", _s_set_Delivery);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mAutoRender", _s_set_mAutoRender);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mEffectLow", _s_set_mEffectLow);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "FindEnemyDistance", _s_set_FindEnemyDistance);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "SceneType", _s_set_SceneType);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Type", _s_set_Type);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mMainID", _s_set_mMainID);
            
			// Closes the instance tables opened by BeginObjectRegister. It must come after every
			// instance RegisterFunc call, because those calls write into the tables that
			// BeginObjectRegister left on the Lua stack at GETTER_IDX and SETTER_IDX.
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // Makes __CreateInstance the creator for the class table. The counts reserve one class
		    // field and no static getters or setters, matching the fact that nothing static is
		    // registered before EndClassRegister.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            // Finishes the class table; no static members are added between the Begin and End
            // calls.
            Utils.EndClassRegister(type, L, translator);
        }
		
		


        /// <summary>
        /// Constructor callback run when Lua calls the class table. The MonoPInvokeCallback
        /// attribute allows this static method to be handed to native Lua code on ahead-of-time
        /// compiled platforms. The return value is the number of results left on the Lua stack.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
				// Slot 1 holds the class table itself when Lua calls CS.GameDefine.SceneInfo(), so
				// a top of 1 means no constructor arguments were given. SceneInfo() gives top 1
				// and builds an object; SceneInfo(3) gives top 2 and falls through to the argument
				// error below.
				if(LuaAPI.lua_gettop(L) == 1)
				{
					GameDefine.SceneInfo obj = new GameDefine.SceneInfo();
					// Push hands the new object to Lua as a value of the registered type, so later
					// reads and assignments on it reach the getters and setters set up in
					// __Register.
					translator.Push(L, obj);
					
					// One result, the new object, is returned to the Lua caller.
					return 1;
				}
				
			}
			catch(Exception e)
			{
				// String concatenation uses the exception's ToString text, including its message
				// and stack trace, so the Lua error shows which managed call failed.
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
            
			// Reached only when the argument count check fails without an exception, for example
			// when any constructor argument is passed.
			return LuaAPI.luaL_error(L, "invalid arguments to GameDefine.SceneInfo constructor!");
        }
        
        
		
		
        
        /// <summary>
        /// Pattern shared by all 23 _g_get_ methods: stack slot 1 holds the instance being read,
        /// exactly one value is pushed, and 1 is returned to tell Lua how many results were left.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_mId(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // If slot 1 does not hold a SceneInfo, the cast or the member read throws. The
                // catch below then raises a Lua error instead of returning a value.
                GameDefine.SceneInfo gen_to_be_invoked = (GameDefine.SceneInfo)translator.FastGetCSObj(L, 1);
                // Whole-number members are pushed with xlua_pushinteger as Lua integers. The same
                // form serves mId, maxPlayer, mBgm, TabVisType, dayOrNight, Delivery, SceneType,
                // Type and mMainID.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.mId);
            } catch(Exception gen_e) {
                // A failed read returns through luaL_error, so no value from this getter reaches
                // Lua on that path.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only after the push succeeded, so the count of 1 matches what is on the
            // stack.
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_mName(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameDefine.SceneInfo gen_to_be_invoked = (GameDefine.SceneInfo)translator.FastGetCSObj(L, 1);
                // String members are pushed with lua_pushstring. The same form serves mName,
                // mResource, mMiniMap, mMapPath, sceneName, bgName and LoadingType.
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.mName);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_maxPlayer(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameDefine.SceneInfo gen_to_be_invoked = (GameDefine.SceneInfo)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.maxPlayer);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_mResource(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameDefine.SceneInfo gen_to_be_invoked = (GameDefine.SceneInfo)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.mResource);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_mMiniMap(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameDefine.SceneInfo gen_to_be_invoked = (GameDefine.SceneInfo)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.mMiniMap);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_mMapPath(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameDefine.SceneInfo gen_to_be_invoked = (GameDefine.SceneInfo)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.mMapPath);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_mBgm(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameDefine.SceneInfo gen_to_be_invoked = (GameDefine.SceneInfo)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.mBgm);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_mIsFightScene(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameDefine.SceneInfo gen_to_be_invoked = (GameDefine.SceneInfo)translator.FastGetCSObj(L, 1);
                // Boolean members map to Lua true or false. mIsFightScene, isShowName,
                // isAutoFight, mAutoRender and mEffectLow all use this form.
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.mIsFightScene);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_isShowName(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameDefine.SceneInfo gen_to_be_invoked = (GameDefine.SceneInfo)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.isShowName);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_sceneName(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameDefine.SceneInfo gen_to_be_invoked = (GameDefine.SceneInfo)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.sceneName);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_bgName(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameDefine.SceneInfo gen_to_be_invoked = (GameDefine.SceneInfo)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.bgName);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_LoadingType(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameDefine.SceneInfo gen_to_be_invoked = (GameDefine.SceneInfo)translator.FastGetCSObj(L, 1);
                // LoadingType is pushed as a string, not an integer, so Lua code comparing it must
                // compare against strings.
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.LoadingType);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_isAutoFight(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameDefine.SceneInfo gen_to_be_invoked = (GameDefine.SceneInfo)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.isAutoFight);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_TabVisType(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameDefine.SceneInfo gen_to_be_invoked = (GameDefine.SceneInfo)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.TabVisType);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_AutoFightDistance(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameDefine.SceneInfo gen_to_be_invoked = (GameDefine.SceneInfo)translator.FastGetCSObj(L, 1);
                // lua_pushnumber carries the value as a double. A float widens exactly, so 1.5f
                // arrives in Lua as 1.5.
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.AutoFightDistance);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_dayOrNight(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameDefine.SceneInfo gen_to_be_invoked = (GameDefine.SceneInfo)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.dayOrNight);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Delivery(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameDefine.SceneInfo gen_to_be_invoked = (GameDefine.SceneInfo)translator.FastGetCSObj(L, 1);
                // Delivery is stored as a byte (its setter casts to byte), so the value pushed
                // here always lies between 0 and 255.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.Delivery);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_mAutoRender(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameDefine.SceneInfo gen_to_be_invoked = (GameDefine.SceneInfo)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.mAutoRender);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_mEffectLow(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameDefine.SceneInfo gen_to_be_invoked = (GameDefine.SceneInfo)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.mEffectLow);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_FindEnemyDistance(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameDefine.SceneInfo gen_to_be_invoked = (GameDefine.SceneInfo)translator.FastGetCSObj(L, 1);
                // Uses the same float-to-number path as AutoFightDistance.
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.FindEnemyDistance);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_SceneType(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameDefine.SceneInfo gen_to_be_invoked = (GameDefine.SceneInfo)translator.FastGetCSObj(L, 1);
                // SceneType and Type are separate integer members with separate getter entries;
                // reading one never reads the other.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.SceneType);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Type(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameDefine.SceneInfo gen_to_be_invoked = (GameDefine.SceneInfo)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.Type);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_mMainID(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameDefine.SceneInfo gen_to_be_invoked = (GameDefine.SceneInfo)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.mMainID);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
		
		
		
		
        /// <summary>
        /// Pattern shared by all 23 _s_set_ methods: slot 1 holds the instance and slot 2 the
        /// assigned value, as in obj.mId = 5. Nothing is pushed, so each setter returns 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_mId(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // A wrong object in slot 1 throws here, before anything is assigned, so no member
                // changes on that path.
                GameDefine.SceneInfo gen_to_be_invoked = (GameDefine.SceneInfo)translator.FastGetCSObj(L, 1);
                // This method does no type check on slot 2; turning the Lua value into an int is
                // left entirely to xlua_tointeger.
                gen_to_be_invoked.mId = LuaAPI.xlua_tointeger(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_mName(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameDefine.SceneInfo gen_to_be_invoked = (GameDefine.SceneInfo)translator.FastGetCSObj(L, 1);
                // lua_tostring turns slot 2 into a C# string. The same call serves every string
                // member listed in the getter section.
                gen_to_be_invoked.mName = LuaAPI.lua_tostring(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_maxPlayer(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameDefine.SceneInfo gen_to_be_invoked = (GameDefine.SceneInfo)translator.FastGetCSObj(L, 1);
                // Any integer read from slot 2 is stored unchanged, including 0 or a negative
                // number; this setter applies no range rule.
                gen_to_be_invoked.maxPlayer = LuaAPI.xlua_tointeger(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_mResource(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameDefine.SceneInfo gen_to_be_invoked = (GameDefine.SceneInfo)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.mResource = LuaAPI.lua_tostring(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_mMiniMap(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameDefine.SceneInfo gen_to_be_invoked = (GameDefine.SceneInfo)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.mMiniMap = LuaAPI.lua_tostring(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_mMapPath(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameDefine.SceneInfo gen_to_be_invoked = (GameDefine.SceneInfo)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.mMapPath = LuaAPI.lua_tostring(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_mBgm(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameDefine.SceneInfo gen_to_be_invoked = (GameDefine.SceneInfo)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.mBgm = LuaAPI.xlua_tointeger(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_mIsFightScene(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameDefine.SceneInfo gen_to_be_invoked = (GameDefine.SceneInfo)translator.FastGetCSObj(L, 1);
                // lua_toboolean follows Lua truthiness: nil and false give false, and any other
                // value gives true. So obj.mIsFightScene = 0 stores true.
                gen_to_be_invoked.mIsFightScene = LuaAPI.lua_toboolean(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_isShowName(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameDefine.SceneInfo gen_to_be_invoked = (GameDefine.SceneInfo)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.isShowName = LuaAPI.lua_toboolean(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_sceneName(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameDefine.SceneInfo gen_to_be_invoked = (GameDefine.SceneInfo)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.sceneName = LuaAPI.lua_tostring(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_bgName(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameDefine.SceneInfo gen_to_be_invoked = (GameDefine.SceneInfo)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.bgName = LuaAPI.lua_tostring(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_LoadingType(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameDefine.SceneInfo gen_to_be_invoked = (GameDefine.SceneInfo)translator.FastGetCSObj(L, 1);
                // LoadingType is written from a string, matching the string its getter pushes.
                gen_to_be_invoked.LoadingType = LuaAPI.lua_tostring(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_isAutoFight(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameDefine.SceneInfo gen_to_be_invoked = (GameDefine.SceneInfo)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.isAutoFight = LuaAPI.lua_toboolean(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_TabVisType(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameDefine.SceneInfo gen_to_be_invoked = (GameDefine.SceneInfo)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.TabVisType = LuaAPI.xlua_tointeger(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_AutoFightDistance(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameDefine.SceneInfo gen_to_be_invoked = (GameDefine.SceneInfo)translator.FastGetCSObj(L, 1);
                // The double from lua_tonumber is narrowed to float. A Lua 0.1 is stored as the
                // nearest float, about 0.100000001, and a value beyond float range becomes
                // infinity.
                gen_to_be_invoked.AutoFightDistance = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_dayOrNight(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameDefine.SceneInfo gen_to_be_invoked = (GameDefine.SceneInfo)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.dayOrNight = LuaAPI.xlua_tointeger(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_Delivery(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameDefine.SceneInfo gen_to_be_invoked = (GameDefine.SceneInfo)translator.FastGetCSObj(L, 1);
                // In an unchecked context the cast to byte keeps only the low 8 bits: 300 is
                // stored as 44 and -1 as 255, and the getter then returns those numbers. Under
                // checked arithmetic the cast would throw OverflowException instead, and the catch
                // would turn that into a Lua error.
                gen_to_be_invoked.Delivery = (byte)LuaAPI.xlua_tointeger(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_mAutoRender(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameDefine.SceneInfo gen_to_be_invoked = (GameDefine.SceneInfo)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.mAutoRender = LuaAPI.lua_toboolean(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_mEffectLow(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameDefine.SceneInfo gen_to_be_invoked = (GameDefine.SceneInfo)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.mEffectLow = LuaAPI.lua_toboolean(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_FindEnemyDistance(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameDefine.SceneInfo gen_to_be_invoked = (GameDefine.SceneInfo)translator.FastGetCSObj(L, 1);
                // Narrows to float the same way as AutoFightDistance, so very large Lua numbers
                // become infinity here too.
                gen_to_be_invoked.FindEnemyDistance = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_SceneType(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameDefine.SceneInfo gen_to_be_invoked = (GameDefine.SceneInfo)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.SceneType = LuaAPI.xlua_tointeger(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_Type(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameDefine.SceneInfo gen_to_be_invoked = (GameDefine.SceneInfo)translator.FastGetCSObj(L, 1);
                // Assigning obj.Type from Lua reaches this setter only, because the name is
                // matched against the setter table filled in __Register.
                gen_to_be_invoked.Type = LuaAPI.xlua_tointeger(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_mMainID(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameDefine.SceneInfo gen_to_be_invoked = (GameDefine.SceneInfo)translator.FastGetCSObj(L, 1);
                // Writing mMainID leaves mId unchanged; each setter assigns only its own member.
                gen_to_be_invoked.mMainID = LuaAPI.xlua_tointeger(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Returning 0 tells Lua the assignment produced no values.
            return 0;
        }
        
		
		
    }
}
