/*
 * Exposes a `PlayerPrefsManager` object to Lua scripts run through xLua, so Lua can call its
 * methods and read and write its members as if they were Lua fields. `__Register` fills two tables
 * for one Lua state: an instance table of 5 methods, 56 getters and 55 setters, and a class table
 * with a constructor and the static `Instance` getter. Every callback follows one shape: find the
 * translator for the state pointer, take the target object from stack slot 1, read an argument
 * from slot 2 or push a result, and return how many values it pushed. A C# exception inside any
 * callback is caught and raised as a Lua error carrying the exception text. The wrapper stores
 * nothing itself, so each read or write goes straight to the live `PlayerPrefsManager`, and
 * `__Register` has to run on a Lua state before scripts there can use these names.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Bridges Lua and `PlayerPrefsManager`: apart from the empty constructor, all members are
    /// static callbacks or the static registration routine, so an instance of this wrapper carries
    /// no data.
    /// </summary>
    public class PlayerPrefsManagerWrap
    {
        
        /// <summary>
        /// Has no body; nothing in the wrapper relies on having an instance, since the registration
        /// routine and every callback are static.
        /// </summary>
        public PlayerPrefsManagerWrap()
        {
        }

        
        /// <summary>
        /// Binds every Lua-visible name for `PlayerPrefsManager` to a callback in this class for
        /// the Lua state `L`. It does the instance side first (methods, getters, setters) between
        /// one begin/end pair, then the class side (constructor and static getter) between a second
        /// pair. Each `RegisterFunc` between a begin and its end lands in the table that begin
        /// opened, so moving a registration outside its pair would attach it to the wrong table.
        /// </summary>
        public static void __Register(IntPtr L)
        {
            // The translator found for this state is handed to both begin/end pairs, so the object
            // and class registrations share the same C# object mapping as the callbacks below,
            // which look it up from the same `L`.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(PlayerPrefsManager);
			// The three counts after the 0 equal what is registered next: 5 methods, 56 getters
			// and 55 setters. Getters outnumber setters by one because `GameOptions_OtherQuality`
			// is registered only as a getter.
			Utils.BeginObjectRegister(type, L, translator, 0, 5, 56, 55);

			// Methods go under `METHOD_IDX`, so Lua calls them with colon syntax, as in
			// `mgr:SetViewAngle()`, which puts the object in stack slot 1 where each method
			// callback reads it.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "synchScreenPlayerNum", _m_synchScreenPlayerNum);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetViewAngle", _m_SetViewAngle);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetSettingConf", _m_GetSettingConf);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetAutoRender", _m_SetAutoRender);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "DeletePrefsKey", _m_DeletePrefsKey);
			// Each getter registered here runs when Lua reads the matching name from an instance,
			// for example `mgr.Music`, and leaves the value on the Lua stack. The Lua name and the
			// C# member share the same spelling, including odd ones such as
			// `ActivityAmmountcementTodadyNoShow`, so Lua code must use these exact strings.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsFirstEnterGame", _g_get_IsFirstEnterGame);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "AntiAddiction", _g_get_AntiAddiction);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "Account", _g_get_Account);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "Password", _g_get_Password);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "TempAccount", _g_get_TempAccount);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "TempPassword", _g_get_TempPassword);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "TempPrefix", _g_get_TempPrefix);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "TempToken", _g_get_TempToken);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "GuideFight", _g_get_GuideFight);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "Server", _g_get_Server);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "FightServer", _g_get_FightServer);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "RoleIndex", _g_get_RoleIndex);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "Music", _g_get_Music);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "MusicVolume", _g_get_MusicVolume);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "Audio", _g_get_Audio);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "AudioVolume", _g_get_AudioVolume);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "Voice", _g_get_Voice);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "VoiceVolume", _g_get_VoiceVolume);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "ScreenPlayer", _g_get_ScreenPlayer);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "SetCamRainState", _g_get_SetCamRainState);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsGoBlowRainState", _g_get_IsGoBlowRainState);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "RedMed", _g_get_RedMed);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "BlueMed", _g_get_BlueMed);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "RedShortCut", _g_get_RedShortCut);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "BlueShortCut", _g_get_BlueShortCut);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "RedSort", _g_get_RedSort);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "BlueSort", _g_get_BlueSort);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "RedMedUseValue", _g_get_RedMedUseValue);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "BlueMedUseValue", _g_get_BlueMedUseValue);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "AutomaticFollow", _g_get_AutomaticFollow);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "ActivityAmmountcementOutTime", _g_get_ActivityAmmountcementOutTime);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "ActivityAmmountcementTodadyNoShow", _g_get_ActivityAmmountcementTodadyNoShow);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "AllowOthersView", _g_get_AllowOthersView);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "GameOptions_CameraAnimation", _g_get_GameOptions_CameraAnimation);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "GameOptions_RoleNameDisplay", _g_get_GameOptions_RoleNameDisplay);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "GameOptions_DefaultQuality", _g_get_GameOptions_DefaultQuality);
			// This is the only member with a getter and no entry in the setter list below, so from
			// Lua it can be read but not assigned.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "GameOptions_OtherQuality", _g_get_GameOptions_OtherQuality);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "GameOptions_Quality", _g_get_GameOptions_Quality);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "PerformCfg", _g_get_PerformCfg);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "ShadowPrecision", _g_get_ShadowPrecision);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "RenderingPrecision", _g_get_RenderingPrecision);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "EffectQuality", _g_get_EffectQuality);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "FakeEffectQuality", _g_get_FakeEffectQuality);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "Anti_Aliasing", _g_get_Anti_Aliasing);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "SceneProcess", _g_get_SceneProcess);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "ViewField", _g_get_ViewField);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "ViewAngle", _g_get_ViewAngle);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "FirstPlayIntroMovie", _g_get_FirstPlayIntroMovie);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "Camera3DPlus", _g_get_Camera3DPlus);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "Camera3D", _g_get_Camera3D);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "Camera2Dot5", _g_get_Camera2Dot5);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "TargetFrameRate", _g_get_TargetFrameRate);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "SkillStickCancelState", _g_get_SkillStickCancelState);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "delegateExpKind", _g_get_delegateExpKind);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "LastAppVersion", _g_get_LastAppVersion);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "GameOptions_High", _g_get_GameOptions_High);
			// Each setter registered here runs when Lua assigns to the matching name, as in
			// `mgr.Music = 1`. The callback reads the object from slot 1 and the new value from
			// slot 2. The set of names matches the getter list except for
			// `GameOptions_OtherQuality`.
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "IsFirstEnterGame", _s_set_IsFirstEnterGame);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "AntiAddiction", _s_set_AntiAddiction);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "Account", _s_set_Account);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "Password", _s_set_Password);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "TempAccount", _s_set_TempAccount);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "TempPassword", _s_set_TempPassword);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "TempPrefix", _s_set_TempPrefix);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "TempToken", _s_set_TempToken);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "GuideFight", _s_set_GuideFight);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "Server", _s_set_Server);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "FightServer", _s_set_FightServer);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "RoleIndex", _s_set_RoleIndex);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "Music", _s_set_Music);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "MusicVolume", _s_set_MusicVolume);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "Audio", _s_set_Audio);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "AudioVolume", _s_set_AudioVolume);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "Voice", _s_set_Voice);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "VoiceVolume", _s_set_VoiceVolume);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "ScreenPlayer", _s_set_ScreenPlayer);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "SetCamRainState", _s_set_SetCamRainState);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "IsGoBlowRainState", _s_set_IsGoBlowRainState);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "RedMed", _s_set_RedMed);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "BlueMed", _s_set_BlueMed);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "RedShortCut", _s_set_RedShortCut);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "BlueShortCut", _s_set_BlueShortCut);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "RedSort", _s_set_RedSort);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "BlueSort", _s_set_BlueSort);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "RedMedUseValue", _s_set_RedMedUseValue);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "BlueMedUseValue", _s_set_BlueMedUseValue);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "AutomaticFollow", _s_set_AutomaticFollow);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "ActivityAmmountcementOutTime", _s_set_ActivityAmmountcementOutTime);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "ActivityAmmountcementTodadyNoShow", _s_set_ActivityAmmountcementTodadyNoShow);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "AllowOthersView", _s_set_AllowOthersView);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "GameOptions_CameraAnimation", _s_set_GameOptions_CameraAnimation);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "GameOptions_RoleNameDisplay", _s_set_GameOptions_RoleNameDisplay);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "GameOptions_DefaultQuality", _s_set_GameOptions_DefaultQuality);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "GameOptions_Quality", _s_set_GameOptions_Quality);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "PerformCfg", _s_set_PerformCfg);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "ShadowPrecision", _s_set_ShadowPrecision);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "RenderingPrecision", _s_set_RenderingPrecision);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "EffectQuality", _s_set_EffectQuality);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "FakeEffectQuality", _s_set_FakeEffectQuality);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "Anti_Aliasing", _s_set_Anti_Aliasing);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "SceneProcess", _s_set_SceneProcess);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "ViewField", _s_set_ViewField);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "ViewAngle", _s_set_ViewAngle);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "FirstPlayIntroMovie", _s_set_FirstPlayIntroMovie);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "Camera3DPlus", _s_set_Camera3DPlus);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "Camera3D", _s_set_Camera3D);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "Camera2Dot5", _s_set_Camera2Dot5);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "TargetFrameRate", _s_set_TargetFrameRate);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "SkillStickCancelState", _s_set_SkillStickCancelState);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "delegateExpKind", _s_set_delegateExpKind);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "LastAppVersion", _s_set_LastAppVersion);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "GameOptions_High", _s_set_GameOptions_High);
			// Closes the instance-side registration begun above. The null arguments add nothing
			// beyond the functions already registered.
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

			// Opens the class-side table and makes `__CreateInstance` its constructor, so Lua can
			// write `PlayerPrefsManager()`. The counts 1, 1, 0 match the single static getter
			// registered next and the absence of any static setter.
			Utils.BeginClassRegister(type, L, __CreateInstance, 1, 1, 0);
			// `PlayerPrefsManager.Instance` can be read from Lua but not assigned, because no
			// class-side setter is registered.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "Instance", _g_get_Instance);
			
			// Closes the class-side registration. After this returns, the type's Lua names for
			// both instances and the class are in place for this state.
			Utils.EndClassRegister(type, L, translator);
        }

        
        /// <summary>
        /// Handles a Lua call on the class table. With standard Lua `__call` semantics, the called
        /// table arrives as the first argument. A call with no user arguments therefore leaves
        /// exactly one value on the stack, and that is the only shape this constructor accepts. The
        /// attribute marks the static method as a native callback, which ahead-of-time compiled
        /// Unity builds need before Lua can invoke it.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                // Worked case: `PlayerPrefsManager()` leaves only the class table on the stack, so
                // `lua_gettop` is 1 and a new object is built. `PlayerPrefsManager(5)` gives a top
                // of 2, skips this branch and reaches the "invalid arguments" error at the end.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    // Creates a new object rather than returning `Instance`. Lua code that wants
                    // the shared object should read `PlayerPrefsManager.Instance` instead of
                    // calling the constructor.
                    PlayerPrefsManager gen_ret = new PlayerPrefsManager();
					// The translator wraps the new object as a Lua value, and returning 1 tells
					// Lua that one result is on the stack.
					translator.Push(L, gen_ret);
                    
                    return 1;
                }
                
            }
            catch(Exception gen_e) {
                // A constructor exception becomes a Lua error whose message is "c# exception:"
                // followed by the exception's text, so the Lua caller can catch it with `pcall`.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when the argument count is not 1. It reports the bad call as a Lua
            // error instead of returning an object.
            return LuaAPI.luaL_error(L, "invalid arguments to PlayerPrefsManager constructor!");
            
        }
        
		
        /// <summary>
        /// Lets Lua run `mgr:synchScreenPlayerNum(n)`. The object comes from slot 1 and the integer
        /// from slot 2. Nothing is returned to Lua.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_synchScreenPlayerNum(RealStatePtr L)
        {
            
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 must hold a `PlayerPrefsManager`; a different object type makes this cast
                // throw, which the catch reports as a Lua error. A null result would make the call
                // below throw, and the same catch reports that too.
                PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    // The argument count is not checked. A missing second argument, or one that
                    // Lua cannot turn into a number, reads as 0 under Lua's conversion rules,
                    // while a numeric string such as "4" converts to 4.
                    int num = LuaAPI.xlua_tointeger(L, 2);
                    
                    gen_to_be_invoked.synchScreenPlayerNum( num );
                    
                    
                    
                    // Returning 0 means the Lua call yields no values, so `local r =
                    // mgr:synchScreenPlayerNum(2)` leaves `r` nil.
                    return 0;
                }
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Lets Lua run `mgr:SetViewAngle()`. Only slot 1 is read, so any extra Lua arguments are
        /// ignored rather than rejected.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetViewAngle(RealStatePtr L)
        {
            
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Reads the target from slot 1. If Lua calls with a dot instead of a colon, slot 1
                // does not hold the object, so the cast or the call that follows throws and the
                // catch turns that into a Lua error.
                PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    
                    gen_to_be_invoked.SetViewAngle(  );
                    
                    
                    
                    return 0;
                }
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Lets Lua run `mgr:GetSettingConf()` and receive the `SettingInfo` it returns, wrapped by
        /// the translator as a Lua value.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetSettingConf(RealStatePtr L)
        {
            
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    
                    SettingInfo gen_ret = gen_to_be_invoked.GetSettingConf(  );
                    // The returned value is pushed through the translator rather than by a typed
                    // push helper, because `SettingInfo` is not a plain Lua type.
                    translator.Push(L, gen_ret);
                        
                    
                    
                    
                    // One value was pushed, so the Lua call yields exactly one result.
                    return 1;
                }
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Lets Lua run `mgr:SetAutoRender(flag)`. The flag follows Lua truthiness rather than any
        /// numeric reading.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetAutoRender(RealStatePtr L)
        {
            
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    // Under Lua rules only nil and false are false, so `mgr:SetAutoRender(0)`
                    // passes true and `mgr:SetAutoRender()` with no argument passes false.
                    bool _IsAuto = LuaAPI.lua_toboolean(L, 2);
                    
                    gen_to_be_invoked.SetAutoRender( _IsAuto );
                    
                    
                    
                    return 0;
                }
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Lets Lua run `mgr:DeletePrefsKey(key)`, passing the key on as a C# string. Nothing is
        /// returned to Lua.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DeletePrefsKey(RealStatePtr L)
        {
            
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    // Slot 2 goes through Lua's string conversion: a string passes through as-is,
                    // a number such as 5 arrives as "5", and a value that is neither, or a missing
                    // argument, gives null. The callee receives that null unchanged.
                    string key = LuaAPI.lua_tostring(L, 2);
                    
                    gen_to_be_invoked.DeletePrefsKey( key );
                    
                    
                    
                    return 0;
                }
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Serves `PlayerPrefsManager.Instance` on the class table. Unlike the instance getters, it
        /// reads no object from slot 1, because the value comes from the static member.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Instance(RealStatePtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
			    // Whatever the static `Instance` currently returns is wrapped and pushed. Each
			    // read goes back to C#, so Lua sees a replaced instance on its next read.
			    translator.Push(L, PlayerPrefsManager.Instance);
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when no exception occurred; it reports the single pushed value.
            return 1;
        }
        
        /// <summary>
        /// Reads `IsFirstEnterGame` as a Lua boolean. Assigning through `_s_set_IsFirstEnterGame`
        /// applies Lua truthiness, so after `mgr.IsFirstEnterGame = 0` this getter returns true.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_IsFirstEnterGame(RealStatePtr L)
        {
            
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Every instance getter takes its object from slot 1. When Lua evaluates
                // `mgr.IsFirstEnterGame`, slot 1 is `mgr`. A value there that is not a
                // `PlayerPrefsManager` makes the cast throw, and the catch reports it.
                PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsFirstEnterGame);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads `AntiAddiction` as a Lua boolean, pushed with `lua_pushboolean`, so Lua sees true
        /// or false and never a number.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_AntiAddiction(RealStatePtr L)
        {
            
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.AntiAddiction);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads `Account` as a Lua string. Its setter `_s_set_Account` converts numbers, so
        /// `mgr.Account = 1001` stores "1001" and this getter returns that string, not the number.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Account(RealStatePtr L)
        {
            
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.Account);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads `Password` as a Lua string, mirroring `_s_set_Password`, which stores whatever
        /// slot 2 converts to.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Password(RealStatePtr L)
        {
            
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.Password);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads `TempAccount` as a Lua string, from the same object and in the same way as
        /// `Account`. The two members are read and written independently.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_TempAccount(RealStatePtr L)
        {
            
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.TempAccount);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads `TempPassword` as a Lua string. It is paired with `_s_set_TempPassword`, which
        /// accepts strings or numbers.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_TempPassword(RealStatePtr L)
        {
            
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.TempPassword);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads `TempPrefix` as a Lua string, pushed with `lua_pushstring`.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_TempPrefix(RealStatePtr L)
        {
            
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.TempPrefix);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads `TempToken` as a Lua string. A number assigned from Lua comes back in its string
        /// form.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_TempToken(RealStatePtr L)
        {
            
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.TempToken);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads `GuideFight` as a Lua boolean. Its setter uses truthiness, so assigning the string
        /// "false" stores true.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_GuideFight(RealStatePtr L)
        {
            
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.GuideFight);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads `Server`, whose type is `PlayerPrefsManager.ServerInfo`. It goes through the
        /// translator's general `Push` rather than a typed helper, so Lua receives a wrapped
        /// `ServerInfo`, not a string or number.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Server(RealStatePtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
                // Uses the same translator that `_s_set_Server` uses to convert Lua values back
                // into `ServerInfo`, so values pass both ways through one mapping.
                translator.Push(L, gen_to_be_invoked.Server);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads `FightServer`, which shares the `ServerInfo` type with `Server` and uses the same
        /// general push path. Each getter reads its own member.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_FightServer(RealStatePtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.FightServer);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads `RoleIndex` as a Lua integer via `xlua_pushinteger`. Its setter reads with
        /// `xlua_tointeger`, so `mgr.RoleIndex = "2"` stores 2 and a non-numeric value stores 0.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_RoleIndex(RealStatePtr L)
        {
            
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.RoleIndex);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads `Music` as a Lua integer. The related `MusicVolume` is a float, so the two go
        /// through different push and read helpers.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Music(RealStatePtr L)
        {
            
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.Music);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads `MusicVolume`, a C# float, widened to a Lua number by `lua_pushnumber`. Worked
        /// number: after `mgr.MusicVolume = 0.1`, the setter narrows 0.1 to the float nearest it,
        /// and this getter returns about 0.10000000149, not exactly 0.1.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_MusicVolume(RealStatePtr L)
        {
            
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
                // The float-to-double widening here is exact. Any difference from the number Lua
                // first assigned comes from the `(float)` narrowing in the setter.
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.MusicVolume);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads `Audio` as a Lua integer, handled the same way as `Music` but through its own
        /// member.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Audio(RealStatePtr L)
        {
            
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.Audio);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads `AudioVolume`, a float pushed as a Lua number, so it shows the same float rounding
        /// as `MusicVolume` when read back, for example 0.3 returning about 0.30000001192.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_AudioVolume(RealStatePtr L)
        {
            
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.AudioVolume);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads `Voice` as a Lua integer through `xlua_pushinteger`.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Voice(RealStatePtr L)
        {
            
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.Voice);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads `VoiceVolume`, a float pushed with `lua_pushnumber`. Values that a float holds
        /// exactly, such as 0.5 or 0.25, come back unchanged.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_VoiceVolume(RealStatePtr L)
        {
            
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.VoiceVolume);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads `ScreenPlayer` as a Lua integer. It is a separate member from the
        /// `synchScreenPlayerNum` method, and this getter calls no method; it only reads the
        /// member.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_ScreenPlayer(RealStatePtr L)
        {
            
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.ScreenPlayer);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Despite its name, `SetCamRainState` is a readable integer member here, pushed with
        /// `xlua_pushinteger`. It is not a method, so Lua reads it as `mgr.SetCamRainState` without
        /// calling it.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_SetCamRainState(RealStatePtr L)
        {
            
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.SetCamRainState);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads `IsGoBlowRainState` as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_IsGoBlowRainState(RealStatePtr L)
        {
            
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsGoBlowRainState);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads `RedMed` as a Lua integer. `RedShortCut` and `RedSort` are strings and
        /// `RedMedUseValue` is a float, so Lua must not assume the `Red…` members share one type.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_RedMed(RealStatePtr L)
        {
            
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.RedMed);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads `BlueMed` as a Lua integer, with the same type as `RedMed`.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_BlueMed(RealStatePtr L)
        {
            
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.BlueMed);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads `RedShortCut` as a Lua string.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_RedShortCut(RealStatePtr L)
        {
            
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.RedShortCut);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads `BlueShortCut` as a Lua string, independent of `RedShortCut`.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_BlueShortCut(RealStatePtr L)
        {
            
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.BlueShortCut);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads `RedSort` as a Lua string, even though its setter accepts a number and stores it
        /// as text.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_RedSort(RealStatePtr L)
        {
            
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.RedSort);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads `BlueSort` as a Lua string.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_BlueSort(RealStatePtr L)
        {
            
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.BlueSort);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads `RedMedUseValue`, a float pushed as a Lua number. A value such as 0.75 survives
        /// the round trip exactly, while 0.7 reads back as about 0.69999998808.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_RedMedUseValue(RealStatePtr L)
        {
            
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.RedMedUseValue);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads `BlueMedUseValue`, a float, and shows the same narrowing effects as
        /// `RedMedUseValue`.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_BlueMedUseValue(RealStatePtr L)
        {
            
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.BlueMedUseValue);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads `AutomaticFollow` as a Lua integer, not a boolean. Lua code testing `if
        /// mgr.AutomaticFollow then` is always true, because 0 is truthy in Lua; compare with a
        /// number instead.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_AutomaticFollow(RealStatePtr L)
        {
            
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.AutomaticFollow);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads `ActivityAmmountcementOutTime` as a Lua string. Its Lua name keeps the member's
        /// exact spelling.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_ActivityAmmountcementOutTime(RealStatePtr L)
        {
            
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.ActivityAmmountcementOutTime);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads `ActivityAmmountcementTodadyNoShow` as a Lua string, spelled exactly as
        /// registered.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_ActivityAmmountcementTodadyNoShow(RealStatePtr L)
        {
            
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.ActivityAmmountcementTodadyNoShow);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads `AllowOthersView` as a Lua integer. As with `AutomaticFollow`, a value of 0 still
        /// counts as true in a Lua `if`.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_AllowOthersView(RealStatePtr L)
        {
            
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.AllowOthersView);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads `GameOptions_CameraAnimation` as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_GameOptions_CameraAnimation(RealStatePtr L)
        {
            
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.GameOptions_CameraAnimation);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads `GameOptions_RoleNameDisplay` as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_GameOptions_RoleNameDisplay(RealStatePtr L)
        {
            
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.GameOptions_RoleNameDisplay);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads `GameOptions_DefaultQuality` as a Lua string.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_GameOptions_DefaultQuality(RealStatePtr L)
        {
            
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.GameOptions_DefaultQuality);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads `GameOptions_OtherQuality` as a Lua string. It has no setter callback in this
        /// class, so Lua can only observe a value the C# side sets.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_GameOptions_OtherQuality(RealStatePtr L)
        {
            
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.GameOptions_OtherQuality);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads `GameOptions_Quality` as a Lua string, separate from the default and other quality
        /// members.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_GameOptions_Quality(RealStatePtr L)
        {
            
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.GameOptions_Quality);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads `PerformCfg` as a Lua string.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_PerformCfg(RealStatePtr L)
        {
            
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.PerformCfg);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads `ShadowPrecision` as a Lua string, not a number. Assigning 2 from Lua stores "2",
        /// and reading back gives the string "2".
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_ShadowPrecision(RealStatePtr L)
        {
            
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.ShadowPrecision);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads `RenderingPrecision` as a Lua string, handled like `ShadowPrecision`.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_RenderingPrecision(RealStatePtr L)
        {
            
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.RenderingPrecision);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads `EffectQuality` as a Lua string.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_EffectQuality(RealStatePtr L)
        {
            
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.EffectQuality);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads `FakeEffectQuality` as a Lua string, separate from `EffectQuality`.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_FakeEffectQuality(RealStatePtr L)
        {
            
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.FakeEffectQuality);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads `Anti_Aliasing` as a Lua boolean; the underscore is part of the Lua name.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Anti_Aliasing(RealStatePtr L)
        {
            
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.Anti_Aliasing);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads `SceneProcess` as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_SceneProcess(RealStatePtr L)
        {
            
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.SceneProcess);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads `ViewField` as a Lua string, whereas `ViewAngle` just below is an integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_ViewField(RealStatePtr L)
        {
            
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.ViewField);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads `ViewAngle` as a Lua integer. This getter only reads the member; it does not call
        /// the `SetViewAngle` method.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_ViewAngle(RealStatePtr L)
        {
            
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.ViewAngle);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads `FirstPlayIntroMovie` as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_FirstPlayIntroMovie(RealStatePtr L)
        {
            
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.FirstPlayIntroMovie);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads `Camera3DPlus` as a Lua string.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Camera3DPlus(RealStatePtr L)
        {
            
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.Camera3DPlus);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads `Camera3D` as a Lua string.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Camera3D(RealStatePtr L)
        {
            
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.Camera3D);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads `Camera2Dot5` as a Lua string.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Camera2Dot5(RealStatePtr L)
        {
            
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.Camera2Dot5);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads `TargetFrameRate` as a Lua integer. Its setter converts through `xlua_tointeger`,
        /// so `mgr.TargetFrameRate = "60"` stores 60.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_TargetFrameRate(RealStatePtr L)
        {
            
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.TargetFrameRate);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads `SkillStickCancelState` as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_SkillStickCancelState(RealStatePtr L)
        {
            
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.SkillStickCancelState);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads `delegateExpKind` as a Lua integer; the lower-case first letter is part of the Lua
        /// name.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_delegateExpKind(RealStatePtr L)
        {
            
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.delegateExpKind);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads `LastAppVersion` as a Lua string. A number assigned from Lua, such as 3, reads
        /// back as "3".
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_LastAppVersion(RealStatePtr L)
        {
            
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.LastAppVersion);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads `GameOptions_High` as a Lua string.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_GameOptions_High(RealStatePtr L)
        {
            
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.GameOptions_High);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Like every instance getter above, it reports one pushed value only after the read
            // succeeds; a failure leaves through the `luaL_error` return instead.
            return 1;
        }
        
        
        /// <summary>
        /// Writes `IsFirstEnterGame` from Lua truthiness: assigning nil or false stores false, and
        /// any other value, including 0 and "", stores true.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_IsFirstEnterGame(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // Every setter takes the object from slot 1 and the assigned value from slot 2,
			    // matching `mgr.Name = value`. A wrong object in slot 1 makes the cast throw, and
			    // the catch reports it as a Lua error.
			    PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.IsFirstEnterGame = LuaAPI.lua_toboolean(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Returns 0 because an assignment yields no value to Lua.
            return 0;
        }
        
        /// <summary>
        /// Writes `AntiAddiction` using Lua truthiness, so the string "no" stores true.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_AntiAddiction(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.AntiAddiction = LuaAPI.lua_toboolean(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes `Account` from slot 2 by Lua string conversion: strings pass through, numbers
        /// become their text, and any other value gives null, which is stored as is.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_Account(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.Account = LuaAPI.lua_tostring(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes `Password` by the same string conversion as `Account`, so `mgr.Password = 1234`
        /// stores "1234".
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_Password(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.Password = LuaAPI.lua_tostring(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes `TempAccount` from slot 2 as a string. Assigning nil stores null rather than
        /// raising an error here.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_TempAccount(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.TempAccount = LuaAPI.lua_tostring(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes `TempPassword` as a string; numbers convert to their text form.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_TempPassword(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.TempPassword = LuaAPI.lua_tostring(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes `TempPrefix` as a string.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_TempPrefix(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.TempPrefix = LuaAPI.lua_tostring(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes `TempToken` as a string. A Lua table or boolean assigned here converts to null.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_TempToken(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.TempToken = LuaAPI.lua_tostring(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes `GuideFight` with Lua truthiness: false or nil store false, and everything else
        /// stores true.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_GuideFight(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.GuideFight = LuaAPI.lua_toboolean(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes `Server` by asking the translator to turn slot 2 into a
        /// `PlayerPrefsManager.ServerInfo`. This is the same conversion the getter's push is paired
        /// with.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_Server(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
				// If the converted value is not a `ServerInfo`, this cast throws, and the catch
				// raises a Lua error instead of storing a wrong type.
				gen_to_be_invoked.Server = (PlayerPrefsManager.ServerInfo)translator.GetObject(L, 2, typeof(PlayerPrefsManager.ServerInfo));
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes `FightServer` through the same `ServerInfo` conversion and cast as `Server`, into
        /// its own member.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_FightServer(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.FightServer = (PlayerPrefsManager.ServerInfo)translator.GetObject(L, 2, typeof(PlayerPrefsManager.ServerInfo));
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes `RoleIndex` from slot 2 as an integer. A numeric string such as "3" stores 3, and
        /// a non-numeric value stores 0.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_RoleIndex(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.RoleIndex = LuaAPI.xlua_tointeger(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes `Music` as an integer via `xlua_tointeger`.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_Music(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.Music = LuaAPI.xlua_tointeger(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes `MusicVolume` by reading slot 2 as a Lua number (0 if it is not a number) and
        /// narrowing it to float. Worked number: 0.1 becomes 0.100000001490116 in the C# float.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_MusicVolume(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
				// The `(float)` cast is where precision is lost. Large values also lose integer
				// exactness: 16777217 narrows to 16777216.
				gen_to_be_invoked.MusicVolume = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes `Audio` as an integer, handled like `Music`.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_Audio(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.Audio = LuaAPI.xlua_tointeger(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes `AudioVolume` as a Lua number narrowed to float. A boolean or nil assigned here
        /// stores 0.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_AudioVolume(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.AudioVolume = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes `Voice` as an integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_Voice(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.Voice = LuaAPI.xlua_tointeger(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes `VoiceVolume` as a Lua number narrowed to float, with the same rounding as the
        /// other volume setters.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_VoiceVolume(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.VoiceVolume = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes `ScreenPlayer` as an integer. This only assigns the member; it does not call
        /// `synchScreenPlayerNum`.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_ScreenPlayer(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.ScreenPlayer = LuaAPI.xlua_tointeger(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes the integer member `SetCamRainState`. Lua assigns it like a field, for example
        /// `mgr.SetCamRainState = 1`.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_SetCamRainState(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.SetCamRainState = LuaAPI.xlua_tointeger(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes `IsGoBlowRainState` with Lua truthiness.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_IsGoBlowRainState(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.IsGoBlowRainState = LuaAPI.lua_toboolean(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes `RedMed` as an integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_RedMed(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.RedMed = LuaAPI.xlua_tointeger(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes `BlueMed` as an integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_BlueMed(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.BlueMed = LuaAPI.xlua_tointeger(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes `RedShortCut` as a string, so a number assigned here becomes its text.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_RedShortCut(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.RedShortCut = LuaAPI.lua_tostring(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes `BlueShortCut` as a string.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_BlueShortCut(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.BlueShortCut = LuaAPI.lua_tostring(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes `RedSort` as a string: `mgr.RedSort = 12` stores "12".
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_RedSort(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.RedSort = LuaAPI.lua_tostring(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes `BlueSort` as a string.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_BlueSort(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.BlueSort = LuaAPI.lua_tostring(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes `RedMedUseValue` as a Lua number narrowed to float: 0.75 stores exactly, while
        /// 0.7 stores the nearest float.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_RedMedUseValue(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.RedMedUseValue = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes `BlueMedUseValue` as a Lua number narrowed to float.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_BlueMedUseValue(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.BlueMedUseValue = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes `AutomaticFollow` as an integer. Assigning true from Lua stores 0, because a
        /// boolean is not convertible to a number.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_AutomaticFollow(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.AutomaticFollow = LuaAPI.xlua_tointeger(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes `ActivityAmmountcementOutTime` as a string.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_ActivityAmmountcementOutTime(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.ActivityAmmountcementOutTime = LuaAPI.lua_tostring(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes `ActivityAmmountcementTodadyNoShow` as a string.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_ActivityAmmountcementTodadyNoShow(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.ActivityAmmountcementTodadyNoShow = LuaAPI.lua_tostring(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes `AllowOthersView` as an integer. As with `AutomaticFollow`, Lua booleans store 0,
        /// so pass 1 or 0 explicitly.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_AllowOthersView(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.AllowOthersView = LuaAPI.xlua_tointeger(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes `GameOptions_CameraAnimation` with Lua truthiness.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_GameOptions_CameraAnimation(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.GameOptions_CameraAnimation = LuaAPI.lua_toboolean(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes `GameOptions_RoleNameDisplay` with Lua truthiness.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_GameOptions_RoleNameDisplay(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.GameOptions_RoleNameDisplay = LuaAPI.lua_toboolean(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes `GameOptions_DefaultQuality` as a string.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_GameOptions_DefaultQuality(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.GameOptions_DefaultQuality = LuaAPI.lua_tostring(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes `GameOptions_Quality` as a string. `GameOptions_OtherQuality` has no matching
        /// setter in this class.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_GameOptions_Quality(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.GameOptions_Quality = LuaAPI.lua_tostring(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes `PerformCfg` as a string.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_PerformCfg(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.PerformCfg = LuaAPI.lua_tostring(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes `ShadowPrecision` as a string, so numeric input is stored as its text.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_ShadowPrecision(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.ShadowPrecision = LuaAPI.lua_tostring(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes `RenderingPrecision` as a string.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_RenderingPrecision(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.RenderingPrecision = LuaAPI.lua_tostring(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes `EffectQuality` as a string.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_EffectQuality(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.EffectQuality = LuaAPI.lua_tostring(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes `FakeEffectQuality` as a string.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_FakeEffectQuality(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.FakeEffectQuality = LuaAPI.lua_tostring(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes `Anti_Aliasing` with Lua truthiness.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_Anti_Aliasing(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.Anti_Aliasing = LuaAPI.lua_toboolean(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes `SceneProcess` with Lua truthiness.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_SceneProcess(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.SceneProcess = LuaAPI.lua_toboolean(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes `ViewField` as a string.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_ViewField(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.ViewField = LuaAPI.lua_tostring(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes `ViewAngle` as an integer. This only assigns the member; it does not call the
        /// `SetViewAngle` method.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_ViewAngle(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.ViewAngle = LuaAPI.xlua_tointeger(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes `FirstPlayIntroMovie` with Lua truthiness.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_FirstPlayIntroMovie(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.FirstPlayIntroMovie = LuaAPI.lua_toboolean(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes `Camera3DPlus` as a string.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_Camera3DPlus(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.Camera3DPlus = LuaAPI.lua_tostring(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes `Camera3D` as a string.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_Camera3D(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.Camera3D = LuaAPI.lua_tostring(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes `Camera2Dot5` as a string.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_Camera2Dot5(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.Camera2Dot5 = LuaAPI.lua_tostring(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes `TargetFrameRate` as an integer; "30" stores 30.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_TargetFrameRate(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.TargetFrameRate = LuaAPI.xlua_tointeger(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes `SkillStickCancelState` with Lua truthiness.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_SkillStickCancelState(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.SkillStickCancelState = LuaAPI.lua_toboolean(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes `delegateExpKind` as an integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_delegateExpKind(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.delegateExpKind = LuaAPI.xlua_tointeger(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes `LastAppVersion` as a string. A Lua number such as 1.5 is stored in its string
        /// form.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_LastAppVersion(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.LastAppVersion = LuaAPI.lua_tostring(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes `GameOptions_High` as a string. Like every setter above, it returns 0 on success,
        /// and a thrown exception instead becomes a Lua error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_GameOptions_High(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    PlayerPrefsManager gen_to_be_invoked = (PlayerPrefsManager)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.GameOptions_High = LuaAPI.lua_tostring(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
    }
}
