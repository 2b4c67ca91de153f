/*
 * Makes QuestCriteriaItem usable from xLua scripts: Lua can construct an item and read or write 72
 * of its members by name. __Register runs once for a Lua state. It fills a getter table and a
 * setter table with static callbacks keyed by member name, closes the object metatable, and
 * installs __CreateInstance as the class constructor. Each getter takes the C# object at stack
 * index 1, pushes one member as a Lua value and returns 1. Each setter converts the value at index
 * 2 to the member's C# type, assigns it and returns 0. A C# exception inside any callback becomes
 * a Lua error carrying the exception text.
 */
using System;
using System.Collections.Generic;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds only static callbacks and keeps no state of its own; each callback looks up the
    /// translator for the calling Lua state on every call.
    /// </summary>
    public class QuestCriteriaItemWrap
    {
        /// <summary>
        /// Must run before Lua code touches QuestCriteriaItem objects in state L. The order is
        /// fixed: begin object registration, register getters, register setters, end it, then begin
        /// and end class registration. The Utils helpers rely on a stack layout, so any extra stack
        /// operation between these calls would shift the -2 and -1 table indices used below.
        /// </summary>
        public static void __Register(IntPtr L)
        {
            // The translator converts between C# objects and Lua values for this particular Lua
            // state; registration needs it for both the object half and the class half.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(QuestCriteriaItem);
            // The arguments declare no metamethods, no methods, 72 getters, 72 setters and type id
            // -1. The two 72s match the registration blocks below, so adding or removing a member
            // means changing a block and its count together.
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 72, 72, -1);

            // Index -2 is the getter table, which sits beneath the setter table that
            // BeginObjectRegister leaves on top. Reading item.ID in Lua looks up "ID" here and
            // calls _g_get_ID. Names are case-sensitive, so panel, panelTab, panelSubTab and cgID
            // keep their lower-case spelling in Lua.
            Utils.RegisterFunc(L, -2, "ID", _g_get_ID);
            Utils.RegisterFunc(L, -2, "CriteriaType", _g_get_CriteriaType);
            Utils.RegisterFunc(L, -2, "TrackInfo", _g_get_TrackInfo);
            Utils.RegisterFunc(L, -2, "KillNpcList", _g_get_KillNpcList);
            Utils.RegisterFunc(L, -2, "CreateNpcBelong", _g_get_CreateNpcBelong);
            Utils.RegisterFunc(L, -2, "ShareNpc", _g_get_ShareNpc);
            Utils.RegisterFunc(L, -2, "TargetNpc", _g_get_TargetNpc);
            Utils.RegisterFunc(L, -2, "UseDist", _g_get_UseDist);
            Utils.RegisterFunc(L, -2, "UseItem", _g_get_UseItem);
            Utils.RegisterFunc(L, -2, "SceneID", _g_get_SceneID);
            Utils.RegisterFunc(L, -2, "Radius", _g_get_Radius);
            Utils.RegisterFunc(L, -2, "Position", _g_get_Position);
            Utils.RegisterFunc(L, -2, "DialogID", _g_get_DialogID);
            Utils.RegisterFunc(L, -2, "RecoverItems", _g_get_RecoverItems);
            Utils.RegisterFunc(L, -2, "GiveItems", _g_get_GiveItems);
            Utils.RegisterFunc(L, -2, "FlopNpc", _g_get_FlopNpc);
            Utils.RegisterFunc(L, -2, "CollectItemList", _g_get_CollectItemList);
            Utils.RegisterFunc(L, -2, "ConvoyNpcList", _g_get_ConvoyNpcList);
            Utils.RegisterFunc(L, -2, "PassChapterSceneList", _g_get_PassChapterSceneList);
            Utils.RegisterFunc(L, -2, "ConvoyTime", _g_get_ConvoyTime);
            Utils.RegisterFunc(L, -2, "ConvoyBorn", _g_get_ConvoyBorn);
            Utils.RegisterFunc(L, -2, "ConvoyCondition", _g_get_ConvoyCondition);
            Utils.RegisterFunc(L, -2, "TargetNpcPos", _g_get_TargetNpcPos);
            Utils.RegisterFunc(L, -2, "cgID", _g_get_cgID);
            Utils.RegisterFunc(L, -2, "GatherTime", _g_get_GatherTime);
            Utils.RegisterFunc(L, -2, "GatherBtnList", _g_get_GatherBtnList);
            Utils.RegisterFunc(L, -2, "NeedGatherIndex", _g_get_NeedGatherIndex);
            Utils.RegisterFunc(L, -2, "panel", _g_get_panel);
            Utils.RegisterFunc(L, -2, "panelTab", _g_get_panelTab);
            Utils.RegisterFunc(L, -2, "panelSubTab", _g_get_panelSubTab);
            Utils.RegisterFunc(L, -2, "CountHidden", _g_get_CountHidden);
            Utils.RegisterFunc(L, -2, "TalkWhenReach", _g_get_TalkWhenReach);
            Utils.RegisterFunc(L, -2, "PanelDesc", _g_get_PanelDesc);
            Utils.RegisterFunc(L, -2, "AnswerType", _g_get_AnswerType);
            Utils.RegisterFunc(L, -2, "NeedAnswer", _g_get_NeedAnswer);
            Utils.RegisterFunc(L, -2, "TotalAnswer", _g_get_TotalAnswer);
            Utils.RegisterFunc(L, -2, "UseCustomPos", _g_get_UseCustomPos);
            Utils.RegisterFunc(L, -2, "CustomType", _g_get_CustomType);
            Utils.RegisterFunc(L, -2, "GatherIsShake", _g_get_GatherIsShake);
            Utils.RegisterFunc(L, -2, "TeamFlag", _g_get_TeamFlag);
            Utils.RegisterFunc(L, -2, "GatherDesc", _g_get_GatherDesc);
            Utils.RegisterFunc(L, -2, "GatherDontHideObj", _g_get_GatherDontHideObj);
            Utils.RegisterFunc(L, -2, "DoingBubble", _g_get_DoingBubble);
            Utils.RegisterFunc(L, -2, "GatherAction", _g_get_GatherAction);
            Utils.RegisterFunc(L, -2, "QteID", _g_get_QteID);
            Utils.RegisterFunc(L, -2, "NotShowUpdateEffect", _g_get_NotShowUpdateEffect);
            Utils.RegisterFunc(L, -2, "NotAutoFight", _g_get_NotAutoFight);
            Utils.RegisterFunc(L, -2, "NotFindPath", _g_get_NotFindPath);
            Utils.RegisterFunc(L, -2, "DoingDisplayNpc", _g_get_DoingDisplayNpc);
            Utils.RegisterFunc(L, -2, "DoingHideNpc", _g_get_DoingHideNpc);
            Utils.RegisterFunc(L, -2, "AcceptTriggerStory", _g_get_AcceptTriggerStory);
            Utils.RegisterFunc(L, -2, "CollectItemDesc", _g_get_CollectItemDesc);
            Utils.RegisterFunc(L, -2, "PromptMessage", _g_get_PromptMessage);
            Utils.RegisterFunc(L, -2, "HaveNoSubmitItemDesc", _g_get_HaveNoSubmitItemDesc);
            Utils.RegisterFunc(L, -2, "TaskBottomDesc", _g_get_TaskBottomDesc);
            Utils.RegisterFunc(L, -2, "GuidePanel", _g_get_GuidePanel);
            Utils.RegisterFunc(L, -2, "AdventureTeacherID", _g_get_AdventureTeacherID);
            Utils.RegisterFunc(L, -2, "AdventureTalkList", _g_get_AdventureTalkList);
            Utils.RegisterFunc(L, -2, "Prefix", _g_get_Prefix);
            Utils.RegisterFunc(L, -2, "PanelPrefix", _g_get_PanelPrefix);
            Utils.RegisterFunc(L, -2, "FindPathCondition", _g_get_FindPathCondition);
            Utils.RegisterFunc(L, -2, "FlowNpc", _g_get_FlowNpc);
            Utils.RegisterFunc(L, -2, "FlowNpcTargetPos", _g_get_FlowNpcTargetPos);
            Utils.RegisterFunc(L, -2, "FlowIsStart", _g_get_FlowIsStart);
            Utils.RegisterFunc(L, -2, "FlowNpcBornPos", _g_get_FlowNpcBornPos);
            Utils.RegisterFunc(L, -2, "StartStoryID", _g_get_StartStoryID);
            Utils.RegisterFunc(L, -2, "ReachStoryID", _g_get_ReachStoryID);
            Utils.RegisterFunc(L, -2, "WaitStoryID", _g_get_WaitStoryID);
            Utils.RegisterFunc(L, -2, "WaitStoryLoopTime", _g_get_WaitStoryLoopTime);
            Utils.RegisterFunc(L, -2, "FlowDestoryNpc", _g_get_FlowDestoryNpc);
            Utils.RegisterFunc(L, -2, "IsWaitPlayer", _g_get_IsWaitPlayer);
            Utils.RegisterFunc(L, -2, "DestroyNpcEffectID", _g_get_DestroyNpcEffectID);

            // Index -1 is the setter table on top of the stack. Assigning item.ID = x in Lua calls
            // _s_set_ID with the object at index 1 and x at index 2. Every name registered as a
            // getter also has a setter here, so all 72 members can be written from Lua.
            Utils.RegisterFunc(L, -1, "ID", _s_set_ID);
            Utils.RegisterFunc(L, -1, "CriteriaType", _s_set_CriteriaType);
            Utils.RegisterFunc(L, -1, "TrackInfo", _s_set_TrackInfo);
            Utils.RegisterFunc(L, -1, "KillNpcList", _s_set_KillNpcList);
            Utils.RegisterFunc(L, -1, "CreateNpcBelong", _s_set_CreateNpcBelong);
            Utils.RegisterFunc(L, -1, "ShareNpc", _s_set_ShareNpc);
            Utils.RegisterFunc(L, -1, "TargetNpc", _s_set_TargetNpc);
            Utils.RegisterFunc(L, -1, "UseDist", _s_set_UseDist);
            Utils.RegisterFunc(L, -1, "UseItem", _s_set_UseItem);
            Utils.RegisterFunc(L, -1, "SceneID", _s_set_SceneID);
            Utils.RegisterFunc(L, -1, "Radius", _s_set_Radius);
            Utils.RegisterFunc(L, -1, "Position", _s_set_Position);
            Utils.RegisterFunc(L, -1, "DialogID", _s_set_DialogID);
            Utils.RegisterFunc(L, -1, "RecoverItems", _s_set_RecoverItems);
            Utils.RegisterFunc(L, -1, "GiveItems", _s_set_GiveItems);
            Utils.RegisterFunc(L, -1, "FlopNpc", _s_set_FlopNpc);
            Utils.RegisterFunc(L, -1, "CollectItemList", _s_set_CollectItemList);
            Utils.RegisterFunc(L, -1, "ConvoyNpcList", _s_set_ConvoyNpcList);
            Utils.RegisterFunc(L, -1, "PassChapterSceneList", _s_set_PassChapterSceneList);
            Utils.RegisterFunc(L, -1, "ConvoyTime", _s_set_ConvoyTime);
            Utils.RegisterFunc(L, -1, "ConvoyBorn", _s_set_ConvoyBorn);
            Utils.RegisterFunc(L, -1, "ConvoyCondition", _s_set_ConvoyCondition);
            Utils.RegisterFunc(L, -1, "TargetNpcPos", _s_set_TargetNpcPos);
            Utils.RegisterFunc(L, -1, "cgID", _s_set_cgID);
            Utils.RegisterFunc(L, -1, "GatherTime", _s_set_GatherTime);
            Utils.RegisterFunc(L, -1, "GatherBtnList", _s_set_GatherBtnList);
            Utils.RegisterFunc(L, -1, "NeedGatherIndex", _s_set_NeedGatherIndex);
            Utils.RegisterFunc(L, -1, "panel", _s_set_panel);
            Utils.RegisterFunc(L, -1, "panelTab", _s_set_panelTab);
            Utils.RegisterFunc(L, -1, "panelSubTab", _s_set_panelSubTab);
            Utils.RegisterFunc(L, -1, "CountHidden", _s_set_CountHidden);
            Utils.RegisterFunc(L, -1, "TalkWhenReach", _s_set_TalkWhenReach);
            Utils.RegisterFunc(L, -1, "PanelDesc", _s_set_PanelDesc);
            Utils.RegisterFunc(L, -1, "AnswerType", _s_set_AnswerType);
            Utils.RegisterFunc(L, -1, "NeedAnswer", _s_set_NeedAnswer);
            Utils.RegisterFunc(L, -1, "TotalAnswer", _s_set_TotalAnswer);
            Utils.RegisterFunc(L, -1, "UseCustomPos", _s_set_UseCustomPos);
            Utils.RegisterFunc(L, -1, "CustomType", _s_set_CustomType);
            Utils.RegisterFunc(L, -1, "GatherIsShake", _s_set_GatherIsShake);
            Utils.RegisterFunc(L, -1, "TeamFlag", _s_set_TeamFlag);
            Utils.RegisterFunc(L, -1, "GatherDesc", _s_set_GatherDesc);
            Utils.RegisterFunc(L, -1, "GatherDontHideObj", _s_set_GatherDontHideObj);
            Utils.RegisterFunc(L, -1, "DoingBubble", _s_set_DoingBubble);
            Utils.RegisterFunc(L, -1, "GatherAction", _s_set_GatherAction);
            Utils.RegisterFunc(L, -1, "QteID", _s_set_QteID);
            Utils.RegisterFunc(L, -1, "NotShowUpdateEffect", _s_set_NotShowUpdateEffect);
            Utils.RegisterFunc(L, -1, "NotAutoFight", _s_set_NotAutoFight);
            Utils.RegisterFunc(L, -1, "NotFindPath", _s_set_NotFindPath);
            Utils.RegisterFunc(L, -1, "DoingDisplayNpc", _s_set_DoingDisplayNpc);
            Utils.RegisterFunc(L, -1, "DoingHideNpc", _s_set_DoingHideNpc);
            Utils.RegisterFunc(L, -1, "AcceptTriggerStory", _s_set_AcceptTriggerStory);
            Utils.RegisterFunc(L, -1, "CollectItemDesc", _s_set_CollectItemDesc);
            Utils.RegisterFunc(L, -1, "PromptMessage", _s_set_PromptMessage);
            Utils.RegisterFunc(L, -1, "HaveNoSubmitItemDesc", _s_set_HaveNoSubmitItemDesc);
            Utils.RegisterFunc(L, -1, "TaskBottomDesc", _s_set_TaskBottomDesc);
            Utils.RegisterFunc(L, -1, "GuidePanel", _s_set_GuidePanel);
            Utils.RegisterFunc(L, -1, "AdventureTeacherID", _s_set_AdventureTeacherID);
            Utils.RegisterFunc(L, -1, "AdventureTalkList", _s_set_AdventureTalkList);
            Utils.RegisterFunc(L, -1, "Prefix", _s_set_Prefix);
            Utils.RegisterFunc(L, -1, "PanelPrefix", _s_set_PanelPrefix);
            Utils.RegisterFunc(L, -1, "FindPathCondition", _s_set_FindPathCondition);
            Utils.RegisterFunc(L, -1, "FlowNpc", _s_set_FlowNpc);
            Utils.RegisterFunc(L, -1, "FlowNpcTargetPos", _s_set_FlowNpcTargetPos);
            Utils.RegisterFunc(L, -1, "FlowIsStart", _s_set_FlowIsStart);
            Utils.RegisterFunc(L, -1, "FlowNpcBornPos", _s_set_FlowNpcBornPos);
            Utils.RegisterFunc(L, -1, "StartStoryID", _s_set_StartStoryID);
            Utils.RegisterFunc(L, -1, "ReachStoryID", _s_set_ReachStoryID);
            Utils.RegisterFunc(L, -1, "WaitStoryID", _s_set_WaitStoryID);
            Utils.RegisterFunc(L, -1, "WaitStoryLoopTime", _s_set_WaitStoryLoopTime);
            Utils.RegisterFunc(L, -1, "FlowDestoryNpc", _s_set_FlowDestoryNpc);
            Utils.RegisterFunc(L, -1, "IsWaitPlayer", _s_set_IsWaitPlayer);
            Utils.RegisterFunc(L, -1, "DestroyNpcEffectID", _s_set_DestroyNpcEffectID);

            // Closes the object registration. The null arguments supply no C# indexer, no
            // new-indexer, no base type and no array indexers, so instances resolve only the names
            // registered above.
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            // Installs __CreateInstance as the function run when Lua calls the class table. The
            // two zeros declare no static getters and no static setters.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }

        /// <summary>
        /// Handles QuestCriteriaItem() called from Lua. The class table itself arrives as the only
        /// stack slot, so a call with no arguments leaves exactly one slot. On success the new
        /// object is pushed and 1 is returned.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {

            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // A call with arguments, such as QuestCriteriaItem(5), has a top of 2 and skips
                // this branch, so it ends in the invalid-arguments error below. Only the
                // parameterless constructor is reachable from Lua.
                if (LuaAPI.lua_gettop(L) == 1)
                {

                    QuestCriteriaItem gen_ret = new QuestCriteriaItem();
                    translator.Push(L, gen_ret);
                    return 1;
                }

            }
            catch (Exception gen_e)
            {
                // An exception from the constructor or from pushing the object is turned into a
                // Lua error, with its full text after the "c# exception:" prefix, so it does not
                // travel into native code.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when the argument count is not 1; the mismatch is reported to the Lua
            // caller as an error.
            return LuaAPI.luaL_error(L, "invalid arguments to QuestCriteriaItem constructor!");
        }

        /// <summary>
        /// Getter for ID. Every getter has this shape: find the translator, fetch the object at
        /// index 1, push one value, and return the number of results left on the stack.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_ID(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Index 1 holds the object being read. If that value is not a QuestCriteriaItem
                // the cast throws; a null result fails on the member access. Either exception is
                // caught below and becomes a Lua error.
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // ID is a long, so it takes the 64-bit push. An id such as 3000000000, beyond the
                // int range, reaches Lua unchanged.
                LuaAPI.lua_pushint64(L, gen_to_be_invoked.ID);
            }
            catch (Exception gen_e)
            {
                // Raising the error through luaL_error reports the failure to the Lua caller
                // instead of letting a managed exception unwind through native frames.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Tells Lua that one result, the pushed value, is on the stack.
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_CriteriaType(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // CriteriaType is a byte, widened to an int for the push, so Lua always sees a
                // whole number from 0 to 255.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.CriteriaType);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_TrackInfo(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // TrackInfo is a string; Lua keeps its own copy of the text, so later edits on
                // either side stay separate.
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.TrackInfo);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_KillNpcList(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // KillNpcList is a Dictionary<long, int>. It goes through the translator's general
                // Push as a C# object; it is not turned into a Lua table here.
                translator.Push(L, gen_to_be_invoked.KillNpcList);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_CreateNpcBelong(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // CreateNpcBelong is a bool and arrives in Lua as true or false, so a Lua
                // condition can use it directly.
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.CreateNpcBelong);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_ShareNpc(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // ShareNpc takes the same bool path: false in C# becomes Lua false, not nil.
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.ShareNpc);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_TargetNpc(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // TargetNpc is a long and uses the 64-bit push, so ids past the int range are not
                // truncated on the way to Lua.
                LuaAPI.lua_pushint64(L, gen_to_be_invoked.TargetNpc);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_UseDist(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // UseDist is an int pushed as a Lua integer; no scaling or unit conversion happens
                // on the way.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.UseDist);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_UseItem(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // UseItem has the same Dictionary<long, int> type as KillNpcList and is pushed
                // through the general Push as a C# object.
                translator.Push(L, gen_to_be_invoked.UseItem);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_SceneID(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // SceneID is an int. Even a value of 0 counts as true in a Lua condition, so
                // scripts must compare it with a number rather than test it alone.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.SceneID);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Radius(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // Radius is a float, widened to a Lua number (double). 0.5 stays exactly 0.5,
                // while a stored 0.1 shows float rounding and reads as about 0.100000001.
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.Radius);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Position(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // Position is a UnityEngine.Vector3 and takes the translator's dedicated Vector3
                // path. Because Vector3 is a struct, Lua gets a copy: setting its x in Lua does
                // not move the stored position. Assign a whole vector through the setter instead.
                translator.PushUnityEngineVector3(L, gen_to_be_invoked.Position);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_DialogID(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // DialogID is a string even though it is named as an id. In Lua, "5" == 5 is
                // false, so scripts must compare it with strings.
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.DialogID);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_RecoverItems(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // RecoverItems is another Dictionary<long, int> and is pushed through the general
                // Push like KillNpcList.
                translator.Push(L, gen_to_be_invoked.RecoverItems);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_GiveItems(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // GiveItems has the same Dictionary<long, int> type and path as RecoverItems.
                translator.Push(L, gen_to_be_invoked.GiveItems);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_FlopNpc(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // FlopNpc is a long and goes through the 64-bit push, like ID and TargetNpc.
                LuaAPI.lua_pushint64(L, gen_to_be_invoked.FlopNpc);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_CollectItemList(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // CollectItemList is a single QuestCollectItem object, as the setter's cast shows,
                // not a list; it is pushed through the general Push.
                translator.Push(L, gen_to_be_invoked.CollectItemList);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_ConvoyNpcList(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // ConvoyNpcList is a Dictionary<long, int>, keyed by long, and goes through the
                // general Push.
                translator.Push(L, gen_to_be_invoked.ConvoyNpcList);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_PassChapterSceneList(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // PassChapterSceneList is also a Dictionary<long, int>, not a list, despite the
                // List in its name.
                translator.Push(L, gen_to_be_invoked.PassChapterSceneList);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_ConvoyTime(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // ConvoyTime is a plain int; whatever number is stored reaches Lua as an integer,
                // with no unit conversion.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.ConvoyTime);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_ConvoyBorn(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // ConvoyBorn is a Vector3 pushed as a copy, like Position; changing the copy's
                // fields in Lua leaves the item unchanged.
                translator.PushUnityEngineVector3(L, gen_to_be_invoked.ConvoyBorn);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_ConvoyCondition(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // ConvoyCondition is an int and is pushed as a Lua integer.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.ConvoyCondition);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_TargetNpcPos(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // TargetNpcPos is a third Vector3 member. It is pushed by value, so a script must
                // read it again after the setter runs to see the new value.
                translator.PushUnityEngineVector3(L, gen_to_be_invoked.TargetNpcPos);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_cgID(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // cgID is an int and is reached in Lua only by this exact lower-case-first
                // spelling.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.cgID);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_GatherTime(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // GatherTime is an int; Lua sees the stored number as is.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.GatherTime);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_GatherBtnList(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // GatherBtnList is a List<string>, pushed through the general Push as a C# object
                // rather than as a string.
                translator.Push(L, gen_to_be_invoked.GatherBtnList);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_NeedGatherIndex(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // NeedGatherIndex is a single int pushed as a Lua integer.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.NeedGatherIndex);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_panel(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // panel is a string read under the lower-case key "panel"; a key of "Panel" finds
                // nothing.
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.panel);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_panelTab(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // panelTab is an int under a lower-case-first key, like panel.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.panelTab);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_panelSubTab(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // panelSubTab is an int and pairs by name with panelTab; both are pushed as
                // integers.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.panelSubTab);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_CountHidden(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // CountHidden is an int, not a bool; 0 still counts as true in a Lua condition.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.CountHidden);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_TalkWhenReach(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // TalkWhenReach is an int, so scripts compare it with a number rather than testing
                // it as a flag.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.TalkWhenReach);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_PanelDesc(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // PanelDesc is a string and takes the string push, unlike GatherDesc, which is a
                // list.
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.PanelDesc);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_AnswerType(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // AnswerType is an int pushed as a Lua integer.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.AnswerType);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_NeedAnswer(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // NeedAnswer is an int. It and TotalAnswer are separate members; neither is
                // computed from the other here.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.NeedAnswer);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_TotalAnswer(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // TotalAnswer is an int pushed as stored.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.TotalAnswer);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_UseCustomPos(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // UseCustomPos is an int. Lua code testing it as a flag must compare it with a
                // number, because 0 is truthy in Lua.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.UseCustomPos);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_CustomType(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // CustomType is a string, unlike the other Type-suffixed members here
                // (CriteriaType, AnswerType), which are numbers.
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.CustomType);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_GatherIsShake(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // GatherIsShake is an int rather than a bool, so Lua gets a number, not true or
                // false.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.GatherIsShake);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_TeamFlag(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // TeamFlag is an int; a value of 0 is still true in a Lua condition.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.TeamFlag);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_GatherDesc(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // GatherDesc is a List<string> and goes through the general Push, unlike the
                // single-string members such as PanelDesc.
                translator.Push(L, gen_to_be_invoked.GatherDesc);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_GatherDontHideObj(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // GatherDontHideObj is an int pushed as a Lua integer, not a bool.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.GatherDontHideObj);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_DoingBubble(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // DoingBubble is a List<string> pushed as a C# object.
                translator.Push(L, gen_to_be_invoked.DoingBubble);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_GatherAction(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // GatherAction is a List<int> pushed through the general Push.
                translator.Push(L, gen_to_be_invoked.GatherAction);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_QteID(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // QteID is an int, unlike the string-typed DialogID.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.QteID);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_NotShowUpdateEffect(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // NotShowUpdateEffect is an int, while the Not-prefixed NotAutoFight and
                // NotFindPath are bools; Lua code must treat them differently.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.NotShowUpdateEffect);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_NotAutoFight(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // NotAutoFight is a bool, so Lua receives true or false.
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.NotAutoFight);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_NotFindPath(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // NotFindPath is a bool and takes the boolean push, like NotAutoFight.
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.NotFindPath);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_DoingDisplayNpc(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // DoingDisplayNpc is a List<long> pushed through the general Push.
                translator.Push(L, gen_to_be_invoked.DoingDisplayNpc);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_DoingHideNpc(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // DoingHideNpc has the same List<long> type as DoingDisplayNpc.
                translator.Push(L, gen_to_be_invoked.DoingHideNpc);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_AcceptTriggerStory(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // AcceptTriggerStory is a single int, while StartStoryID, ReachStoryID and
                // WaitStoryID are lists of ints.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.AcceptTriggerStory);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_CollectItemDesc(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // CollectItemDesc is a string, separate from the CollectItemList object.
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.CollectItemDesc);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_PromptMessage(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // PromptMessage is a string pushed with the string push.
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.PromptMessage);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_HaveNoSubmitItemDesc(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // HaveNoSubmitItemDesc is a string; Lua gets its own copy of the text.
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.HaveNoSubmitItemDesc);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_TaskBottomDesc(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // TaskBottomDesc is a string pushed as a Lua string.
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.TaskBottomDesc);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_GuidePanel(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // GuidePanel is a string, while panelTab and panelSubTab are numbers.
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.GuidePanel);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_AdventureTeacherID(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // AdventureTeacherID is a long and uses the 64-bit push, so large ids are not
                // narrowed.
                LuaAPI.lua_pushint64(L, gen_to_be_invoked.AdventureTeacherID);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_AdventureTalkList(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // AdventureTalkList is a List<long> pushed through the general Push as a C#
                // object.
                translator.Push(L, gen_to_be_invoked.AdventureTalkList);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Prefix(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // Prefix is a string pushed as a Lua string.
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.Prefix);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_PanelPrefix(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // PanelPrefix is a string, like Prefix; the two are separate members.
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.PanelPrefix);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_FindPathCondition(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // FindPathCondition is a string, while ConvoyCondition is an int, so the two
                // Condition members reach Lua as different types.
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.FindPathCondition);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_FlowNpc(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // FlowNpc is a List<long> pushed as a C# object.
                translator.Push(L, gen_to_be_invoked.FlowNpc);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_FlowNpcTargetPos(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // FlowNpcTargetPos is a List<QuestFlowScenePos>, not a Vector3, so it takes the
                // general Push rather than the Vector3 path.
                translator.Push(L, gen_to_be_invoked.FlowNpcTargetPos);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_FlowIsStart(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // FlowIsStart is a bool and reaches Lua as true or false.
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.FlowIsStart);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_FlowNpcBornPos(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // FlowNpcBornPos has the same List<QuestFlowScenePos> type as FlowNpcTargetPos and
                // is pushed the same way.
                translator.Push(L, gen_to_be_invoked.FlowNpcBornPos);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_StartStoryID(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // StartStoryID is a List<int> despite its singular name, so Lua receives a C#
                // list, not a number.
                translator.Push(L, gen_to_be_invoked.StartStoryID);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_ReachStoryID(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // ReachStoryID is also a List<int> and is pushed through the general Push.
                translator.Push(L, gen_to_be_invoked.ReachStoryID);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_WaitStoryID(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // WaitStoryID is a List<int>, paired by name with the int WaitStoryLoopTime.
                translator.Push(L, gen_to_be_invoked.WaitStoryID);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_WaitStoryLoopTime(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // WaitStoryLoopTime is a plain int pushed as a Lua integer.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.WaitStoryLoopTime);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_FlowDestoryNpc(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // FlowDestoryNpc is a List<long>. Lua must use this exact spelling, since the key
                // "FlowDestroyNpc" matches nothing.
                translator.Push(L, gen_to_be_invoked.FlowDestoryNpc);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_IsWaitPlayer(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // IsWaitPlayer is a bool and reaches Lua as true or false.
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsWaitPlayer);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_DestroyNpcEffectID(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // DestroyNpcEffectID is a List<int>; it is the last of the 72 getters registered.
                translator.Push(L, gen_to_be_invoked.DestroyNpcEffectID);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Setter for ID. Every setter has this shape: the object sits at index 1, the new value at
        /// index 2, and nothing is returned to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_ID(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // lua_toint64 reads the full 64-bit value, so an id past the int range, such as
                // 3000000000, is stored intact.
                gen_to_be_invoked.ID = LuaAPI.lua_toint64(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Assignment yields no Lua results, so 0 is returned.
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_CriteriaType(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // The value is read as an int and cast to byte. In C#'s default unchecked context
                // only the low 8 bits remain: 300 becomes 44 and -1 becomes 255.
                gen_to_be_invoked.CriteriaType = (byte)LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_TrackInfo(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // lua_tostring turns a Lua number into text, so 12 is stored as "12"; a nil value
                // yields null.
                gen_to_be_invoked.TrackInfo = LuaAPI.lua_tostring(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_KillNpcList(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // GetObject converts the value at index 2 to Dictionary<long, int>. If it returns
                // something else, the cast throws and the caller gets a Lua error. The whole
                // dictionary is replaced, not merged.
                gen_to_be_invoked.KillNpcList = (Dictionary<long, int>)translator.GetObject(L, 2, typeof(Dictionary<long, int>));
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_CreateNpcBelong(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // lua_toboolean follows Lua truth: only nil and false give false, so assigning 0
                // or "" stores true.
                gen_to_be_invoked.CreateNpcBelong = LuaAPI.lua_toboolean(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_ShareNpc(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // Same conversion as CreateNpcBelong; assigning nil stores false.
                gen_to_be_invoked.ShareNpc = LuaAPI.lua_toboolean(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_TargetNpc(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // TargetNpc is read with lua_toint64, matching the 64-bit push in its getter, so a
                // value round-trips unchanged.
                gen_to_be_invoked.TargetNpc = LuaAPI.lua_toint64(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_UseDist(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // UseDist is read as an int and is visible to the next read from either Lua or C#
                // on the same object.
                gen_to_be_invoked.UseDist = LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_UseItem(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // UseItem is replaced by whatever Dictionary<long, int> GetObject produces; a
                // value it cannot cast ends in a Lua error.
                gen_to_be_invoked.UseItem = (Dictionary<long, int>)translator.GetObject(L, 2, typeof(Dictionary<long, int>));
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_SceneID(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // SceneID takes the int read; the new number replaces the old one outright.
                gen_to_be_invoked.SceneID = LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Radius(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // The Lua double is narrowed to float. 0.1 is stored as the nearest float, and a
                // value beyond float range, such as 1e40, becomes infinity.
                gen_to_be_invoked.Radius = (float)LuaAPI.lua_tonumber(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Position(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // Vector3 is a struct, so it is read into a local first and then assigned whole;
                // components cannot be written one by one from Lua.
                UnityEngine.Vector3 gen_value;
                // Fills gen_value from the Lua value at index 2 through the translator's Vector3
                // conversion.
                translator.Get(L, 2, out gen_value);
                gen_to_be_invoked.Position = gen_value;
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_DialogID(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // Because DialogID is a string, assigning the number 5 from Lua stores "5", which
                // then reads back as a string.
                gen_to_be_invoked.DialogID = LuaAPI.lua_tostring(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_RecoverItems(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // RecoverItems is replaced whole by the converted Dictionary<long, int>.
                gen_to_be_invoked.RecoverItems = (Dictionary<long, int>)translator.GetObject(L, 2, typeof(Dictionary<long, int>));
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_GiveItems(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // GiveItems uses the same dictionary conversion as RecoverItems; a wrong type
                // surfaces as a Lua error.
                gen_to_be_invoked.GiveItems = (Dictionary<long, int>)translator.GetObject(L, 2, typeof(Dictionary<long, int>));
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_FlopNpc(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // FlopNpc is read as a 64-bit integer, like the other long members.
                gen_to_be_invoked.FlopNpc = LuaAPI.lua_toint64(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_CollectItemList(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // GetObject must produce a QuestCollectItem; the member holds one such object, not
                // a collection.
                gen_to_be_invoked.CollectItemList = (QuestCollectItem)translator.GetObject(L, 2, typeof(QuestCollectItem));
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_ConvoyNpcList(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // ConvoyNpcList is replaced by the converted Dictionary<long, int>.
                gen_to_be_invoked.ConvoyNpcList = (Dictionary<long, int>)translator.GetObject(L, 2, typeof(Dictionary<long, int>));
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_PassChapterSceneList(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // PassChapterSceneList takes a Dictionary<long, int>, not a list, despite its
                // name.
                gen_to_be_invoked.PassChapterSceneList = (Dictionary<long, int>)translator.GetObject(L, 2, typeof(Dictionary<long, int>));
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_ConvoyTime(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // ConvoyTime is read as an int and stored as is.
                gen_to_be_invoked.ConvoyTime = LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_ConvoyBorn(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                UnityEngine.Vector3 gen_value;
                // Reads the Vector3 at index 2 into the local before the single assignment below,
                // as for Position.
                translator.Get(L, 2, out gen_value);
                gen_to_be_invoked.ConvoyBorn = gen_value;
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_ConvoyCondition(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // ConvoyCondition takes a number from Lua; passing a string here does not set the
                // string-typed FindPathCondition.
                gen_to_be_invoked.ConvoyCondition = LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_TargetNpcPos(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                UnityEngine.Vector3 gen_value;
                // TargetNpcPos is filled through the same Vector3 read; the assignment below
                // replaces all three components at once.
                translator.Get(L, 2, out gen_value);
                gen_to_be_invoked.TargetNpcPos = gen_value;
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_cgID(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // cgID is written only through this lower-case-first key.
                gen_to_be_invoked.cgID = LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_GatherTime(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // GatherTime is stored from the int read.
                gen_to_be_invoked.GatherTime = LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_GatherBtnList(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // GatherBtnList is replaced whole by the List<string> that GetObject produces.
                gen_to_be_invoked.GatherBtnList = (List<string>)translator.GetObject(L, 2, typeof(List<string>));
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_NeedGatherIndex(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // NeedGatherIndex is read as an int.
                gen_to_be_invoked.NeedGatherIndex = LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_panel(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // panel is written under the lower-case key; a number assigned from Lua is stored
                // as its text.
                gen_to_be_invoked.panel = LuaAPI.lua_tostring(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_panelTab(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // panelTab stores the int read from index 2.
                gen_to_be_invoked.panelTab = LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_panelSubTab(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // panelSubTab stores an int independently of panelTab.
                gen_to_be_invoked.panelSubTab = LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_CountHidden(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // CountHidden stores an int; writing true or false from Lua does not make it a
                // bool member.
                gen_to_be_invoked.CountHidden = LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_TalkWhenReach(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // TalkWhenReach stores the int read.
                gen_to_be_invoked.TalkWhenReach = LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_PanelDesc(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // PanelDesc is a string; nil stores null.
                gen_to_be_invoked.PanelDesc = LuaAPI.lua_tostring(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_AnswerType(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // AnswerType stores an int.
                gen_to_be_invoked.AnswerType = LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_NeedAnswer(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // NeedAnswer stores an int without reference to TotalAnswer.
                gen_to_be_invoked.NeedAnswer = LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_TotalAnswer(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // TotalAnswer stores an int.
                gen_to_be_invoked.TotalAnswer = LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_UseCustomPos(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // UseCustomPos takes an int, so scripts must write a number such as 1 or 0 rather
                // than true or false.
                gen_to_be_invoked.UseCustomPos = LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_CustomType(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // CustomType stores text converted by lua_tostring.
                gen_to_be_invoked.CustomType = LuaAPI.lua_tostring(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_GatherIsShake(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // GatherIsShake stores an int from index 2.
                gen_to_be_invoked.GatherIsShake = LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_TeamFlag(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // TeamFlag stores an int.
                gen_to_be_invoked.TeamFlag = LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_GatherDesc(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // GatherDesc is replaced by a List<string>; a single Lua string is not the
                // expected type here.
                gen_to_be_invoked.GatherDesc = (List<string>)translator.GetObject(L, 2, typeof(List<string>));
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_GatherDontHideObj(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // GatherDontHideObj stores an int.
                gen_to_be_invoked.GatherDontHideObj = LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_DoingBubble(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // DoingBubble is replaced whole by the converted List<string>.
                gen_to_be_invoked.DoingBubble = (List<string>)translator.GetObject(L, 2, typeof(List<string>));
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_GatherAction(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // GatherAction expects a List<int>; a conversion result of another type makes the
                // cast throw.
                gen_to_be_invoked.GatherAction = (List<int>)translator.GetObject(L, 2, typeof(List<int>));
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_QteID(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // QteID stores an int.
                gen_to_be_invoked.QteID = LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_NotShowUpdateEffect(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // NotShowUpdateEffect takes an int read, unlike the boolean read used for
                // NotAutoFight.
                gen_to_be_invoked.NotShowUpdateEffect = LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_NotAutoFight(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // NotAutoFight uses Lua truth, so assigning 0 stores true.
                gen_to_be_invoked.NotAutoFight = LuaAPI.lua_toboolean(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_NotFindPath(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // NotFindPath uses the same boolean conversion; only nil or false stores false.
                gen_to_be_invoked.NotFindPath = LuaAPI.lua_toboolean(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_DoingDisplayNpc(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // DoingDisplayNpc is replaced by a List<long>.
                gen_to_be_invoked.DoingDisplayNpc = (List<long>)translator.GetObject(L, 2, typeof(List<long>));
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_DoingHideNpc(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // DoingHideNpc is replaced by a List<long>, like DoingDisplayNpc.
                gen_to_be_invoked.DoingHideNpc = (List<long>)translator.GetObject(L, 2, typeof(List<long>));
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_AcceptTriggerStory(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // AcceptTriggerStory stores one int, not a list.
                gen_to_be_invoked.AcceptTriggerStory = LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_CollectItemDesc(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // CollectItemDesc stores text; it does not touch CollectItemList.
                gen_to_be_invoked.CollectItemDesc = LuaAPI.lua_tostring(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_PromptMessage(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // PromptMessage stores the string read from index 2.
                gen_to_be_invoked.PromptMessage = LuaAPI.lua_tostring(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_HaveNoSubmitItemDesc(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // HaveNoSubmitItemDesc stores a string, with numbers converted to text.
                gen_to_be_invoked.HaveNoSubmitItemDesc = LuaAPI.lua_tostring(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_TaskBottomDesc(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // TaskBottomDesc stores a string.
                gen_to_be_invoked.TaskBottomDesc = LuaAPI.lua_tostring(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_GuidePanel(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // GuidePanel stores a string.
                gen_to_be_invoked.GuidePanel = LuaAPI.lua_tostring(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_AdventureTeacherID(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // AdventureTeacherID is read as a 64-bit integer, matching its getter.
                gen_to_be_invoked.AdventureTeacherID = LuaAPI.lua_toint64(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_AdventureTalkList(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // AdventureTalkList is replaced by the converted List<long>.
                gen_to_be_invoked.AdventureTalkList = (List<long>)translator.GetObject(L, 2, typeof(List<long>));
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Prefix(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // Prefix stores a string; nil stores null.
                gen_to_be_invoked.Prefix = LuaAPI.lua_tostring(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_PanelPrefix(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // PanelPrefix stores a string separately from Prefix.
                gen_to_be_invoked.PanelPrefix = LuaAPI.lua_tostring(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_FindPathCondition(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // FindPathCondition stores text; a number assigned from Lua is kept as its string
                // form.
                gen_to_be_invoked.FindPathCondition = LuaAPI.lua_tostring(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_FlowNpc(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // FlowNpc is replaced by a List<long>.
                gen_to_be_invoked.FlowNpc = (List<long>)translator.GetObject(L, 2, typeof(List<long>));
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_FlowNpcTargetPos(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // FlowNpcTargetPos expects a List<QuestFlowScenePos>; a Vector3 is not accepted
                // here, and a wrong type ends in a Lua error.
                gen_to_be_invoked.FlowNpcTargetPos = (List<QuestFlowScenePos>)translator.GetObject(L, 2, typeof(List<QuestFlowScenePos>));
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_FlowIsStart(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // FlowIsStart uses Lua truth when converting to bool.
                gen_to_be_invoked.FlowIsStart = LuaAPI.lua_toboolean(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_FlowNpcBornPos(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // FlowNpcBornPos is replaced by a List<QuestFlowScenePos>, converted like
                // FlowNpcTargetPos.
                gen_to_be_invoked.FlowNpcBornPos = (List<QuestFlowScenePos>)translator.GetObject(L, 2, typeof(List<QuestFlowScenePos>));
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_StartStoryID(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // StartStoryID is replaced by a List<int>; assigning a single number does not
                // yield that type.
                gen_to_be_invoked.StartStoryID = (List<int>)translator.GetObject(L, 2, typeof(List<int>));
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_ReachStoryID(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // ReachStoryID expects a List<int> and is replaced whole.
                gen_to_be_invoked.ReachStoryID = (List<int>)translator.GetObject(L, 2, typeof(List<int>));
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_WaitStoryID(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // WaitStoryID is replaced by a List<int>.
                gen_to_be_invoked.WaitStoryID = (List<int>)translator.GetObject(L, 2, typeof(List<int>));
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_WaitStoryLoopTime(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // WaitStoryLoopTime stores an int.
                gen_to_be_invoked.WaitStoryLoopTime = LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_FlowDestoryNpc(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // FlowDestoryNpc is written only under this exact spelling and takes a List<long>.
                gen_to_be_invoked.FlowDestoryNpc = (List<long>)translator.GetObject(L, 2, typeof(List<long>));
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_IsWaitPlayer(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // IsWaitPlayer uses Lua truth, so any value other than nil or false stores true.
                gen_to_be_invoked.IsWaitPlayer = LuaAPI.lua_toboolean(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_DestroyNpcEffectID(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestCriteriaItem gen_to_be_invoked = (QuestCriteriaItem)translator.FastGetCSObj(L, 1);
                // DestroyNpcEffectID is replaced by a List<int>; it is the last of the 72 setters
                // registered.
                gen_to_be_invoked.DestroyNpcEffectID = (List<int>)translator.GetObject(L, 2, typeof(List<int>));
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
    }
}
