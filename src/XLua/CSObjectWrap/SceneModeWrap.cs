/*
 * Makes the SceneMode enum reachable from Lua: __Register publishes every scene mode as a constant
 * on a class table and adds __CastFrom, which converts a Lua number or member-name string into a
 * SceneMode pushed back onto the Lua stack. Names and values live in two parallel arrays that both
 * steps walk by index, and the object side is registered with no instance members.
 */
using System;
using XLua;

namespace XLua.CSObjectWrap
{
    using LuaAPI = XLua.LuaDLL.Lua;

    public class SceneModeWrap
    {
        /// <summary>
        /// Index i here must name memberValues[i]; since SceneMode declares no explicit values,
        /// index also equals the numeric value, for example JailScene sits at index 24 and is 24.
        /// </summary>
        private static readonly string[] memberNames =
        {
            "None",
            "NormalScene",
            "ChapterScene",
            "CloneScene",
            "BattlefieldScene",
            "ArenaScene",
            "MultiScene",
            "TowerScene",
            "PVP15Scene",
            "PVP15ReadyScene",
            "TeamPVPReadyScene",
            "TeamPVPScene",
            "LoveScene",
            "MarryScene",
            "TreasureScene",
            "KillStartScene",
            "GuildScene",
            "AdventureGroupScene",
            "PartnerBattleScene",
            "NarutoBattleScene",
            "SouthBaseArea",
            "NorthBaseArea",
            "SmallBattPre",
            "SmallBattReal",
            "JailScene",
        };

        private static readonly SceneMode[] memberValues =
        {
            SceneMode.None,
            SceneMode.NormalScene,
            SceneMode.ChapterScene,
            SceneMode.CloneScene,
            SceneMode.BattlefieldScene,
            SceneMode.ArenaScene,
            SceneMode.MultiScene,
            SceneMode.TowerScene,
            SceneMode.PVP15Scene,
            SceneMode.PVP15ReadyScene,
            SceneMode.TeamPVPReadyScene,
            SceneMode.TeamPVPScene,
            SceneMode.LoveScene,
            SceneMode.MarryScene,
            SceneMode.TreasureScene,
            SceneMode.KillStartScene,
            SceneMode.GuildScene,
            SceneMode.AdventureGroupScene,
            SceneMode.PartnerBattleScene,
            SceneMode.NarutoBattleScene,
            SceneMode.SouthBaseArea,
            SceneMode.NorthBaseArea,
            SceneMode.SmallBattPre,
            SceneMode.SmallBattReal,
            SceneMode.JailScene,
        };

        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Zero counts and null handlers register the type with no instance methods, getters or
            // setters.
            Utils.BeginObjectRegister(typeof(SceneMode), L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(SceneMode), L, translator, null, null, null, null, null);

            // 26 is the 25 scene modes plus the __CastFrom function.
            Utils.BeginClassRegister(typeof(SceneMode), L, null, 26, 0, 0);
            for (int i = 0; i < memberNames.Length; i++)
            {
                Utils.RegisterObject(L, translator, -4, memberNames[i], memberValues[i]);
            }
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SceneMode), L, translator);
        }

        /// <summary>
        /// Marks the method so native Lua code can call it under ahead-of-time compilation.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes luaType = LuaAPI.lua_type(L, 1);

            if (luaType == LuaTypes.LUA_TNUMBER)
            {
                // Numbers are cast straight through, so 3 becomes CloneScene and 99 becomes an
                // unnamed SceneMode value.
                translator.PushSceneMode(L, (SceneMode)LuaAPI.xlua_tointeger(L, 1));
                return 1;
            }

            if (luaType == LuaTypes.LUA_TSTRING)
            {
                // Linear scan over the 25 names where the first match wins, e.g. "ArenaScene"
                // stops at index 5 and pushes value 5.
                for (int i = 0; i < memberNames.Length; i++)
                {
                    if (LuaAPI.xlua_is_eq_str(L, 1, memberNames[i]))
                    {
                        translator.PushSceneMode(L, memberValues[i]);
                        return 1;
                    }
                }
                return LuaAPI.luaL_error(L, "invalid string for SceneMode!");
            }

            return LuaAPI.luaL_error(L, "invalid lua type for SceneMode! Expect number or string, got + " + luaType);
        }
    }
}
