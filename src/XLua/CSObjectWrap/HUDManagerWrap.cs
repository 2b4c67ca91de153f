/*
 * Makes the HUDManager class usable from Lua through xLua. __Register fills in the per-object
 * method, getter and setter tables and the class table, and each private static callback then
 * handles one kind of Lua access. Each instance callback looks up the ObjectTranslator for the Lua
 * state, takes the HUDManager receiver from stack slot 1 and any arguments from slot 2 upward,
 * calls the matching C# member, and returns how many values it pushed. Any C# exception is caught
 * and passed back to Lua through luaL_error, with the exception text appended. __Register has to
 * run before Lua code can index HUDManager objects or the HUDManager class.
 */
using LuaAPI = XLua.LuaDLL.Lua;
using System;
using XLua;
namespace XLua.CSObjectWrap
{
    /// <summary>
    /// The wrapper has no fields. Every member that Lua reaches is a static callback taking the raw
    /// Lua state pointer, so no wrapper instance is needed.
    /// </summary>
    public class HUDManagerWrap
    {
        /// <summary>
        /// This constructor is empty. Registration and all callbacks are static, so creating this
        /// object has no effect on the binding.
        /// </summary>
        public HUDManagerWrap()
        {
        }
        /// <summary>
        /// Builds the Lua-side view of HUDManager in two phases. The object phase covers the
        /// instance methods, property getters and setters. The class phase covers the constructor
        /// and the static Instance getter. Each Begin call must be closed by its End call before
        /// the next phase starts, because the RegisterFunc calls in between address tables by
        /// negative stack positions relative to the top.
        /// </summary>
        public static void __Register(System.IntPtr L)
        {
            // The translator is looked up per Lua state, so the same wrapper works for any state
            // that has its own translator in the pool.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(HUDManager);
            // The counts 19, 9 and 5 match the method, getter and setter registrations below, and
            // the 0 matches the absence of metamethod entries. Keep these numbers in step with the
            // RegisterFunc lines when members are added or removed.
            Utils.BeginObjectRegister(type, L, translator, 0, 19, 9, 5, -1);
            // Index -3 is the method table that BeginObjectRegister left on the stack. Each of the
            // 19 entries maps a Lua method name to the callback that unpacks the arguments and
            // calls the C# method of the same name.
            Utils.RegisterFunc(L, -3, "AddHud", (XLua.LuaDLL.lua_CSFunction)_m_AddHud);
            Utils.RegisterFunc(L, -3, "RemoveHud", (XLua.LuaDLL.lua_CSFunction)_m_RemoveHud);
            Utils.RegisterFunc(L, -3, "LoadHUDPrefabs", (XLua.LuaDLL.lua_CSFunction)_m_LoadHUDPrefabs);
            Utils.RegisterFunc(L, -3, "CameraCullLayer", (XLua.LuaDLL.lua_CSFunction)_m_CameraCullLayer);
            Utils.RegisterFunc(L, -3, "GetHUD", (XLua.LuaDLL.lua_CSFunction)_m_GetHUD);
            Utils.RegisterFunc(L, -3, "PreloadHUD", (XLua.LuaDLL.lua_CSFunction)_m_PreloadHUD);
            Utils.RegisterFunc(L, -3, "GetHUDByOwner", (XLua.LuaDLL.lua_CSFunction)_m_GetHUDByOwner);
            Utils.RegisterFunc(L, -3, "RootImageNumCanvas", (XLua.LuaDLL.lua_CSFunction)_m_RootImageNumCanvas);
            Utils.RegisterFunc(L, -3, "GetHudNum", (XLua.LuaDLL.lua_CSFunction)_m_GetHudNum);
            Utils.RegisterFunc(L, -3, "GetHUDNumRoot", (XLua.LuaDLL.lua_CSFunction)_m_GetHUDNumRoot);
            Utils.RegisterFunc(L, -3, "GetHudNumInst", (XLua.LuaDLL.lua_CSFunction)_m_GetHudNumInst);
            Utils.RegisterFunc(L, -3, "GetCacheAnim", (XLua.LuaDLL.lua_CSFunction)_m_GetCacheAnim);
            Utils.RegisterFunc(L, -3, "HUDAnimIntoCache", (XLua.LuaDLL.lua_CSFunction)_m_HUDAnimIntoCache);
            Utils.RegisterFunc(L, -3, "CleanCache", (XLua.LuaDLL.lua_CSFunction)_m_CleanCache);
            Utils.RegisterFunc(L, -3, "ShowHUDEffect", (XLua.LuaDLL.lua_CSFunction)_m_ShowHUDEffect);
            Utils.RegisterFunc(L, -3, "ShowBloodNumber", (XLua.LuaDLL.lua_CSFunction)_m_ShowBloodNumber);
            Utils.RegisterFunc(L, -3, "OnDestroy", (XLua.LuaDLL.lua_CSFunction)_m_OnDestroy);
            Utils.RegisterFunc(L, -3, "SetHUDState", (XLua.LuaDLL.lua_CSFunction)_m_SetHUDState);
            Utils.RegisterFunc(L, -3, "ResetAllHudInfomation", (XLua.LuaDLL.lua_CSFunction)_m_ResetAllHudInfomation);
            
			
            // Index -2 is the getter table. CameraDistance, NpcNameDistance, FuncIconDistance and
            // SortHUDs are registered only here, with no setter, so Lua can read them but the
            // binding offers no way to assign them.
            Utils.RegisterFunc(L, -2, "CameraDistance", (XLua.LuaDLL.lua_CSFunction)_g_get_CameraDistance);
            Utils.RegisterFunc(L, -2, "NpcNameDistance", (XLua.LuaDLL.lua_CSFunction)_g_get_NpcNameDistance);
            Utils.RegisterFunc(L, -2, "FuncIconDistance", (XLua.LuaDLL.lua_CSFunction)_g_get_FuncIconDistance);
            Utils.RegisterFunc(L, -2, "SortHUDs", (XLua.LuaDLL.lua_CSFunction)_g_get_SortHUDs);
            Utils.RegisterFunc(L, -2, "mCallback", (XLua.LuaDLL.lua_CSFunction)_g_get_mCallback);
            Utils.RegisterFunc(L, -2, "mHUDRoot", (XLua.LuaDLL.lua_CSFunction)_g_get_mHUDRoot);
            Utils.RegisterFunc(L, -2, "RoleHUD", (XLua.LuaDLL.lua_CSFunction)_g_get_RoleHUD);
            Utils.RegisterFunc(L, -2, "QueueMove", (XLua.LuaDLL.lua_CSFunction)_g_get_QueueMove);
            Utils.RegisterFunc(L, -2, "QueueAdder", (XLua.LuaDLL.lua_CSFunction)_g_get_QueueAdder);
			
			// Index -1 is the setter table. mCallback, mHUDRoot, RoleHUD, QueueMove and QueueAdder
			// appear both here and in the getter table, so Lua can read and write them.
			Utils.RegisterFunc(L, -1, "mCallback", (XLua.LuaDLL.lua_CSFunction)_s_set_mCallback);
            Utils.RegisterFunc(L, -1, "mHUDRoot", (XLua.LuaDLL.lua_CSFunction)_s_set_mHUDRoot);
            Utils.RegisterFunc(L, -1, "RoleHUD", (XLua.LuaDLL.lua_CSFunction)_s_set_RoleHUD);
            Utils.RegisterFunc(L, -1, "QueueMove", (XLua.LuaDLL.lua_CSFunction)_s_set_QueueMove);
            Utils.RegisterFunc(L, -1, "QueueAdder", (XLua.LuaDLL.lua_CSFunction)_s_set_QueueAdder);
            
			
			
			// No custom indexer, new-indexer or array hooks are passed, so member access from Lua
			// relies on the three tables filled above.
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // Opens the class table with __CreateInstance as the constructor callback. It declares
		    // one static getter and no static setters, which matches the single Instance
		    // registration that follows.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 1, 0);
			// Instance is the only static member exposed. With no static setter registered, Lua
			// code can read HUDManager.Instance but cannot replace it through this binding.
			Utils.RegisterFunc(L, -2, "Instance", (XLua.LuaDLL.lua_CSFunction)_g_get_Instance);
			
            
			// Closes the class registration started above, leaving the class table ready for Lua
			// code to call or index.
			Utils.EndClassRegister(type, L, translator);
        }
        
        /// <summary>
        /// Runs when Lua calls the HUDManager class table as a function.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // When the class table is called, the table itself takes slot 1, so a top of
                // exactly 1 means no user arguments. For example, HUDManager() gives top 1 and
                // builds an object, while HUDManager(5) gives top 2 and falls through to the
                // invalid-arguments error.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    // This is the parameterless constructor. No other overload is checked, so any
                    // call with extra arguments is rejected.
                    HUDManager gen_ret = new HUDManager();
                    // The new object is pushed as userdata, and the callback returns 1 because
                    // exactly one value was left for Lua.
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                // Turns a managed exception from construction into a Lua error whose message
                // starts with the prefix followed by the exception's string form, including its
                // type and stack trace.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when the argument count did not match, because success returns inside
            // the if and exceptions return inside the catch.
            return LuaAPI.luaL_error(L, "invalid arguments to HUDManager constructor!");
            
        }
        
        
        /// <summary>
        /// Lua form: manager:AddHud(hud). Slot 1 holds the receiver and slot 2 holds the HUD to
        /// pass to the C# method.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_AddHud(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                // FastGetCSObj reads the object behind the userdata in slot 1. If it is not a
                // HUDManager, the cast throws InvalidCastException, and the catch below turns that
                // into a Lua error.
                HUDManager gen_to_be_invoked = (HUDManager)translator.FastGetCSObj(L, 1);
            
            
            
                
                {
                    // GetObject converts slot 2 with HUD as the target type, so the argument is
                    // read as a HUD before the call.
                    HUD _hud = (HUD)translator.GetObject(L, 2, typeof(HUD));
                    
                    gen_to_be_invoked.AddHud( _hud );
                    
                    
                    
                    // Returning 0 tells Lua that the call produced no results, matching the void
                    // C# method.
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Lua form: manager:RemoveHud(hud). Arguments are unpacked the same way as in AddHud, with
        /// slot 2 converted to HUD.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_RemoveHud(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                HUDManager gen_to_be_invoked = (HUDManager)translator.FastGetCSObj(L, 1);
            
            
            
                
                {
                    HUD _hud = (HUD)translator.GetObject(L, 2, typeof(HUD));
                    
                    gen_to_be_invoked.RemoveHud( _hud );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Lua form: manager:LoadHUDPrefabs(fn). The Lua value in slot 2 becomes a
        /// HUDManager.OnLoadEnd delegate before the call.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_LoadHUDPrefabs(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                HUDManager gen_to_be_invoked = (HUDManager)translator.FastGetCSObj(L, 1);
            
            
            
                
                {
                    // GetDelegate wraps the Lua function so that C# can invoke it as OnLoadEnd.
                    // The mCallback setter uses the same conversion.
                    HUDManager.OnLoadEnd _callback_ = translator.GetDelegate<HUDManager.OnLoadEnd>(L, 2);
                    
                    gen_to_be_invoked.LoadHUDPrefabs( _callback_ );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Lua form: manager:CameraCullLayer(name, enable), with the layer name in slot 2 and the
        /// flag in slot 3.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_CameraCullLayer(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                HUDManager gen_to_be_invoked = (HUDManager)translator.FastGetCSObj(L, 1);
            
            
            
                
                {
                    string _layerName = LuaAPI.lua_tostring(L, 2);
                    // lua_toboolean follows Lua truthiness: only nil and false give false. An
                    // omitted third argument therefore reads as false, and a value such as 0 reads
                    // as true.
                    bool _enable = LuaAPI.lua_toboolean(L, 3);
                    
                    gen_to_be_invoked.CameraCullLayer( _layerName, _enable );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Lua form: manager:GetHUD(). It takes no arguments beyond the receiver and returns one
        /// HUDPool value.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetHUD(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                HUDManager gen_to_be_invoked = (HUDManager)translator.FastGetCSObj(L, 1);
            
            
            
                
                {
                    
                    HUDPool gen_ret = gen_to_be_invoked.GetHUD(  );
                    // Push turns the returned HUDPool into a Lua value, and the 1 returned below
                    // tells Lua that one result is on the stack.
                    translator.Push(L, gen_ret);
                        
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Lua form: manager:PreloadHUD(). There are no arguments and no results, so the callback
        /// returns 0 after the call.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_PreloadHUD(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                HUDManager gen_to_be_invoked = (HUDManager)translator.FastGetCSObj(L, 1);
            
            
            
                
                {
                    
                    gen_to_be_invoked.PreloadHUD(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Lua form: manager:GetHUDByOwner(transform). It converts slot 2 to a Transform and
        /// returns the HUD that the C# method gives back for it.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetHUDByOwner(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                HUDManager gen_to_be_invoked = (HUDManager)translator.FastGetCSObj(L, 1);
            
            
            
                
                {
                    // GetObject is asked for UnityEngine.Transform, so slot 2 must hold a
                    // Transform.
                    UnityEngine.Transform owner = (UnityEngine.Transform)translator.GetObject(L, 2, typeof(UnityEngine.Transform));
                    
                        HUD gen_ret = gen_to_be_invoked.GetHUDByOwner( owner );
                        // Whatever HUD the C# method returns is pushed as the single result.
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Lua form: manager:RootImageNumCanvas(). It returns one UnityEngine.Canvas value pushed
        /// as userdata.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_RootImageNumCanvas(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                HUDManager gen_to_be_invoked = (HUDManager)translator.FastGetCSObj(L, 1);
            
            
            
                
                {
                    
                    UnityEngine.Canvas gen_ret = gen_to_be_invoked.RootImageNumCanvas(  );
                    translator.Push(L, gen_ret);
                        
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Lua form: manager:GetHudNum(). It returns the HUDNumPool produced by the C# method as
        /// the single Lua result.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetHudNum(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                HUDManager gen_to_be_invoked = (HUDManager)translator.FastGetCSObj(L, 1);
            
            
            
                
                {
                    
                    HUDNumPool gen_ret = gen_to_be_invoked.GetHudNum(  );
                    translator.Push(L, gen_ret);
                        
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Lua form: manager:GetHUDNumRoot(). It returns one RectTransform.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetHUDNumRoot(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                HUDManager gen_to_be_invoked = (HUDManager)translator.FastGetCSObj(L, 1);
            
            
            
                
                {
                    
                    UnityEngine.RectTransform gen_ret = gen_to_be_invoked.GetHUDNumRoot(  );
                    translator.Push(L, gen_ret);
                        
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Lua form: manager:GetHudNumInst(). It returns one HUDImageNumber pushed through the
        /// translator.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetHudNumInst(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                HUDManager gen_to_be_invoked = (HUDManager)translator.FastGetCSObj(L, 1);
            
            
            
                
                {
                    
                    HUDImageNumber gen_ret = gen_to_be_invoked.GetHudNumInst(  );
                    translator.Push(L, gen_ret);
                        
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Lua form: manager:GetCacheAnim(animType). It reads an HUDAnimType enum value from slot 2
        /// and returns one HUDAnimBase.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetCacheAnim(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                HUDManager gen_to_be_invoked = (HUDManager)translator.FastGetCSObj(L, 1);
            
            
            
                
                {
                    // translator.Get with an out parameter reads slot 2 as the HUDAnimType enum.
                    // The enum type is fixed here at compile time rather than passed to GetObject.
                    HUDAnimType _type;translator.Get(L, 2, out _type);
                    
                        HUDAnimBase gen_ret = gen_to_be_invoked.GetCacheAnim( _type );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Lua form: manager:HUDAnimIntoCache(anim). It takes an HUDAnimBase, the same type that
        /// GetCacheAnim returns, and produces no result.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_HUDAnimIntoCache(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                HUDManager gen_to_be_invoked = (HUDManager)translator.FastGetCSObj(L, 1);
            
            
            
                
                {
                    // Slot 2 is converted with HUDAnimBase as the target type, so objects of that
                    // type or a derived type can be passed from Lua.
                    HUDAnimBase _anim = (HUDAnimBase)translator.GetObject(L, 2, typeof(HUDAnimBase));
                    
                    gen_to_be_invoked.HUDAnimIntoCache( _anim );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Lua form: manager:CleanCache(). There are no arguments, and the callback returns 0 after
        /// the call.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_CleanCache(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                HUDManager gen_to_be_invoked = (HUDManager)translator.FastGetCSObj(L, 1);
            
            
            
                
                {
                    
                    gen_to_be_invoked.CleanCache(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Lua form: manager:ShowHUDEffect(isShow, target, roleName). The three arguments are read
        /// from slots 2, 3 and 4 in that fixed order.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_ShowHUDEffect(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                HUDManager gen_to_be_invoked = (HUDManager)translator.FastGetCSObj(L, 1);
            
            
            
                
                {
                    // Lua truthiness applies, so a missing or nil isShow reads as false.
                    bool _isShow = LuaAPI.lua_toboolean(L, 2);
                    UnityEngine.Transform _followTarget = (UnityEngine.Transform)translator.GetObject(L, 3, typeof(UnityEngine.Transform));
                    // lua_tostring reads slot 4 as the role name. The string is passed to the C#
                    // method unchanged.
                    string _rolename = LuaAPI.lua_tostring(L, 4);
                    
                    gen_to_be_invoked.ShowHUDEffect( _isShow, _followTarget, _rolename );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Lua form: manager:ShowBloodNumber(isShow, target, hurt, effectType). The four arguments
        /// come from slots 2 to 5, and their order must match the C# parameter order.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_ShowBloodNumber(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                HUDManager gen_to_be_invoked = (HUDManager)translator.FastGetCSObj(L, 1);
            
            
            
                
                {
                    bool _isShow = LuaAPI.lua_toboolean(L, 2);
                    UnityEngine.Transform  _followTarget = (UnityEngine.Transform)translator.GetObject(L, 3, typeof(UnityEngine.Transform));
                    // xlua_tointeger reads slot 4 as the integer damage value passed as hurt.
                    int _hurt = LuaAPI.xlua_tointeger(L, 4);
                    // The skill effect type is read from slot 5 as the
                    // GameDefine.SKILL_EFFECT_TYPE enum, using the same out-parameter Get used for
                    // HUDAnimType.
                    GameDefine.SKILL_EFFECT_TYPE _skillEffectType;translator.Get(L, 5, out _skillEffectType);
                    
                    gen_to_be_invoked.ShowBloodNumber( _isShow, _followTarget, _hurt, _skillEffectType );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Lua form: manager:OnDestroy(). This exposes the C# OnDestroy method as an ordinary
        /// callable method, so Lua can run its body directly.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnDestroy(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                HUDManager gen_to_be_invoked = (HUDManager)translator.FastGetCSObj(L, 1);
            
            
            
                
                {
                    
                    gen_to_be_invoked.OnDestroy(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Lua form: manager:SetHUDState(active). Slot 2 is read with Lua truthiness, so omitting
        /// it passes false.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetHUDState(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                HUDManager gen_to_be_invoked = (HUDManager)translator.FastGetCSObj(L, 1);
            
            
            
                
                {
                    bool _setActive = LuaAPI.lua_toboolean(L, 2);
                    
                    gen_to_be_invoked.SetHUDState( _setActive );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Lua form: manager:ResetAllHudInfomation(). The method name is kept exactly as the C#
        /// member is spelled, so Lua must use the same spelling.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_ResetAllHudInfomation(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                HUDManager gen_to_be_invoked = (HUDManager)translator.FastGetCSObj(L, 1);
            
            
            
                
                {
                    
                    gen_to_be_invoked.ResetAllHudInfomation(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        
        /// <summary>
        /// Getter for CameraDistance. lua_pushnumber turns the C# value into a Lua number, and the
        /// callback returns 1 after the try succeeds.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_CameraDistance(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDManager gen_to_be_invoked = (HUDManager)translator.FastGetCSObj(L, 1);
                // The receiver is read from slot 1 exactly as in the method callbacks, so reading
                // the property from a non-HUDManager object ends in the Lua error from the catch.
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.CameraDistance);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for NpcNameDistance. It follows the same pattern as CameraDistance: one number is
        /// pushed and 1 is returned.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_NpcNameDistance(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDManager gen_to_be_invoked = (HUDManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.NpcNameDistance);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for FuncIconDistance. It is read-only from Lua because no matching setter is
        /// registered.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_FuncIconDistance(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDManager gen_to_be_invoked = (HUDManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.FuncIconDistance);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Static getter behind HUDManager.Instance. It reads no receiver from slot 1, because it
        /// is registered on the class table and not on objects.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Instance(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Whatever HUDManager.Instance currently holds is pushed through the translator as
                // the single result.
                translator.Push(L, HUDManager.Instance);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for SortHUDs. The value is pushed through translator.Push, so Lua receives the
        /// translator's representation of its C# type rather than a number.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_SortHUDs(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDManager gen_to_be_invoked = (HUDManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.SortHUDs);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for mCallback. It returns the stored OnLoadEnd delegate, which may be one set
        /// earlier from Lua through the setter below.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_mCallback(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDManager gen_to_be_invoked = (HUDManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.mCallback);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for mHUDRoot. It pushes the stored RectTransform.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_mHUDRoot(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDManager gen_to_be_invoked = (HUDManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.mHUDRoot);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for RoleHUD. It pushes the stored HUD object.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_RoleHUD(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDManager gen_to_be_invoked = (HUDManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.RoleHUD);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for QueueMove. It pushes the stored QueueMoveAnim object.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_QueueMove(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDManager gen_to_be_invoked = (HUDManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.QueueMove);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for QueueAdder. It pushes the stored QueueAdderAnim object.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_QueueAdder(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDManager gen_to_be_invoked = (HUDManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.QueueAdder);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Setter for mCallback, run for obj.mCallback = fn. Slot 1 is the object and slot 2 is the
        /// new value, and the callback returns 0 because an assignment yields nothing to Lua.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_mCallback(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDManager gen_to_be_invoked = (HUDManager)translator.FastGetCSObj(L, 1);
                // The Lua value is wrapped as an OnLoadEnd delegate with the same conversion that
                // LoadHUDPrefabs uses for its callback argument.
                gen_to_be_invoked.mCallback = translator.GetDelegate<HUDManager.OnLoadEnd>(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for mHUDRoot. Slot 2 is converted to a RectTransform before it is stored on the
        /// receiver.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_mHUDRoot(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDManager gen_to_be_invoked = (HUDManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.mHUDRoot = (UnityEngine.RectTransform)translator.GetObject(L, 2, typeof(UnityEngine.RectTransform));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for RoleHUD. The new value in slot 2 is converted to a HUD and assigned.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_RoleHUD(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDManager gen_to_be_invoked = (HUDManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.RoleHUD = (HUD)translator.GetObject(L, 2, typeof(HUD));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for QueueMove. Slot 2 is converted to QueueMoveAnim before the assignment.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_QueueMove(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDManager gen_to_be_invoked = (HUDManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.QueueMove = (QueueMoveAnim)translator.GetObject(L, 2, typeof(QueueMoveAnim));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for QueueAdder. Slot 2 is converted to QueueAdderAnim before the assignment, and
        /// any conversion or cast failure becomes a Lua error through the catch.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_QueueAdder(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDManager gen_to_be_invoked = (HUDManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.QueueAdder = (QueueAdderAnim)translator.GetObject(L, 2, typeof(QueueAdderAnim));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		
		
		
    }
}
