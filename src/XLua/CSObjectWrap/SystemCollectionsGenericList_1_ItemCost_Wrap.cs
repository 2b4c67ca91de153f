/*
 * Makes the .NET generic list of ItemCost usable from Lua through xLua. Registration binds each
 * list method, the Capacity and Count properties, numeric indexing and a constructor to static
 * callbacks that share one shape. Each callback looks up the ObjectTranslator for the Lua state,
 * reads the target list from stack slot 1 and converts the remaining slots into C# arguments. It
 * then calls the matching List<ItemCost> member, pushes any result back and returns how many
 * values it pushed. Any exception, and any argument pattern no branch accepts, is raised as a Lua
 * error instead of escaping into native code.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using LuaAPI = XLua.LuaDLL.Lua;
namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds no instance state: every member is static and works only through the Lua stack passed
    /// in as L, so one set of callbacks serves every list object and every Lua state.
    /// </summary>
    public class SystemCollectionsGenericList_1_ItemCost_Wrap
    {
        /// <summary>
        /// Builds the Lua-side metadata for List&lt;ItemCost&gt;: first the per-object tables
        /// (methods, getters, setters, indexers), then the class table with the constructor. The
        /// Begin/End pairs must stay in this order, and each RegisterFunc call must fall between
        /// its Begin and End call so the tables it writes to are on the stack.
        /// </summary>
        public static void __Register(IntPtr L)
        {
            // The translator is tied to this Lua state and maps Lua values to and from C# objects;
            // callbacks fetch it again on each call rather than keeping a copy.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(List<ItemCost>);
            // The counts 29, 2 and 1 match the number of method, getter and setter registrations
            // that follow, so adding or removing a RegisterFunc line below means updating this
            // call too.
            Utils.BeginObjectRegister(type, L, translator, 0, 29, 2, 1, -1);
            // Offset -3 targets the method table; the getter registrations use -2 and the setter
            // uses -1, which is why Capacity shows up twice, once readable and once writable,
            // while Count is read-only.
            Utils.RegisterFunc(L, -3, "Add", _m_Add);
            Utils.RegisterFunc(L, -3, "AddRange", _m_AddRange);
            Utils.RegisterFunc(L, -3, "AsReadOnly", _m_AsReadOnly);
            Utils.RegisterFunc(L, -3, "BinarySearch", _m_BinarySearch);
            Utils.RegisterFunc(L, -3, "Clear", _m_Clear);
            Utils.RegisterFunc(L, -3, "Contains", _m_Contains);
            Utils.RegisterFunc(L, -3, "CopyTo", _m_CopyTo);
            Utils.RegisterFunc(L, -3, "Exists", _m_Exists);
            Utils.RegisterFunc(L, -3, "Find", _m_Find);
            Utils.RegisterFunc(L, -3, "FindAll", _m_FindAll);
            Utils.RegisterFunc(L, -3, "FindIndex", _m_FindIndex);
            Utils.RegisterFunc(L, -3, "FindLast", _m_FindLast);
            Utils.RegisterFunc(L, -3, "FindLastIndex", _m_FindLastIndex);
            Utils.RegisterFunc(L, -3, "ForEach", _m_ForEach);
            Utils.RegisterFunc(L, -3, "GetEnumerator", _m_GetEnumerator);
            Utils.RegisterFunc(L, -3, "GetRange", _m_GetRange);
            Utils.RegisterFunc(L, -3, "IndexOf", _m_IndexOf);
            Utils.RegisterFunc(L, -3, "Insert", _m_Insert);
            Utils.RegisterFunc(L, -3, "InsertRange", _m_InsertRange);
            Utils.RegisterFunc(L, -3, "LastIndexOf", _m_LastIndexOf);
            Utils.RegisterFunc(L, -3, "Remove", _m_Remove);
            Utils.RegisterFunc(L, -3, "RemoveAll", _m_RemoveAll);
            Utils.RegisterFunc(L, -3, "RemoveAt", _m_RemoveAt);
            Utils.RegisterFunc(L, -3, "RemoveRange", _m_RemoveRange);
            Utils.RegisterFunc(L, -3, "Reverse", _m_Reverse);
            Utils.RegisterFunc(L, -3, "Sort", _m_Sort);
            Utils.RegisterFunc(L, -3, "ToArray", _m_ToArray);
            Utils.RegisterFunc(L, -3, "TrimExcess", _m_TrimExcess);
            Utils.RegisterFunc(L, -3, "TrueForAll", _m_TrueForAll);
            Utils.RegisterFunc(L, -2, "Capacity", _g_get_Capacity);
            Utils.RegisterFunc(L, -2, "Count", _g_get_Count);
            Utils.RegisterFunc(L, -1, "Capacity", _s_set_Capacity);
            // The numeric index callbacks are passed here, so list[i] reads and writes from Lua
            // reach __CSIndexer and __NewIndexer; the remaining slots are null, so nothing else is
            // attached for those hooks.
            Utils.EndObjectRegister(type, L, translator, __CSIndexer, __NewIndexer, null, null, null);
            // Only the constructor is attached to the class table; the zero counts match the
            // absence of static methods and static fields for this type.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }

        /// <summary>
        /// The attribute marks the method as a native callback for the Lua C function type, so it
        /// can be handed to the Lua runtime under ahead-of-time compilation; every callback below
        /// carries it for the same reason.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 is the class table itself, so a stack of one value means the constructor
                // was called with no arguments and an empty list is made.
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    translator.Push(L, new List<ItemCost>());
                    return 1;
                }
                // The collection form is tested before the numeric one, so any argument the
                // translator accepts as an IEnumerable<ItemCost> is copied element by element into
                // the new list.
                if (LuaAPI.lua_gettop(L) == 2 && translator.Assignable<IEnumerable<ItemCost>>(L, 2))
                {
                    IEnumerable<ItemCost> collection = (IEnumerable<ItemCost>)translator.GetObject(L, 2, typeof(IEnumerable<ItemCost>));
                    translator.Push(L, new List<ItemCost>(collection));
                    return 1;
                }
                // A plain Lua number is taken as an initial capacity: List(16) gives an empty list
                // with room for 16 items before it grows; a negative number makes the List
                // constructor throw, which the catch below turns into a Lua error.
                if (LuaAPI.lua_gettop(L) == 2 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)
                {
                    int capacity = LuaAPI.xlua_tointeger(L, 2);
                    translator.Push(L, new List<ItemCost>(capacity));
                    return 1;
                }
            }
            catch (Exception e)
            {
                // The exception text, including its stack trace, goes into the Lua error message,
                // so Lua code sees why the C# side failed.
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            // Reached when the argument count or types fit none of the three forms, for example
            // two arguments or a string.
            return LuaAPI.luaL_error(L, "invalid arguments to System.Collections.Generic.List<ItemCost> constructor!");
        }

        /// <summary>
        /// Handles list[key] reads from Lua. On success it pushes true and the element, two
        /// results; when the key is not a number or slot 1 is not this list type, it pushes a
        /// single false to signal that it did not handle the key.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        public static int __CSIndexer(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if (translator.Assignable<List<ItemCost>>(L, 1) && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)
                {
                    List<ItemCost> list = (List<ItemCost>)translator.FastGetCSObj(L, 1);
                    // The number is used as a zero-based C# index with no shift, so list[0] in Lua
                    // returns the first element and list[Count] throws, which becomes a Lua error.
                    int index = LuaAPI.xlua_tointeger(L, 2);
                    LuaAPI.lua_pushboolean(L, true);
                    translator.Push(L, list[index]);
                    return 2;
                }
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            LuaAPI.lua_pushboolean(L, false);
            return 1;
        }

        /// <summary>
        /// Handles list[index] = value from Lua, replacing an existing element. It returns true
        /// when it stored the value, and false when the key is not a number, the target is not this
        /// list type or the value cannot be an ItemCost.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        public static int __NewIndexer(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                if (translator.Assignable<List<ItemCost>>(L, 1) && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && translator.Assignable<ItemCost>(L, 3))
                {
                    List<ItemCost> list = (List<ItemCost>)translator.FastGetCSObj(L, 1);
                    int index = LuaAPI.xlua_tointeger(L, 2);
                    // The List indexer setter only replaces elements, so the index must lie in
                    // 0..Count-1; writing at Count does not append and raises an error instead.
                    list[index] = (ItemCost)translator.GetObject(L, 3, typeof(ItemCost));
                    LuaAPI.lua_pushboolean(L, true);
                    return 1;
                }
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            LuaAPI.lua_pushboolean(L, false);
            return 1;
        }

        /// <summary>
        /// No argument checks are made here: slot 1 is taken as the list and slot 2 is converted to
        /// ItemCost, so a value of the wrong type fails inside GetObject or the cast and is
        /// reported as a Lua error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Add(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                List<ItemCost> list = (List<ItemCost>)translator.FastGetCSObj(L, 1);
                ItemCost item = (ItemCost)translator.GetObject(L, 2, typeof(ItemCost));
                list.Add(item);
                // Zero results, so the Lua call yields nothing; the list is changed in place.
                return 0;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_AddRange(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                List<ItemCost> list = (List<ItemCost>)translator.FastGetCSObj(L, 1);
                IEnumerable<ItemCost> collection = (IEnumerable<ItemCost>)translator.GetObject(L, 2, typeof(IEnumerable<ItemCost>));
                // The source is read through fully before this returns; passing the list itself is
                // accepted by List.AddRange, and its contents are then doubled.
                list.AddRange(collection);
                return 0;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_AsReadOnly(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                List<ItemCost> list = (List<ItemCost>)translator.FastGetCSObj(L, 1);
                // The wrapper reflects later changes to the list but offers no way to modify it.
                ReadOnlyCollection<ItemCost> result = list.AsReadOnly();
                translator.Push(L, result);
                return 1;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Picks an overload by argument count, self included: 2 means (item), 3 means (item,
        /// comparer), 5 means (index, count, item, comparer). No four-argument form is accepted.
        /// The list must already be sorted under the same ordering, or the result is meaningless.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_BinarySearch(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                List<ItemCost> list = (List<ItemCost>)translator.FastGetCSObj(L, 1);
                int argCount = LuaAPI.lua_gettop(L);
                if (argCount == 2 && translator.Assignable<ItemCost>(L, 2))
                {
                    ItemCost item = (ItemCost)translator.GetObject(L, 2, typeof(ItemCost));
                    // A negative result is the bitwise complement of the insertion point: in a
                    // sorted list [a, c], searching for b returns ~1, which is -2.
                    LuaAPI.xlua_pushinteger(L, list.BinarySearch(item));
                    return 1;
                }
                if (argCount == 3 && translator.Assignable<ItemCost>(L, 2) && translator.Assignable<IComparer<ItemCost>>(L, 3))
                {
                    ItemCost item = (ItemCost)translator.GetObject(L, 2, typeof(ItemCost));
                    IComparer<ItemCost> comparer = (IComparer<ItemCost>)translator.GetObject(L, 3, typeof(IComparer<ItemCost>));
                    LuaAPI.xlua_pushinteger(L, list.BinarySearch(item, comparer));
                    return 1;
                }
                // Only the five-value form takes a sub-range: index and count bound the search, so
                // (2, 3, item, comparer) looks only at positions 2 to 4.
                if (argCount == 5 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER && translator.Assignable<ItemCost>(L, 4) && translator.Assignable<IComparer<ItemCost>>(L, 5))
                {
                    int index = LuaAPI.xlua_tointeger(L, 2);
                    int count = LuaAPI.xlua_tointeger(L, 3);
                    ItemCost item = (ItemCost)translator.GetObject(L, 4, typeof(ItemCost));
                    IComparer<ItemCost> comparer = (IComparer<ItemCost>)translator.GetObject(L, 5, typeof(IComparer<ItemCost>));
                    LuaAPI.xlua_pushinteger(L, list.BinarySearch(index, count, item, comparer));
                    return 1;
                }
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to System.Collections.Generic.List<ItemCost>.BinarySearch!");
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Clear(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                List<ItemCost> list = (List<ItemCost>)translator.FastGetCSObj(L, 1);
                list.Clear();
                return 0;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Contains(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                List<ItemCost> list = (List<ItemCost>)translator.FastGetCSObj(L, 1);
                ItemCost item = (ItemCost)translator.GetObject(L, 2, typeof(ItemCost));
                LuaAPI.lua_pushboolean(L, list.Contains(item));
                return 1;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Three forms, chosen by argument count: (array) copies everything from array position 0,
        /// (array, arrayIndex) starts at that array slot, and (index, array, arrayIndex, count)
        /// copies count list items starting at list position index. The target array must have
        /// room, or List.CopyTo throws and a Lua error follows.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_CopyTo(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                List<ItemCost> list = (List<ItemCost>)translator.FastGetCSObj(L, 1);
                int argCount = LuaAPI.lua_gettop(L);
                if (argCount == 2 && translator.Assignable<ItemCost[]>(L, 2))
                {
                    ItemCost[] array = (ItemCost[])translator.GetObject(L, 2, typeof(ItemCost[]));
                    list.CopyTo(array);
                    return 0;
                }
                if (argCount == 3 && translator.Assignable<ItemCost[]>(L, 2) && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER)
                {
                    ItemCost[] array = (ItemCost[])translator.GetObject(L, 2, typeof(ItemCost[]));
                    int arrayIndex = LuaAPI.xlua_tointeger(L, 3);
                    list.CopyTo(array, arrayIndex);
                    return 0;
                }
                if (argCount == 5 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && translator.Assignable<ItemCost[]>(L, 3) && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TNUMBER)
                {
                    int index = LuaAPI.xlua_tointeger(L, 2);
                    ItemCost[] array = (ItemCost[])translator.GetObject(L, 3, typeof(ItemCost[]));
                    int arrayIndex = LuaAPI.xlua_tointeger(L, 4);
                    int count = LuaAPI.xlua_tointeger(L, 5);
                    list.CopyTo(index, array, arrayIndex, count);
                    return 0;
                }
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to System.Collections.Generic.List<ItemCost>.CopyTo!");
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Exists(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                List<ItemCost> list = (List<ItemCost>)translator.FastGetCSObj(L, 1);
                // GetDelegate wraps the Lua function in slot 2 as a Predicate, so each element is
                // passed back into Lua once until one returns true.
                Predicate<ItemCost> match = translator.GetDelegate<Predicate<ItemCost>>(L, 2);
                LuaAPI.lua_pushboolean(L, list.Exists(match));
                return 1;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Find(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                List<ItemCost> list = (List<ItemCost>)translator.FastGetCSObj(L, 1);
                Predicate<ItemCost> match = translator.GetDelegate<Predicate<ItemCost>>(L, 2);
                // When nothing matches, Find returns default(ItemCost), which is pushed like any
                // other value, so Lua cannot tell a miss from a matching default value.
                translator.Push(L, list.Find(match));
                return 1;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_FindAll(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                List<ItemCost> list = (List<ItemCost>)translator.FastGetCSObj(L, 1);
                Predicate<ItemCost> match = translator.GetDelegate<Predicate<ItemCost>>(L, 2);
                // FindAll builds a new list; removing from or adding to it leaves the original
                // list unchanged.
                translator.Push(L, list.FindAll(match));
                return 1;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_FindIndex(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                List<ItemCost> list = (List<ItemCost>)translator.FastGetCSObj(L, 1);
                int argCount = LuaAPI.lua_gettop(L);
                // Overloads by count: (match) searches the whole list, (startIndex, match) from
                // startIndex to the end, and (startIndex, count, match) only count elements; each
                // pushes -1 when nothing matches.
                if (argCount == 2 && translator.Assignable<Predicate<ItemCost>>(L, 2))
                {
                    Predicate<ItemCost> match = translator.GetDelegate<Predicate<ItemCost>>(L, 2);
                    LuaAPI.xlua_pushinteger(L, list.FindIndex(match));
                    return 1;
                }
                if (argCount == 3 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && translator.Assignable<Predicate<ItemCost>>(L, 3))
                {
                    int startIndex = LuaAPI.xlua_tointeger(L, 2);
                    Predicate<ItemCost> match = translator.GetDelegate<Predicate<ItemCost>>(L, 3);
                    LuaAPI.xlua_pushinteger(L, list.FindIndex(startIndex, match));
                    return 1;
                }
                if (argCount == 4 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER && translator.Assignable<Predicate<ItemCost>>(L, 4))
                {
                    int startIndex = LuaAPI.xlua_tointeger(L, 2);
                    int count = LuaAPI.xlua_tointeger(L, 3);
                    Predicate<ItemCost> match = translator.GetDelegate<Predicate<ItemCost>>(L, 4);
                    LuaAPI.xlua_pushinteger(L, list.FindIndex(startIndex, count, match));
                    return 1;
                }
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to System.Collections.Generic.List<ItemCost>.FindIndex!");
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_FindLast(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                List<ItemCost> list = (List<ItemCost>)translator.FastGetCSObj(L, 1);
                Predicate<ItemCost> match = translator.GetDelegate<Predicate<ItemCost>>(L, 2);
                translator.Push(L, list.FindLast(match));
                return 1;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_FindLastIndex(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                List<ItemCost> list = (List<ItemCost>)translator.FastGetCSObj(L, 1);
                int argCount = LuaAPI.lua_gettop(L);
                // The search runs backward: with startIndex 5 and count 3, FindLastIndex checks
                // positions 5, 4 and 3 and returns the highest matching index or -1.
                if (argCount == 2 && translator.Assignable<Predicate<ItemCost>>(L, 2))
                {
                    Predicate<ItemCost> match = translator.GetDelegate<Predicate<ItemCost>>(L, 2);
                    LuaAPI.xlua_pushinteger(L, list.FindLastIndex(match));
                    return 1;
                }
                if (argCount == 3 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && translator.Assignable<Predicate<ItemCost>>(L, 3))
                {
                    int startIndex = LuaAPI.xlua_tointeger(L, 2);
                    Predicate<ItemCost> match = translator.GetDelegate<Predicate<ItemCost>>(L, 3);
                    LuaAPI.xlua_pushinteger(L, list.FindLastIndex(startIndex, match));
                    return 1;
                }
                if (argCount == 4 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER && translator.Assignable<Predicate<ItemCost>>(L, 4))
                {
                    int startIndex = LuaAPI.xlua_tointeger(L, 2);
                    int count = LuaAPI.xlua_tointeger(L, 3);
                    Predicate<ItemCost> match = translator.GetDelegate<Predicate<ItemCost>>(L, 4);
                    LuaAPI.xlua_pushinteger(L, list.FindLastIndex(startIndex, count, match));
                    return 1;
                }
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to System.Collections.Generic.List<ItemCost>.FindLastIndex!");
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_ForEach(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                List<ItemCost> list = (List<ItemCost>)translator.FastGetCSObj(L, 1);
                // The Lua function is called once per element in order; changing the list from
                // inside that function makes List.ForEach throw, which surfaces as a Lua error.
                Action<ItemCost> action = translator.GetDelegate<Action<ItemCost>>(L, 2);
                list.ForEach(action);
                return 0;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetEnumerator(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                List<ItemCost> list = (List<ItemCost>)translator.FastGetCSObj(L, 1);
                // List<ItemCost>.Enumerator is a struct, and any change to the list after this
                // point makes a later MoveNext on it throw.
                List<ItemCost>.Enumerator enumerator = list.GetEnumerator();
                translator.Push(L, enumerator);
                return 1;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetRange(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                List<ItemCost> list = (List<ItemCost>)translator.FastGetCSObj(L, 1);
                // Both values are converted without type checks; index plus count must stay within
                // Count, so GetRange(3, 5) on a list of 6 throws.
                int index = LuaAPI.xlua_tointeger(L, 2);
                int count = LuaAPI.xlua_tointeger(L, 3);
                // The pushed result is a new list holding the same elements, so adding to or
                // removing from it leaves the source list as it was.
                translator.Push(L, list.GetRange(index, count));
                return 1;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_IndexOf(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                List<ItemCost> list = (List<ItemCost>)translator.FastGetCSObj(L, 1);
                // Forms by count: (item), (item, index) searching forward from index to the end,
                // and (item, index, count) searching count elements from index; the first matching
                // position or -1 is pushed.
                int argCount = LuaAPI.lua_gettop(L);
                if (argCount == 2 && translator.Assignable<ItemCost>(L, 2))
                {
                    ItemCost item = (ItemCost)translator.GetObject(L, 2, typeof(ItemCost));
                    LuaAPI.xlua_pushinteger(L, list.IndexOf(item));
                    return 1;
                }
                if (argCount == 3 && translator.Assignable<ItemCost>(L, 2) && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER)
                {
                    ItemCost item = (ItemCost)translator.GetObject(L, 2, typeof(ItemCost));
                    int index = LuaAPI.xlua_tointeger(L, 3);
                    LuaAPI.xlua_pushinteger(L, list.IndexOf(item, index));
                    return 1;
                }
                if (argCount == 4 && translator.Assignable<ItemCost>(L, 2) && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER)
                {
                    ItemCost item = (ItemCost)translator.GetObject(L, 2, typeof(ItemCost));
                    int index = LuaAPI.xlua_tointeger(L, 3);
                    int count = LuaAPI.xlua_tointeger(L, 4);
                    LuaAPI.xlua_pushinteger(L, list.IndexOf(item, index, count));
                    return 1;
                }
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to System.Collections.Generic.List<ItemCost>.IndexOf!");
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Insert(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                List<ItemCost> list = (List<ItemCost>)translator.FastGetCSObj(L, 1);
                // Insert accepts index values from 0 to Count; inserting at Count appends, and
                // later elements shift up by one.
                int index = LuaAPI.xlua_tointeger(L, 2);
                ItemCost item = (ItemCost)translator.GetObject(L, 3, typeof(ItemCost));
                list.Insert(index, item);
                return 0;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_InsertRange(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                List<ItemCost> list = (List<ItemCost>)translator.FastGetCSObj(L, 1);
                int index = LuaAPI.xlua_tointeger(L, 2);
                // The whole collection is placed before the element currently at index, keeping
                // its order; index may range from 0 to Count.
                IEnumerable<ItemCost> collection = (IEnumerable<ItemCost>)translator.GetObject(L, 3, typeof(IEnumerable<ItemCost>));
                list.InsertRange(index, collection);
                return 0;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_LastIndexOf(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                List<ItemCost> list = (List<ItemCost>)translator.FastGetCSObj(L, 1);
                // Searches run backward: (item, index) checks index down to 0, and (item, index,
                // count) checks count elements ending at index, so (x, 5, 3) looks at positions 5,
                // 4 and 3.
                int argCount = LuaAPI.lua_gettop(L);
                if (argCount == 2 && translator.Assignable<ItemCost>(L, 2))
                {
                    ItemCost item = (ItemCost)translator.GetObject(L, 2, typeof(ItemCost));
                    LuaAPI.xlua_pushinteger(L, list.LastIndexOf(item));
                    return 1;
                }
                if (argCount == 3 && translator.Assignable<ItemCost>(L, 2) && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER)
                {
                    ItemCost item = (ItemCost)translator.GetObject(L, 2, typeof(ItemCost));
                    int index = LuaAPI.xlua_tointeger(L, 3);
                    LuaAPI.xlua_pushinteger(L, list.LastIndexOf(item, index));
                    return 1;
                }
                if (argCount == 4 && translator.Assignable<ItemCost>(L, 2) && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER)
                {
                    ItemCost item = (ItemCost)translator.GetObject(L, 2, typeof(ItemCost));
                    int index = LuaAPI.xlua_tointeger(L, 3);
                    int count = LuaAPI.xlua_tointeger(L, 4);
                    LuaAPI.xlua_pushinteger(L, list.LastIndexOf(item, index, count));
                    return 1;
                }
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to System.Collections.Generic.List<ItemCost>.LastIndexOf!");
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Remove(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                List<ItemCost> list = (List<ItemCost>)translator.FastGetCSObj(L, 1);
                ItemCost item = (ItemCost)translator.GetObject(L, 2, typeof(ItemCost));
                // Only the first equal element is removed; the pushed boolean is false when no
                // element was equal.
                LuaAPI.lua_pushboolean(L, list.Remove(item));
                return 1;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_RemoveAll(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                List<ItemCost> list = (List<ItemCost>)translator.FastGetCSObj(L, 1);
                Predicate<ItemCost> match = translator.GetDelegate<Predicate<ItemCost>>(L, 2);
                // Pushes how many elements were removed, for example 2 when two of five items
                // match, leaving a list of three.
                LuaAPI.xlua_pushinteger(L, list.RemoveAll(match));
                return 1;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_RemoveAt(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                List<ItemCost> list = (List<ItemCost>)translator.FastGetCSObj(L, 1);
                // Later elements shift down one place, so an index taken before this call may
                // point to a different element afterward.
                int index = LuaAPI.xlua_tointeger(L, 2);
                list.RemoveAt(index);
                return 0;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_RemoveRange(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                List<ItemCost> list = (List<ItemCost>)translator.FastGetCSObj(L, 1);
                // RemoveRange(1, 2) on five elements removes positions 1 and 2 and leaves three;
                // index plus count beyond Count throws.
                int index = LuaAPI.xlua_tointeger(L, 2);
                int count = LuaAPI.xlua_tointeger(L, 3);
                list.RemoveRange(index, count);
                return 0;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Reverse(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                List<ItemCost> list = (List<ItemCost>)translator.FastGetCSObj(L, 1);
                int argCount = LuaAPI.lua_gettop(L);
                // A stack holding only the list means the no-argument form that reverses
                // everything; the two-number form reverses count elements starting at index.
                if (argCount == 1)
                {
                    list.Reverse();
                    return 0;
                }
                if (argCount == 3 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER)
                {
                    int index = LuaAPI.xlua_tointeger(L, 2);
                    int count = LuaAPI.xlua_tointeger(L, 3);
                    list.Reverse(index, count);
                    return 0;
                }
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to System.Collections.Generic.List<ItemCost>.Reverse!");
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Sort(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                List<ItemCost> list = (List<ItemCost>)translator.FastGetCSObj(L, 1);
                int argCount = LuaAPI.lua_gettop(L);
                // The no-argument sort uses ItemCost's default comparer; if ItemCost does not
                // implement IComparable, List.Sort throws InvalidOperationException, reported as a
                // Lua error.
                if (argCount == 1)
                {
                    list.Sort();
                    return 0;
                }
                // The comparer check runs before the Comparison check, so a value that the
                // translator accepts as both is sorted through the IComparer path.
                if (argCount == 2 && translator.Assignable<IComparer<ItemCost>>(L, 2))
                {
                    IComparer<ItemCost> comparer = (IComparer<ItemCost>)translator.GetObject(L, 2, typeof(IComparer<ItemCost>));
                    list.Sort(comparer);
                    return 0;
                }
                // A Lua function passed here becomes a Comparison delegate that must return
                // negative, zero or positive for each pair; the sort is not stable, so equal items
                // may change order.
                if (argCount == 2 && translator.Assignable<Comparison<ItemCost>>(L, 2))
                {
                    Comparison<ItemCost> comparison = translator.GetDelegate<Comparison<ItemCost>>(L, 2);
                    list.Sort(comparison);
                    return 0;
                }
                if (argCount == 4 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER && translator.Assignable<IComparer<ItemCost>>(L, 4))
                {
                    int index = LuaAPI.xlua_tointeger(L, 2);
                    int count = LuaAPI.xlua_tointeger(L, 3);
                    IComparer<ItemCost> comparer = (IComparer<ItemCost>)translator.GetObject(L, 4, typeof(IComparer<ItemCost>));
                    list.Sort(index, count, comparer);
                    return 0;
                }
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to System.Collections.Generic.List<ItemCost>.Sort!");
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_ToArray(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                List<ItemCost> list = (List<ItemCost>)translator.FastGetCSObj(L, 1);
                // The array is a new copy, so writing into it from Lua does not change the list.
                ItemCost[] array = list.ToArray();
                translator.Push(L, array);
                return 1;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_TrimExcess(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                List<ItemCost> list = (List<ItemCost>)translator.FastGetCSObj(L, 1);
                // TrimExcess only lowers Capacity when much of it is unused; Count and contents
                // stay the same.
                list.TrimExcess();
                return 0;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_TrueForAll(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                List<ItemCost> list = (List<ItemCost>)translator.FastGetCSObj(L, 1);
                Predicate<ItemCost> match = translator.GetDelegate<Predicate<ItemCost>>(L, 2);
                LuaAPI.lua_pushboolean(L, list.TrueForAll(match));
                return 1;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Capacity(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                List<ItemCost> list = (List<ItemCost>)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, list.Capacity);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            // The value pushed inside the try is the single result; the getter pattern returns its
            // count after the try instead of inside it.
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Count(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                List<ItemCost> list = (List<ItemCost>)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, list.Count);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Capacity(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                List<ItemCost> list = (List<ItemCost>)translator.FastGetCSObj(L, 1);
                // Setting Capacity below the current Count throws ArgumentOutOfRangeException,
                // which becomes a Lua error; setting it to Count or more reallocates storage
                // without changing the elements.
                list.Capacity = LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            // A setter pushes nothing, so it reports zero results.
            return 0;
        }
    }
}
