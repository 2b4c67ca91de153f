/*
 * Exposes Dictionary<int, ViewItem> to Lua scripts through xLua. __Register is what makes the
 * other callbacks reachable: it binds the methods and property getters by name, hooks integer-key
 * reads and writes through the indexer pair, and installs __CreateInstance as the constructor.
 * Each callback looks up the ObjectTranslator for the Lua state L, reads its arguments from Lua
 * stack slots, calls the matching dictionary member and returns how many values it pushed back.
 * Most callbacks catch C# exceptions and raise them as Lua errors whose message carries the
 * exception text.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using UnityEngine;
using XLua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds only static callbacks. The instance constructor below does nothing, and no instance
    /// state is shared between calls.
    /// </summary>
    public class SystemCollectionsGenericDictionary_2_SystemInt32ViewItem_Wrap
    {
        public SystemCollectionsGenericDictionary_2_SystemInt32ViewItem_Wrap()
        {
        }

        /// <summary>
        /// Registration for the closed generic type Dictionary&lt;int, ViewItem&gt;. The object
        /// part, from BeginObjectRegister to EndObjectRegister, must be finished before the class
        /// part starts, because both work on the same Lua stack.
        /// </summary>
        public static void __Register(IntPtr L)
        {
            // The translator is tied to this Lua state. It converts between Lua values and C#
            // objects in every callback below.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(Dictionary<int, ViewItem>);
            Utils.BeginObjectRegister(type, L, translator, 0, 9, 4, 0, -1);
            // Methods are stored in the table three slots below the stack top, and property
            // getters in the table two slots below. Swapping the index would file a member under
            // the wrong kind.
            Utils.RegisterFunc(L, -3, "Add", _m_Add);
            Utils.RegisterFunc(L, -3, "Clear", _m_Clear);
            Utils.RegisterFunc(L, -3, "ContainsKey", _m_ContainsKey);
            Utils.RegisterFunc(L, -3, "ContainsValue", _m_ContainsValue);
            Utils.RegisterFunc(L, -3, "GetObjectData", _m_GetObjectData);
            Utils.RegisterFunc(L, -3, "OnDeserialization", _m_OnDeserialization);
            Utils.RegisterFunc(L, -3, "Remove", _m_Remove);
            Utils.RegisterFunc(L, -3, "TryGetValue", _m_TryGetValue);
            Utils.RegisterFunc(L, -3, "GetEnumerator", _m_GetEnumerator);
            // Only getters are registered. Lua code can read Count, Comparer, Keys and Values, but
            // no setters are bound here.
            Utils.RegisterFunc(L, -2, "Count", _g_get_Count);
            Utils.RegisterFunc(L, -2, "Comparer", _g_get_Comparer);
            Utils.RegisterFunc(L, -2, "Keys", _g_get_Keys);
            Utils.RegisterFunc(L, -2, "Values", _g_get_Values);
            // __CSIndexer and __NewIndexer handle bracket access with an integer key, such as d[5]
            // and d[5] = item, on a dictionary instance.
            Utils.EndObjectRegister(type, L, translator, __CSIndexer, __NewIndexer, null, null, null);
            // __CreateInstance becomes the callable that builds new dictionaries from Lua.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Only slot 1 is filled, so no constructor arguments were given. The result is an
                // empty dictionary with the default int comparer.
                if (LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    Dictionary<int, ViewItem> ret = new System.Collections.Generic.Dictionary<int, ViewItem>();
                    translator.Push(L, ret);
                    return 1;
                }

                // The comparer test comes before the dictionary test. An object in slot 2 is
                // therefore treated as a comparer if it can be assigned to IEqualityComparer<int>.
                if (LuaDLL.Lua.lua_gettop(L) == 2 && translator.Assignable<System.Collections.Generic.IEqualityComparer<int>>(L, 2))
                {
                    System.Collections.Generic.IEqualityComparer<int> comparer = (System.Collections.Generic.IEqualityComparer<int>)translator.GetObject(L, 2, typeof(System.Collections.Generic.IEqualityComparer<int>));
                    Dictionary<int, ViewItem> ret = new System.Collections.Generic.Dictionary<int, ViewItem>(comparer);
                    translator.Push(L, ret);
                    return 1;
                }

                // Copies the entries of an existing IDictionary<int, ViewItem>. The standard
                // constructor throws on a null source, and that exception becomes a Lua error.
                if (LuaDLL.Lua.lua_gettop(L) == 2 && translator.Assignable<System.Collections.Generic.IDictionary<int, ViewItem>>(L, 2))
                {
                    System.Collections.Generic.IDictionary<int, ViewItem> dictionary = (System.Collections.Generic.IDictionary<int, ViewItem>)translator.GetObject(L, 2, typeof(System.Collections.Generic.IDictionary<int, ViewItem>));
                    Dictionary<int, ViewItem> ret = new System.Collections.Generic.Dictionary<int, ViewItem>(dictionary);
                    translator.Push(L, ret);
                    return 1;
                }

                // A plain Lua number selects the capacity overload. For example, calling the
                // constructor with 16 reads 16 from slot 2 and preallocates room for about 16
                // entries. A negative number makes the constructor throw
                // ArgumentOutOfRangeException.
                if (LuaDLL.Lua.lua_gettop(L) == 2 && LuaDLL.Lua.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)
                {
                    int capacity = LuaDLL.Lua.xlua_tointeger(L, 2);
                    Dictionary<int, ViewItem> ret = new System.Collections.Generic.Dictionary<int, ViewItem>(capacity);
                    translator.Push(L, ret);
                    return 1;
                }

                // Three slots means two arguments: either a source dictionary plus a comparer, or
                // a capacity plus a comparer. Both are tested below in that order.
                if (LuaDLL.Lua.lua_gettop(L) == 3 && translator.Assignable<System.Collections.Generic.IDictionary<int, ViewItem>>(L, 2) && translator.Assignable<System.Collections.Generic.IEqualityComparer<int>>(L, 3))
                {
                    System.Collections.Generic.IDictionary<int, ViewItem> dictionary = (System.Collections.Generic.IDictionary<int, ViewItem>)translator.GetObject(L, 2, typeof(System.Collections.Generic.IDictionary<int, ViewItem>));
                    System.Collections.Generic.IEqualityComparer<int> comparer = (System.Collections.Generic.IEqualityComparer<int>)translator.GetObject(L, 3, typeof(System.Collections.Generic.IEqualityComparer<int>));
                    Dictionary<int, ViewItem> ret = new System.Collections.Generic.Dictionary<int, ViewItem>(dictionary, comparer);
                    translator.Push(L, ret);
                    return 1;
                }

                if (LuaDLL.Lua.lua_gettop(L) == 3 && LuaDLL.Lua.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && translator.Assignable<System.Collections.Generic.IEqualityComparer<int>>(L, 3))
                {
                    int capacity = LuaDLL.Lua.xlua_tointeger(L, 2);
                    System.Collections.Generic.IEqualityComparer<int> comparer = (System.Collections.Generic.IEqualityComparer<int>)translator.GetObject(L, 3, typeof(System.Collections.Generic.IEqualityComparer<int>));
                    Dictionary<int, ViewItem> ret = new System.Collections.Generic.Dictionary<int, ViewItem>(capacity, comparer);
                    translator.Push(L, ret);
                    return 1;
                }
            }
            catch (System.Exception ex)
            {
                // luaL_error raises a Lua error and does not return normally. The return statement
                // only satisfies the C# signature.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
            }

            // Reached when no branch matched, for example with three arguments of the wrong types
            // or with four or more arguments.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to System.Collections.Generic.Dictionary<int, ViewItem> constructor!");
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        public static int __CSIndexer(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

                if (translator.Assignable<Dictionary<int, ViewItem>>(L, 1) && LuaDLL.Lua.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)
                {
                    Dictionary<int, ViewItem> me = (Dictionary<int, ViewItem>)translator.FastGetCSObj(L, 1);
                    int key = LuaDLL.Lua.xlua_tointeger(L, 2);
                    LuaDLL.Lua.lua_pushboolean(L, true);
                    // The Dictionary indexer throws KeyNotFoundException for a missing key. A read
                    // of an absent key therefore raises a Lua error instead of yielding nil, even
                    // though true was already pushed.
                    translator.Push(L, me[key]);
                    return 2;
                }
            }
            catch (System.Exception ex)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
            }
            LuaDLL.Lua.lua_pushboolean(L, false);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        public static int __NewIndexer(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                if (translator.Assignable<Dictionary<int, ViewItem>>(L, 1) && LuaDLL.Lua.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && translator.Assignable<ViewItem>(L, 3))
                {
                    Dictionary<int, ViewItem> me = (Dictionary<int, ViewItem>)translator.FastGetCSObj(L, 1);
                    int key = LuaDLL.Lua.xlua_tointeger(L, 2);
                    // Indexer assignment inserts a new key or overwrites an existing one, unlike
                    // Add below.
                    me[key] = (ViewItem)translator.GetObject(L, 3, typeof(ViewItem));
                    LuaDLL.Lua.lua_pushboolean(L, true);
                    return 1;
                }
            }
            catch (System.Exception ex)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
            }
            LuaDLL.Lua.lua_pushboolean(L, false);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_Add(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Dictionary<int, ViewItem> me = (Dictionary<int, ViewItem>)translator.FastGetCSObj(L, 1);
                System.Int32 key = LuaDLL.Lua.xlua_tointeger(L, 2);
                ViewItem value = (ViewItem)translator.GetObject(L, 3, typeof(ViewItem));
                // Dictionary.Add throws ArgumentException when the key already exists. Adding key
                // 3 twice therefore raises a Lua error on the second call.
                me.Add(key, value);
                // Returning 0 gives Lua no results. Add and Clear are used only for their side
                // effects.
                return 0;
            }
            catch (System.Exception ex)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
            }
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_Clear(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Dictionary<int, ViewItem> me = (Dictionary<int, ViewItem>)translator.FastGetCSObj(L, 1);
                me.Clear();
                return 0;
            }
            catch (System.Exception ex)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
            }
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_ContainsKey(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Dictionary<int, ViewItem> me = (Dictionary<int, ViewItem>)translator.FastGetCSObj(L, 1);
                System.Int32 key = LuaDLL.Lua.xlua_tointeger(L, 2);
                bool gen_ret = me.ContainsKey(key);
                LuaDLL.Lua.lua_pushboolean(L, gen_ret);
                return 1;
            }
            catch (System.Exception ex)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
            }
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_ContainsValue(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Dictionary<int, ViewItem> me = (Dictionary<int, ViewItem>)translator.FastGetCSObj(L, 1);
                ViewItem value = (ViewItem)translator.GetObject(L, 2, typeof(ViewItem));
                // ContainsValue scans every entry using the default equality comparer for
                // ViewItem, so its cost grows with Count. ContainsKey uses a hash lookup instead.
                bool gen_ret = me.ContainsValue(value);
                LuaDLL.Lua.lua_pushboolean(L, gen_ret);
                return 1;
            }
            catch (System.Exception ex)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
            }
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_GetObjectData(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Dictionary<int, ViewItem> me = (Dictionary<int, ViewItem>)translator.FastGetCSObj(L, 1);
                System.Runtime.Serialization.SerializationInfo info = (System.Runtime.Serialization.SerializationInfo)translator.GetObject(L, 2, typeof(System.Runtime.Serialization.SerializationInfo));
                System.Runtime.Serialization.StreamingContext context;
                // StreamingContext is a struct, so it is read through the translator's
                // out-parameter Get rather than GetObject and a cast.
                translator.Get(L, 3, out context);
                me.GetObjectData(info, context);
                return 0;
            }
            catch (System.Exception ex)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
            }
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_OnDeserialization(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Dictionary<int, ViewItem> me = (Dictionary<int, ViewItem>)translator.FastGetCSObj(L, 1);
                System.Object sender = translator.GetObject(L, 2, typeof(System.Object));
                me.OnDeserialization(sender);
                return 0;
            }
            catch (System.Exception ex)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
            }
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_Remove(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Dictionary<int, ViewItem> me = (Dictionary<int, ViewItem>)translator.FastGetCSObj(L, 1);
                System.Int32 key = LuaDLL.Lua.xlua_tointeger(L, 2);
                // Remove returns false for an absent key instead of throwing. Lua receives that
                // boolean as the single result.
                bool gen_ret = me.Remove(key);
                LuaDLL.Lua.lua_pushboolean(L, gen_ret);
                return 1;
            }
            catch (System.Exception ex)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
            }
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_TryGetValue(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Dictionary<int, ViewItem> me = (Dictionary<int, ViewItem>)translator.FastGetCSObj(L, 1);
                System.Int32 key = LuaDLL.Lua.xlua_tointeger(L, 2);
                ViewItem value;
                bool gen_ret = me.TryGetValue(key, out value);
                LuaDLL.Lua.lua_pushboolean(L, gen_ret);
                // On a miss, value holds the default of ViewItem. It is still pushed, so Lua
                // always gets two results.
                translator.Push(L, value);
                return 2;
            }
            catch (System.Exception ex)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
            }
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_GetEnumerator(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Dictionary<int, ViewItem> me = (Dictionary<int, ViewItem>)translator.FastGetCSObj(L, 1);
                // Dictionary<int, ViewItem>.Enumerator is a value type. Lua receives it as a
                // translated object, not as a Lua iterator function.
                System.Collections.Generic.Dictionary<int, ViewItem>.Enumerator gen_ret = me.GetEnumerator();
                translator.Push(L, gen_ret);
                return 1;
            }
            catch (System.Exception ex)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
            }
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_Count(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Dictionary<int, ViewItem> me = (Dictionary<int, ViewItem>)translator.FastGetCSObj(L, 1);
                // Count is pushed as a Lua integer. The return of 1 comes after the try block
                // because no branch exits early on success.
                LuaDLL.Lua.xlua_pushinteger(L, me.Count);
            }
            catch (System.Exception ex)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
            }

            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_Comparer(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Dictionary<int, ViewItem> me = (Dictionary<int, ViewItem>)translator.FastGetCSObj(L, 1);
                // The Comparer property has an interface type, and only this getter uses PushAny
                // instead of Push.
                translator.PushAny(L, me.Comparer);
            }
            catch (System.Exception ex)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
            }

            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_Keys(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Dictionary<int, ViewItem> me = (Dictionary<int, ViewItem>)translator.FastGetCSObj(L, 1);
                // Keys returns the dictionary's live key collection rather than a snapshot. Later
                // Add or Remove calls show up in it, and changing the dictionary while enumerating
                // it invalidates the enumeration.
                translator.Push(L, me.Keys);
            }
            catch (System.Exception ex)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
            }

            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_Values(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Dictionary<int, ViewItem> me = (Dictionary<int, ViewItem>)translator.FastGetCSObj(L, 1);
                // Values is likewise a live view of the stored values, ordered the same way as
                // Keys.
                translator.Push(L, me.Values);
            }
            catch (System.Exception ex)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
            }

            return 1;
        }
    }
}
