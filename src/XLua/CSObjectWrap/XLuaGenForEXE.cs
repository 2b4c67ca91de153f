/*
 * Exposes the C# types HUDRole and HUDSort to Lua through xLua, using one static wrapper class per
 * type. Each wrapper's __Register finds the ObjectTranslator for the Lua state and opens an object
 * registration. It binds Lua-visible method names to static callbacks, closes that registration,
 * then registers a class table whose constructor is __CreateInstance. When Lua calls a bound
 * method, the callback reads the receiver from stack slot 1 and the arguments from later slots,
 * converts them, calls the C# method and returns the number of values it pushed. A C# exception is
 * caught and turned into a Lua error carrying the exception text, so a failure shows up in Lua as
 * an ordinary error.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using XLua.LuaDLL;
    using XLua;
    using LuaDLL = XLua.LuaDLL.Lua;
    using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

    /// <summary>
    /// Holds no state of its own; every callback fetches the translator again from the pool, keyed
    /// by the Lua state pointer it receives.
    /// </summary>
    public class HUDRoleWrap
    {
        /// <summary>
        /// Registration must run on a given Lua state before any script on it calls HUDRole
        /// members. Otherwise the names bound here do not resolve.
        /// </summary>
        public static void __Register(IntPtr L)
        {
            // The translator is the per-state bridge that maps Lua userdata to C# objects;
            // registration and every callback below must use the one that belongs to L.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // refType is used both to key the metatable being built and, for the lazy entries, as
            // the type searched when those names are first used.
            Type refType = typeof(HUDRole);
            // The 38 equals the 25 direct RegisterFunc entries plus the 13 RegisterLazyFunc
            // entries that follow, so the method count here must change whenever an entry is added
            // or removed.
            Utils.BeginObjectRegister(refType, L, translator, 0, 38, 0, 0, -1);
            // Index -3 addresses the method table that BeginObjectRegister left on the stack. Each
            // call stores a Lua name mapped to the static callback that unpacks arguments for that
            // HUDRole method.
            Utils.RegisterFunc(L, -3, "ShowChildrenStatus", new LuaCSFunction(HUDRoleWrap._m_ShowChildrenStatus));
            Utils.RegisterFunc(L, -3, "InitHUD", new LuaCSFunction(HUDRoleWrap._m_InitHUD));
            Utils.RegisterFunc(L, -3, "ChangeTitle", new LuaCSFunction(HUDRoleWrap._m_ChangeTitle));
            Utils.RegisterFunc(L, -3, "UpdateGuild", new LuaCSFunction(HUDRoleWrap._m_UpdateGuild));
            Utils.RegisterFunc(L, -3, "UpdateGrayStatus", new LuaCSFunction(HUDRoleWrap._m_UpdateGrayStatus));
            Utils.RegisterFunc(L, -3, "UpdatePKMode", new LuaCSFunction(HUDRoleWrap._m_UpdatePKMode));
            Utils.RegisterFunc(L, -3, "UpdateRiskTitle", new LuaCSFunction(HUDRoleWrap._m_UpdateRiskTitle));
            Utils.RegisterFunc(L, -3, "UpdateInfomation", new LuaCSFunction(HUDRoleWrap._m_UpdateInfomation));
            Utils.RegisterFunc(L, -3, "ChangeAdversaryIma", new LuaCSFunction(HUDRoleWrap._m_ChangeAdversaryIma));
            Utils.RegisterFunc(L, -3, "RemoveAdversaryIma", new LuaCSFunction(HUDRoleWrap._m_RemoveAdversaryIma));
            Utils.RegisterFunc(L, -3, "UpdateGuildHostileSign", new LuaCSFunction(HUDRoleWrap._m_UpdateGuildHostileSign));
            Utils.RegisterFunc(L, -3, "ChangeTeam", new LuaCSFunction(HUDRoleWrap._m_ChangeTeam));
            Utils.RegisterFunc(L, -3, "UpdateShield", new LuaCSFunction(HUDRoleWrap._m_UpdateShield));
            Utils.RegisterFunc(L, -3, "HideHpUnit", new LuaCSFunction(HUDRoleWrap._m_HideHpUnit));
            Utils.RegisterFunc(L, -3, "Release", new LuaCSFunction(HUDRoleWrap._m_Release));
            Utils.RegisterFunc(L, -3, "UpdateHp", new LuaCSFunction(HUDRoleWrap._m_UpdateHp));
            Utils.RegisterFunc(L, -3, "UpdateMp", new LuaCSFunction(HUDRoleWrap._m_UpdateMp));
            Utils.RegisterFunc(L, -3, "ChangeGuild", new LuaCSFunction(HUDRoleWrap._m_ChangeGuild));
            Utils.RegisterFunc(L, -3, "IsLeader", new LuaCSFunction(HUDRoleWrap._m_IsLeader));
            Utils.RegisterFunc(L, -3, "ShowEmoji", new LuaCSFunction(HUDRoleWrap._m_ShowEmoji));
            Utils.RegisterFunc(L, -3, "ShowSpeakUI", new LuaCSFunction(HUDRoleWrap._m_ShowSpeakUI));
            Utils.RegisterFunc(L, -3, "ShowPK", new LuaCSFunction(HUDRoleWrap._m_ShowPK));
            Utils.RegisterFunc(L, -3, "OnNarutoWarTeamChange", new LuaCSFunction(HUDRoleWrap._m_OnNarutoWarTeamChange));
            Utils.RegisterFunc(L, -3, "SetPlayerCureTeamIcon", new LuaCSFunction(HUDRoleWrap._m_SetPlayerCureTeamIcon));
            Utils.RegisterFunc(L, -3, "ShowNarutoBattleGather", new LuaCSFunction(HUDRoleWrap._m_ShowNarutoBattleGather));
            // Lazy entries carry only a name and refType, not a callback. xLua resolves them from
            // the type when they are first looked up, and false marks them as instance members.
            // Each name mirrors one of the methods bound above behind the <>xLuaBaseProxy_ prefix.
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_ShowChildrenStatus", refType, LazyMemberTypes.Method, false);
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_InitHUD", refType, LazyMemberTypes.Method, false);
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_ChangeTitle", refType, LazyMemberTypes.Method, false);
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_UpdateGuild", refType, LazyMemberTypes.Method, false);
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_UpdateInfomation", refType, LazyMemberTypes.Method, false);
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_ChangeTeam", refType, LazyMemberTypes.Method, false);
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_UpdateShield", refType, LazyMemberTypes.Method, false);
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_Release", refType, LazyMemberTypes.Method, false);
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_UpdateHp", refType, LazyMemberTypes.Method, false);
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_UpdateMp", refType, LazyMemberTypes.Method, false);
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_ChangeGuild", refType, LazyMemberTypes.Method, false);
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_IsLeader", refType, LazyMemberTypes.Method, false);
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_ShowEmoji", refType, LazyMemberTypes.Method, false);
            // Closes the object registration. The null arguments supply no custom indexer or
            // new-indexer handlers, so lookups go through the tables filled above.
            Utils.EndObjectRegister(refType, L, translator, null, null, null, null, null);
            // Opens the class table with __CreateInstance as its constructor, so Lua builds a new
            // HUDRole by calling the class table itself.
            Utils.BeginClassRegister(refType, L, new LuaCSFunction(HUDRoleWrap.__CreateInstance), 1, 0, 0);
            Utils.EndClassRegister(refType, L, translator);
        }

        /// <summary>
        /// Lua calls the constructor with the class table in slot 1, so a stack top of exactly 1
        /// means the script passed no arguments. For example, HUDRole() gives top 1 and pushes a
        /// new object, while HUDRole(5) gives top 2 and falls through to the argument error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if (LuaDLL.lua_gettop(L) == 1)
                {
                    HUDRole obj = new HUDRole();
                    translator.Push(L, obj);
                    // Returning 1 tells Lua that exactly one value, the new wrapped object, is on
                    // top of the stack as the call's result.
                    return 1;
                }
            }
            catch (Exception exception)
            {
                // Concatenating the exception puts its full string form, including the stack
                // trace, into the Lua error message.
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
            // Reached only when the argument count did not match; it sits outside the try because
            // no exception occurred.
            return LuaDLL.luaL_error(L, "invalid arguments to HUDRole constructor!");
        }

        /// <summary>
        /// Reads an optional flag: lua_toboolean treats nil and false as false and every other
        /// value as true, so role:ShowChildrenStatus() passes false.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_ShowChildrenStatus(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 is the receiver supplied by Lua's colon call syntax. If it holds the
                // wrong kind of object, the cast throws and the catch reports the exception as a
                // Lua error.
                HUDRole role = (HUDRole)translator.FastGetCSObj(L, 1);
                bool isShow = LuaDLL.lua_toboolean(L, 2);
                role.ShowChildrenStatus(isShow);
                return 0;
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// Unpacks five arguments from slots 2 to 6 in declaration order without checking the
        /// argument count. Extra arguments are ignored, and each value is converted by position
        /// alone.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_InitHUD(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDRole role = (HUDRole)translator.FastGetCSObj(L, 1);
                // GetObject converts slot 2 to a Transform through the translator, unlike the
                // primitive reads below that use the Lua C API directly.
                UnityEngine.Transform transform = (UnityEngine.Transform)translator.GetObject(L, 2, typeof(UnityEngine.Transform));
                // lua_tostring also accepts a Lua number and returns its text form.
                string text = LuaDLL.lua_tostring(L, 3);
                int hostId = LuaDLL.xlua_tointeger(L, 4);
                int abiltyDamage = LuaDLL.xlua_tointeger(L, 5);
                HUDManager.HUDType hUD;
                // The enum is read through the translator's generic Get, which writes the result
                // into the out variable instead of returning it.
                translator.Get<HUDManager.HUDType>(L, 6, out hUD);
                role.InitHUD(transform, text, hostId, abiltyDamage, hUD);
                return 0;
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// Calls ChangeTitle with no arguments beyond the receiver; any extra Lua arguments are
        /// ignored. The parameterless callbacks that follow work the same way.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_ChangeTitle(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDRole role = (HUDRole)translator.FastGetCSObj(L, 1);
                role.ChangeTitle();
                return 0;
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_UpdateGuild(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDRole role = (HUDRole)translator.FastGetCSObj(L, 1);
                role.UpdateGuild();
                return 0;
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_UpdateGrayStatus(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDRole role = (HUDRole)translator.FastGetCSObj(L, 1);
                role.UpdateGrayStatus();
                return 0;
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_UpdatePKMode(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDRole role = (HUDRole)translator.FastGetCSObj(L, 1);
                role.UpdatePKMode();
                return 0;
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_UpdateRiskTitle(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDRole role = (HUDRole)translator.FastGetCSObj(L, 1);
                role.UpdateRiskTitle();
                return 0;
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_UpdateInfomation(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDRole role = (HUDRole)translator.FastGetCSObj(L, 1);
                role.UpdateInfomation();
                return 0;
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_ChangeAdversaryIma(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDRole role = (HUDRole)translator.FastGetCSObj(L, 1);
                role.ChangeAdversaryIma();
                return 0;
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_RemoveAdversaryIma(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDRole role = (HUDRole)translator.FastGetCSObj(L, 1);
                role.RemoveAdversaryIma();
                return 0;
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_UpdateGuildHostileSign(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDRole role = (HUDRole)translator.FastGetCSObj(L, 1);
                role.UpdateGuildHostileSign();
                return 0;
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// Chooses between two call shapes by argument count and slot types.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_ChangeTeam(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDRole role = (HUDRole)translator.FastGetCSObj(L, 1);
                // Worked cases: role:ChangeTeam(t, false) gives top 3 and calls ChangeTeam(t,
                // false). role:ChangeTeam(t) gives top 2 and calls ChangeTeam(t, true).
                // role:ChangeTeam(t, nil) gives top 3, but slot 3 is not a boolean, so neither
                // branch matches.
                int gameParamsCount = LuaDLL.lua_gettop(L);
                // The type check on slot 3 is strict: only a real Lua boolean passes, unlike the
                // lua_toboolean reads elsewhere that accept any value.
                if ((gameParamsCount == 3) && translator.Assignable<HUDManager.HUDType>(L, 2) && (LuaDLL.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN))
                {
                    HUDManager.HUDType type;
                    translator.Get<HUDManager.HUDType>(L, 2, out type);
                    bool isShowTeamIcon = LuaDLL.lua_toboolean(L, 3);
                    role.ChangeTeam(type, isShowTeamIcon);
                    return 0;
                }
                if ((gameParamsCount == 2) && translator.Assignable<HUDManager.HUDType>(L, 2))
                {
                    HUDManager.HUDType type2;
                    translator.Get<HUDManager.HUDType>(L, 2, out type2);
                    // The two-argument form always passes true as the second argument, so omitting
                    // the flag is the same as asking for the team icon.
                    role.ChangeTeam(type2, true);
                    return 0;
                }
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
            // Reached when neither overload matched, including a non-enum slot 2 or a non-boolean
            // third argument.
            return LuaDLL.luaL_error(L, "invalid arguments to HUDRole.ChangeTeam!");
        }

        /// <summary>
        /// Reads a single integer for the shield amount from slot 2 and forwards it unchanged.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_UpdateShield(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDRole role = (HUDRole)translator.FastGetCSObj(L, 1);
                int shield = LuaDLL.xlua_tointeger(L, 2);
                role.UpdateShield(shield);
                return 0;
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// Takes no arguments, so the callback only resolves the receiver before calling
        /// HideHpUnit.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_HideHpUnit(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDRole role = (HUDRole)translator.FastGetCSObj(L, 1);
                role.HideHpUnit();
                return 0;
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// The wrapper does not drop the Lua reference after Release; the userdata stays reachable
        /// from Lua until the script lets it go.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_Release(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDRole role = (HUDRole)translator.FastGetCSObj(L, 1);
                role.Release();
                return 0;
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// Takes one integer from slot 2, with no separate maximum, unlike UpdateMp below.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_UpdateHp(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDRole role = (HUDRole)translator.FastGetCSObj(L, 1);
                int hp = LuaDLL.xlua_tointeger(L, 2);
                role.UpdateHp(hp);
                return 0;
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// Reads two integers, the current and the maximum value, from slots 2 and 3, so the order
        /// in the Lua call matters.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_UpdateMp(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDRole role = (HUDRole)translator.FastGetCSObj(L, 1);
                int mp = LuaDLL.xlua_tointeger(L, 2);
                int maxMp = LuaDLL.xlua_tointeger(L, 3);
                role.UpdateMp(mp, maxMp);
                return 0;
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// The guild name comes from slot 2 as a string and the position from slot 3 as an integer.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_ChangeGuild(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDRole role = (HUDRole)translator.FastGetCSObj(L, 1);
                string guildname = LuaDLL.lua_tostring(L, 2);
                int position = LuaDLL.xlua_tointeger(L, 3);
                role.ChangeGuild(guildname, position);
                return 0;
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// Slot 2 is read as a truthiness flag and slot 3 as an integer, so role:IsLeader(nil, 2)
        /// passes false with position 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_IsLeader(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDRole role = (HUDRole)translator.FastGetCSObj(L, 1);
                bool isLeader = LuaDLL.lua_toboolean(L, 2);
                int position = LuaDLL.xlua_tointeger(L, 3);
                role.IsLeader(isLeader, position);
                return 0;
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// Chooses between two ShowEmoji overloads, and because the argument count is tested first,
        /// the two branches can never both match.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_ShowEmoji(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDRole role = (HUDRole)translator.FastGetCSObj(L, 1);
                int gameParamsCount = LuaDLL.lua_gettop(L);
                // With one argument besides the receiver, any value the translator accepts as
                // object is forwarded to the object overload.
                if ((gameParamsCount == 2) && translator.Assignable<object>(L, 2))
                {
                    // The value is fetched as a plain object, so the receiving overload decides
                    // what it accepts.
                    object emojiSprite = translator.GetObject(L, 2, typeof(object));
                    role.ShowEmoji(emojiSprite);
                    return 0;
                }
                // The three-slot form needs a real boolean in slot 2 and either nil or a string in
                // slot 3. For example, role:ShowEmoji(true, nil) matches and calls ShowEmoji(true,
                // null) with a null emoji type.
                if ((gameParamsCount == 3) && (LuaDLL.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN) && (LuaDLL.lua_isnil(L, 3) || (LuaDLL.lua_type(L, 3) == LuaTypes.LUA_TSTRING)))
                {
                    bool isShowEmoji = LuaDLL.lua_toboolean(L, 2);
                    string emojiType = LuaDLL.lua_tostring(L, 3);
                    role.ShowEmoji(isShowEmoji, emojiType);
                    return 0;
                }
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
            // Reached for any other shape, such as three arguments with a number in slot 3 or a
            // non-boolean in slot 2.
            return LuaDLL.luaL_error(L, "invalid arguments to HUDRole.ShowEmoji!");
        }

        /// <summary>
        /// Both arguments are read by position without type checks, so a nil flag passes false and
        /// a nil content value goes through as read.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_ShowSpeakUI(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDRole role = (HUDRole)translator.FastGetCSObj(L, 1);
                bool isShow = LuaDLL.lua_toboolean(L, 2);
                string content = LuaDLL.lua_tostring(L, 3);
                role.ShowSpeakUI(isShow, content);
                return 0;
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// Forwards one truthiness flag from slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_ShowPK(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDRole role = (HUDRole)translator.FastGetCSObj(L, 1);
                bool isShowPK = LuaDLL.lua_toboolean(L, 2);
                role.ShowPK(isShowPK);
                return 0;
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// Forwards a single integer team value from slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_OnNarutoWarTeamChange(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDRole role = (HUDRole)translator.FastGetCSObj(L, 1);
                int narutoWarTeam = LuaDLL.xlua_tointeger(L, 2);
                role.OnNarutoWarTeamChange(narutoWarTeam);
                return 0;
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// Calls SetPlayerCureTeamIcon with no arguments besides the receiver.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_SetPlayerCureTeamIcon(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDRole role = (HUDRole)translator.FastGetCSObj(L, 1);
                role.SetPlayerCureTeamIcon();
                return 0;
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// Like the other parameterless callbacks, it returns 0, so the Lua call yields no values.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_ShowNarutoBattleGather(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDRole role = (HUDRole)translator.FastGetCSObj(L, 1);
                role.ShowNarutoBattleGather();
                return 0;
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
        }
    }

    /// <summary>
    /// Exposes HUDSort to Lua with one instance method and a constructor that takes no arguments.
    /// </summary>
    public class HUDSortWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type refType = typeof(HUDSort);
            // The 1 matches the single Compare entry registered below; no lazy entries are added
            // for this type.
            Utils.BeginObjectRegister(refType, L, translator, 0, 1, 0, 0, -1);
            Utils.RegisterFunc(L, -3, "Compare", new LuaCSFunction(HUDSortWrap._m_Compare));
            Utils.EndObjectRegister(refType, L, translator, null, null, null, null, null);
            // The constructor follows the same rule as HUDRole's: only a call with no script
            // arguments creates an instance.
            Utils.BeginClassRegister(refType, L, new LuaCSFunction(HUDSortWrap.__CreateInstance), 1, 0, 0);
            Utils.EndClassRegister(refType, L, translator);
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if (LuaDLL.lua_gettop(L) == 1)
                {
                    HUDSort obj = new HUDSort();
                    translator.Push(L, obj);
                    return 1;
                }
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
            return LuaDLL.luaL_error(L, "invalid arguments to HUDSort constructor!");
        }

        /// <summary>
        /// Only callback in this document that returns a value: it pushes Compare's integer result
        /// and returns 1 so Lua receives it.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_Compare(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDSort sort = (HUDSort)translator.FastGetCSObj(L, 1);
                // Both operands go through GetObject with the HUD type, so each is converted from
                // its Lua value by the translator before the comparison runs.
                HUD x = (HUD)translator.GetObject(L, 2, typeof(HUD));
                HUD y = (HUD)translator.GetObject(L, 3, typeof(HUD));
                int result = sort.Compare(x, y);
                // The integer is pushed as a Lua integer; its sign is passed through from Compare
                // unchanged.
                LuaDLL.xlua_pushinteger(L, result);
                return 1;
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
        }
    }
}
