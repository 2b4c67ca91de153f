// Stands in for xLua's Utils: the registration protocol the generated wrappers' __Register follows.
// Object phase: meta(-4) methods(-3) getters(-2) setters(-1); class phase: cls(-4) clsmeta(-3)
// getters(-2) setters(-1). The End calls build the metatables and pop the four tables.
using System;
using System.Reflection;
using XLua.LuaDLL;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public static partial class Utils
    {
        public const int OBJ_META_IDX = -4;
        public const int METHOD_IDX = -3;
        public const int GETTER_IDX = -2;
        public const int SETTER_IDX = -1;
        public const int CLS_IDX = -4;
        public const int CLS_META_IDX = -3;
        public const int CLS_GETTER_IDX = -2;
        public const int CLS_SETTER_IDX = -1;
        public const int CLS_FIELD_IDX = -4;

        public static void BeginObjectRegister(Type type, IntPtr L, ObjectTranslator translator, int meta_count, int method_count,
            int getter_count, int setter_count, int type_id = -1)
        {
            LuaAPI.lua_createtable(L, 0, meta_count + 4);
            LuaAPI.lua_createtable(L, 0, method_count);
            LuaAPI.lua_createtable(L, 0, getter_count);
            LuaAPI.lua_createtable(L, 0, setter_count);
        }

        public static void EndObjectRegister(Type type, IntPtr L, ObjectTranslator translator, lua_CSFunction csIndexer,
            lua_CSFunction csNewIndexer, object baseType, lua_CSFunction arrayIndexer, lua_CSFunction arrayNewIndexer)
        {
            // This stub ignores baseType and uses arrayIndexer only when csIndexer is null. xLua's
            // EndObjectRegister passes the base type and both array indexers to the __index and
            // __newindex closures it builds, so inherited members and array indexing both resolve
            // there.
            translator.FinishObjectMeta(L, type, csIndexer ?? arrayIndexer, csNewIndexer ?? arrayNewIndexer);
        }

        public static void BeginClassRegister(Type type, IntPtr L, lua_CSFunction creator, int class_field_count,
            int static_getter_count, int static_setter_count)
        {
            LuaAPI.lua_createtable(L, 0, class_field_count);
            LuaAPI.lua_createtable(L, 0, 3);
            if (creator != null)
            {
                LuaAPI.xlua_pushasciistring(L, "__call");
                LuaAPI.lua_pushstdcallcfunction(L, creator);
                LuaAPI.lua_rawset(L, -3);
            }
            LuaAPI.lua_createtable(L, 0, static_getter_count);
            LuaAPI.lua_createtable(L, 0, static_setter_count);
        }

        public static void EndClassRegister(Type type, IntPtr L, ObjectTranslator translator)
        {
            translator.FinishClassTable(L, type);
        }

        static int Shift(int idx) { return idx < 0 && idx > LuaAPI.LUA_REGISTRYINDEX ? idx - 2 : idx; }

        public static void RegisterFunc(IntPtr L, int idx, string name, lua_CSFunction func)
        {
            LuaAPI.xlua_pushasciistring(L, name);
            LuaAPI.lua_pushstdcallcfunction(L, func);
            LuaAPI.lua_rawset(L, Shift(idx));
        }

        /// <summary>
        /// Only the "&lt;&gt;xLuaBaseProxy_X" names are registered lazily; they call the type's own __callBase_X,
        /// which runs the base implementation of a patched member. A name with no such method stays unset.
        /// </summary>
        public static void RegisterLazyFunc(IntPtr L, int idx, string name, Type type, LazyMemberTypes memberType, bool isStatic)
        {
            const string prefix = "<>xLuaBaseProxy_";
            string target = name.StartsWith(prefix) ? "__callBase_" + name.Substring(prefix.Length) : name;
            BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | (isStatic ? BindingFlags.Static : BindingFlags.Instance);
            MethodBase[] methods = Array.FindAll(type.GetMethods(flags), m => m.Name == target);
            if (methods.Length == 0) return;
            LuaAPI.xlua_pushasciistring(L, name);
            LuaAPI.lua_pushstdcallcfunction(L, ObjectTranslator.MethodCallback(methods, isStatic ? 1 : 2, false));
            LuaAPI.lua_rawset(L, Shift(idx));
        }

        public static void RegisterObject(IntPtr L, ObjectTranslator translator, int idx, string name, object obj)
        {
            LuaAPI.xlua_pushasciistring(L, name);
            translator.PushAny(L, obj);
            LuaAPI.lua_rawset(L, Shift(idx));
        }

        public static void LoadCSTable(IntPtr L, Type type)
        {
            ObjectTranslatorPool.Instance.Find(L).PushClassTable(L, type);
        }
    }
}
