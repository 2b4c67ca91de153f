/*
 * Exposes three C# data classes to Lua through xLua. Each wrapper's __Register takes a Lua state,
 * finds that state's ObjectTranslator, and adds one getter and one setter per member under the
 * member's Lua name. It then makes __CreateInstance the constructor Lua reaches by calling the
 * class. After registration, reading a member on a Lua-side instance runs the matching _g_get_
 * callback, which takes the C# object from stack slot 1 and pushes the value; assigning runs the
 * _s_set_ callback, which reads the new value from slot 2. Every callback turns a C# exception
 * into a Lua error that carries the exception text.
 */
namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds only static callbacks and an empty public constructor. No instance state is read, so
    /// all behaviour reaches Lua through the delegates that __Register hands over.
    /// </summary>
    public class NewActivityStarItemWrap
    {
        public NewActivityStarItemWrap()
        {
        }

        /// <summary>
        /// Must run once for the state L before Lua code touches NewActivityStarItem members. The
        /// Begin, RegisterFunc and End calls have to stay in this order, because the negative stack
        /// indices below refer to tables that BeginObjectRegister has just pushed.
        /// </summary>
        public static void __Register(System.IntPtr L)
        {
            // The translator is looked up by state, not stored in a field, so the same
            // registration works for any Lua state the pool knows. Both the Begin and End calls
            // need it.
            XLua.ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(NewActivityStarItem);
            // The 3 and 3 are the getter and setter counts, and they match the three getter and
            // three setter registrations that follow. The leading zeros mean no metamethods and no
            // instance methods are added for this type.
            XLua.Utils.BeginObjectRegister(
                type,
                L,
                translator,
                0,
                0,
                3,
                3,
                -1);
            // Index -2 is the getter table, one slot below the setter table on top of the stack. A
            // Lua read such as obj.ID runs _g_get_ID.
            XLua.Utils.RegisterFunc(L, -2, "ID", _g_get_ID);
            XLua.Utils.RegisterFunc(L, -2, "Stars", _g_get_Stars);
            XLua.Utils.RegisterFunc(
                L,
                -2,
                "RewardID",
                _g_get_RewardID);
            // Index -1 is the setter table on top of the stack, so these three entries handle Lua
            // assignments such as obj.ID = 5 or obj.RewardID = "x".
            XLua.Utils.RegisterFunc(
                L,
                -1,
                "ID",
                _s_set_ID);
            XLua.Utils.RegisterFunc(
                L,
                -1,
                "Stars",
                _s_set_Stars);
            XLua.Utils.RegisterFunc(
                L,
                -1,
                "RewardID",
                _s_set_RewardID);
            // Completes the instance registration using the tables pushed by BeginObjectRegister.
            // Every remaining argument is null, so the instance gets no custom indexer, base type
            // or array accessor beyond the six names above.
            XLua.Utils.EndObjectRegister(
                type,
                L,
                translator,
                null,
                null,
                null,
                null,
                null);

            // Installs __CreateInstance as the function that runs when Lua calls the class table.
            // The two zeros mean the class has no static getters or setters.
            XLua.Utils.BeginClassRegister(
                type,
                L,
                __CreateInstance,
                1,
                0,
                0);
            XLua.Utils.EndClassRegister(type, L, translator);
        }

        /// <summary>
        /// The MonoPInvokeCallback attribute marks this static method as callable from native Lua
        /// code under ahead-of-time compilation. It matches the lua_CSFunction signature: it
        /// receives the state and returns how many values it left on the stack.
        /// </summary>
        [XLua.LuaDLL.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L)
        {
            try
            {
                XLua.ObjectTranslator translator =
                    ObjectTranslatorPool.Instance.Find(L);
                // A stack size of exactly 1 means the call carried only the value Lua supplies for
                // the call itself and no user arguments. For example, NewActivityStarItem() gives
                // a top of 1 and builds an object, while NewActivityStarItem(5) gives a top of 2
                // and falls through to the invalid-arguments error below.
                if (XLua.LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    NewActivityStarItem gen_ret = new NewActivityStarItem();
                    // Pushing the new object hands it to Lua through the translator. Returning 1
                    // tells Lua there is one result on the stack.
                    translator.Push(L, gen_ret);
                    return 1;
                }
            }
            catch (System.Exception gen_e)
            {
                // A C# exception must not unwind through native Lua frames, so it is turned into a
                // Lua error. The message is "c# exception:" followed by the exception's ToString
                // text.
                return XLua.LuaDLL.Lua.luaL_error(
                    L,
                    "c# exception:" + gen_e);
            }
            // Reached only when the argument check above fails, that is, when the call had any
            // number of values other than 1 on the stack.
            return XLua.LuaDLL.Lua.luaL_error(
                L,
                "invalid arguments to NewActivityStarItem constructor!");
        }

        /// <summary>
        /// Runs when Lua reads obj.ID. Slot 1 holds the instance being indexed, and the method
        /// returns 1 because it leaves exactly one value on the stack.
        /// </summary>
        [XLua.LuaDLL.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_ID(System.IntPtr L)
        {
            try
            {
                XLua.ObjectTranslator translator =
                    ObjectTranslatorPool.Instance.Find(L);

                // If slot 1 holds an object of another C# type, the cast throws. If it yields
                // null, reading the property throws. Both cases end in the catch block and become
                // Lua errors instead of crashes.
                NewActivityStarItem gen_to_be_invoked =
                    (NewActivityStarItem)translator.FastGetCSObj(
                        L,
                        1);

                // ID goes to Lua as an integer through xlua_pushinteger, so a Lua read always sees
                // a number for this member.
                XLua.LuaDLL.Lua.xlua_pushinteger(L, gen_to_be_invoked.ID);
            }
            catch (System.Exception gen_e)
            {
                return XLua.LuaDLL.Lua.luaL_error(
                    L,
                    "c# exception:" + gen_e);
            }
            return 1;
        }

        [XLua.LuaDLL.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Stars(System.IntPtr L)
        {
            try
            {
                XLua.ObjectTranslator translator =
                    ObjectTranslatorPool.Instance.Find(L);

                NewActivityStarItem gen_to_be_invoked =
                    (NewActivityStarItem)translator.FastGetCSObj(
                        L,
                        1);

                // Stars is pushed the same way as ID, as a Lua integer read from the instance in
                // slot 1.
                XLua.LuaDLL.Lua.xlua_pushinteger(L, gen_to_be_invoked.Stars);
            }
            catch (System.Exception gen_e)
            {
                return XLua.LuaDLL.Lua.luaL_error(
                    L,
                    "c# exception:" + gen_e);
            }
            return 1;
        }

        [XLua.LuaDLL.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_RewardID(System.IntPtr L)
        {
            try
            {
                XLua.ObjectTranslator translator =
                    ObjectTranslatorPool.Instance.Find(L);

                NewActivityStarItem gen_to_be_invoked =
                    (NewActivityStarItem)translator.FastGetCSObj(
                        L,
                        1);

                // RewardID is pushed with lua_pushstring, so Lua receives it as a string value and
                // not as a number.
                XLua.LuaDLL.Lua.lua_pushstring(L, gen_to_be_invoked.RewardID);
            }
            catch (System.Exception gen_e)
            {
                return XLua.LuaDLL.Lua.luaL_error(
                    L,
                    "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Runs on a Lua assignment such as obj.ID = 7. Slot 1 is the instance and slot 2 is the
        /// value being assigned.
        /// </summary>
        [XLua.LuaDLL.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_ID(System.IntPtr L)
        {
            try
            {
                XLua.ObjectTranslator translator =
                    ObjectTranslatorPool.Instance.Find(L);

                NewActivityStarItem gen_to_be_invoked =
                    (NewActivityStarItem)translator.FastGetCSObj(
                        L,
                        1);
                // xlua_tointeger converts the Lua value in slot 2 to the integer stored in ID.
                // With obj.ID = 7, slot 2 holds 7 and ID becomes 7.
                gen_to_be_invoked.ID = XLua.LuaDLL.Lua.xlua_tointeger(L, 2);
            }
            catch (System.Exception gen_e)
            {
                return XLua.LuaDLL.Lua.luaL_error(
                    L,
                    "c# exception:" + gen_e);
            }
            // Returns 0 because a setter leaves no result for Lua.
            return 0;
        }

        [XLua.LuaDLL.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Stars(System.IntPtr L)
        {
            try
            {
                XLua.ObjectTranslator translator =
                    ObjectTranslatorPool.Instance.Find(L);

                NewActivityStarItem gen_to_be_invoked =
                    (NewActivityStarItem)translator.FastGetCSObj(
                        L,
                        1);
                // Same pattern as the ID setter: the integer in slot 2 replaces Stars on the
                // instance in slot 1.
                gen_to_be_invoked.Stars = XLua.LuaDLL.Lua.xlua_tointeger(
                    L,
                    2);
            }
            catch (System.Exception gen_e)
            {
                return XLua.LuaDLL.Lua.luaL_error(
                    L,
                    "c# exception:" + gen_e);
            }
            return 0;
        }

        [XLua.LuaDLL.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_RewardID(System.IntPtr L)
        {
            try
            {
                XLua.ObjectTranslator translator =
                    ObjectTranslatorPool.Instance.Find(L);

                NewActivityStarItem gen_to_be_invoked =
                    (NewActivityStarItem)translator.FastGetCSObj(
                        L,
                        1);
                // RewardID is read back with lua_tostring, the string counterpart of
                // _g_get_RewardID. A value written this way and then read returns through
                // lua_pushstring.
                gen_to_be_invoked.RewardID = XLua.LuaDLL.Lua.lua_tostring(
                    L,
                    2);
            }
            catch (System.Exception gen_e)
            {
                return XLua.LuaDLL.Lua.luaL_error(
                    L,
                    "c# exception:" + gen_e);
            }
            return 0;
        }
    }

    /// <summary>
    /// Follows the same pattern as NewActivityStarItemWrap, for NinjaDelegaAwardItem with members
    /// ID, ActivityValue and ItemList.
    /// </summary>
    public class NinjaDelegaAwardItemWrap
    {
        public NinjaDelegaAwardItemWrap()
        {
        }

        /// <summary>
        /// Registers three getters and three setters for NinjaDelegaAwardItem, then the
        /// constructor. The calls need the same order as in the first wrapper because of the stack
        /// indices.
        /// </summary>
        public static void __Register(System.IntPtr L)
        {
            XLua.ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(NinjaDelegaAwardItem);
            // The counts 3 and 3 again match the getter registrations at index -2 and the setter
            // registrations at index -1 below. Adding a member means raising both counts along
            // with its two RegisterFunc calls.
            XLua.Utils.BeginObjectRegister(
                type,
                L,
                translator,
                0,
                0,
                3,
                3,
                -1);
            XLua.Utils.RegisterFunc(L, -2, "ID", _g_get_ID);
            XLua.Utils.RegisterFunc(
                L,
                -2,
                "ActivityValue",
                _g_get_ActivityValue);
            // ItemList is registered like the two integer members. Its getter and setter, however,
            // move it across as a string.
            XLua.Utils.RegisterFunc(
                L,
                -2,
                "ItemList",
                _g_get_ItemList);
            // The setter names match the getter names, so a Lua script can both read and assign
            // each of the three members.
            XLua.Utils.RegisterFunc(
                L,
                -1,
                "ID",
                _s_set_ID);
            XLua.Utils.RegisterFunc(
                L,
                -1,
                "ActivityValue",
                _s_set_ActivityValue);
            XLua.Utils.RegisterFunc(
                L,
                -1,
                "ItemList",
                _s_set_ItemList);
            // No indexer, base type or array hooks are attached, so only ID, ActivityValue and
            // ItemList resolve through the tables built above.
            XLua.Utils.EndObjectRegister(
                type,
                L,
                translator,
                null,
                null,
                null,
                null,
                null);

            // The constructor is registered with no static getters or setters, as in the first
            // wrapper.
            XLua.Utils.BeginClassRegister(
                type,
                L,
                __CreateInstance,
                1,
                0,
                0);
            XLua.Utils.EndClassRegister(type, L, translator);
        }

        [XLua.LuaDLL.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L)
        {
            try
            {
                XLua.ObjectTranslator translator =
                    ObjectTranslatorPool.Instance.Find(L);
                // Allows only the argument-less form. NinjaDelegaAwardItem() succeeds, and any
                // call with extra arguments reaches the invalid-arguments error.
                if (XLua.LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    NinjaDelegaAwardItem gen_ret =
                        new NinjaDelegaAwardItem();
                    translator.Push(L, gen_ret);
                    return 1;
                }
            }
            catch (System.Exception gen_e)
            {
                // As in the other callbacks, the exception text goes to Lua behind the "c#
                // exception:" prefix.
                return XLua.LuaDLL.Lua.luaL_error(
                    L,
                    "c# exception:" + gen_e);
            }
            return XLua.LuaDLL.Lua.luaL_error(
                L,
                "invalid arguments to NinjaDelegaAwardItem constructor!");
        }

        [XLua.LuaDLL.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_ID(System.IntPtr L)
        {
            try
            {
                XLua.ObjectTranslator translator =
                    ObjectTranslatorPool.Instance.Find(L);

                NinjaDelegaAwardItem gen_to_be_invoked =
                    (NinjaDelegaAwardItem)translator.FastGetCSObj(
                        L,
                        1);

                XLua.LuaDLL.Lua.xlua_pushinteger(L, gen_to_be_invoked.ID);
            }
            catch (System.Exception gen_e)
            {
                return XLua.LuaDLL.Lua.luaL_error(
                    L,
                    "c# exception:" + gen_e);
            }
            return 1;
        }

        [XLua.LuaDLL.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_ActivityValue(System.IntPtr L)
        {
            try
            {
                XLua.ObjectTranslator translator =
                    ObjectTranslatorPool.Instance.Find(L);

                NinjaDelegaAwardItem gen_to_be_invoked =
                    (NinjaDelegaAwardItem)translator.FastGetCSObj(
                        L,
                        1);

                // ActivityValue reaches Lua as an integer.
                XLua.LuaDLL.Lua.xlua_pushinteger(
                    L,
                    gen_to_be_invoked.ActivityValue);
            }
            catch (System.Exception gen_e)
            {
                return XLua.LuaDLL.Lua.luaL_error(
                    L,
                    "c# exception:" + gen_e);
            }
            return 1;
        }

        [XLua.LuaDLL.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_ItemList(System.IntPtr L)
        {
            try
            {
                XLua.ObjectTranslator translator =
                    ObjectTranslatorPool.Instance.Find(L);

                NinjaDelegaAwardItem gen_to_be_invoked =
                    (NinjaDelegaAwardItem)translator.FastGetCSObj(
                        L,
                        1);

                // ItemList is pushed with lua_pushstring, so Lua sees a single string here, not a
                // table of items.
                XLua.LuaDLL.Lua.lua_pushstring(L, gen_to_be_invoked.ItemList);
            }
            catch (System.Exception gen_e)
            {
                return XLua.LuaDLL.Lua.luaL_error(
                    L,
                    "c# exception:" + gen_e);
            }
            return 1;
        }

        [XLua.LuaDLL.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_ID(System.IntPtr L)
        {
            try
            {
                XLua.ObjectTranslator translator =
                    ObjectTranslatorPool.Instance.Find(L);

                NinjaDelegaAwardItem gen_to_be_invoked =
                    (NinjaDelegaAwardItem)translator.FastGetCSObj(
                        L,
                        1);
                // The integer in slot 2 replaces ID. A failed cast of slot 1 is caught and
                // reported as a Lua error.
                gen_to_be_invoked.ID = XLua.LuaDLL.Lua.xlua_tointeger(L, 2);
            }
            catch (System.Exception gen_e)
            {
                return XLua.LuaDLL.Lua.luaL_error(
                    L,
                    "c# exception:" + gen_e);
            }
            return 0;
        }

        [XLua.LuaDLL.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_ActivityValue(System.IntPtr L)
        {
            try
            {
                XLua.ObjectTranslator translator =
                    ObjectTranslatorPool.Instance.Find(L);

                NinjaDelegaAwardItem gen_to_be_invoked =
                    (NinjaDelegaAwardItem)translator.FastGetCSObj(
                        L,
                        1);
                // xlua_tointeger turns the assigned Lua value into the integer stored in
                // ActivityValue.
                gen_to_be_invoked.ActivityValue =
                    XLua.LuaDLL.Lua.xlua_tointeger(L, 2);
            }
            catch (System.Exception gen_e)
            {
                return XLua.LuaDLL.Lua.luaL_error(
                    L,
                    "c# exception:" + gen_e);
            }
            return 0;
        }

        [XLua.LuaDLL.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_ItemList(System.IntPtr L)
        {
            try
            {
                XLua.ObjectTranslator translator =
                    ObjectTranslatorPool.Instance.Find(L);

                NinjaDelegaAwardItem gen_to_be_invoked =
                    (NinjaDelegaAwardItem)translator.FastGetCSObj(
                        L,
                        1);
                // The string in slot 2 replaces ItemList, which mirrors the string push in
                // _g_get_ItemList.
                gen_to_be_invoked.ItemList = XLua.LuaDLL.Lua.lua_tostring(
                    L,
                    2);
            }
            catch (System.Exception gen_e)
            {
                return XLua.LuaDLL.Lua.luaL_error(
                    L,
                    "c# exception:" + gen_e);
            }
            return 0;
        }
    }

    /// <summary>
    /// Wraps NinjaDelegaDataItem in the same way as the classes above. It has eight members: seven
    /// move as integers and nextTime moves as a string.
    /// </summary>
    public class NinjaDelegaDataItemWrap
    {
        public NinjaDelegaDataItemWrap()
        {
        }

        public static void __Register(System.IntPtr L)
        {
            XLua.ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(NinjaDelegaDataItem);
            // The counts 8 and 8 match the eight getter registrations and eight setter
            // registrations that follow. They must be kept in step if members are added or
            // removed.
            XLua.Utils.BeginObjectRegister(
                type,
                L,
                translator,
                0,
                0,
                8,
                8,
                -1);
            // Lua names are registered exactly as written, including complateCount, so Lua scripts
            // must use these spellings to reach the members.
            XLua.Utils.RegisterFunc(
                L,
                -2,
                "activityId",
                _g_get_activityId);
            XLua.Utils.RegisterFunc(
                L,
                -2,
                "complateCount",
                _g_get_complateCount);
            XLua.Utils.RegisterFunc(
                L,
                -2,
                "requireCount",
                _g_get_requireCount);
            XLua.Utils.RegisterFunc(
                L,
                -2,
                "state",
                _g_get_state);
            XLua.Utils.RegisterFunc(
                L,
                -2,
                "activityValue",
                _g_get_activityValue);
            XLua.Utils.RegisterFunc(
                L,
                -2,
                "levelLimit",
                _g_get_levelLimit);
            XLua.Utils.RegisterFunc(
                L,
                -2,
                "nextTime",
                _g_get_nextTime);
            XLua.Utils.RegisterFunc(
                L,
                -2,
                "nextWeek",
                _g_get_nextWeek);
            // The setter block repeats the same eight names at index -1, so each member can be
            // both read and assigned from Lua.
            XLua.Utils.RegisterFunc(
                L,
                -1,
                "activityId",
                _s_set_activityId);
            XLua.Utils.RegisterFunc(
                L,
                -1,
                "complateCount",
                _s_set_complateCount);
            XLua.Utils.RegisterFunc(
                L,
                -1,
                "requireCount",
                _s_set_requireCount);
            XLua.Utils.RegisterFunc(
                L,
                -1,
                "state",
                _s_set_state);
            XLua.Utils.RegisterFunc(
                L,
                -1,
                "activityValue",
                _s_set_activityValue);
            XLua.Utils.RegisterFunc(
                L,
                -1,
                "levelLimit",
                _s_set_levelLimit);
            XLua.Utils.RegisterFunc(
                L,
                -1,
                "nextTime",
                _s_set_nextTime);
            XLua.Utils.RegisterFunc(
                L,
                -1,
                "nextWeek",
                _s_set_nextWeek);
            // Ends the instance registration with no extra hooks, as in the two wrappers above.
            XLua.Utils.EndObjectRegister(
                type,
                L,
                translator,
                null,
                null,
                null,
                null,
                null);

            // __CreateInstance becomes the class call handler, with no static members.
            XLua.Utils.BeginClassRegister(
                type,
                L,
                __CreateInstance,
                1,
                0,
                0);
            XLua.Utils.EndClassRegister(type, L, translator);
        }

        [XLua.LuaDLL.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L)
        {
            try
            {
                XLua.ObjectTranslator translator =
                    ObjectTranslatorPool.Instance.Find(L);
                // Like the other constructors, only the argument-less form builds an object.
                // NinjaDelegaDataItem(1) leaves two values on the stack and gets the
                // invalid-arguments error.
                if (XLua.LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    NinjaDelegaDataItem gen_ret = new NinjaDelegaDataItem();
                    translator.Push(L, gen_ret);
                    return 1;
                }
            }
            catch (System.Exception gen_e)
            {
                return XLua.LuaDLL.Lua.luaL_error(
                    L,
                    "c# exception:" + gen_e);
            }
            return XLua.LuaDLL.Lua.luaL_error(
                L,
                "invalid arguments to NinjaDelegaDataItem constructor!");
        }

        [XLua.LuaDLL.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_activityId(System.IntPtr L)
        {
            try
            {
                XLua.ObjectTranslator translator =
                    ObjectTranslatorPool.Instance.Find(L);

                NinjaDelegaDataItem gen_to_be_invoked =
                    (NinjaDelegaDataItem)translator.FastGetCSObj(
                        L,
                        1);

                // activityId goes to Lua as an integer through xlua_pushinteger.
                XLua.LuaDLL.Lua.xlua_pushinteger(L, gen_to_be_invoked.activityId);
            }
            catch (System.Exception gen_e)
            {
                return XLua.LuaDLL.Lua.luaL_error(
                    L,
                    "c# exception:" + gen_e);
            }
            return 1;
        }

        [XLua.LuaDLL.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_complateCount(System.IntPtr L)
        {
            try
            {
                XLua.ObjectTranslator translator =
                    ObjectTranslatorPool.Instance.Find(L);

                NinjaDelegaDataItem gen_to_be_invoked =
                    (NinjaDelegaDataItem)translator.FastGetCSObj(
                        L,
                        1);

                // complateCount and requireCount go to Lua the same way, each as its own integer
                // read from the instance in slot 1.
                XLua.LuaDLL.Lua.xlua_pushinteger(
                    L,
                    gen_to_be_invoked.complateCount);
            }
            catch (System.Exception gen_e)
            {
                return XLua.LuaDLL.Lua.luaL_error(
                    L,
                    "c# exception:" + gen_e);
            }
            return 1;
        }

        [XLua.LuaDLL.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_requireCount(System.IntPtr L)
        {
            try
            {
                XLua.ObjectTranslator translator =
                    ObjectTranslatorPool.Instance.Find(L);

                NinjaDelegaDataItem gen_to_be_invoked =
                    (NinjaDelegaDataItem)translator.FastGetCSObj(
                        L,
                        1);

                XLua.LuaDLL.Lua.xlua_pushinteger(
                    L,
                    gen_to_be_invoked.requireCount);
            }
            catch (System.Exception gen_e)
            {
                return XLua.LuaDLL.Lua.luaL_error(
                    L,
                    "c# exception:" + gen_e);
            }
            return 1;
        }

        [XLua.LuaDLL.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_state(System.IntPtr L)
        {
            try
            {
                XLua.ObjectTranslator translator =
                    ObjectTranslatorPool.Instance.Find(L);

                NinjaDelegaDataItem gen_to_be_invoked =
                    (NinjaDelegaDataItem)translator.FastGetCSObj(
                        L,
                        1);

                // state is pushed as a plain integer, so Lua sees a number and no named value.
                XLua.LuaDLL.Lua.xlua_pushinteger(L, gen_to_be_invoked.state);
            }
            catch (System.Exception gen_e)
            {
                return XLua.LuaDLL.Lua.luaL_error(
                    L,
                    "c# exception:" + gen_e);
            }
            return 1;
        }

        [XLua.LuaDLL.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_activityValue(System.IntPtr L)
        {
            try
            {
                XLua.ObjectTranslator translator =
                    ObjectTranslatorPool.Instance.Find(L);

                NinjaDelegaDataItem gen_to_be_invoked =
                    (NinjaDelegaDataItem)translator.FastGetCSObj(
                        L,
                        1);

                XLua.LuaDLL.Lua.xlua_pushinteger(
                    L,
                    gen_to_be_invoked.activityValue);
            }
            catch (System.Exception gen_e)
            {
                return XLua.LuaDLL.Lua.luaL_error(
                    L,
                    "c# exception:" + gen_e);
            }
            return 1;
        }

        [XLua.LuaDLL.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_levelLimit(System.IntPtr L)
        {
            try
            {
                XLua.ObjectTranslator translator =
                    ObjectTranslatorPool.Instance.Find(L);

                NinjaDelegaDataItem gen_to_be_invoked =
                    (NinjaDelegaDataItem)translator.FastGetCSObj(
                        L,
                        1);

                // levelLimit is an integer on the Lua side, like the other counters.
                XLua.LuaDLL.Lua.xlua_pushinteger(L, gen_to_be_invoked.levelLimit);
            }
            catch (System.Exception gen_e)
            {
                return XLua.LuaDLL.Lua.luaL_error(
                    L,
                    "c# exception:" + gen_e);
            }
            return 1;
        }

        [XLua.LuaDLL.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_nextTime(System.IntPtr L)
        {
            try
            {
                XLua.ObjectTranslator translator =
                    ObjectTranslatorPool.Instance.Find(L);

                NinjaDelegaDataItem gen_to_be_invoked =
                    (NinjaDelegaDataItem)translator.FastGetCSObj(
                        L,
                        1);

                // nextTime is the only member of this class pushed with lua_pushstring, so Lua
                // gets a string here while nextWeek below arrives as a number.
                XLua.LuaDLL.Lua.lua_pushstring(L, gen_to_be_invoked.nextTime);
            }
            catch (System.Exception gen_e)
            {
                return XLua.LuaDLL.Lua.luaL_error(
                    L,
                    "c# exception:" + gen_e);
            }
            return 1;
        }

        [XLua.LuaDLL.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_nextWeek(System.IntPtr L)
        {
            try
            {
                XLua.ObjectTranslator translator =
                    ObjectTranslatorPool.Instance.Find(L);

                NinjaDelegaDataItem gen_to_be_invoked =
                    (NinjaDelegaDataItem)translator.FastGetCSObj(
                        L,
                        1);

                // nextWeek is pushed as an integer, unlike nextTime above.
                XLua.LuaDLL.Lua.xlua_pushinteger(L, gen_to_be_invoked.nextWeek);
            }
            catch (System.Exception gen_e)
            {
                return XLua.LuaDLL.Lua.luaL_error(
                    L,
                    "c# exception:" + gen_e);
            }
            return 1;
        }

        [XLua.LuaDLL.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_activityId(System.IntPtr L)
        {
            try
            {
                XLua.ObjectTranslator translator =
                    ObjectTranslatorPool.Instance.Find(L);

                NinjaDelegaDataItem gen_to_be_invoked =
                    (NinjaDelegaDataItem)translator.FastGetCSObj(
                        L,
                        1);
                // Each integer setter in this class reads slot 2 with xlua_tointeger and writes
                // the result into the named member of the slot 1 instance.
                gen_to_be_invoked.activityId = XLua.LuaDLL.Lua.xlua_tointeger(
                    L,
                    2);
            }
            catch (System.Exception gen_e)
            {
                return XLua.LuaDLL.Lua.luaL_error(
                    L,
                    "c# exception:" + gen_e);
            }
            return 0;
        }

        [XLua.LuaDLL.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_complateCount(System.IntPtr L)
        {
            try
            {
                XLua.ObjectTranslator translator =
                    ObjectTranslatorPool.Instance.Find(L);

                NinjaDelegaDataItem gen_to_be_invoked =
                    (NinjaDelegaDataItem)translator.FastGetCSObj(
                        L,
                        1);
                gen_to_be_invoked.complateCount = XLua.LuaDLL.Lua.xlua_tointeger(
                    L,
                    2);
            }
            catch (System.Exception gen_e)
            {
                return XLua.LuaDLL.Lua.luaL_error(
                    L,
                    "c# exception:" + gen_e);
            }
            return 0;
        }

        [XLua.LuaDLL.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_requireCount(System.IntPtr L)
        {
            try
            {
                XLua.ObjectTranslator translator =
                    ObjectTranslatorPool.Instance.Find(L);

                NinjaDelegaDataItem gen_to_be_invoked =
                    (NinjaDelegaDataItem)translator.FastGetCSObj(
                        L,
                        1);
                gen_to_be_invoked.requireCount = XLua.LuaDLL.Lua.xlua_tointeger(
                    L,
                    2);
            }
            catch (System.Exception gen_e)
            {
                return XLua.LuaDLL.Lua.luaL_error(
                    L,
                    "c# exception:" + gen_e);
            }
            return 0;
        }

        [XLua.LuaDLL.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_state(System.IntPtr L)
        {
            try
            {
                XLua.ObjectTranslator translator =
                    ObjectTranslatorPool.Instance.Find(L);

                NinjaDelegaDataItem gen_to_be_invoked =
                    (NinjaDelegaDataItem)translator.FastGetCSObj(
                        L,
                        1);
                // With obj.state = 2, slot 2 holds 2 and state becomes 2. The method returns 0
                // because nothing is pushed back.
                gen_to_be_invoked.state = XLua.LuaDLL.Lua.xlua_tointeger(L, 2);
            }
            catch (System.Exception gen_e)
            {
                return XLua.LuaDLL.Lua.luaL_error(
                    L,
                    "c# exception:" + gen_e);
            }
            return 0;
        }

        [XLua.LuaDLL.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_activityValue(System.IntPtr L)
        {
            try
            {
                XLua.ObjectTranslator translator =
                    ObjectTranslatorPool.Instance.Find(L);

                NinjaDelegaDataItem gen_to_be_invoked =
                    (NinjaDelegaDataItem)translator.FastGetCSObj(
                        L,
                        1);
                gen_to_be_invoked.activityValue =
                    XLua.LuaDLL.Lua.xlua_tointeger(L, 2);
            }
            catch (System.Exception gen_e)
            {
                return XLua.LuaDLL.Lua.luaL_error(
                    L,
                    "c# exception:" + gen_e);
            }
            return 0;
        }

        [XLua.LuaDLL.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_levelLimit(System.IntPtr L)
        {
            try
            {
                XLua.ObjectTranslator translator =
                    ObjectTranslatorPool.Instance.Find(L);

                NinjaDelegaDataItem gen_to_be_invoked =
                    (NinjaDelegaDataItem)translator.FastGetCSObj(
                        L,
                        1);
                gen_to_be_invoked.levelLimit = XLua.LuaDLL.Lua.xlua_tointeger(
                    L,
                    2);
            }
            catch (System.Exception gen_e)
            {
                return XLua.LuaDLL.Lua.luaL_error(
                    L,
                    "c# exception:" + gen_e);
            }
            return 0;
        }

        [XLua.LuaDLL.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_nextTime(System.IntPtr L)
        {
            try
            {
                XLua.ObjectTranslator translator =
                    ObjectTranslatorPool.Instance.Find(L);

                NinjaDelegaDataItem gen_to_be_invoked =
                    (NinjaDelegaDataItem)translator.FastGetCSObj(
                        L,
                        1);
                // nextTime is written from a Lua string through lua_tostring, matching the string
                // push in _g_get_nextTime.
                gen_to_be_invoked.nextTime = XLua.LuaDLL.Lua.lua_tostring(
                    L,
                    2);
            }
            catch (System.Exception gen_e)
            {
                return XLua.LuaDLL.Lua.luaL_error(
                    L,
                    "c# exception:" + gen_e);
            }
            return 0;
        }

        [XLua.LuaDLL.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_nextWeek(System.IntPtr L)
        {
            try
            {
                XLua.ObjectTranslator translator =
                    ObjectTranslatorPool.Instance.Find(L);

                NinjaDelegaDataItem gen_to_be_invoked =
                    (NinjaDelegaDataItem)translator.FastGetCSObj(
                        L,
                        1);
                // nextWeek is written through xlua_tointeger, keeping it an integer like its
                // getter.
                gen_to_be_invoked.nextWeek = XLua.LuaDLL.Lua.xlua_tointeger(
                    L,
                    2);
            }
            catch (System.Exception gen_e)
            {
                // An invalid instance in slot 1, or any other C# exception during the assignment,
                // is reported to Lua as an error carrying the exception text.
                return XLua.LuaDLL.Lua.luaL_error(
                    L,
                    "c# exception:" + gen_e);
            }
            // A setter returns no values to Lua, so the count is 0.
            return 0;
        }
    }

}
