/*
 * Lets Lua scripts create EquipmentBaptize objects and read and write six of their fields, using
 * xLua. __Register builds the instance metatable from six getter and six setter callbacks and sets
 * __CreateInstance as the class constructor. Each callback finds the ObjectTranslator for the
 * calling Lua state and reads the target object from stack slot 1. A getter then pushes one field,
 * and a setter assigns one field from slot 2. Every callback catches C# exceptions and turns them
 * into Lua errors through luaL_error, so the exception text reaches the Lua caller.
 */
using System;

namespace XLua.CSObjectWrap
{
    public class EquipmentBaptizeWrap 
    {
        private static LuaDLL.lua_CSFunction gwa;
        private static LuaDLL.lua_CSFunction gwb;
        private static LuaDLL.lua_CSFunction gwc;
        private static LuaDLL.lua_CSFunction gwd;
        private static LuaDLL.lua_CSFunction gwe;
        private static LuaDLL.lua_CSFunction gwf;
        private static LuaDLL.lua_CSFunction gwg;
        private static LuaDLL.lua_CSFunction gwh;
        private static LuaDLL.lua_CSFunction gwi;
        private static LuaDLL.lua_CSFunction gwj;
        private static LuaDLL.lua_CSFunction gwk;
        private static LuaDLL.lua_CSFunction gwl;
        private static LuaDLL.lua_CSFunction gwm;
        
        public EquipmentBaptizeWrap()
        {
        }
        
		/// <summary>
		/// Sets up the type in the given Lua state: first the per-instance table of field
		/// accessors, then the class table that Lua calls to construct new objects.
		/// </summary>
		public static void __Register(IntPtr L)
		{
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(EquipmentBaptize);
			// The trailing counts are zero metamethods, zero methods, six getters and six setters,
			// matching the RegisterFunc calls below. Change them together with those calls when a
			// field is added or removed.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 6, 6, -1 );
			
			// Each name here is the key Lua uses, so obj.part in Lua runs _g_get_part.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "part", _g_get_part);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "min_level", _g_get_min_level);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "max_level", _g_get_max_level);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "star", _g_get_star);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "cost", _g_get_cost);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "cost_entry", _g_get_cost_entry);
            
			// Setters reuse the getter names, so the same Lua key reads through one callback and
			// writes through the other.
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "part", _s_set_part);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "min_level", _s_set_min_level);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "max_level", _s_set_max_level);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "star", _s_set_star);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "cost", _s_set_cost);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "cost_entry", _s_set_cost_entry);
            
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // Makes __CreateInstance the constructor for this type; the trailing zeros register no
		    // static getters or setters.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			Utils.EndClassRegister(type, L, translator);
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
			try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				if(LuaDLL.Lua.lua_gettop(L) == 1)
				{
					EquipmentBaptize gen_ret = new EquipmentBaptize();
					translator.Push(L, gen_ret);
                    
					// Returns one result, the newly pushed object.
					return 1;
				}
				
			}
			catch(System.Exception gen_e) {
				// Only exceptions thrown inside the try reach this point; their text is prefixed
				// and raised as a Lua error.
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
            // Reached when any arguments were passed, for example two items on the stack, and
            // reported as invalid constructor arguments.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to EquipmentBaptize constructor!");
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_part(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // Slot 1 holds the object being indexed. If it is not an EquipmentBaptize, the
			    // cast throws, and if it is null, the field read throws. Either exception becomes
			    // a Lua error below.
			    EquipmentBaptize gen_to_be_invoked = (EquipmentBaptize)translator.FastGetCSObj(L, 1);
                // The field is widened to a Lua integer, so the full range of the field's type
                // reaches Lua unchanged.
                LuaDLL.Lua.xlua_pushinteger(L, gen_to_be_invoked.part);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Tells Lua that one value, the pushed field, is returned.
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_min_level(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    EquipmentBaptize gen_to_be_invoked = (EquipmentBaptize)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.xlua_pushinteger(L, gen_to_be_invoked.min_level);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_max_level(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    EquipmentBaptize gen_to_be_invoked = (EquipmentBaptize)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.xlua_pushinteger(L, gen_to_be_invoked.max_level);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_star(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    EquipmentBaptize gen_to_be_invoked = (EquipmentBaptize)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.xlua_pushinteger(L, gen_to_be_invoked.star);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_cost(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    EquipmentBaptize gen_to_be_invoked = (EquipmentBaptize)translator.FastGetCSObj(L, 1);
                // cost goes through translator.Push rather than xlua_pushinteger, so Lua receives
                // a CostMaterial object instead of a number.
                translator.Push(L, gen_to_be_invoked.cost);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_cost_entry(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    EquipmentBaptize gen_to_be_invoked = (EquipmentBaptize)translator.FastGetCSObj(L, 1);
                // cost_entry is pushed the same way as cost, as a CostMaterial object.
                translator.Push(L, gen_to_be_invoked.cost_entry);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_part(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    EquipmentBaptize gen_to_be_invoked = (EquipmentBaptize)translator.FastGetCSObj(L, 1);
                // Slot 2 holds the assigned value. The byte cast keeps only the low 8 bits in the
                // default unchecked context, so assigning 300 stores 44 (300 - 256) and -1 stores
                // 255.
                gen_to_be_invoked.part = (byte)LuaDLL.Lua.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Returns no values, as a Lua assignment expects.
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_min_level(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    EquipmentBaptize gen_to_be_invoked = (EquipmentBaptize)translator.FastGetCSObj(L, 1);
                // The short cast wraps silently in an unchecked context: 40000 becomes -25536
                // (40000 - 65536).
                gen_to_be_invoked.min_level = (short)LuaDLL.Lua.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_max_level(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    EquipmentBaptize gen_to_be_invoked = (EquipmentBaptize)translator.FastGetCSObj(L, 1);
                // max_level wraps the same way as min_level. No check keeps it at or above
                // min_level.
                gen_to_be_invoked.max_level = (short)LuaDLL.Lua.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_star(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    EquipmentBaptize gen_to_be_invoked = (EquipmentBaptize)translator.FastGetCSObj(L, 1);
                // star is truncated to a byte like part, so only values 0 to 255 survive
                // unchanged.
                gen_to_be_invoked.star = (byte)LuaDLL.Lua.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_cost(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    EquipmentBaptize gen_to_be_invoked = (EquipmentBaptize)translator.FastGetCSObj(L, 1);
                // GetObject converts slot 2 to a CostMaterial. If the result cannot be cast, the
                // exception is raised in Lua and the field stays unchanged.
                gen_to_be_invoked.cost = (CostMaterial)translator.GetObject(L, 2, typeof(CostMaterial));
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_cost_entry(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    EquipmentBaptize gen_to_be_invoked = (EquipmentBaptize)translator.FastGetCSObj(L, 1);
                // cost_entry is assigned the same way as cost, with a separate CostMaterial value.
                gen_to_be_invoked.cost_entry = (CostMaterial)translator.GetObject(L, 2, typeof(CostMaterial));
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
    }
}
