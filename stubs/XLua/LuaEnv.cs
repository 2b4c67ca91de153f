// Stands in for xLua's LuaEnv: one Lua 5.3 state with the CS table through which Lua reaches C# types,
// the initers of the generated code, custom loaders, xlua.hotfix and typeof.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using XLua.LuaDLL;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public class LuaException : Exception
    {
        public LuaException(string message) : base(message) { }
    }

    public partial class LuaEnv : IDisposable
    {
        public delegate byte[] CustomLoader(ref string filepath);

        const string HelperChunk = @"
local hotfix_cs, add_searcher = ...
local H = {}
local rawget, rawset, error, tostring = rawget, rawset, error, tostring
function H.obj_index(methods, getters, csindexer, meta, base)
  return function(o, k)
    local v = methods[k]; if v ~= nil then return v end
    local g = getters[k]; if g ~= nil then return g(o) end
    if csindexer then local ok, r = csindexer(o, k); if ok then return r end end
    v = rawget(meta, k); if v ~= nil then return v end
    if base then return base(o, k) end
  end
end
function H.obj_newindex(setters, csnewindexer, base, tname)
  return function(o, k, v)
    local s = setters[k]; if s ~= nil then s(o, v) return end
    if csnewindexer and csnewindexer(o, k, v) then return end
    if base then return base(o, k, v) end
    error('no writable member ' .. tostring(k) .. ' in ' .. tname, 2)
  end
end
function H.lazy(load, id, which)
  local f
  return function(...)
    if f == nil then f = load(id, which) or false end
    if f then return f(...) end
  end
end
function H.chain(...)
  local fs = table.pack(...)
  return function(o, k)
    for i = 1, fs.n do
      if fs[i] then local v = fs[i](o, k); if v ~= nil then return v end end
    end
  end
end
function H.cls_index(getters, nested, id)
  return function(t, k)
    local g = getters[k]; if g ~= nil then return g() end
    local c = nested(id, k); if c ~= nil then rawset(t, k, c) end
    return c
  end
end
function H.cls_newindex(setters, tname)
  return function(t, k, v)
    local s = setters[k]; if s ~= nil then s(v) return end
    error('no static writable member ' .. tostring(k) .. ' in ' .. tname, 2)
  end
end
function H.errfunc(e)
  if type(e) ~= 'string' then e = tostring(e) end
  return debug.traceback(e, 2)
end
function H.add_searcher(f) table.insert(package.searchers, 2, f) end
xlua = xlua or {}
function xlua.hotfix(cls, name, fn)
  if type(name) == 'table' then
    for k, v in pairs(name) do hotfix_cs(cls, k, v) end
  else
    hotfix_cs(cls, name, fn)
  end
end
function typeof(cls) return rawget(cls, 'UnderlyingSystemType') end
return H
";

        static readonly List<Action<LuaEnv, ObjectTranslator>> initers = new List<Action<LuaEnv, ObjectTranslator>>();

        public static void AddIniter(Action<LuaEnv, ObjectTranslator> initer)
        {
            lock (initers) initers.Add(initer);
        }

        IntPtr rawL;
        ObjectTranslator translatorField;
        int errorFuncRefField;
        LuaTable global;
        bool disposed;
        readonly List<CustomLoader> customLoaders = new List<CustomLoader>();
        readonly List<CustomLoader> builtinLoaders = new List<CustomLoader>();
        readonly Queue<int> refQueue = new Queue<int>();
        public readonly object luaEnvLock = new object();

        public IntPtr L { get { return rawL; } }
        public ObjectTranslator translator { get { return translatorField; } }
        public int errorFuncRef { get { return errorFuncRefField; } }
        internal bool IsDisposed { get { return disposed; } }

        public LuaEnv()
        {
            rawL = LuaAPI.luaL_newstate();
            IntPtr L = rawL;
            LuaAPI.luaL_openlibs(L);
            translatorField = new ObjectTranslator(this, L);
            ObjectTranslatorPool.Instance.Add(L, translatorField);

            byte[] chunk = Encoding.UTF8.GetBytes(HelperChunk);
            if (LuaAPI.luaL_loadbuffer(L, chunk, "@xlua_helpers") != 0) throw new LuaException(LuaAPI.lua_tostring(L, -1));
            LuaAPI.lua_pushstdcallcfunction(L, HotfixCallback);
            if (LuaAPI.lua_pcall(L, 1, 1, 0) != 0) throw new LuaException(LuaAPI.lua_tostring(L, -1));
            translatorField.helpersRef = LuaAPI.luaL_ref(L);
            LuaAPI.lua_getref(L, translatorField.helpersRef);
            LuaAPI.xlua_pushasciistring(L, "errfunc");
            LuaAPI.lua_rawget(L, -2);
            errorFuncRefField = LuaAPI.luaL_ref(L);
            LuaAPI.lua_pop(L, 1);

            // CS: a namespace table whose misses resolve types and deeper namespaces by path.
            LuaAPI.lua_rawgeti(L, LuaAPI.LUA_REGISTRYINDEX, LuaAPI.LUA_RIDX_GLOBALS);
            LuaAPI.xlua_pushasciistring(L, "CS");
            LuaAPI.lua_newtable(L);
            LuaAPI.lua_newtable(L);
            LuaAPI.xlua_pushasciistring(L, "__index");
            LuaAPI.lua_pushstdcallcfunction(L, ImportCallback);
            LuaAPI.lua_rawset(L, -3);
            LuaAPI.lua_setmetatable(L, -2);
            LuaAPI.lua_rawset(L, -3);
            LuaAPI.lua_pop(L, 1);

            InstallSearcher();

            Type initer = typeof(LuaEnv).Assembly.GetType("XLua.CSObjectWrap.XLua_Gen_Initer_Register__");
            if (initer != null) RuntimeHelpers.RunClassConstructor(initer.TypeHandle);
            Action<LuaEnv, ObjectTranslator>[] all;
            lock (initers) all = initers.ToArray();
            foreach (var i in all) i(this, translatorField);
        }

        public LuaTable Global
        {
            get
            {
                if (global == null)
                {
                    LuaAPI.lua_rawgeti(L, LuaAPI.LUA_REGISTRYINDEX, LuaAPI.LUA_RIDX_GLOBALS);
                    global = new LuaTable(LuaAPI.luaL_ref(L), this);
                }
                return global;
            }
        }

        public object[] DoString(string chunk, string chunkName = "chunk", LuaTable env = null)
        {
            return DoString(Encoding.UTF8.GetBytes(chunk), chunkName, env);
        }

        public object[] DoString(byte[] chunk, string chunkName = "chunk", LuaTable env = null)
        {
            lock (luaEnvLock)
            {
                int oldTop = LuaAPI.lua_gettop(L);
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                Load(chunk, chunkName, env, oldTop);
                if (LuaAPI.lua_pcall(L, 0, LuaAPI.LUA_MULTRET, errFunc) != 0) ThrowExceptionFromError(oldTop);
                int n = LuaAPI.lua_gettop(L) - errFunc;
                object[] r = new object[n];
                try
                {
                    for (int i = 0; i < n; i++) r[i] = translator.GetObject(L, errFunc + 1 + i, typeof(object));
                }
                finally { LuaAPI.lua_settop(L, oldTop); }
                return r;
            }
        }

        void Load(byte[] chunk, string chunkName, LuaTable env, int oldTop)
        {
            if (LuaAPI.luaL_loadbuffer(L, chunk, chunkName) != 0) ThrowExceptionFromError(oldTop);
            if (env != null)
            {
                env.push(L);
                LuaAPI.lua_setupvalue(L, -2, 1);
            }
        }

        public LuaFunction LoadString(string chunk, string chunkName = "chunk", LuaTable env = null)
        {
            lock (luaEnvLock)
            {
                int oldTop = LuaAPI.lua_gettop(L);
                Load(Encoding.UTF8.GetBytes(chunk), chunkName, env, oldTop);
                return new LuaFunction(LuaAPI.luaL_ref(L), this);
            }
        }

        public LuaTable NewTable()
        {
            lock (luaEnvLock)
            {
                LuaAPI.lua_newtable(L);
                return new LuaTable(LuaAPI.luaL_ref(L), this);
            }
        }

        /// <summary>Custom loaders are asked in the order added, then the built-in ones, before Lua's own file searchers.</summary>
        public void AddLoader(CustomLoader loader)
        {
            customLoaders.Add(loader);
        }

        // The built-in loaders (LuaEnv.Resources.cs reads scripts from Resources) are asked after the custom ones.
        partial void AddBuiltinLoaders();

        void InstallSearcher()
        {
            int oldTop = LuaAPI.lua_gettop(L);
            LuaAPI.lua_getref(L, translator.helpersRef);
            LuaAPI.xlua_pushasciistring(L, "add_searcher");
            LuaAPI.lua_rawget(L, -2);
            LuaAPI.lua_pushstdcallcfunction(L, SearcherCallback);
            if (LuaAPI.lua_pcall(L, 1, 0, 0) != 0) ThrowExceptionFromError(oldTop);
            LuaAPI.lua_settop(L, oldTop);
            AddBuiltinLoaders();
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        static int SearcherCallback(IntPtr L)
        {
            try
            {
                LuaEnv env = ObjectTranslatorPool.Instance.Find(L).luaEnv;
                string name = LuaAPI.lua_tostring(L, 1);
                List<CustomLoader> loaders = new List<CustomLoader>(env.customLoaders);
                loaders.AddRange(env.builtinLoaders);
                foreach (CustomLoader loader in loaders)
                {
                    string path = name;
                    byte[] bytes = loader(ref path);
                    if (bytes == null) continue;
                    if (LuaAPI.luaL_loadbuffer(L, bytes, "@" + path) != 0) return -1;   // the message is on top
                    return 1;
                }
                LuaAPI.lua_pushstring(L, "\n\tno such custom file '" + name + "'");
                return 1;
            }
            catch (Exception e) { return LuaAPI.luaL_error(L, "c# exception:" + e); }
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        static int ImportCallback(IntPtr L)
        {
            try
            {
                ObjectTranslator t = ObjectTranslatorPool.Instance.Find(L);
                string key = LuaAPI.lua_tostring(L, 2);
                if (key == null || LuaAPI.lua_type(L, 2) != LuaTypes.LUA_TSTRING) return 0;
                LuaAPI.xlua_pushasciistring(L, ".path");
                LuaAPI.lua_rawget(L, 1);
                string path = (LuaAPI.lua_tostring(L, -1) ?? "") + key;
                LuaAPI.lua_pop(L, 1);
                Type type = FindType(path);
                if (type != null) t.PushClassTable(L, type);
                else if (IsNamespace(path))
                {
                    LuaAPI.lua_newtable(L);
                    LuaAPI.xlua_pushasciistring(L, ".path");
                    LuaAPI.lua_pushstring(L, path + ".");
                    LuaAPI.lua_rawset(L, -3);
                    LuaAPI.lua_getmetatable(L, 1);
                    LuaAPI.lua_setmetatable(L, -2);
                }
                else return 0;
                LuaAPI.lua_pushvalue(L, 2);
                LuaAPI.lua_pushvalue(L, -2);
                LuaAPI.lua_rawset(L, 1);
                return 1;
            }
            catch (Exception e) { return LuaAPI.luaL_error(L, "c# exception:" + e); }
        }

        static Type FindType(string name)
        {
            Type t = typeof(LuaEnv).Assembly.GetType(name, false);
            if (t != null) return t;
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                t = a.GetType(name, false);
                if (t != null && t.IsPublic) return t;
            }
            return null;
        }

        static HashSet<string> namespaces;
        static int namespaceAssemblies;

        static bool IsNamespace(string path)
        {
            Assembly[] all = AppDomain.CurrentDomain.GetAssemblies();
            if (namespaces == null || namespaceAssemblies != all.Length)
            {
                HashSet<string> set = new HashSet<string>();
                foreach (Assembly a in all)
                {
                    Type[] ts;
                    try { ts = a.GetTypes(); }
                    catch (ReflectionTypeLoadException e) { ts = e.Types; }
                    foreach (Type t in ts)
                    {
                        if (t == null || t.Namespace == null) continue;
                        string ns = t.Namespace;
                        while (set.Add(ns) && ns.IndexOf('.') > 0) ns = ns.Substring(0, ns.LastIndexOf('.'));
                    }
                }
                namespaces = set;
                namespaceAssemblies = all.Length;
            }
            return namespaces.Contains(path);
        }

        /// <summary>
        /// xlua.hotfix(cls, name, fn): sets the static DelegateBridge fields of the class that stand for the
        /// member (__Hotfix{n}_{name}; _c__Hotfix{n}_ctor for ".ctor") to the Lua function, or back to null
        /// when fn is nil, so the member runs its C# body again.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        static int HotfixCallback(IntPtr L)
        {
            try
            {
                ObjectTranslator t = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.xlua_pushasciistring(L, "UnderlyingSystemType");
                LuaAPI.lua_rawget(L, 1);
                Type type = t.FastGetCSObj(L, -1) as Type;
                LuaAPI.lua_pop(L, 1);
                string name = LuaAPI.lua_tostring(L, 2);
                if (type == null || name == null) return LuaAPI.luaL_error(L, "xlua.hotfix: expects a class table and a member name");
                System.Text.RegularExpressions.Regex pattern = new System.Text.RegularExpressions.Regex(
                    name == ".ctor" ? @"^_c__Hotfix\d+_ctor$" : @"^__Hotfix\d+_" + System.Text.RegularExpressions.Regex.Escape(name) + "$");
                int count = 0;
                foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.FieldType != typeof(DelegateBridge) || !pattern.IsMatch(f.Name)) continue;
                    DelegateBridge bridge = null;
                    if (LuaAPI.lua_isfunction(L, 3))
                    {
                        LuaAPI.lua_pushvalue(L, 3);
                        bridge = new DelegateBridge(LuaAPI.luaL_ref(L), t.luaEnv);
                    }
                    f.SetValue(null, bridge);
                    count++;
                }
                if (count == 0) return LuaAPI.luaL_error(L, "xlua.hotfix: no hotfix field for " + type + "." + name);
                return 0;
            }
            catch (Exception e) { return LuaAPI.luaL_error(L, "c# exception:" + e); }
        }

        /// <summary>Reads the error on top, sets the stack back to oldTop and throws it.</summary>
        public void ThrowExceptionFromError(int oldTop)
        {
            object err = LuaAPI.lua_tostring(L, -1) ?? ("(error object is a " + LuaAPI.lua_type(L, -1) + " value)");
            LuaAPI.lua_settop(L, oldTop);
            throw new LuaException(err.ToString());
        }

        internal void EnqueueRelease(int reference)
        {
            lock (refQueue) refQueue.Enqueue(reference);
        }

        internal void ReleaseRef(int reference)
        {
            if (!disposed) LuaAPI.lua_unref(L, reference);
        }

        /// <summary>Frees on the Lua thread the references of LuaBase objects the C# GC has finalized.</summary>
        public void Tick()
        {
            lock (luaEnvLock)
            {
                lock (refQueue)
                {
                    while (refQueue.Count > 0) ReleaseRef(refQueue.Dequeue());
                }
            }
        }

        public void GC() { Tick(); LuaAPI.lua_gc(L, 5 /* LUA_GCSTEP */, 0); }

        public void FullGc() { Tick(); LuaAPI.lua_gc(L, 2 /* LUA_GCCOLLECT */, 0); }

        /// <summary>
        /// Unlike xLua, whose Dispose throws InvalidOperationException while delegate bridges into
        /// Lua are still alive, this stub closes the state regardless and then calls
        /// ClearDelegates.
        /// </summary>
        public void Dispose()
        {
            if (disposed) return;
            lock (luaEnvLock)
            {
                LuaAPI.lua_close(L);
                ObjectTranslatorPool.Instance.Remove(L);
                translatorField.ClearDelegates();
                disposed = true;
            }
        }
    }
}
