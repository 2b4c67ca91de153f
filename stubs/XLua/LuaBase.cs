// Stands in for xLua's LuaBase, LuaTable, LuaFunction, DelegateBridgeBase and the core of DelegateBridge:
// C# handles on Lua values held by registry references.
using System;
using System.Collections.Generic;
using XLua.LuaDLL;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public abstract class LuaBase : IDisposable
    {
        protected bool disposed;
        protected int luaReference;
        protected LuaEnv luaEnv;

        protected LuaBase(int reference, LuaEnv luaenv)
        {
            luaReference = reference;
            luaEnv = luaenv;
        }

        ~LuaBase() { Dispose(false); }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>An explicit Dispose frees the reference at once; the finalizer leaves it to LuaEnv.Tick.</summary>
        public virtual void Dispose(bool disposeManagedResources)
        {
            if (disposed) return;
            if (luaEnv != null)
            {
                if (disposeManagedResources) luaEnv.ReleaseRef(luaReference);
                else luaEnv.EnqueueRelease(luaReference);
            }
            disposed = true;
        }

        internal virtual void push(IntPtr L) { LuaAPI.lua_getref(L, luaReference); }

        public override bool Equals(object o)
        {
            LuaBase other = o as LuaBase;
            if (other == null || other.luaEnv != luaEnv) return false;
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.L;
                push(L);
                other.push(L);
                bool eq = LuaAPI.lua_rawequal(L, -1, -2) != 0;
                LuaAPI.lua_pop(L, 2);
                return eq;
            }
        }

        public override int GetHashCode()
        {
            lock (luaEnv.luaEnvLock)
            {
                push(luaEnv.L);
                IntPtr p = LuaAPI.lua_topointer(luaEnv.L, -1);
                LuaAPI.lua_pop(luaEnv.L, 1);
                return p.GetHashCode();
            }
        }

        /// <summary>Calls the referenced function with the arguments; results are converted to the given types.</summary>
        internal object[] CallTyped(object[] args, Type[] returnTypes)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.L;
                ObjectTranslator translator = luaEnv.translator;
                int oldTop = LuaAPI.lua_gettop(L);
                int errFunc = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
                int n = args == null ? 0 : args.Length;
                LuaAPI.lua_checkstack(L, n + 2);
                push(L);
                for (int i = 0; i < n; i++) translator.PushAny(L, args[i]);
                if (LuaAPI.lua_pcall(L, n, LuaAPI.LUA_MULTRET, errFunc) != 0) luaEnv.ThrowExceptionFromError(oldTop);
                int nret = LuaAPI.lua_gettop(L) - errFunc;
                try
                {
                    object[] r = new object[returnTypes == null ? nret : returnTypes.Length];
                    for (int i = 0; i < r.Length; i++)
                    {
                        Type t = returnTypes == null ? typeof(object) : returnTypes[i];
                        r[i] = ObjectTranslator.Default(i < nret ? translator.GetObject(L, errFunc + 1 + i, t) : null, t);
                    }
                    return r;
                }
                finally { LuaAPI.lua_settop(L, oldTop); }
            }
        }
    }

    public class LuaTable : LuaBase
    {
        public LuaTable(int reference, LuaEnv luaenv) : base(reference, luaenv) { }

        public void Get<TKey, TValue>(TKey key, out TValue value)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.L;
                int oldTop = LuaAPI.lua_gettop(L);
                push(L);
                luaEnv.translator.PushAny(L, key);
                if (LuaAPI.xlua_pgettable(L, -2) != 0) luaEnv.ThrowExceptionFromError(oldTop);
                try
                {
                    object o = luaEnv.translator.GetObject(L, -1, typeof(TValue));
                    if (o != null && !(o is TValue))
                        throw new InvalidCastException("can not assign " + LuaAPI.lua_type(L, -1) + " to " + typeof(TValue));
                    value = o == null ? default(TValue) : (TValue)o;
                }
                finally { LuaAPI.lua_settop(L, oldTop); }
            }
        }

        public TValue Get<TKey, TValue>(TKey key)
        {
            TValue v;
            Get(key, out v);
            return v;
        }

        public TValue Get<TValue>(string key)
        {
            TValue v;
            Get(key, out v);
            return v;
        }

        public bool ContainsKey<TKey>(TKey key)
        {
            object v;
            Get(key, out v);
            return v != null;
        }

        public void Set<TKey, TValue>(TKey key, TValue value)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.L;
                int oldTop = LuaAPI.lua_gettop(L);
                push(L);
                luaEnv.translator.PushAny(L, key);
                luaEnv.translator.PushAny(L, value);
                if (LuaAPI.xlua_psettable(L, -3) != 0) luaEnv.ThrowExceptionFromError(oldTop);
                LuaAPI.lua_settop(L, oldTop);
            }
        }

        /// <summary>Follows a dotted path ("a.b.c") through nested tables; a missing step gives default.</summary>
        public T GetInPath<T>(string path)
        {
            string[] parts = path.Split('.');
            LuaTable t = this;
            for (int i = 0; i < parts.Length - 1 && t != null; i++) t = t.Get<LuaTable>(parts[i]);
            return t == null ? default(T) : t.Get<T>(parts[parts.Length - 1]);
        }

        public void SetInPath<T>(string path, T value)
        {
            int dot = path.LastIndexOf('.');
            LuaTable t = dot < 0 ? this : GetInPath<LuaTable>(path.Substring(0, dot));
            if (t == null) throw new LuaException("no table at " + path.Substring(0, dot));
            t.Set(path.Substring(dot + 1), value);
        }

        public int Length
        {
            get
            {
                lock (luaEnv.luaEnvLock)
                {
                    push(luaEnv.L);
                    int n = (int)LuaAPI.lua_rawlen(luaEnv.L, -1);
                    LuaAPI.lua_pop(luaEnv.L, 1);
                    return n;
                }
            }
        }

        /// <summary>Calls the action for each pair whose key and value convert to the given types.</summary>
        public void ForEach<TKey, TValue>(Action<TKey, TValue> action)
        {
            List<KeyValuePair<TKey, TValue>> pairs = new List<KeyValuePair<TKey, TValue>>();
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.L;
                ObjectTranslator translator = luaEnv.translator;
                int oldTop = LuaAPI.lua_gettop(L);
                try
                {
                    push(L);
                    LuaAPI.lua_pushnil(L);
                    while (LuaAPI.lua_next(L, -2) != 0)
                    {
                        if (translator.Assignable<TKey>(L, -2) && translator.Assignable<TValue>(L, -1))
                        {
                            TKey k; TValue v;
                            translator.Get(L, -2, out k);
                            translator.Get(L, -1, out v);
                            pairs.Add(new KeyValuePair<TKey, TValue>(k, v));
                        }
                        LuaAPI.lua_pop(L, 1);
                    }
                }
                finally { LuaAPI.lua_settop(L, oldTop); }
            }
            // This stub gathers the pairs first and calls the action only after the table walk
            // ends, the stack is restored and the lock is released. xLua's ForEach calls the
            // action inside the lua_next loop, while the table is still on the stack.
            foreach (var p in pairs) action(p.Key, p.Value);
        }

        public IEnumerable<object> GetKeys()
        {
            List<object> keys = new List<object>();
            ForEach<object, object>((k, v) => keys.Add(k));
            return keys;
        }

        public IEnumerable<T> GetKeys<T>()
        {
            List<T> keys = new List<T>();
            ForEach<T, object>((k, v) => keys.Add(k));
            return keys;
        }

        public void SetMetaTable(LuaTable metaTable)
        {
            lock (luaEnv.luaEnvLock)
            {
                push(luaEnv.L);
                metaTable.push(luaEnv.L);
                LuaAPI.lua_setmetatable(luaEnv.L, -2);
                LuaAPI.lua_pop(luaEnv.L, 1);
            }
        }

        /// <summary>The table as an interface (through its bridge) or as a filled object.</summary>
        public T Cast<T>()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.L;
                push(L);
                try { return (T)luaEnv.translator.GetObject(L, -1, typeof(T)); }
                finally { LuaAPI.lua_pop(L, 1); }
            }
        }

        public override string ToString() { return "table :" + luaReference; }
    }

    public class LuaFunction : LuaBase
    {
        public LuaFunction(int reference, LuaEnv luaenv) : base(reference, luaenv) { }

        public object[] Call(params object[] args) { return CallTyped(args, null); }

        public object[] Call(object[] args, Type[] returnTypes) { return CallTyped(args, returnTypes); }

        public void Action() { CallTyped(null, Type.EmptyTypes); }

        public void Action<T>(T a) { CallTyped(new object[] { a }, Type.EmptyTypes); }

        public void Action<T1, T2>(T1 a1, T2 a2) { CallTyped(new object[] { a1, a2 }, Type.EmptyTypes); }

        public TResult Func<TResult>() { return (TResult)CallTyped(null, new[] { typeof(TResult) })[0]; }

        public TResult Func<T, TResult>(T a) { return (TResult)CallTyped(new object[] { a }, new[] { typeof(TResult) })[0]; }

        public TResult Func<T1, T2, TResult>(T1 a1, T2 a2) { return (TResult)CallTyped(new object[] { a1, a2 }, new[] { typeof(TResult) })[0]; }

        /// <summary>The function as a delegate of type T, the one its other conversions to T give.</summary>
        public T Cast<T>() where T : class
        {
            if (!typeof(Delegate).IsAssignableFrom(typeof(T))) throw new InvalidOperationException(typeof(T) + " is not a delegate type");
            lock (luaEnv.luaEnvLock)
            {
                push(luaEnv.L);
                try { return luaEnv.translator.GetObject(luaEnv.L, -1, typeof(T)) as T; }
                finally { LuaAPI.lua_pop(luaEnv.L, 1); }
            }
        }

        Dictionary<Type, Delegate> delegates;

        internal Delegate DelegateOf(Type t)
        {
            if (delegates == null) delegates = new Dictionary<Type, Delegate>();
            Delegate d;
            if (!delegates.TryGetValue(t, out d)) delegates[t] = d = ObjectTranslator.CreateDelegate(t, this);
            return d;
        }

        public void SetEnv(LuaTable env)
        {
            lock (luaEnv.luaEnvLock)
            {
                push(luaEnv.L);
                env.push(luaEnv.L);
                LuaAPI.lua_setupvalue(luaEnv.L, -2, 1);
                LuaAPI.lua_pop(luaEnv.L, 1);
            }
        }

        public override string ToString() { return "function :" + luaReference; }
    }

    public abstract class DelegateBridgeBase : LuaBase
    {
        protected DelegateBridgeBase(int reference, LuaEnv luaenv) : base(reference, luaenv) { }
    }

    /// <summary>
    /// A Lua function standing in for a C# member: the hotfix fields hold one, and the __Gen_Delegate_ImpN
    /// methods (the generated part of this class) call it with the member's arguments, this first.
    /// </summary>
    public partial class DelegateBridge : DelegateBridgeBase
    {
        public DelegateBridge(int reference, LuaEnv luaenv) : base(reference, luaenv) { }

        /// <summary>Calls the function; the results come back converted to the given types.</summary>
        protected object[] __Call(Type[] returnTypes, params object[] args) { return CallTyped(args, returnTypes); }

        public void Action() { CallTyped(null, Type.EmptyTypes); }

        public void Action<T>(T a) { CallTyped(new object[] { a }, Type.EmptyTypes); }
    }
}
