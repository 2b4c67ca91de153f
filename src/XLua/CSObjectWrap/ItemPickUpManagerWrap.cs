/*
 * Exposes the game's ItemPickUpManager to Lua through xLua: each static callback reads its
 * arguments from the Lua stack, calls the matching C# member and pushes the results back.
 * __Register builds the per-instance table of methods, getters and setters, then the class table
 * holding the constructor, the static helpers and the static properties. Instance callbacks take
 * the receiver from stack slot 1, so Lua calls them with colon syntax, while static ones read
 * their arguments from slot 1 onward. Any C# exception is turned into a Lua error carrying the
 * exception text. Each return value tells Lua how many results were pushed.
 */
using System;
using XLua;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds no state of its own: every member is a static callback that looks up its
    /// ObjectTranslator from the Lua state on each call.
    /// </summary>
    public class ItemPickUpManagerWrap 
    {
        /// <summary>
        /// Must run before Lua touches the type, since it fills the tables that Lua member lookups
        /// go through. The counts passed to BeginObjectRegister are 11 methods, 3 getters and 3
        /// setters, matching the RegisterFunc calls that follow, so adding or removing a
        /// registration means changing these numbers too.
        /// </summary>
        public static void __Register(IntPtr L)
        {
			// The translator is looked up per Lua state, so the same wrapper serves every state
			// that has registered the type.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(ItemPickUpManager);
			// The leading 0 is paired with the null arguments passed to EndObjectRegister, and no
			// metamethods are registered here.
			Utils.BeginObjectRegister(type, L, translator, 0, 11, 3, 3);
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Init", _m_Init);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "UnInit", _m_UnInit);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "DestroyAll", _m_DestroyAll);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "DestroyObj", _m_DestroyObj);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddObj", _m_AddObj);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddItemInfo", _m_AddItemInfo);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetItemData", _m_GetItemData);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddItemBoxPickUP", _m_AddItemBoxPickUP);
			// Lua names are case-sensitive, so AdditemPickUP and AddItemPickUP are separate
			// entries bound to separate C# members and separate callbacks.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AdditemPickUP", _m_AdditemPickUP);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddItemPickUP", _m_AddItemPickUP);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnLoadDropEffectComplete", _m_OnLoadDropEffectComplete);
			
			
			// StaticList, uniqueness and iItemPickupDistance each get a getter and a setter here,
			// so Lua can read and assign all three on an instance.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "StaticList", _g_get_StaticList);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "uniqueness", _g_get_uniqueness);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "iItemPickupDistance", _g_get_iItemPickupDistance);
            
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "StaticList", _s_set_StaticList);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "uniqueness", _s_set_uniqueness);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "iItemPickupDistance", _s_set_iItemPickupDistance);
            
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

			// Class-level registration: __CreateInstance runs when Lua calls the class as a
			// constructor. The 2 and 1 match the static getters (Instance, BDalayTip) and the
			// static setter (BDalayTip) registered below.
			Utils.BeginClassRegister(type, L, __CreateInstance, 4, 2, 1);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetBoxObjectPos", _m_GetBoxObjectPos_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetRandomPos", _m_GetRandomPos_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetRandomPosAndCanStand", _m_GetRandomPosAndCanStand_xlua_st_);
			
            
			// Instance has a getter only, so Lua can read the shared manager but cannot replace
			// it.
			Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "Instance", _g_get_Instance);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "BDalayTip", _g_get_BDalayTip);
			
			Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "BDalayTip", _s_set_BDalayTip);
            
			Utils.EndClassRegister(type, L, translator);
        }

        
        
        /// <summary>
        /// The attribute marks the method as a native callback, which ahead-of-time compiled
        /// platforms need before Lua can call it.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
            
			try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Exactly one stack value is accepted, meaning the constructor takes no arguments
                // from Lua. Any other count skips the try body and reaches the invalid-arguments
                // error below.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    ItemPickUpManager gen_ret = new ItemPickUpManager();
                    // Pushing the new object hands Lua a reference to it, and returning 1 reports
                    // that single result.
                    translator.Push(L, gen_ret);
                    
                    return 1;
                }
                
            }
            catch(Exception gen_e) {
                // luaL_error raises a Lua error and does not return normally; the return only
                // satisfies the C# signature.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to ItemPickUpManager constructor!");
            
        }
        
		
		
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Init(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			// Slot 1 holds the receiver, so Lua must call mgr:Init() with a colon. A dot call
			// leaves slot 1 empty and the cast or the call fails, which surfaces as a Lua error.
			ItemPickUpManager obj_had = (ItemPickUpManager)translator.FastGetCSObj(L, 1);
            
            
            
                    obj_had.Init(  );
                    
                    
                    
                    // Returns 0 because Init is void and nothing was pushed.
                    return 0;
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UnInit(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			ItemPickUpManager obj_had = (ItemPickUpManager)translator.FastGetCSObj(L, 1);
            
            
            
                    // Same shape as Init: a receiver in slot 1, no arguments and no results.
                    obj_had.UnInit(  );
                    
                    
                    
                    return 0;
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DestroyAll(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			ItemPickUpManager obj_had = (ItemPickUpManager)translator.FastGetCSObj(L, 1);
            
            
            
                    // Calls DestroyAll on the receiver and pushes nothing.
                    obj_had.DestroyAll(  );
                    
                    
                    
                    return 0;
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DestroyObj(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			ItemPickUpManager obj_had = (ItemPickUpManager)translator.FastGetCSObj(L, 1);
			// The ItemPickUp argument comes from slot 2, the first value after the receiver.
			ItemPickUp gen_param_obj0 = (ItemPickUp)translator.GetObject(L, 2, typeof(ItemPickUp));
			
            
                    bool gen_ret = obj_had.DestroyObj( gen_param_obj0 );
                    // The C# bool is pushed as a Lua boolean, giving one result.
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    return 1;
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AddObj(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			ItemPickUpManager obj_had = (ItemPickUpManager)translator.FastGetCSObj(L, 1);
			ItemPickUp gen_param_obj0 = (ItemPickUp)translator.GetObject(L, 2, typeof(ItemPickUp));
			
            
                    // Mirrors DestroyObj: one ItemPickUp in, one boolean out.
                    bool gen_ret = obj_had.AddObj( gen_param_obj0 );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    return 1;
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AddItemInfo(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			ItemPickUpManager obj_had = (ItemPickUpManager)translator.FastGetCSObj(L, 1);
			// The VarList comes from slot 2 and is passed straight to AddItemInfo, which returns
			// nothing to Lua.
			SysUtils.VarList gen_param_obj0 = (SysUtils.VarList)translator.GetObject(L, 2, typeof(SysUtils.VarList));
			
            
                    obj_had.AddItemInfo( gen_param_obj0 );
                    
                    
                    
                    return 0;
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetItemData(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			ItemPickUpManager obj_had = (ItemPickUpManager)translator.FastGetCSObj(L, 1);
			SysUtils.VarList gen_param_obj0 = (SysUtils.VarList)translator.GetObject(L, 2, typeof(SysUtils.VarList));
			// The two out parameters start unassigned; GetItemData must set them before they are
			// pushed.
			List<PickUpData> gen_param_obj1;
			bool gen_param_bool2;
			// Only the ref parameter takes an input, from slot 3. lua_toboolean turns nil and
			// false into false and every other value into true, so a missing third argument starts
			// the ref as false.
			bool gen_param_bool3 = (bool)LuaAPI.lua_toboolean(L, 3);
			
            
                    // Lua cannot receive out or ref values in place, so they come back as extra
                    // results after the return value.
                    bool gen_ret = obj_had.GetItemData( gen_param_obj0, out gen_param_obj1, out gen_param_bool2, ref gen_param_bool3 );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                // Results are pushed in this order: return value, the out list, the out bool, then
                // the updated ref bool. For example, ok, list, flag, again = mgr:GetItemData(vars,
                // true) gets all four, with again holding whatever GetItemData left in the ref.
                translator.Push(L, gen_param_obj1);
                
                LuaAPI.lua_pushboolean(L, gen_param_bool2);
                
                LuaAPI.lua_pushboolean(L, gen_param_bool3);
                
                    
                    
                    // 4 matches the four pushes above; changing the pushes means changing this
                    // count.
                    return 4;
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AddItemBoxPickUP(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			ItemPickUpManager obj_had = (ItemPickUpManager)translator.FastGetCSObj(L, 1);
			// The list comes from slot 2 as List<PickUpData>, so Lua must pass a C# list object of
			// that type.
			List<PickUpData> gen_param_obj0 = (List<PickUpData>)translator.GetObject(L, 2, typeof(List<PickUpData>));
			
            
                    obj_had.AddItemBoxPickUP( gen_param_obj0 );
                    
                    
                    
                    return 0;
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetBoxObjectPos_xlua_st_(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                    // Static method: no receiver, so the Vector3 comes from slot 1. The
                    // translator's Get overloads fill the Vector3 and Quaternion from slots 1 and
                    // 2.
                    UnityEngine.Vector3 gen_param_obj0;translator.Get(L, 1, out gen_param_obj0);
			UnityEngine.Quaternion gen_param_obj1;translator.Get(L, 2, out gen_param_obj1);
			// Slots 3 and 4 are read with xlua_tointeger as plain ints.
			int gen_param_1 = LuaAPI.xlua_tointeger(L, 3);
			int gen_param_2 = LuaAPI.xlua_tointeger(L, 4);
			
                    UnityEngine.Vector3 gen_ret = ItemPickUpManager.GetBoxObjectPos( gen_param_obj0, gen_param_obj1, gen_param_1, gen_param_2 );
                    // The Vector3 result is pushed through a dedicated path, giving one result.
                    translator.PushUnityEngineVector3(L, gen_ret);
                        
                
                
                
                return 1;
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AdditemPickUP(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			ItemPickUpManager obj_had = (ItemPickUpManager)translator.FastGetCSObj(L, 1);
			// Separate entry from AddItemPickUP: this one takes only a list of PickUpData in slot
			// 2.
			List<PickUpData> gen_param_obj0 = (List<PickUpData>)translator.GetObject(L, 2, typeof(List<PickUpData>));
			
            
                    obj_had.AdditemPickUP( gen_param_obj0 );
                    
                    
                    
                    return 0;
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetRandomPos_xlua_st_(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                    // The origin comes from slot 1 and the two numbers from slots 2 and 3.
                    UnityEngine.Vector3 gen_param_obj0;translator.Get(L, 1, out gen_param_obj0);
			// lua_tonumber yields a double that is narrowed to float here, so values beyond float
			// precision are rounded before GetRandomPos sees them.
			float gen_param_1 = (float)LuaAPI.lua_tonumber(L, 2);
			float gen_param_2 = (float)LuaAPI.lua_tonumber(L, 3);
			
                    UnityEngine.Vector3 gen_ret = ItemPickUpManager.GetRandomPos( gen_param_obj0, gen_param_1, gen_param_2 );
                    translator.PushUnityEngineVector3(L, gen_ret);
                        
                
                
                
                return 1;
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetRandomPosAndCanStand_xlua_st_(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                    // Same argument layout as GetRandomPos: a Vector3 then two numbers narrowed to
                    // float.
                    UnityEngine.Vector3 gen_param_obj0;translator.Get(L, 1, out gen_param_obj0);
			float gen_param_1 = (float)LuaAPI.lua_tonumber(L, 2);
			float gen_param_2 = (float)LuaAPI.lua_tonumber(L, 3);
			
                    // Calls the AndCanStand variant and pushes its Vector3 as the single result.
                    UnityEngine.Vector3 gen_ret = ItemPickUpManager.GetRandomPosAndCanStand( gen_param_obj0, gen_param_1, gen_param_2 );
                    translator.PushUnityEngineVector3(L, gen_ret);
                        
                
                
                
                return 1;
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AddItemPickUP(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ItemPickUpManager obj_had = (ItemPickUpManager)translator.FastGetCSObj(L, 1);
                // The count includes the receiver, so it is one more than the number of C#
                // arguments. For example, mgr:AddItemPickUP(data, pos, 2) gives 4 and selects the
                // three-argument overload.
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Overloads are picked by exact stack count and by slot types. The counts differ
                // in each branch, so at most one branch can match and checking the largest first
                // does not change which one runs.
                if(gen_param_count == 7&& translator.Assignable<PickUpData>(L, 2)&& translator.Assignable<UnityEngine.Vector3>(L, 3)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 4)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 5)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 6)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 7)) 
                {
                    PickUpData gen_param_obj0 = (PickUpData)translator.GetObject(L, 2, typeof(PickUpData));UnityEngine.Vector3 gen_param_obj1;translator.Get(L, 3, out gen_param_obj1);
			// The number check only requires a Lua number in slot 4, and xlua_tointeger then
			// converts it to the int parameter.
			int gen_param_1 = LuaAPI.xlua_tointeger(L, 4);
			float gen_param_2 = (float)LuaAPI.lua_tonumber(L, 5);
			float gen_param_3 = (float)LuaAPI.lua_tonumber(L, 6);
			float gen_param_4 = (float)LuaAPI.lua_tonumber(L, 7);
			
                    obj_had.AddItemPickUP( gen_param_obj0, gen_param_obj1, gen_param_1, gen_param_2, gen_param_3, gen_param_4 );
                    
                    return 0;
                }
                // Six values: the same leading PickUpData and Vector3, then an int and two floats.
                if(gen_param_count == 6&& translator.Assignable<PickUpData>(L, 2)&& translator.Assignable<UnityEngine.Vector3>(L, 3)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 4)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 5)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 6)) 
                {
                    PickUpData gen_param_obj0 = (PickUpData)translator.GetObject(L, 2, typeof(PickUpData));UnityEngine.Vector3 gen_param_obj1;translator.Get(L, 3, out gen_param_obj1);
			int gen_param_1 = LuaAPI.xlua_tointeger(L, 4);
			float gen_param_2 = (float)LuaAPI.lua_tonumber(L, 5);
			float gen_param_3 = (float)LuaAPI.lua_tonumber(L, 6);
			
                    obj_had.AddItemPickUP( gen_param_obj0, gen_param_obj1, gen_param_1, gen_param_2, gen_param_3 );
                    
                    return 0;
                }
                // Five values: a PickUpData, a Vector3, an int and one float.
                if(gen_param_count == 5&& translator.Assignable<PickUpData>(L, 2)&& translator.Assignable<UnityEngine.Vector3>(L, 3)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 4)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 5)) 
                {
                    PickUpData gen_param_obj0 = (PickUpData)translator.GetObject(L, 2, typeof(PickUpData));UnityEngine.Vector3 gen_param_obj1;translator.Get(L, 3, out gen_param_obj1);
			int gen_param_1 = LuaAPI.xlua_tointeger(L, 4);
			float gen_param_2 = (float)LuaAPI.lua_tonumber(L, 5);
			
                    obj_had.AddItemPickUP( gen_param_obj0, gen_param_obj1, gen_param_1, gen_param_2 );
                    
                    return 0;
                }
                // Four values: a PickUpData, a Vector3 and an int.
                if(gen_param_count == 4&& translator.Assignable<PickUpData>(L, 2)&& translator.Assignable<UnityEngine.Vector3>(L, 3)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 4)) 
                {
                    PickUpData gen_param_obj0 = (PickUpData)translator.GetObject(L, 2, typeof(PickUpData));UnityEngine.Vector3 gen_param_obj1;translator.Get(L, 3, out gen_param_obj1);
			int gen_param_1 = LuaAPI.xlua_tointeger(L, 4);
			
                    obj_had.AddItemPickUP( gen_param_obj0, gen_param_obj1, gen_param_1 );
                    
                    return 0;
                }
                // Three values: only the PickUpData and the Vector3 after the receiver, with no
                // number checks.
                if(gen_param_count == 3&& translator.Assignable<PickUpData>(L, 2)&& translator.Assignable<UnityEngine.Vector3>(L, 3)) 
                {
                    PickUpData gen_param_obj0 = (PickUpData)translator.GetObject(L, 2, typeof(PickUpData));UnityEngine.Vector3 gen_param_obj1;translator.Get(L, 3, out gen_param_obj1);
			
                    obj_had.AddItemPickUP( gen_param_obj0, gen_param_obj1 );
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }

            // Reached when no branch matched, either from a count outside 3 to 7 or from a slot
            // holding the wrong type.
            return LuaAPI.luaL_error(L, "invalid arguments to ItemPickUpManager.AddItemPickUP!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnLoadDropEffectComplete(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			ItemPickUpManager obj_had = (ItemPickUpManager)translator.FastGetCSObj(L, 1);
			// Slot 2 is read as a UnityEngine.Object and slot 3 as a plain System.Object. Both go
			// straight to OnLoadDropEffectComplete, which pushes nothing back.
			UnityEngine.Object gen_param_obj0 = (UnityEngine.Object)translator.GetObject(L, 2, typeof(UnityEngine.Object));
			System.Object gen_param_obj1 = (System.Object)translator.GetObject(L, 3, typeof(System.Object));
			
            
                    obj_had.OnLoadDropEffectComplete( gen_param_obj0, gen_param_obj1 );
                    
                    
                    
                    return 0;
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        
        
        
        
		
		
		
		
		
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Instance(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                // Static getter: it needs no receiver and pushes whatever
                // ItemPickUpManager.Instance currently holds.
                translator.Push(L, ItemPickUpManager.Instance);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // The single push comes after the try block, so the getter returns 1 only when no
            // exception was raised.
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_StaticList(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ItemPickUpManager gen_to_be_invoked = (ItemPickUpManager)translator.FastGetCSObj(L, 1);
                // The StaticList reference is pushed to Lua as an object, not converted into a Lua
                // table.
                translator.Push(L, gen_to_be_invoked.StaticList);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_uniqueness(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ItemPickUpManager gen_to_be_invoked = (ItemPickUpManager)translator.FastGetCSObj(L, 1);
                // uniqueness is pushed as a Lua integer.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.uniqueness);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_iItemPickupDistance(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ItemPickUpManager gen_to_be_invoked = (ItemPickUpManager)translator.FastGetCSObj(L, 1);
                // iItemPickupDistance is pushed as a Lua integer, like uniqueness.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.iItemPickupDistance);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_BDalayTip(IntPtr L)
        {
            try {
            
                // BDalayTip is static and pushed as an integer, so this getter needs no
                // translator.
                LuaAPI.xlua_pushinteger(L, ItemPickUpManager.BDalayTip);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_StaticList(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ItemPickUpManager gen_to_be_invoked = (ItemPickUpManager)translator.FastGetCSObj(L, 1);
                // Instance setters take the receiver from slot 1 and the new value from slot 2.
                // The value must be a List<ItemPickUp> for the cast to succeed.
                gen_to_be_invoked.StaticList = (System.Collections.Generic.List<ItemPickUp>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<ItemPickUp>));
            
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_uniqueness(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ItemPickUpManager gen_to_be_invoked = (ItemPickUpManager)translator.FastGetCSObj(L, 1);
                // The new value in slot 2 is converted with xlua_tointeger before it is stored.
                gen_to_be_invoked.uniqueness = LuaAPI.xlua_tointeger(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_iItemPickupDistance(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			ItemPickUpManager gen_to_be_invoked = (ItemPickUpManager)translator.FastGetCSObj(L, 1);
                // Same as the uniqueness setter: an integer from slot 2 is stored on the receiver.
                gen_to_be_invoked.iItemPickupDistance = LuaAPI.xlua_tointeger(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_BDalayTip(IntPtr L)
        {
            try {
			    
			    // Static setter: there is no receiver, so the new value sits in slot 1, unlike the
			    // instance setters that read slot 2.
			    ItemPickUpManager.BDalayTip = LuaAPI.xlua_tointeger(L, 1);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
    }
}
