// Stands in for xLua's ObjectTranslator and ObjectTranslatorPool: C# objects in Lua as userdata
// holding a pool index, one metatable per type (from the generated wrapper's __Register when one
// is known, else built by reflection), and the conversions between Lua values and C# values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using XLua.LuaDLL;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public class ObjectTranslatorPool
    {
        static readonly ObjectTranslatorPool instance = new ObjectTranslatorPool();
        public static ObjectTranslatorPool Instance { get { return instance; } }

        readonly Dictionary<IntPtr, ObjectTranslator> map = new Dictionary<IntPtr, ObjectTranslator>();
        IntPtr lastL;
        ObjectTranslator last;

        public void Add(IntPtr L, ObjectTranslator translator)
        {
            lock (map) { map[L] = translator; lastL = L; last = translator; }
        }

        /// <summary>A coroutine's state maps to the translator of its main state.</summary>
        public ObjectTranslator Find(IntPtr L)
        {
            lock (map)
            {
                if (L == lastL && last != null) return last;
                ObjectTranslator t;
                if (!map.TryGetValue(L, out t) && map.TryGetValue(LuaAPI.xlua_mainthread(L), out t)) map[L] = t;
                if (t != null) { lastL = L; last = t; }
                return t;
            }
        }

        public void Remove(IntPtr L)
        {
            lock (map)
            {
                ObjectTranslator t;
                if (!map.TryGetValue(L, out t)) return;
                foreach (IntPtr k in new List<IntPtr>(map.Keys)) if (map[k] == t) map.Remove(k);
                lastL = IntPtr.Zero; last = null;
            }
        }
    }

    public partial class ObjectTranslator
    {
        class TypeEntry { public int id; public int metaRef = -1; public int clsRef = -1; }

        internal readonly LuaEnv luaEnv;
        readonly Dictionary<Type, Action<IntPtr>> loaders = new Dictionary<Type, Action<IntPtr>>();
        readonly Dictionary<Type, Func<int, LuaEnv, LuaBase>> bridgeCreators = new Dictionary<Type, Func<int, LuaEnv, LuaBase>>();
        readonly Dictionary<Type, TypeEntry> types = new Dictionary<Type, TypeEntry>();
        readonly List<Type> typeList = new List<Type>();
        readonly List<object> objects = new List<object>();
        readonly Stack<int> freeSlots = new Stack<int>();
        readonly Dictionary<object, int> reverseMap = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
        readonly Dictionary<object, int> enumHandles = new Dictionary<object, int>();
        internal int helpersRef, cacheRef, enumRef;

        public ObjectTranslator(LuaEnv luaenv, IntPtr L)
        {
            luaEnv = luaenv;
            LuaAPI.lua_newtable(L);                       // userdata of live reference objects, weak values
            LuaAPI.lua_newtable(L);
            LuaAPI.xlua_pushasciistring(L, "__mode");
            LuaAPI.xlua_pushasciistring(L, "v");
            LuaAPI.lua_rawset(L, -3);
            LuaAPI.lua_setmetatable(L, -2);
            cacheRef = LuaAPI.luaL_ref(L);
            LuaAPI.lua_newtable(L);                       // enum values, kept for the life of the state
            enumRef = LuaAPI.luaL_ref(L);
        }

        public void DelayWrapLoader(Type type, Action<IntPtr> loader) { loaders[type] = loader; }

        public void AddInterfaceBridgeCreator(Type type, Func<int, LuaEnv, LuaBase> creator) { bridgeCreators[type] = creator; }

        internal LuaBase CreateInterfaceBridge(int reference, Type type)
        {
            Func<int, LuaEnv, LuaBase> creator;
            if (!bridgeCreators.TryGetValue(type, out creator))
                throw new InvalidCastException("no interface bridge for " + type);
            return creator(reference, luaEnv);
        }

        // ---------------- types ----------------

        TypeEntry Entry(Type type)
        {
            TypeEntry e;
            if (!types.TryGetValue(type, out e))
            {
                e = new TypeEntry { id = typeList.Count };
                typeList.Add(type);
                types[type] = e;
            }
            return e;
        }

        // A wrapper registers both parts at once; reflection builds only the part asked for, since a
        // class table holds its System.Type object, whose own metatable must not need a class table.
        void EnsureType(IntPtr L, Type type, bool classPart = false)
        {
            TypeEntry e = Entry(type);
            if (e.metaRef != -1 && (!classPart || e.clsRef != -1)) return;
            int top = LuaAPI.lua_gettop(L);
            Action<IntPtr> loader;
            if (loaders.TryGetValue(type, out loader)) loader(L);
            if (e.metaRef == -1 || (classPart && e.clsRef == -1)) ReflectionRegister(L, type, e.metaRef == -1, classPart && e.clsRef == -1);
            if (LuaAPI.lua_gettop(L) != top) throw new InvalidOperationException("unbalanced stack registering " + type);
        }

        internal void PushClassTable(IntPtr L, Type type)
        {
            EnsureType(L, type, true);
            LuaAPI.lua_getref(L, types[type].clsRef);
        }

        void PushHelper(IntPtr L, string name)
        {
            LuaAPI.lua_getref(L, helpersRef);
            LuaAPI.xlua_pushasciistring(L, name);
            LuaAPI.lua_rawget(L, -2);
            LuaAPI.lua_remove(L, -2);
        }

        void CallHelper(IntPtr L, int nargs)
        {
            if (LuaAPI.lua_pcall(L, nargs, 1, 0) != 0) throw new LuaException(LuaAPI.lua_tostring(L, -1));
        }

        static void SetField(IntPtr L, int table, string name)
        {
            LuaAPI.xlua_pushasciistring(L, name);
            LuaAPI.lua_insert(L, -2);
            LuaAPI.lua_rawset(L, table);
        }

        static bool HasField(IntPtr L, int table, string name)
        {
            LuaAPI.xlua_pushasciistring(L, name);
            bool has = LuaAPI.lua_rawget(L, table) != 0;
            LuaAPI.lua_pop(L, 1);
            return has;
        }

        /// <summary>EndObjectRegister: the four object tables are on top; builds the metatable and pops them.</summary>
        internal void FinishObjectMeta(IntPtr L, Type type, lua_CSFunction csIndexer, lua_CSFunction csNewIndexer)
        {
            int top = LuaAPI.lua_gettop(L), meta = top - 3, methods = top - 2, getters = top - 1, setters = top;
            TypeEntry e = Entry(type);
            Type baseType = type.BaseType;
            int baseId = baseType == null ? -1 : Entry(baseType).id;

            PushHelper(L, "obj_index");
            LuaAPI.lua_pushvalue(L, methods);
            LuaAPI.lua_pushvalue(L, getters);
            PushFunction(L, csIndexer);
            LuaAPI.lua_pushvalue(L, meta);
            PushIndexFallback(L, type, baseId);
            CallHelper(L, 5);
            SetField(L, meta, "__index");

            PushHelper(L, "obj_newindex");
            LuaAPI.lua_pushvalue(L, setters);
            PushFunction(L, csNewIndexer);
            PushBaseLoader(L, baseId, 2);
            LuaAPI.xlua_pushasciistring(L, type.ToString());
            CallHelper(L, 4);
            SetField(L, meta, "__newindex");

            if (!HasField(L, meta, "__gc")) { LuaAPI.lua_pushstdcallcfunction(L, GcCallback); SetField(L, meta, "__gc"); }
            if (!HasField(L, meta, "__tostring")) { LuaAPI.lua_pushstdcallcfunction(L, ToStringCallback); SetField(L, meta, "__tostring"); }
            if (type.IsValueType && !HasField(L, meta, "__eq")) { LuaAPI.lua_pushstdcallcfunction(L, EqCallback); SetField(L, meta, "__eq"); }
            if (typeof(Delegate).IsAssignableFrom(type) && !HasField(L, meta, "__call"))
            {
                LuaAPI.lua_pushstdcallcfunction(L, DelegateCallCallback);
                SetField(L, meta, "__call");
            }
            LuaAPI.xlua_tag_meta(L, meta);
            LuaAPI.lua_pushvalue(L, meta);
            if (e.metaRef != -1) LuaAPI.lua_unref(L, e.metaRef);
            e.metaRef = LuaAPI.luaL_ref(L);
            LuaAPI.lua_settop(L, top - 4);
        }

        /// <summary>EndClassRegister: the four class tables are on top; sets up the class table and pops them.</summary>
        internal void FinishClassTable(IntPtr L, Type type)
        {
            int top = LuaAPI.lua_gettop(L), cls = top - 3, clsmeta = top - 2, getters = top - 1, setters = top;
            TypeEntry e = Entry(type);
            PushHelper(L, "cls_index");
            LuaAPI.lua_pushvalue(L, getters);
            LuaAPI.lua_pushstdcallcfunction(L, NestedTypeCallback);
            LuaAPI.xlua_pushinteger(L, e.id);
            CallHelper(L, 3);
            SetField(L, clsmeta, "__index");
            PushHelper(L, "cls_newindex");
            LuaAPI.lua_pushvalue(L, setters);
            LuaAPI.xlua_pushasciistring(L, type.ToString());
            CallHelper(L, 2);
            SetField(L, clsmeta, "__newindex");
            LuaAPI.lua_pushvalue(L, clsmeta);
            LuaAPI.lua_setmetatable(L, cls);
            PushObject(L, type);
            SetField(L, cls, "UnderlyingSystemType");
            LuaAPI.lua_pushvalue(L, cls);
            if (e.clsRef != -1) LuaAPI.lua_unref(L, e.clsRef);
            e.clsRef = LuaAPI.luaL_ref(L);
            LuaAPI.lua_settop(L, top - 4);
        }

        static void PushFunction(IntPtr L, lua_CSFunction f)
        {
            if (f == null) LuaAPI.lua_pushnil(L); else LuaAPI.lua_pushstdcallcfunction(L, f);
        }

        // Members the type's own tables lack come from the base type, then from the interfaces that have
        // wrappers of their own ("Interface types get loaders of their own", in the generated initer).
        void PushIndexFallback(IntPtr L, Type type, int baseId)
        {
            List<Type> ifaces = new List<Type>();
            foreach (Type i in type.GetInterfaces()) if (loaders.ContainsKey(i)) ifaces.Add(i);
            if (ifaces.Count == 0) { PushBaseLoader(L, baseId, 1); return; }
            PushHelper(L, "chain");
            PushBaseLoader(L, baseId, 1);
            foreach (Type i in ifaces) PushBaseLoader(L, Entry(i).id, 1);
            CallHelper(L, 1 + ifaces.Count);
        }

        void PushBaseLoader(IntPtr L, int baseId, int which)
        {
            if (baseId < 0) { LuaAPI.lua_pushnil(L); return; }
            PushHelper(L, "lazy");
            LuaAPI.lua_pushstdcallcfunction(L, BaseLoaderCallback);
            LuaAPI.xlua_pushinteger(L, baseId);
            LuaAPI.xlua_pushinteger(L, which);
            CallHelper(L, 3);
        }

        // (typeId, which): the base type's __index (1) or __newindex (2).
        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        static int BaseLoaderCallback(IntPtr L)
        {
            try
            {
                ObjectTranslator t = ObjectTranslatorPool.Instance.Find(L);
                Type type = t.typeList[LuaAPI.xlua_tointeger(L, 1)];
                t.EnsureType(L, type);
                LuaAPI.lua_getref(L, t.types[type].metaRef);
                LuaAPI.xlua_pushasciistring(L, LuaAPI.xlua_tointeger(L, 2) == 1 ? "__index" : "__newindex");
                LuaAPI.lua_rawget(L, -2);
                return 1;
            }
            catch (Exception e) { return LuaAPI.luaL_error(L, "c# exception:" + e); }
        }

        // (typeId, name): the class table of a public nested type, or nothing.
        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        static int NestedTypeCallback(IntPtr L)
        {
            try
            {
                ObjectTranslator t = ObjectTranslatorPool.Instance.Find(L);
                Type type = t.typeList[LuaAPI.xlua_tointeger(L, 1)];
                string name = LuaAPI.lua_tostring(L, 2);
                Type nested = name == null ? null : type.GetNestedType(name, BindingFlags.Public);
                if (nested == null) return 0;
                t.PushClassTable(L, nested);
                return 1;
            }
            catch (Exception e) { return LuaAPI.luaL_error(L, "c# exception:" + e); }
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        static int GcCallback(IntPtr L)
        {
            try
            {
                ObjectTranslator t = ObjectTranslatorPool.Instance.Find(L);
                int h = LuaAPI.xlua_tocsobj(L, 1);
                if (t != null && h >= 0) t.Release(h);
                return 0;
            }
            catch (Exception e) { return LuaAPI.luaL_error(L, "c# exception:" + e); }
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        static int ToStringCallback(IntPtr L)
        {
            try
            {
                object o = ObjectTranslatorPool.Instance.Find(L).FastGetCSObj(L, 1);
                // Gives the object's own ToString text, or "null" when the userdata's slot holds
                // no object; xLua's __tostring adds a colon and the object's hash code after the
                // ToString text.
                LuaAPI.lua_pushstring(L, o == null ? "null" : o.ToString());
                return 1;
            }
            catch (Exception e) { return LuaAPI.luaL_error(L, "c# exception:" + e); }
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        static int EqCallback(IntPtr L)
        {
            try
            {
                ObjectTranslator t = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.lua_pushboolean(L, Equals(t.FastGetCSObj(L, 1), t.FastGetCSObj(L, 2)));
                return 1;
            }
            catch (Exception e) { return LuaAPI.luaL_error(L, "c# exception:" + e); }
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        static int DelegateCallCallback(IntPtr L)
        {
            try
            {
                ObjectTranslator t = ObjectTranslatorPool.Instance.Find(L);
                Delegate d = (Delegate)t.FastGetCSObj(L, 1);
                return t.Invoke(L, new MethodBase[] { d.GetType().GetMethod("Invoke") }, d, 2);
            }
            catch (TargetInvocationException e) { return LuaAPI.luaL_error(L, "c# exception:" + e.InnerException); }
            catch (Exception e) { return LuaAPI.luaL_error(L, "c# exception:" + e); }
        }

        // ---------------- the object pool ----------------

        int Alloc(object o)
        {
            if (freeSlots.Count > 0) { int h = freeSlots.Pop(); objects[h] = o; return h; }
            objects.Add(o);
            return objects.Count - 1;
        }

        void Release(int h)
        {
            object o = objects[h];
            int cur;
            if (o != null && !o.GetType().IsValueType && reverseMap.TryGetValue(o, out cur) && cur == h) reverseMap.Remove(o);
            objects[h] = null;
            freeSlots.Push(h);
        }

        void PushObject(IntPtr L, object o)
        {
            Type type = o.GetType();
            EnsureType(L, type);
            int metaRef = types[type].metaRef;
            int h;
            if (type.IsEnum)
            {
                LuaAPI.lua_getref(L, enumRef);
                if (!enumHandles.TryGetValue(o, out h))
                {
                    h = Alloc(o);
                    enumHandles[o] = h;
                    LuaAPI.xlua_pushcsobj(L, h, metaRef);
                    LuaAPI.lua_rawseti(L, -2, h);
                }
                LuaAPI.lua_rawgeti(L, -1, h);
                LuaAPI.lua_remove(L, -2);
                return;
            }
            if (type.IsValueType)
            {
                LuaAPI.xlua_pushcsobj(L, Alloc(o), metaRef);
                return;
            }
            LuaAPI.lua_getref(L, cacheRef);
            if (reverseMap.TryGetValue(o, out h))
            {
                if (LuaAPI.lua_rawgeti(L, -1, h) == (int)LuaTypes.LUA_TUSERDATA) { LuaAPI.lua_remove(L, -2); return; }
                LuaAPI.lua_pop(L, 1);
            }
            // A collected userdata may still wait for its __gc: a fresh slot keeps the two apart.
            h = Alloc(o);
            reverseMap[o] = h;
            LuaAPI.xlua_pushcsobj(L, h, metaRef);
            LuaAPI.lua_pushvalue(L, -1);
            LuaAPI.lua_rawseti(L, -3, h);
            LuaAPI.lua_remove(L, -2);
        }

        public object FastGetCSObj(IntPtr L, int index)
        {
            int h = LuaAPI.xlua_tocsobj(L, index);
            return h < 0 ? null : objects[h];
        }

        /// <summary>Replaces the value a struct userdata holds, after a call ran on its copy.</summary>
        public void Update(IntPtr L, int index, object obj)
        {
            int h = LuaAPI.xlua_tocsobj(L, index);
            if (h >= 0) objects[h] = obj;
        }

        // ---------------- C# to Lua ----------------

        public void Push(IntPtr L, object o) { PushAny(L, o); }

        public void PushAny(IntPtr L, object o)
        {
            if (o == null) { LuaAPI.lua_pushnil(L); return; }
            if (o is Enum) { PushObject(L, o); return; }
            switch (Type.GetTypeCode(o.GetType()))
            {
                case TypeCode.Boolean: LuaAPI.lua_pushboolean(L, (bool)o); return;
                case TypeCode.Char: case TypeCode.SByte: case TypeCode.Byte: case TypeCode.Int16: case TypeCode.UInt16:
                case TypeCode.Int32: case TypeCode.UInt32: case TypeCode.Int64:
                    LuaAPI.lua_pushinteger(L, Convert.ToInt64(o)); return;
                case TypeCode.UInt64: LuaAPI.lua_pushinteger(L, unchecked((long)(ulong)o)); return;
                // A decimal is pushed as a plain Lua float here, so digits beyond a double's
                // precision are lost; xLua pushes a decimal as userdata of its own.
                case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal:
                    LuaAPI.lua_pushnumber(L, Convert.ToDouble(o)); return;
                case TypeCode.String: LuaAPI.lua_pushstring(L, (string)o); return;
            }
            byte[] bytes = o as byte[];
            if (bytes != null) { LuaAPI.lua_pushstring(L, bytes); return; }
            LuaBase lb = o as LuaBase;
            if (lb != null) { lb.push(L); return; }
            if (o is IntPtr) { LuaAPI.lua_pushlightuserdata(L, (IntPtr)o); return; }
            PushObject(L, o);
        }

        // ---------------- Lua to C# ----------------

        static bool IsIntegral(Type t)
        {
            switch (Type.GetTypeCode(t))
            {
                case TypeCode.Char: case TypeCode.SByte: case TypeCode.Byte: case TypeCode.Int16: case TypeCode.UInt16:
                case TypeCode.Int32: case TypeCode.UInt32: case TypeCode.Int64: case TypeCode.UInt64: return !t.IsEnum;
            }
            return false;
        }

        static bool IsFloat(Type t) { return t == typeof(float) || t == typeof(double) || t == typeof(decimal); }

        static bool IsFillable(Type t)
        {
            return !t.IsAbstract && !t.IsPrimitive && t != typeof(string) && !typeof(Delegate).IsAssignableFrom(t)
                && (t.IsValueType || t.GetConstructor(Type.EmptyTypes) != null);
        }

        /// <summary>0: cannot take the value; 1: converts; 2: takes it as it is.</summary>
        internal int ArgScore(IntPtr L, int index, Type t)
        {
            if (t.IsByRef) t = t.GetElementType();
            Type under = Nullable.GetUnderlyingType(t);
            switch (LuaAPI.lua_type(L, index))
            {
                case LuaTypes.LUA_TNIL: case LuaTypes.LUA_TNONE:
                    return !t.IsValueType || under != null ? 1 : 0;
                case LuaTypes.LUA_TNUMBER:
                    if (under != null) t = under;
                    if (IsIntegral(t)) return LuaAPI.lua_isint64(L, index) ? 2 : 1;
                    if (IsFloat(t)) return LuaAPI.lua_isint64(L, index) ? 1 : 2;
                    return t.IsEnum || t == typeof(object) ? 1 : 0;
                case LuaTypes.LUA_TSTRING:
                    return t == typeof(string) ? 2 : t == typeof(object) || t == typeof(byte[]) ? 1 : 0;
                case LuaTypes.LUA_TBOOLEAN:
                    return t == typeof(bool) || under == typeof(bool) ? 2 : t == typeof(object) ? 1 : 0;
                case LuaTypes.LUA_TTABLE:
                    if (t == typeof(LuaTable)) return 2;
                    return t == typeof(object) || t == typeof(LuaBase) || bridgeCreators.ContainsKey(t) || t.IsArray
                        || (IsFillable(t) && !t.IsAssignableFrom(typeof(LuaFunction))) ? 1 : 0;
                case LuaTypes.LUA_TFUNCTION:
                    if (t == typeof(LuaFunction)) return 2;
                    return t == typeof(object) || t == typeof(LuaBase) || typeof(Delegate).IsAssignableFrom(t) ? 1 : 0;
                case LuaTypes.LUA_TUSERDATA:
                    object o = FastGetCSObj(L, index);
                    if (o == null) return 0;
                    return o.GetType() == t || o.GetType() == under ? 2 : t.IsInstanceOfType(o) ? 1 : 0;
                case LuaTypes.LUA_TLIGHTUSERDATA:
                    return t == typeof(IntPtr) || t == typeof(object) ? 1 : 0;
            }
            return t == typeof(object) ? 1 : 0;
        }

        public bool Assignable<T>(IntPtr L, int index) { return ArgScore(L, index, typeof(T)) > 0; }

        public void Get<T>(IntPtr L, int index, out T v)
        {
            object o = GetObject(L, index, typeof(T));
            v = o == null ? default(T) : (T)o;
        }

        public T[] GetParams<T>(IntPtr L, int index)
        {
            int n = Math.Max(0, LuaAPI.lua_gettop(L) - index + 1);
            T[] r = new T[n];
            for (int i = 0; i < n; i++) Get(L, index + i, out r[i]);
            return r;
        }

        public T GetDelegate<T>(IntPtr L, int index) where T : class
        {
            return GetObject(L, index, typeof(T)) as T;
        }

        int RefValue(IntPtr L, int index)
        {
            LuaAPI.lua_pushvalue(L, index);
            return LuaAPI.luaL_ref(L);
        }

        /// <summary>
        /// The value at the index as the given type: numbers convert to any numeric type or enum, tables become
        /// LuaTable, an interface bridge, an array or a filled object, functions become LuaFunction or a delegate.
        /// A value that does not fit comes back as it is, so the caller's cast reports it.
        /// </summary>
        public object GetObject(IntPtr L, int index, Type t)
        {
            if (t.IsByRef) t = t.GetElementType();
            Type under = Nullable.GetUnderlyingType(t);
            if (under != null) t = under;
            switch (LuaAPI.lua_type(L, index))
            {
                case LuaTypes.LUA_TBOOLEAN:
                    return LuaAPI.lua_toboolean(L, index);
                case LuaTypes.LUA_TNUMBER:
                    bool isInt = LuaAPI.lua_isint64(L, index);
                    if (t.IsEnum) return Enum.ToObject(t, LuaAPI.lua_toint64(L, index));
                    if (t == typeof(string)) return LuaAPI.lua_tostring(L, index);
                    if (IsIntegral(t)) return ToIntegral(LuaAPI.lua_toint64(L, index), t);
                    if (IsFloat(t)) return Convert.ChangeType(LuaAPI.lua_tonumber(L, index), t);
                    return isInt ? (object)LuaAPI.lua_toint64(L, index) : LuaAPI.lua_tonumber(L, index);
                case LuaTypes.LUA_TSTRING:
                    if (t == typeof(byte[])) return LuaAPI.lua_tobytes(L, index);
                    return LuaAPI.lua_tostring(L, index);
                case LuaTypes.LUA_TTABLE:
                    if (bridgeCreators.ContainsKey(t)) return CreateInterfaceBridge(RefValue(L, index), t);
                    if (t.IsArray) return TableToArray(L, index, t.GetElementType());
                    if (t != typeof(object) && t != typeof(LuaBase) && t != typeof(LuaTable) && IsFillable(t)) return FillFromTable(L, index, t);
                    return new LuaTable(RefValue(L, index), luaEnv);
                case LuaTypes.LUA_TFUNCTION:
                    if (typeof(Delegate).IsAssignableFrom(t) && t != typeof(Delegate)) return DelegateFor(L, index, t);
                    return new LuaFunction(RefValue(L, index), luaEnv);
                case LuaTypes.LUA_TUSERDATA:
                    return FastGetCSObj(L, index);
                case LuaTypes.LUA_TLIGHTUSERDATA:
                    return LuaAPI.lua_touserdata(L, index);
            }
            return null;
        }

        // Truncates as the generated wrappers' casts do, e.g. (byte)xlua_tointeger(L, i).
        static object ToIntegral(long v, Type t)
        {
            unchecked
            {
                switch (Type.GetTypeCode(t))
                {
                    case TypeCode.Char: return (char)v;
                    case TypeCode.SByte: return (sbyte)v;
                    case TypeCode.Byte: return (byte)v;
                    case TypeCode.Int16: return (short)v;
                    case TypeCode.UInt16: return (ushort)v;
                    case TypeCode.Int32: return (int)v;
                    case TypeCode.UInt32: return (uint)v;
                    case TypeCode.UInt64: return (ulong)v;
                }
                return v;
            }
        }

        object TableToArray(IntPtr L, int index, Type elem)
        {
            int n = (int)LuaAPI.lua_rawlen(L, index);
            Array a = Array.CreateInstance(elem, n);
            for (int i = 0; i < n; i++)
            {
                LuaAPI.lua_rawgeti(L, index, i + 1);
                a.SetValue(Default(GetObject(L, -1, elem), elem), i);
                LuaAPI.lua_pop(L, 1);
            }
            return a;
        }

        object FillFromTable(IntPtr L, int index, Type t)
        {
            if (index < 0 && index > LuaAPI.LUA_REGISTRYINDEX) index = LuaAPI.lua_gettop(L) + index + 1;
            object o = Activator.CreateInstance(t);
            foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (f.IsInitOnly) continue;
                LuaAPI.xlua_pushasciistring(L, f.Name);
                if (LuaAPI.lua_rawget(L, index) != 0) f.SetValue(o, Default(GetObject(L, -1, f.FieldType), f.FieldType));
                LuaAPI.lua_pop(L, 1);
            }
            foreach (PropertyInfo p in t.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!p.CanWrite || p.GetSetMethod() == null || p.GetIndexParameters().Length > 0) continue;
                LuaAPI.xlua_pushasciistring(L, p.Name);
                if (LuaAPI.lua_rawget(L, index) != 0) p.SetValue(o, Default(GetObject(L, -1, p.PropertyType), p.PropertyType));
                LuaAPI.lua_pop(L, 1);
            }
            return o;
        }

        internal static object Default(object o, Type t)
        {
            if (t.IsByRef) t = t.GetElementType();
            if (o == null && t.IsValueType && t != typeof(void)) return Activator.CreateInstance(t);
            return o;
        }

        // ---------------- delegates from Lua functions ----------------

        // One delegate per Lua function and delegate type, as xLua keeps them: the function's LuaFunction holds
        // them, and they hold it, so its reference lives as long as one of them does. The function's address
        // names it while that LuaFunction lives; entries go with the LuaEnv.
        readonly Dictionary<IntPtr, WeakReference<LuaFunction>> functions = new Dictionary<IntPtr, WeakReference<LuaFunction>>();
        int pruneAt = 256;

        Delegate DelegateFor(IntPtr L, int index, Type t)
        {
            IntPtr p = LuaAPI.lua_topointer(L, index);
            WeakReference<LuaFunction> w;
            LuaFunction f;
            if (!functions.TryGetValue(p, out w) || !w.TryGetTarget(out f))
            {
                if (functions.Count >= pruneAt)
                {
                    foreach (IntPtr k in new List<IntPtr>(functions.Keys)) if (!functions[k].TryGetTarget(out f)) functions.Remove(k);
                    pruneAt = Math.Max(256, functions.Count * 2);
                }
                f = new LuaFunction(RefValue(L, index), luaEnv);
                functions[p] = new WeakReference<LuaFunction>(f);
            }
            return f.DelegateOf(t);
        }

        internal void ClearDelegates() { functions.Clear(); }

        static readonly Dictionary<Type, Func<LuaFunction, Delegate>> delegateFactories = new Dictionary<Type, Func<LuaFunction, Delegate>>();
        static readonly MethodInfo callTyped = typeof(LuaBase).GetMethod("CallTyped", BindingFlags.Instance | BindingFlags.NonPublic);

        /// <summary>
        /// A delegate of any type whose Invoke calls the Lua function: arguments go in order (out parameters are
        /// not passed), the first result is the return value and the next ones fill out/ref parameters.
        /// </summary>
        internal static Delegate CreateDelegate(Type delegateType, LuaFunction f)
        {
            Func<LuaFunction, Delegate> factory;
            lock (delegateFactories)
            {
                if (!delegateFactories.TryGetValue(delegateType, out factory))
                {
                    factory = BuildFactory(delegateType);
                    delegateFactories[delegateType] = factory;
                }
            }
            return factory(f);
        }

        static Func<LuaFunction, Delegate> BuildFactory(Type delegateType)
        {
            MethodInfo invoke = delegateType.GetMethod("Invoke");
            ParameterInfo[] ps = invoke.GetParameters();
            ParameterExpression fn = Expression.Parameter(typeof(LuaFunction), "fn");
            ParameterExpression[] pe = new ParameterExpression[ps.Length];
            List<Expression> args = new List<Expression>();
            List<Type> resultTypes = new List<Type>();
            if (invoke.ReturnType != typeof(void)) resultTypes.Add(invoke.ReturnType);
            for (int i = 0; i < ps.Length; i++)
            {
                pe[i] = Expression.Parameter(ps[i].ParameterType, ps[i].Name);
                if (!ps[i].IsOut) args.Add(Expression.Convert(pe[i], typeof(object)));
                if (ps[i].ParameterType.IsByRef) resultTypes.Add(ps[i].ParameterType.GetElementType());
            }
            ParameterExpression r = Expression.Variable(typeof(object[]), "r");
            List<Expression> body = new List<Expression>();
            body.Add(Expression.Assign(r, Expression.Call(fn, callTyped,
                Expression.NewArrayInit(typeof(object), args), Expression.Constant(resultTypes.ToArray()))));
            int k = invoke.ReturnType != typeof(void) ? 1 : 0;
            for (int i = 0; i < ps.Length; i++)
            {
                if (!ps[i].ParameterType.IsByRef) continue;
                body.Add(Expression.Assign(pe[i], Expression.Convert(Expression.ArrayIndex(r, Expression.Constant(k++)), ps[i].ParameterType.GetElementType())));
            }
            if (invoke.ReturnType != typeof(void))
                body.Add(Expression.Convert(Expression.ArrayIndex(r, Expression.Constant(0)), invoke.ReturnType));
            else body.Add(Expression.Empty());
            LambdaExpression inner = Expression.Lambda(delegateType, Expression.Block(invoke.ReturnType, new[] { r }, body), pe);
            return Expression.Lambda<Func<LuaFunction, Delegate>>(Expression.Convert(inner, typeof(Delegate)), fn).Compile();
        }
    }
}
