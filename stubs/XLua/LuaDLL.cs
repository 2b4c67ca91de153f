// Stands in for xLua's LuaDLL: the Lua C API as the generated wrappers call it, over Debian's Lua 5.3
// (liblua5.3.so.0) and the small shim in native/xlua_shim.c (libxlua_shim.so, built by Game.csproj).
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace XLua.LuaDLL
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate int lua_CSFunction(IntPtr L);

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type delegateType) { }
    }

    public partial class Lua
    {
        const string LUA = "liblua5.3.so.0";
        const string SHIM = "xlua_shim";

        public const int LUA_REGISTRYINDEX = -1001000;
        public const int LUA_RIDX_GLOBALS = 2;
        public const int LUA_MULTRET = -1;

        // ---- Lua 5.3 exports ----
        [DllImport(LUA)] public static extern IntPtr luaL_newstate();
        [DllImport(LUA)] public static extern void luaL_openlibs(IntPtr L);
        [DllImport(LUA)] public static extern void lua_close(IntPtr L);
        [DllImport(LUA)] public static extern int lua_gettop(IntPtr L);
        [DllImport(LUA)] public static extern void lua_settop(IntPtr L, int newTop);
        [DllImport(LUA)] public static extern void lua_pushvalue(IntPtr L, int index);
        [DllImport(LUA)] public static extern void lua_rotate(IntPtr L, int index, int n);
        [DllImport(LUA)] public static extern int lua_checkstack(IntPtr L, int n);
        [DllImport(LUA, EntryPoint = "lua_type")] static extern int lua_type_(IntPtr L, int index);
        [DllImport(LUA)] public static extern int lua_isinteger(IntPtr L, int index);
        [DllImport(LUA, EntryPoint = "lua_toboolean")] static extern int lua_toboolean_(IntPtr L, int index);
        [DllImport(LUA)] public static extern double lua_tonumberx(IntPtr L, int index, IntPtr isnum);
        [DllImport(LUA)] public static extern long lua_tointegerx(IntPtr L, int index, IntPtr isnum);
        [DllImport(LUA)] public static extern IntPtr lua_tolstring(IntPtr L, int index, out UIntPtr len);
        [DllImport(LUA)] public static extern IntPtr lua_touserdata(IntPtr L, int index);
        [DllImport(LUA)] public static extern IntPtr lua_tothread(IntPtr L, int index);
        [DllImport(LUA)] public static extern IntPtr lua_topointer(IntPtr L, int index);
        [DllImport(LUA)] public static extern UIntPtr lua_rawlen(IntPtr L, int index);
        [DllImport(LUA)] public static extern int lua_rawequal(IntPtr L, int index1, int index2);
        [DllImport(LUA)] public static extern void lua_pushnil(IntPtr L);
        [DllImport(LUA)] public static extern void lua_pushnumber(IntPtr L, double value);
        [DllImport(LUA)] public static extern void lua_pushinteger(IntPtr L, long value);
        [DllImport(LUA)] static extern IntPtr lua_pushlstring(IntPtr L, byte[] s, UIntPtr len);
        [DllImport(LUA, EntryPoint = "lua_pushboolean")] static extern void lua_pushboolean_(IntPtr L, int b);
        [DllImport(LUA)] public static extern void lua_pushlightuserdata(IntPtr L, IntPtr p);
        [DllImport(LUA)] public static extern void lua_createtable(IntPtr L, int narr, int nrec);
        [DllImport(LUA)] public static extern int lua_rawget(IntPtr L, int index);
        [DllImport(LUA)] public static extern int lua_rawgeti(IntPtr L, int index, long n);
        [DllImport(LUA)] public static extern void lua_rawset(IntPtr L, int index);
        [DllImport(LUA)] public static extern void lua_rawseti(IntPtr L, int index, long n);
        [DllImport(LUA)] public static extern int lua_setmetatable(IntPtr L, int index);
        [DllImport(LUA)] public static extern int lua_getmetatable(IntPtr L, int index);
        [DllImport(LUA)] public static extern int lua_next(IntPtr L, int index);
        [DllImport(LUA)] public static extern int lua_pcallk(IntPtr L, int nargs, int nresults, int errfunc, IntPtr ctx, IntPtr k);
        [DllImport(LUA)] public static extern int lua_gc(IntPtr L, int what, int data);
        [DllImport(LUA)] public static extern IntPtr lua_setupvalue(IntPtr L, int funcindex, int n);
        [DllImport(LUA)] public static extern int luaL_ref(IntPtr L, int t);
        [DllImport(LUA)] public static extern void luaL_unref(IntPtr L, int t, int reference);
        [DllImport(LUA)] static extern int luaL_loadbufferx(IntPtr L, byte[] buff, UIntPtr size, string name, string mode);

        // ---- the shim ----
        [DllImport(SHIM)] static extern void xlua_push_csfunction(IntPtr L, IntPtr fn);
        [DllImport(SHIM)] static extern void xlua_push_error(IntPtr L, byte[] msg, UIntPtr len);
        [DllImport(SHIM, EntryPoint = "xlua_pgettable")] static extern int xlua_pgettable_(IntPtr L, int index);
        [DllImport(SHIM)] public static extern int xlua_psettable(IntPtr L, int index);
        [DllImport(SHIM)] public static extern void xlua_tag_meta(IntPtr L, int index);
        [DllImport(SHIM)] public static extern void xlua_pushcsobj(IntPtr L, int handle, int metaRef);
        [DllImport(SHIM)] public static extern int xlua_tocsobj(IntPtr L, int index);
        [DllImport(SHIM)] public static extern IntPtr xlua_mainthread(IntPtr L);

        // ---- the xLua surface over them ----
        /// <summary>Pushes the message and returns -1; the C trampoline around the callback raises it.</summary>
        public static int luaL_error(IntPtr L, string message)
        {
            byte[] b = Encoding.UTF8.GetBytes(message ?? "");
            xlua_push_error(L, b, (UIntPtr)b.Length);
            return -1;
        }

        public static XLua.LuaTypes lua_type(IntPtr L, int index) { return (XLua.LuaTypes)lua_type_(L, index); }
        public static bool lua_isnil(IntPtr L, int index) { return lua_type_(L, index) == 0; }
        public static bool lua_isfunction(IntPtr L, int index) { return lua_type_(L, index) == 6; }
        public static bool lua_isint64(IntPtr L, int index) { return lua_isinteger(L, index) != 0; }
        public static bool lua_toboolean(IntPtr L, int index) { return lua_toboolean_(L, index) != 0; }
        public static double lua_tonumber(IntPtr L, int index) { return lua_tonumberx(L, index, IntPtr.Zero); }
        public static long lua_toint64(IntPtr L, int index) { return ToLong(L, index); }
        public static int xlua_tointeger(IntPtr L, int index) { return (int)ToLong(L, index); }
        public static uint xlua_touint(IntPtr L, int index) { return (uint)ToLong(L, index); }
        public static ulong lua_touint64(IntPtr L, int index) { return (ulong)ToLong(L, index); }

        // A float argument where an integer is expected is truncated, as C# casts do.
        static long ToLong(IntPtr L, int index)
        {
            // xLua's xlua_tointeger goes through lua_tointeger, and in Lua 5.3 that gives 0 for a
            // float with a fraction. So an argument of 2.7 reads as 0 there, but here it reads as
            // 2.
            if (lua_isinteger(L, index) != 0) return lua_tointegerx(L, index, IntPtr.Zero);
            return (long)lua_tonumberx(L, index, IntPtr.Zero);
        }

        public static byte[] lua_tobytes(IntPtr L, int index)
        {
            int t = lua_type_(L, index);
            if (t != 4 && t != 3) return null;
            UIntPtr len;
            IntPtr p = lua_tolstring(L, index, out len);
            byte[] b = new byte[(int)len];
            Marshal.Copy(p, b, 0, b.Length);
            return b;
        }

        public static string lua_tostring(IntPtr L, int index)
        {
            int t = lua_type_(L, index);
            if (t != 4 && t != 3) return null;
            UIntPtr len;
            IntPtr p = lua_tolstring(L, index, out len);
            return Marshal.PtrToStringUTF8(p, (int)len);
        }

        public static bool xlua_is_eq_str(IntPtr L, int index, string str)
        {
            return lua_type_(L, index) == 4 && lua_tostring(L, index) == str;
        }

        public static void lua_pushboolean(IntPtr L, bool value) { lua_pushboolean_(L, value ? 1 : 0); }
        public static void lua_pushint64(IntPtr L, long value) { lua_pushinteger(L, value); }
        public static void lua_pushuint64(IntPtr L, ulong value) { lua_pushinteger(L, (long)value); }
        public static void xlua_pushinteger(IntPtr L, int value) { lua_pushinteger(L, value); }
        public static void xlua_pushuint(IntPtr L, uint value) { lua_pushinteger(L, value); }

        public static void lua_pushstring(IntPtr L, string str)
        {
            if (str == null) { lua_pushnil(L); return; }
            lua_pushstring(L, Encoding.UTF8.GetBytes(str));
        }

        public static void lua_pushstring(IntPtr L, byte[] str)
        {
            if (str == null) { lua_pushnil(L); return; }
            lua_pushlstring(L, str, (UIntPtr)str.Length);
        }

        public static void xlua_pushasciistring(IntPtr L, string str) { lua_pushstring(L, str); }

        public static void lua_pop(IntPtr L, int n) { lua_settop(L, -n - 1); }
        public static void lua_newtable(IntPtr L) { lua_createtable(L, 0, 0); }
        public static void lua_remove(IntPtr L, int index) { lua_rotate(L, index, -1); lua_settop(L, -2); }
        public static void lua_insert(IntPtr L, int index) { lua_rotate(L, index, 1); }
        public static int lua_upvalueindex(int i) { return LUA_REGISTRYINDEX - i; }
        public static void lua_getref(IntPtr L, int reference) { lua_rawgeti(L, LUA_REGISTRYINDEX, reference); }
        public static void lua_unref(IntPtr L, int reference) { luaL_unref(L, LUA_REGISTRYINDEX, reference); }
        public static int luaL_ref(IntPtr L) { return luaL_ref(L, LUA_REGISTRYINDEX); }

        /// <summary>Pushes the error handler kept at the reference and returns its stack index.</summary>
        public static int load_error_func(IntPtr L, int errorFuncRef)
        {
            lua_getref(L, errorFuncRef);
            return lua_gettop(L);
        }

        public static int xlua_pgettable(IntPtr L, int index) { return xlua_pgettable_(L, index); }

        public static int lua_pcall(IntPtr L, int nArgs, int nResults, int errFunc)
        {
            return lua_pcallk(L, nArgs, nResults, errFunc, IntPtr.Zero, IntPtr.Zero);
        }

        public static int luaL_loadbuffer(IntPtr L, byte[] buff, string name)
        {
            // xLua's luaL_loadbuffer takes the size as a separate argument. This stub always loads
            // the whole array.
            return luaL_loadbufferx(L, buff, (UIntPtr)buff.Length, name, null);
        }

        // Delegates handed to C stay referenced here for the life of the process, one per method.
        static readonly System.Collections.Generic.Dictionary<Delegate, IntPtr> pinned =
            new System.Collections.Generic.Dictionary<Delegate, IntPtr>();

        /// <summary>
        /// xLua's lua_pushstdcallcfunction also takes a count of upvalues for the pushed closure.
        /// This stub has no such argument, and it pushes nil for a null delegate.
        /// </summary>
        public static void lua_pushstdcallcfunction(IntPtr L, lua_CSFunction function)
        {
            if (function == null) { lua_pushnil(L); return; }
            IntPtr fn;
            lock (pinned)
            {
                if (!pinned.TryGetValue(function, out fn))
                {
                    fn = Marshal.GetFunctionPointerForDelegate(function);
                    pinned[function] = fn;
                }
            }
            xlua_push_csfunction(L, fn);
        }
    }
}

/// <summary>The generated wrappers name this marker both unqualified and through XLua.LuaDLL.</summary>
[AttributeUsage(AttributeTargets.Method)]
public sealed class MonoPInvokeCallbackAttribute : Attribute
{
    public MonoPInvokeCallbackAttribute(Type delegateType) { }
}

namespace XLua
{
    /// <summary>The wrappers that call LuaAPI without an alias reach LuaDLL.Lua through this name.</summary>
    public class LuaAPI : XLua.LuaDLL.Lua { }

    public enum LuaTypes
    {
        LUA_TNONE = -1,
        LUA_TNIL = 0,
        LUA_TBOOLEAN = 1,
        LUA_TLIGHTUSERDATA = 2,
        LUA_TNUMBER = 3,
        LUA_TSTRING = 4,
        LUA_TTABLE = 5,
        LUA_TFUNCTION = 6,
        LUA_TUSERDATA = 7,
        LUA_TTHREAD = 8
    }
}
