/* Stands in for xLua's native plugin: the few helpers the C# runtime in stubs/XLua needs on top of
 * Lua 5.3's C API (Debian liblua5.3). Built by gcc from Game.csproj.
 *
 * C# callbacks never raise Lua errors themselves: a longjmp across managed frames aborts .NET.
 * Every C# function reaches Lua through the trampoline below; the managed luaL_error pushes the
 * message and returns -1, and the trampoline raises it here, on the C side. */
#include <lua.h>
#include <lauxlib.h>

typedef int (*cs_fn)(lua_State *L);

static char obj_tag;   /* its address marks the metatables of C# object userdata */

static int trampoline(lua_State *L)
{
    cs_fn f = (cs_fn)lua_touserdata(L, lua_upvalueindex(1));
    int r = f(L);
    if (r < 0) return lua_error(L);
    return r;
}

void xlua_push_csfunction(lua_State *L, cs_fn f)
{
    lua_pushlightuserdata(L, (void *)f);
    lua_pushcclosure(L, trampoline, 1);
}

/* The message of a C# error with the Lua position in front, as luaL_error would give, but with
 * no format string: exception texts may hold '%'. */
void xlua_push_error(lua_State *L, const char *msg, size_t len)
{
    luaL_where(L, 1);
    lua_pushlstring(L, msg, len);
    lua_concat(L, 2);
}

static int gettable_k(lua_State *L) { lua_gettable(L, 1); return 1; }
static int settable_k(lua_State *L) { lua_settable(L, 1); return 0; }

/* t[k] with the key on top and the table at idx; a metamethod error is caught and left on top. */
int xlua_pgettable(lua_State *L, int idx)
{
    int t = lua_absindex(L, idx);
    lua_pushcfunction(L, gettable_k);
    lua_pushvalue(L, t);
    lua_rotate(L, -3, -1);                 /* k f t -> f t k */
    return lua_pcall(L, 2, 1, 0);
}

/* t[k] = v with key and value on top and the table at idx. */
int xlua_psettable(lua_State *L, int idx)
{
    int t = lua_absindex(L, idx);
    lua_pushcfunction(L, settable_k);
    lua_pushvalue(L, t);
    lua_rotate(L, -4, 2);                  /* k v f t -> f t k v */
    return lua_pcall(L, 3, 0, 0);
}

void xlua_tag_meta(lua_State *L, int idx)
{
    int t = lua_absindex(L, idx);
    lua_pushboolean(L, 1);
    lua_rawsetp(L, t, &obj_tag);
}

/* A userdata holding the pool index of a C# object, with the metatable kept at registry[metaref]. */
void xlua_pushcsobj(lua_State *L, int handle, int metaref)
{
    int *p = (int *)lua_newuserdata(L, sizeof(int));
    *p = handle;
    lua_rawgeti(L, LUA_REGISTRYINDEX, metaref);
    lua_setmetatable(L, -2);
}

/* The pool index of the C# object at idx, or -1 when it is not one. */
int xlua_tocsobj(lua_State *L, int idx)
{
    int *p, tagged;
    if (lua_type(L, idx) != LUA_TUSERDATA || lua_rawlen(L, idx) != sizeof(int)) return -1;
    p = (int *)lua_touserdata(L, idx);
    if (!lua_getmetatable(L, idx)) return -1;
    lua_rawgetp(L, -1, &obj_tag);
    tagged = lua_toboolean(L, -1);
    lua_pop(L, 2);
    return tagged ? *p : -1;
}

/* The main thread of the state a coroutine belongs to. */
lua_State *xlua_mainthread(lua_State *L)
{
    lua_State *m;
    lua_rawgeti(L, LUA_REGISTRYINDEX, LUA_RIDX_MAINTHREAD);
    m = lua_tothread(L, -1);
    lua_pop(L, 1);
    return m;
}
