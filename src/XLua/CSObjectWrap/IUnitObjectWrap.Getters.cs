/*
 * Lets Lua scripts call methods on an IUnitObject and read or write its fields through xLua. Every
 * callback follows the same steps: take the Lua state, look up the ObjectTranslator bound to it,
 * read the unit from stack slot 1 with FastGetCSObj, convert the remaining slots to C# values,
 * then call, read or assign the member and push any result. The int each callback returns is the
 * number of values left for Lua: 1 for getters and for methods that return a value, 0 for void
 * methods and setters. These are native callbacks (MonoPInvokeCallback), so every body runs inside
 * a try, and the catch turns the C# exception text into a Lua error. Overloaded members choose a
 * C# overload from the argument count and exact Lua type tests, and raise an "invalid arguments"
 * error when no overload matches.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SysUtils;
using BrilaNo.Interface;
using BrilaNo;
using UnityEngine.AI;
using System.Linq;
using System.Collections;
using UnityEngine.UI;
using Vectrosity;
using DG.Tweening;
using static GameDefine;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// The callbacks that IUnitObjectWrap.Register.cs registers and the other parts do not define, in the
    /// style of IUnitObjectWrap.MoveMethods.cs and .StateSetters.cs: the unit is in slot 1, arguments and
    /// assigned values follow.
    /// </summary>
    public partial class IUnitObjectWrap
    {
        /// <summary>
        /// Lua constructor. Calling the class from Lua leaves the class table as the only stack
        /// entry, so a count of 1 means no arguments were given and the parameterless constructor
        /// runs. Any argument at all skips that branch and ends in the invalid-arguments error at
        /// the bottom.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    IUnitObject gen_ret = new IUnitObject();
                    // Push wraps the new object for Lua, and returning 1 reports one result on the
                    // stack, so local u = CS.IUnitObject() receives the object.
                    translator.Push(L, gen_ret);
                    return 1;
                }
            }
            catch(System.Exception gen_e)
            {
                // A constructor that throws is reported as a Lua error carrying the exception text
                // instead of escaping this native callback.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when the slot count is not 1. For example, IUnitObject(5) gives a count
            // of 2, misses the branch, and ends here.
            return LuaAPI.luaL_error(L, "invalid arguments to IUnitObject constructor!");
        }

        /// <summary>
        /// Query wrapper: the bool result is pushed as a Lua boolean and 1 is returned, so local m
        /// = unit:MasterRole() receives true or false.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_MasterRole(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 is the receiver that Lua's colon syntax supplies. If it holds anything
                // other than an IUnitObject, the cast or the member call throws and the catch
                // reports it as a Lua error. Every wrapper in this class handles slot 1 the same
                // way.
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                bool gen_ret = gen_to_be_invoked.MasterRole();
                LuaAPI.lua_pushboolean(L, gen_ret);
                return 1;
            }
            catch(System.Exception gen_e)
            {
                // The concatenation calls the exception's ToString, so the Lua error message
                // includes the exception type, its message and the stack trace after the prefix.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Slot 2 becomes the string ani. lua_tostring turns a Lua number into its text and yields
        /// null for nil or a missing argument, so unit:SetMoveAni() passes null.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetMoveAni(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                string _ani = LuaAPI.lua_tostring(L, 2);
                gen_to_be_invoked.SetMoveAni(_ani);
                // Void member, so 0 results are reported, and a Lua caller that assigns the call
                // gets nil.
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// The translator converts slot 2 into a VoidDelegate, which lets a Lua function be passed
        /// in as the C# callback. Slot 2 is not type-tested before the conversion.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetRoleTransfer(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                VoidDelegate _callback;
                translator.Get(L, 2, out _callback);
                gen_to_be_invoked.SetRoleTransfer(_callback);
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Same unit-plus-VoidDelegate argument shape as the SetRoleTransfer wrapper above; only
        /// the member it calls is different.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_ContinueTransfer(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                VoidDelegate _callback;
                translator.Get(L, 2, out _callback);
                gen_to_be_invoked.ContinueTransfer(_callback);
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Takes only the unit. The stack size is never checked, so extra Lua arguments are ignored
        /// rather than rejected.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_CancelCS(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.CancelCS();
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// No arguments and no results: unit:CreateObject() runs the member for its effect and
        /// hands nothing back to Lua.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_CreateObject(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.CreateObject();
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// First of a run of wrappers, ending with OnGrayStatusChange, that each read slot 2 as the
        /// string propName and pass it to the handler of the same name. None of them tests the
        /// argument's type first.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnGroupPKCampChange(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                // A numeric slot 2 arrives as its text, so 12 becomes "12". Nil or a missing
                // argument becomes null.
                string _propName = LuaAPI.lua_tostring(L, 2);
                gen_to_be_invoked.OnGroupPKCampChange(_propName);
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Passes slot 2 as propName to OnTeamPKCampChange. The wrapper does not check that the
        /// string names a real property.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnTeamPKCampChange(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                string _propName = LuaAPI.lua_tostring(L, 2);
                gen_to_be_invoked.OnTeamPKCampChange(_propName);
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Passes slot 2 as propName to OnPKModelChange, converted the same way as in the
        /// group-camp handler above.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnPKModelChange(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                string _propName = LuaAPI.lua_tostring(L, 2);
                gen_to_be_invoked.OnPKModelChange(_propName);
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Passes slot 2 as propName to OnPKOpponentChange and returns no values to Lua.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnPKOpponentChange(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                string _propName = LuaAPI.lua_tostring(L, 2);
                gen_to_be_invoked.OnPKOpponentChange(_propName);
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Passes slot 2 as propName to OnRGuidChange; a number becomes its text and nil becomes
        /// null.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnRGuidChange(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                string _propName = LuaAPI.lua_tostring(L, 2);
                gen_to_be_invoked.OnRGuidChange(_propName);
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Passes slot 2 as propName to OnForceChange. An absent slot 2 reaches the handler as
        /// null.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnForceChange(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                string _propName = LuaAPI.lua_tostring(L, 2);
                gen_to_be_invoked.OnForceChange(_propName);
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Passes slot 2 as propName to OnTeamProtectChange, with no type test.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnTeamProtectChange(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                string _propName = LuaAPI.lua_tostring(L, 2);
                gen_to_be_invoked.OnTeamProtectChange(_propName);
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Passes slot 2 as propName to OnTeamIDChange, with no type test.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnTeamIDChange(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                string _propName = LuaAPI.lua_tostring(L, 2);
                gen_to_be_invoked.OnTeamIDChange(_propName);
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Passes slot 2 as propName to OnGuildProtectChange, with no type test.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnGuildProtectChange(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                string _propName = LuaAPI.lua_tostring(L, 2);
                gen_to_be_invoked.OnGuildProtectChange(_propName);
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Passes slot 2 as propName to OnGuildGuidChange, with no type test.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnGuildGuidChange(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                string _propName = LuaAPI.lua_tostring(L, 2);
                gen_to_be_invoked.OnGuildGuidChange(_propName);
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Passes slot 2 as propName to OnPKStatusChange, with no type test.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnPKStatusChange(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                string _propName = LuaAPI.lua_tostring(L, 2);
                gen_to_be_invoked.OnPKStatusChange(_propName);
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Last wrapper of the propName run: passes slot 2 to OnGrayStatusChange.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnGrayStatusChange(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                string _propName = LuaAPI.lua_tostring(L, 2);
                gen_to_be_invoked.OnGrayStatusChange(_propName);
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Slot 2 is read with xlua_tointeger. A number such as 7 passes 7, a numeric string such
        /// as "7" is converted, and a missing or non-numeric argument reads as 0, so
        /// unit:SetSpeak() calls SetSpeak(0).
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetSpeak(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                int _id = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_invoked.SetSpeak(_id);
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Takes only the unit and calls ChangeAdversaryIma. It pairs with the RemoveAdversatyIma
        /// wrapper that follows.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_ChangeAdversaryIma(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.ChangeAdversaryIma();
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Takes only the unit and calls RemoveAdversatyIma. The Lua-visible name is exactly the C#
        /// member's name.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_RemoveAdversatyIma(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.RemoveAdversatyIma();
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Chooses among three ShowSpeakUI overloads by argument count and exact Lua types. Unlike
        /// the single-signature wrappers, a value of the wrong type is rejected, not coerced.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_ShowSpeakUI(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                // The count includes the unit in slot 1, so unit:ShowSpeakUI(true) gives 2 and
                // unit:ShowSpeakUI(true, "hi", 3) gives 4.
                int gen_param_count = LuaAPI.lua_gettop(L);
                // Slot 2 must be a real boolean here. unit:ShowSpeakUI(1) or unit:ShowSpeakUI(nil)
                // matches no branch and raises the invalid-arguments error.
                if(gen_param_count == 2 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN)
                {
                    bool _show = LuaAPI.lua_toboolean(L, 2);
                    gen_to_be_invoked.ShowSpeakUI(_show);
                    return 0;
                }
                // content may be nil or a string, but a number fails the type test. So
                // unit:ShowSpeakUI(true, 5) is rejected, even though lua_tostring could have
                // converted 5.
                if(gen_param_count == 3 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN && (LuaAPI.lua_isnil(L, 3) || LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TSTRING))
                {
                    bool _show = LuaAPI.lua_toboolean(L, 2);
                    string _content = LuaAPI.lua_tostring(L, 3);
                    gen_to_be_invoked.ShowSpeakUI(_show, _content);
                    return 0;
                }
                // The four-argument form adds a duration that must be a Lua number. It is narrowed
                // from double to float, so 2.5 stays exact while 0.1 becomes the nearest float.
                if(gen_param_count == 4 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN && (LuaAPI.lua_isnil(L, 3) || LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TSTRING) && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER)
                {
                    bool _show = LuaAPI.lua_toboolean(L, 2);
                    string _content = LuaAPI.lua_tostring(L, 3);
                    float _duringtime = (float)LuaAPI.lua_tonumber(L, 4);
                    gen_to_be_invoked.ShowSpeakUI(_show, _content, _duringtime);
                    return 0;
                }
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached when the count is outside 2 to 4 or a type test failed; a call with one
            // extra trailing argument also ends here.
            return LuaAPI.luaL_error(L, "invalid arguments to IUnitObject.ShowSpeakUI!");
        }

        /// <summary>
        /// Single signature with no type tests. lua_toboolean treats every value except nil and
        /// false as true, so unit:ShowEmoji(0, "x") passes show = true, and leaving out slot 3
        /// passes null content.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_ShowEmoji(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                bool _show = LuaAPI.lua_toboolean(L, 2);
                string _content = LuaAPI.lua_tostring(L, 3);
                gen_to_be_invoked.ShowEmoji(_show, _content);
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// The translator converts slot 2 to a GameObject before the member runs; slot 2 is not
        /// type-tested first.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_InstantiateComplete(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                GameObject _go;
                translator.Get(L, 2, out _go);
                gen_to_be_invoked.InstantiateComplete(_go);
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// addTime is read with xlua_tointeger, so 5 passes 5 and a missing value passes 0.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetWillInfo(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                int _addTime = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_invoked.SetWillInfo(_addTime);
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// show follows Lua truthiness. False, nil or a missing argument pass false; any other
        /// value, including 0 and the empty string, passes true.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetWillLoopEffect(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                bool _show = LuaAPI.lua_toboolean(L, 2);
                gen_to_be_invoked.SetWillLoopEffect(_show);
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// index comes from xlua_tointeger. This wrapper applies no range check, so whatever
        /// integer Lua gives reaches PlayNpcFixedPosEffectByIndex unchanged.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_PlayNpcFixedPosEffectByIndex(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                int _index = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_invoked.PlayNpcFixedPosEffectByIndex(_index);
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Takes only the unit and calls EndPlayNpcFixedPosEffect, returning nothing to Lua.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_EndPlayNpcFixedPosEffect(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.EndPlayNpcFixedPosEffect();
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Takes only the unit and calls CheckFixedPosEffect; any extra Lua arguments are ignored.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_CheckFixedPosEffect(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.CheckFixedPosEffect();
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// The translator converts slot 2 to IGameSceneObj, the same argument type that
        /// OnWorldWarCampChange and OnRoleTitleChange take below.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnWorldWarTrapVisual(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                IGameSceneObj _sceneObj;
                translator.Get(L, 2, out _sceneObj);
                gen_to_be_invoked.OnWorldWarTrapVisual(_sceneObj);
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// status is read with lua_toboolean, so it passes true for anything but nil and false.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SealAndChargeEffect(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                bool _status = LuaAPI.lua_toboolean(L, 2);
                gen_to_be_invoked.SealAndChargeEffect(_status);
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Same IGameSceneObj argument as the OnWorldWarTrapVisual wrapper, passed on to
        /// OnWorldWarCampChange.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnWorldWarCampChange(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                IGameSceneObj _sceneObj;
                translator.Get(L, 2, out _sceneObj);
                gen_to_be_invoked.OnWorldWarCampChange(_sceneObj);
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Start of the carry wrappers, CarryObjOperate through LiftObject. Each takes only the
        /// unit and returns nothing to Lua.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_CarryObjOperate(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.CarryObjOperate();
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Takes only the unit and calls CarryObj.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_CarryObj(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.CarryObj();
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Takes only the unit and calls PutDownCarryObj.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_PutDownCarryObj(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.PutDownCarryObj();
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Takes only the unit and calls ThrowObject.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_ThrowObject(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.ThrowObject();
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Takes only the unit and calls LiftObject.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_LiftObject(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.LiftObject();
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Query wrapper: pushes the bool from GetCarryState and returns 1, so Lua receives true or
        /// false.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetCarryState(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                bool gen_ret = gen_to_be_invoked.GetCarryState();
                LuaAPI.lua_pushboolean(L, gen_ret);
                return 1;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Query wrapper: pushes the bool from GetLiftState as the single result.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetLiftState(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                bool gen_ret = gen_to_be_invoked.GetLiftState();
                LuaAPI.lua_pushboolean(L, gen_ret);
                return 1;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Query wrapper: pushes the bool from GetMoveBoxState as the single result.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetMoveBoxState(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                bool gen_ret = gen_to_be_invoked.GetMoveBoxState();
                LuaAPI.lua_pushboolean(L, gen_ret);
                return 1;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Unlike the Get...State queries above, this wrapper pushes nothing and returns 0, so
        /// local v = unit:IsOperateLiftState() leaves v as nil.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_IsOperateLiftState(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.IsOperateLiftState();
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Takes only the unit and calls BreakCarryAction.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_BreakCarryAction(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.BreakCarryAction();
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Takes only the unit and calls ShowStornEffect.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_ShowStornEffect(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.ShowStornEffect();
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Slot 2 is converted to IGameSceneObj, as in the world-war wrappers, and passed to
        /// OnRoleTitleChange.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnRoleTitleChange(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                IGameSceneObj _sceneObj;
                translator.Get(L, 2, out _sceneObj);
                gen_to_be_invoked.OnRoleTitleChange(_sceneObj);
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Takes only the unit and calls CheckCantMove; nothing is returned to Lua.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_CheckCantMove(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.CheckCantMove();
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Two SetModelActive overloads, told apart by count: 2 slots for the state alone, 3 slots
        /// for state plus layerType.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetModelActive(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                int gen_param_count = LuaAPI.lua_gettop(L);
                // state must be a real boolean, so unit:SetModelActive(1) is rejected with the
                // invalid-arguments error.
                if(gen_param_count == 2 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN)
                {
                    bool _state = LuaAPI.lua_toboolean(L, 2);
                    gen_to_be_invoked.SetModelActive(_state);
                    return 0;
                }
                // layerType must be a Lua number and is read with xlua_tointeger, so
                // unit:SetModelActive(true, 2) passes (true, 2).
                if(gen_param_count == 3 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER)
                {
                    bool _state = LuaAPI.lua_toboolean(L, 2);
                    int _layerType = LuaAPI.xlua_tointeger(L, 3);
                    gen_to_be_invoked.SetModelActive(_state, _layerType);
                    return 0;
                }
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached for any other count or type, for example unit:SetModelActive(true, "2"),
            // where slot 3 is a string.
            return LuaAPI.luaL_error(L, "invalid arguments to IUnitObject.SetModelActive!");
        }

        /// <summary>
        /// Reads status from slot 2 by truthiness and a ChangeRoleData from slot 3 through the
        /// translator. Neither slot is type-tested first.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetCharacterCtrl(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                bool _status = LuaAPI.lua_toboolean(L, 2);
                ChangeRoleData _data;
                translator.Get(L, 3, out _data);
                gen_to_be_invoked.SetCharacterCtrl(_status, _data);
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// resource is slot 2 read as a string; nil arrives as null and a number as its text.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnResourceChange(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                string _resource = LuaAPI.lua_tostring(L, 2);
                gen_to_be_invoked.OnResourceChange(_resource);
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// modelId is slot 2 read as a string, so a numeric id such as 1001 arrives as "1001".
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetParabolaDistanceData(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                string _modelId = LuaAPI.lua_tostring(L, 2);
                gen_to_be_invoked.SetParabolaDistanceData(_modelId);
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// res is slot 2 read as a string and passed to SetChangeRoleData.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetChangeRoleData(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                string _res = LuaAPI.lua_tostring(L, 2);
                gen_to_be_invoked.SetChangeRoleData(_res);
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// res is slot 2 read as a string and passed to SetCarrierRoleData, in the same shape as
        /// SetChangeRoleData.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetCarrierRoleData(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                string _res = LuaAPI.lua_tostring(L, 2);
                gen_to_be_invoked.SetCarrierRoleData(_res);
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// ModelId is slot 2 read as a string and passed to SetChangeRoleBack.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetChangeRoleBack(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                string _ModelId = LuaAPI.lua_tostring(L, 2);
                gen_to_be_invoked.SetChangeRoleBack(_ModelId);
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Reads three arguments in order: propName as a string, a BindCallBackDelelage converted
        /// by the translator, and firstCall by truthiness. Leaving out the fourth argument passes
        /// false.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_BindProp(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                string _propName = LuaAPI.lua_tostring(L, 2);
                BindCallBackDelelage _callBack;
                translator.Get(L, 3, out _callBack);
                bool _firstCall = LuaAPI.lua_toboolean(L, 4);
                gen_to_be_invoked.BindProp(_propName, _callBack, _firstCall);
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Takes only the unit. UnBindProp is called with no property name, and anything passed
        /// after the unit is ignored.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_UnBindProp(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.UnBindProp();
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Reads name, hp and maxHp from slots 2 to 4. unit:AddHud("Guard", 80, 100) passes
        /// ("Guard", 80, 100), and a missing maxHp passes 0.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_AddHud(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                string _name = LuaAPI.lua_tostring(L, 2);
                int _hp = LuaAPI.xlua_tointeger(L, 3);
                int _maxHp = LuaAPI.xlua_tointeger(L, 4);
                gen_to_be_invoked.AddHud(_name, _hp, _maxHp);
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Vector3 is a struct, so Lua receives a copy of the head position; changing its fields in
        /// Lua changes nothing on the C# side.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetHeadPosition(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                Vector3 gen_ret = gen_to_be_invoked.GetHeadPosition();
                translator.PushUnityEngineVector3(L, gen_ret);
                return 1;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Transform is a Unity object, so Lua receives a reference to the Transform that
        /// GetRightHindPos returns. A null result arrives as nil.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetRightHindPos(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                Transform gen_ret = gen_to_be_invoked.GetRightHindPos();
                translator.Push(L, gen_ret);
                return 1;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Same as the GetRightHindPos wrapper, for the Transform returned by GetLiftHindPos.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetLiftHindPos(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                Transform gen_ret = gen_to_be_invoked.GetLiftHindPos();
                translator.Push(L, gen_ret);
                return 1;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// show follows Lua truthiness, so unit:ShowModel() passes false and unit:ShowModel(0)
        /// passes true.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_ShowModel(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                bool _show = LuaAPI.lua_toboolean(L, 2);
                gen_to_be_invoked.ShowModel(_show);
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// taskFlag is slot 2 read as a string; a number is passed as its text.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_UpdateTaskInfo(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                string _taskFlag = LuaAPI.lua_tostring(L, 2);
                gen_to_be_invoked.UpdateTaskInfo(_taskFlag);
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Takes only the unit and calls UpdateName.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_UpdateName(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.UpdateName();
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Takes only the unit and calls OnUpdate. Each Lua call crosses into C# once and returns
        /// no values.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnUpdate(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.OnUpdate();
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Two DestroyComponent overloads, chosen by count: the unit alone, or the unit plus a
        /// boolean freeHud.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_DestroyComponent(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                int gen_param_count = LuaAPI.lua_gettop(L);
                // Only the unit is on the stack, so the parameterless overload runs.
                if(gen_param_count == 1)
                {
                    gen_to_be_invoked.DestroyComponent();
                    return 0;
                }
                // freeHud must be a real boolean. unit:DestroyComponent(1) matches neither branch
                // and raises the error below.
                if(gen_param_count == 2 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN)
                {
                    bool _freeHud = LuaAPI.lua_toboolean(L, 2);
                    gen_to_be_invoked.DestroyComponent(_freeHud);
                    return 0;
                }
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached for counts other than 1 or 2, or for a non-boolean second argument.
            return LuaAPI.luaL_error(L, "invalid arguments to IUnitObject.DestroyComponent!");
        }

        /// <summary>
        /// Takes only the unit and calls DestroyObject.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_DestroyObject(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.DestroyObject();
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// propName from slot 2, read as a string, is passed to OnObjectPropertyChange.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnObjectPropertyChange(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                string _propName = LuaAPI.lua_tostring(L, 2);
                gen_to_be_invoked.OnObjectPropertyChange(_propName);
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Two OnMoving overloads: the full form with mode, orientation, destination, speed and
        /// jump speed, or the unit alone.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnMoving(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                int gen_param_count = LuaAPI.lua_gettop(L);
                // All five arguments are tested first: slots 2, 3, 5 and 6 must be Lua numbers,
                // and slot 4 must be convertible to Vector3. So unit:OnMoving(1, 90, pos, 5, 0),
                // with pos a Vector3, matches.
                if(gen_param_count == 6 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER && translator.Assignable<Vector3>(L, 4) && LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 6) == LuaTypes.LUA_TNUMBER)
                {
                    // imode is read as an integer, and the three floats are narrowed from double,
                    // so 5.5 stays exact and 0.1 becomes the nearest float.
                    int _imode = LuaAPI.xlua_tointeger(L, 2);
                    float _orient = (float)LuaAPI.lua_tonumber(L, 3);
                    Vector3 _vecDest;
                    translator.Get(L, 4, out _vecDest);
                    float _speed = (float)LuaAPI.lua_tonumber(L, 5);
                    float _jumpSpeed = (float)LuaAPI.lua_tonumber(L, 6);
                    gen_to_be_invoked.OnMoving(_imode, _orient, _vecDest, _speed, _jumpSpeed);
                    return 0;
                }
                // The unit alone selects the parameterless overload. Any other count, such as four
                // arguments, falls through to the error.
                if(gen_param_count == 1)
                {
                    gen_to_be_invoked.OnMoving();
                    return 0;
                }
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to IUnitObject.OnMoving!");
        }

        /// <summary>
        /// Two OnLocation overloads: a target Vector3 plus an orientation, or the unit alone.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnLocation(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                int gen_param_count = LuaAPI.lua_gettop(L);
                // Slot 2 must be convertible to Vector3 and slot 3 must be a number, so
                // unit:OnLocation(pos, 180) passes orient = 180.
                if(gen_param_count == 3 && translator.Assignable<Vector3>(L, 2) && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER)
                {
                    Vector3 _target;
                    translator.Get(L, 2, out _target);
                    float _orient = (float)LuaAPI.lua_tonumber(L, 3);
                    gen_to_be_invoked.OnLocation(_target, _orient);
                    return 0;
                }
                // The unit alone selects the parameterless OnLocation.
                if(gen_param_count == 1)
                {
                    gen_to_be_invoked.OnLocation();
                    return 0;
                }
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to IUnitObject.OnLocation!");
        }

        /// <summary>
        /// Two ShowBloodNumber overloads: num alone, or num plus type, both integers.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_ShowBloodNumber(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                int gen_param_count = LuaAPI.lua_gettop(L);
                // num must be a Lua number. A numeric string such as "50" fails lua_type and is
                // rejected here, even though xlua_tointeger could convert it.
                if(gen_param_count == 2 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)
                {
                    int _num = LuaAPI.xlua_tointeger(L, 2);
                    gen_to_be_invoked.ShowBloodNumber(_num);
                    return 0;
                }
                // Both slots must be numbers, so unit:ShowBloodNumber(50, 2) passes (50, 2).
                if(gen_param_count == 3 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER)
                {
                    int _num = LuaAPI.xlua_tointeger(L, 2);
                    int _type = LuaAPI.xlua_tointeger(L, 3);
                    gen_to_be_invoked.ShowBloodNumber(_num, _type);
                    return 0;
                }
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached for other counts or for non-number arguments.
            return LuaAPI.luaL_error(L, "invalid arguments to IUnitObject.ShowBloodNumber!");
        }

        /// <summary>
        /// Start of the Add... wrappers that run through AddAutoFightBase. Each takes only the
        /// unit, calls the member of the same name, and returns nothing. No order between them is
        /// enforced here.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_AddMoveBase(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.AddMoveBase();
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Takes only the unit and calls AddAnimator.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_AddAnimator(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.AddAnimator();
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Takes only the unit and calls AddAudioListener.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_AddAudioListener(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.AddAudioListener();
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Takes only the unit and calls AddFSMBase.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_AddFSMBase(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.AddFSMBase();
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Takes only the unit and calls AddSkillBase.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_AddSkillBase(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.AddSkillBase();
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Takes only the unit and calls AddFightBase.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_AddFightBase(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.AddFightBase();
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Takes only the unit and calls AddScriptAnimBase.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_AddScriptAnimBase(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.AddScriptAnimBase();
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Takes only the unit and calls AddBuffBase.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_AddBuffBase(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.AddBuffBase();
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Takes only the unit and calls AddAttachmentBase.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_AddAttachmentBase(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.AddAttachmentBase();
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Takes only the unit and calls AddArrowAIMIKBase.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_AddArrowAIMIKBase(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.AddArrowAIMIKBase();
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Takes only the unit and calls AddWeaponBase.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_AddWeaponBase(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.AddWeaponBase();
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Takes only the unit and calls AddLiveBase.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_AddLiveBase(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.AddLiveBase();
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Last Add... wrapper: takes only the unit and calls AddAutoFightBase.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_AddAutoFightBase(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.AddAutoFightBase();
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// flag is read by truthiness, so unit:SetPKFlag(0) passes true, because 0 is truthy in
        /// Lua.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetPKFlag(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                bool _flag = LuaAPI.lua_toboolean(L, 2);
                gen_to_be_invoked.SetPKFlag(_flag);
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// camp from slot 2 is read with xlua_tointeger and passed to SetgroupPKCampFlag; a missing
        /// camp passes 0.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetgroupPKCampFlag(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                int _camp = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_invoked.SetgroupPKCampFlag(_camp);
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// camp from slot 2 is read with xlua_tointeger and passed to SetTeamPKCampFlag, in the
        /// same way as the group variant.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetTeamPKCampFlag(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                int _camp = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_invoked.SetTeamPKCampFlag(_camp);
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Two RegistPropChange overloads: a name plus an OnPropChange callback, with an optional
        /// boolean first flag.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_RegistPropChange(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                int gen_param_count = LuaAPI.lua_gettop(L);
                // propName may be nil or a string, and slot 3 must be assignable to
                // IUnitObject.OnPropChange. unit:RegistPropChange("Level", fn), with fn a Lua
                // function, matches this branch.
                if(gen_param_count == 3 && (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING) && translator.Assignable<IUnitObject.OnPropChange>(L, 3))
                {
                    string _strPropName = LuaAPI.lua_tostring(L, 2);
                    IUnitObject.OnPropChange _onPropChange;
                    translator.Get(L, 3, out _onPropChange);
                    gen_to_be_invoked.RegistPropChange(_strPropName, _onPropChange);
                    return 0;
                }
                // Same tests plus a real boolean in slot 4. unit:RegistPropChange("Level", fn, 1)
                // fails because 1 is not a boolean.
                if(gen_param_count == 4 && (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING) && translator.Assignable<IUnitObject.OnPropChange>(L, 3) && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN)
                {
                    string _strPropName = LuaAPI.lua_tostring(L, 2);
                    IUnitObject.OnPropChange _onPropChange;
                    translator.Get(L, 3, out _onPropChange);
                    bool _first = LuaAPI.lua_toboolean(L, 4);
                    gen_to_be_invoked.RegistPropChange(_strPropName, _onPropChange, _first);
                    return 0;
                }
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached for counts other than 3 or 4, or for any failed type test.
            return LuaAPI.luaL_error(L, "invalid arguments to IUnitObject.RegistPropChange!");
        }

        /// <summary>
        /// No type tests here. Slot 2 becomes the name and slot 3 is converted to OnPropChange,
        /// then both are passed to UnRegistPropChange.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_UnRegistPropChange(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                string _strPropName = LuaAPI.lua_tostring(L, 2);
                IUnitObject.OnPropChange _onPropChange;
                translator.Get(L, 3, out _onPropChange);
                gen_to_be_invoked.UnRegistPropChange(_strPropName, _onPropChange);
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Despite the name, this is a void call. It reads slot 2 by truthiness and returns nothing
        /// to Lua.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_IsLeader(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                bool _val = LuaAPI.lua_toboolean(L, 2);
                gen_to_be_invoked.IsLeader(_val);
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// type from slot 2 is read with xlua_tointeger and passed to ChangeTeam.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_ChangeTeam(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                int _type = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_invoked.ChangeTeam(_type);
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// state from slot 2 is read with xlua_tointeger and passed to FightRelationChange.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_FightRelationChange(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                int _state = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_invoked.FightRelationChange(_state);
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// propName from slot 2 is passed to OnLevelChange, in the same shape as the
        /// property-change wrappers above.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnLevelChange(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                string _propName = LuaAPI.lua_tostring(L, 2);
                gen_to_be_invoked.OnLevelChange(_propName);
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Takes only the unit and calls PlayFastRunEffect.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_PlayFastRunEffect(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.PlayFastRunEffect();
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// The translator converts slot 2 to a LinkNpcManager, which is then passed to BLinkTo.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_BLinkTo(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LinkNpcManager _data;
                translator.Get(L, 2, out _data);
                gen_to_be_invoked.BLinkTo(_data);
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Three BLinkObjMove overloads, told apart by a count of 3, 4 or 5: position and speed,
        /// then an optional bPlayMove, then an optional bChangeOrient.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_BLinkObjMove(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                int gen_param_count = LuaAPI.lua_gettop(L);
                // nextPos must be convertible to Vector3 and speed must be a number; speed is
                // narrowed to float.
                if(gen_param_count == 3 && translator.Assignable<Vector3>(L, 2) && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER)
                {
                    Vector3 _nextPos;
                    translator.Get(L, 2, out _nextPos);
                    float _speed = (float)LuaAPI.lua_tonumber(L, 3);
                    gen_to_be_invoked.BLinkObjMove(_nextPos, _speed);
                    return 0;
                }
                // Adds bPlayMove, which must be a real boolean; a number in slot 4 fails here.
                if(gen_param_count == 4 && translator.Assignable<Vector3>(L, 2) && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN)
                {
                    Vector3 _nextPos;
                    translator.Get(L, 2, out _nextPos);
                    float _speed = (float)LuaAPI.lua_tonumber(L, 3);
                    bool _bPlayMove = LuaAPI.lua_toboolean(L, 4);
                    gen_to_be_invoked.BLinkObjMove(_nextPos, _speed, _bPlayMove);
                    return 0;
                }
                // Adds bChangeOrient, also a real boolean. unit:BLinkObjMove(pos, 3, true, false)
                // passes (pos, 3, true, false).
                if(gen_param_count == 5 && translator.Assignable<Vector3>(L, 2) && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN && LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TBOOLEAN)
                {
                    Vector3 _nextPos;
                    translator.Get(L, 2, out _nextPos);
                    float _speed = (float)LuaAPI.lua_tonumber(L, 3);
                    bool _bPlayMove = LuaAPI.lua_toboolean(L, 4);
                    bool _bChangeOrient = LuaAPI.lua_toboolean(L, 5);
                    gen_to_be_invoked.BLinkObjMove(_nextPos, _speed, _bPlayMove, _bChangeOrient);
                    return 0;
                }
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached for counts outside 3 to 5 or for a failed type test.
            return LuaAPI.luaL_error(L, "invalid arguments to IUnitObject.BLinkObjMove!");
        }

        /// <summary>
        /// The translator converts slot 2 to a Quaternion; there is no type test first.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_BLinkObjRotation(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                Quaternion _Rotation;
                translator.Get(L, 2, out _Rotation);
                gen_to_be_invoked.BLinkObjRotation(_Rotation);
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Single signature with no type tests. Slot 2 is converted to a Vector3 and slot 3 is
        /// narrowed to float, so a missing orientation passes 0.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_BLinkObjOnLocation(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                Vector3 _vecDest;
                translator.Get(L, 2, out _vecDest);
                float _orient = (float)LuaAPI.lua_tonumber(L, 3);
                gen_to_be_invoked.BLinkObjOnLocation(_vecDest, _orient);
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Converts slot 2 to an ObjID and pushes the LinkNpcManager that GetLinkObj returns as the
        /// single result; a null result reaches Lua as nil.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetLinkObj(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                ObjID _objId;
                translator.Get(L, 2, out _objId);
                LinkNpcManager gen_ret = gen_to_be_invoked.GetLinkObj(_objId);
                translator.Push(L, gen_ret);
                return 1;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Same shape as the GetLinkObj wrapper, pushing the result of GetTargetLinkObj.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetTargetLinkObj(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                ObjID _objId;
                translator.Get(L, 2, out _objId);
                LinkNpcManager gen_ret = gen_to_be_invoked.GetTargetLinkObj(_objId);
                translator.Push(L, gen_ret);
                return 1;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Takes only the unit and calls SetPickUpObj.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetPickUpObj(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.SetPickUpObj();
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Takes only the unit and calls SetPubDown.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetPubDown(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.SetPubDown();
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// camp is narrowed from the Lua integer to a byte before ShowSupman runs.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_ShowSupman(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                // In the default unchecked context the cast keeps only the low 8 bits, so 300
                // arrives as 44 and -1 as 255.
                byte _camp = (byte)LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_invoked.ShowSupman(_camp);
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Takes only the unit and calls HideSupman.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_HideSupman(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.HideSupman();
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Takes only the unit and calls UpdateShadowCircleScale.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_UpdateShadowCircleScale(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.UpdateShadowCircleScale();
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Getters follow. When Lua reads unit.ModelObject, the unit arrives in slot 1 and the
        /// value is pushed. The return 1 after the try runs only when no exception was caught.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_ModelObject(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                // A GameObject is pushed as a reference to the same Unity object; null arrives in
                // Lua as nil.
                translator.Push(L, gen_to_be_invoked.ModelObject);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes the Transform member as a reference to the same Unity object; null arrives as
        /// nil.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Transform(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.Transform);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// LastAutoFightPos is pushed as a Vector3 value through PushUnityEngineVector3, so Lua
        /// gets a copy that it can change without affecting the member.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_LastAutoFightPos(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                translator.PushUnityEngineVector3(L, gen_to_be_invoked.LastAutoFightPos);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Position is a Vector3 copy. To move the unit from Lua, assign a whole vector to
        /// unit.Position through the setter; changing the x of a read value changes only the copy.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Position(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                translator.PushUnityEngineVector3(L, gen_to_be_invoked.Position);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Scale is pushed as a Vector3 copy, like Position.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Scale(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                translator.PushUnityEngineVector3(L, gen_to_be_invoked.Scale);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Rotation goes through the general Push, not the Vector3 fast path, but as a struct it
        /// still reaches Lua as a copy.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Rotation(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.Rotation);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// MiniPositionX is pushed as a Lua string, not a number; a null string arrives as nil.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_MiniPositionX(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.MiniPositionX);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// MiniPositionZ is pushed as a Lua string, like MiniPositionX.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_MiniPositionZ(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.MiniPositionZ);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// DataObject is pushed with the general Push; the matching setter further down takes an
        /// IGameSceneObj.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_DataObject(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.DataObject);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Index is pushed as a Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Index(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.Index);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Ident is pushed with the general Push; the setter reads it back as a SysUtils.ObjID.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Ident(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.Ident);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// ModelId is pushed as a string. The matching setter converts numbers to text, so after
        /// unit.ModelId = 1001 this getter returns "1001".
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_ModelId(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.ModelId);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// ConfigId is pushed as a 64-bit integer, so an id above 2^53, such as 9007199254740993,
        /// keeps every digit, which a double would not.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_ConfigId(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushint64(L, gen_to_be_invoked.ConfigId);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// ChangeResource is pushed as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_ChangeResource(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.ChangeResource);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Layer is pushed as a Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Layer(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.Layer);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// IsDestroyed is pushed as a boolean. The setter further down also lets Lua write it.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_IsDestroyed(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsDestroyed);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// shader is pushed as a reference to the Shader object; the setter takes a
        /// UnityEngine.Shader.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_shader(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.shader);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// guideEffect is pushed as a GameObject reference, or nil when it is null.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_guideEffect(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.guideEffect);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// mIsArrow is pushed as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_mIsArrow(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.mIsArrow);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// ChangeResourceScale is pushed as a Vector3 copy.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_ChangeResourceScale(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                translator.PushUnityEngineVector3(L, gen_to_be_invoked.ChangeResourceScale);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// UnitType is pushed as a Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_UnitType(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.UnitType);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Start of the component getters, AnimatorComponent through LiveComponent. Each pushes a
        /// reference to the component the unit holds, and the matching setters further down replace
        /// it.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_AnimatorComponent(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.AnimatorComponent);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes FightComponent as a reference, nil when unset.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_FightComponent(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.FightComponent);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes SkillComponent as a reference, nil when unset.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_SkillComponent(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.SkillComponent);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes BuffComponent as a reference, nil when unset.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_BuffComponent(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.BuffComponent);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes AutoFightComponent as a reference, nil when unset.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_AutoFightComponent(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.AutoFightComponent);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes MoveComponent as a reference, nil when unset.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_MoveComponent(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.MoveComponent);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes FSMComponent as a reference, nil when unset.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_FSMComponent(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.FSMComponent);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes HudComponent; its setter converts to the HUD type.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_HudComponent(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.HudComponent);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes ScriptAnimCompnent, named exactly as the C# member.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_ScriptAnimCompnent(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.ScriptAnimCompnent);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes AttachmentComponent as a reference, nil when unset.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_AttachmentComponent(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.AttachmentComponent);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes ArrowAIMComponent as a reference, nil when unset.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_ArrowAIMComponent(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.ArrowAIMComponent);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes WeaponComponent as a reference, nil when unset.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_WeaponComponent(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.WeaponComponent);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Last component getter: pushes LiveComponent.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_LiveComponent(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.LiveComponent);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// HeadPoint is pushed as a Transform reference.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_HeadPoint(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.HeadPoint);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// HeadPointLocalPos is pushed as a Vector3 copy; write it back through the setter to
        /// change it.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_HeadPointLocalPos(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                translator.PushUnityEngineVector3(L, gen_to_be_invoked.HeadPointLocalPos);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// ModelHeadPoint is pushed as a Transform reference.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_ModelHeadPoint(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.ModelHeadPoint);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// HitPoint is pushed as a Transform reference.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_HitPoint(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.HitPoint);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes the List&lt;Transform&gt; member as one object, a reference to the list itself,
        /// not its elements one by one; the setter below takes a List&lt;Transform&gt;.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_WorldBossHitPoint(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.WorldBossHitPoint);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// CarryPoint is pushed as a Transform reference.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_CarryPoint(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.CarryPoint);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// LiftPoint is pushed as a Transform reference.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_LiftPoint(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.LiftPoint);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// BossHurtPoint is pushed with the general Push; this code defines no setter for it.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_BossHurtPoint(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.BossHurtPoint);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// EmitTransform is pushed with the general Push; this code defines no setter for it.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_EmitTransform(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.EmitTransform);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// TalkCameraPoint is pushed with the general Push, and only a getter is defined here.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_TalkCameraPoint(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.TalkCameraPoint);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// CanGatherEffect is pushed with the general Push, and only a getter is defined here.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_CanGatherEffect(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.CanGatherEffect);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// mParabolaDistance is pushed as a Lua number, a double.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_mParabolaDistance(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.mParabolaDistance);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// IsDead is pushed as a Lua boolean, so if unit.IsDead then tests it directly.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_IsDead(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsDead);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// IsKillBoss is pushed as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_IsKillBoss(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsKillBoss);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// IsBoss is pushed as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_IsBoss(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsBoss);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// IsRole is pushed as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_IsRole(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsRole);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// IsPlayer is pushed as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_IsPlayer(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsPlayer);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// IsNpc is pushed as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_IsNpc(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsNpc);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// IsTrajactoryNpcObject is pushed as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_IsTrajactoryNpcObject(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsTrajactoryNpcObject);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// IsComputeCollision is pushed as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_IsComputeCollision(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsComputeCollision);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// isCollider is pushed as a Lua boolean; Lua field names are case sensitive, so it must be
        /// written with a lower-case i.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_isCollider(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.isCollider);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// hasCollision is pushed as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_hasCollision(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.hasCollision);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// npcConfigData is pushed with the general Push; nil when null.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_npcConfigData(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.npcConfigData);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// IsMoving is pushed as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_IsMoving(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsMoving);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// IsAnimatorMoving is pushed as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_IsAnimatorMoving(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsAnimatorMoving);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// IsFindingPath and mIsFindingPath are separate Lua fields, because Lua names are case
        /// sensitive; among these callbacks only mIsFindingPath has a setter.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_IsFindingPath(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsFindingPath);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// LastAutoFight is pushed as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_LastAutoFight(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.LastAutoFight);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// cgStatus is pushed as an integer, not a boolean, so Lua must compare it with a number.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_cgStatus(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.cgStatus);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// IsGathering is pushed as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_IsGathering(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsGathering);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// saStatus is pushed as a Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_saStatus(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.saStatus);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// IsCopy is pushed as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_IsCopy(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsCopy);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// CurrentMotionMode is pushed with the general Push.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_CurrentMotionMode(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.CurrentMotionMode);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// CopyMovePos is pushed as a Vector3 copy.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_CopyMovePos(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                translator.PushUnityEngineVector3(L, gen_to_be_invoked.CopyMovePos);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// isCarryState is pushed as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_isCarryState(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.isCarryState);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// isMoveBox is pushed as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_isMoveBox(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.isMoveBox);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// isLiftState is pushed as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_isLiftState(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.isLiftState);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// mIsCarrier is pushed as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_mIsCarrier(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.mIsCarrier);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// mSitDownState is pushed as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_mSitDownState(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.mSitDownState);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// WaitSitDown is a different Lua field from mWaitSitDown further down; only the m-prefixed
        /// one has a setter here.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_WaitSitDown(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.WaitSitDown);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// IsShowSpeakUI is pushed as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_IsShowSpeakUI(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsShowSpeakUI);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// IsPlayEffect is pushed as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_IsPlayEffect(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsPlayEffect);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// IsTransfer is pushed as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_IsTransfer(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsTransfer);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// CanTransfer is pushed as an integer. Every integer, 0 included, is truthy in Lua, so if
        /// unit.CanTransfer then is always taken; compare with a number instead.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_CanTransfer(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.CanTransfer);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// PlayerStateShowWill is pushed as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_PlayerStateShowWill(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.PlayerStateShowWill);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// ClientGathering is pushed as an integer, so the same truthiness caution as CanTransfer
        /// applies.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_ClientGathering(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.ClientGathering);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// SelfVisible is pushed as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_SelfVisible(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.SelfVisible);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// mCurrentWill is pushed as a Lua number.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_mCurrentWill(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.mCurrentWill);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// mMaxWill is pushed as a Lua number.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_mMaxWill(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.mMaxWill);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// mWillRate is pushed as a Lua number.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_mWillRate(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.mWillRate);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// mShowWill is pushed as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_mShowWill(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.mShowWill);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// mWillAdding is pushed as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_mWillAdding(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.mWillAdding);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// NpcType is pushed as a Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_NpcType(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.NpcType);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Level is pushed as a Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Level(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.Level);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// MoveSpeed is pushed as a Lua number.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_MoveSpeed(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.MoveSpeed);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Job is pushed as a Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Job(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.Job);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Sex is pushed as a Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Sex(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.Sex);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// targetRotation is pushed with the general Push.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_targetRotation(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.targetRotation);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// FlowIsReach is pushed as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_FlowIsReach(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.FlowIsReach);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// FlowInStory is pushed as an integer, not a boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_FlowInStory(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.FlowInStory);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// LastWaitStoryTime is pushed as a 64-bit integer, so large values keep full precision.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_LastWaitStoryTime(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushint64(L, gen_to_be_invoked.LastWaitStoryTime);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Name is pushed as a string, nil when null.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Name(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.Name);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// ModelHeight is pushed as a Lua number.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_ModelHeight(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.ModelHeight);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Script is pushed as a string; the setter further down stores numbers as their text.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Script(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.Script);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// GroupPKCamp and groupPKCamp are separate Lua fields; among these callbacks only the
        /// lower-case one has a setter.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_GroupPKCamp(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.GroupPKCamp);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// TeamPKCamp and teamPKCamp are separate Lua fields; among these callbacks only the
        /// lower-case one has a setter.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_TeamPKCamp(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.TeamPKCamp);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// PKModel is pushed as a Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_PKModel(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.PKModel);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// PKOpponent is pushed as a 64-bit integer, which keeps ids above 2^53 exact.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_PKOpponent(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushint64(L, gen_to_be_invoked.PKOpponent);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// RGuid is pushed as a 64-bit integer. It is a separate Lua field from mRGuid, which is
        /// the one with a setter here.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_RGuid(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushint64(L, gen_to_be_invoked.RGuid);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Force is pushed as a Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Force(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.Force);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// TeamProtect is pushed as a Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_TeamProtect(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.TeamProtect);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// TeamID is pushed as a Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_TeamID(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.TeamID);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// GuildProtect is pushed as a Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_GuildProtect(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.GuildProtect);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// GuildGuid is pushed as a 64-bit integer, so every digit of a large id survives.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_GuildGuid(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushint64(L, gen_to_be_invoked.GuildGuid);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// PKStatus is pushed as a Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_PKStatus(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.PKStatus);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// GrayStatus is pushed as a Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_GrayStatus(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.GrayStatus);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// mWorldWarCamp is pushed as a Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_mWorldWarCamp(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.mWorldWarCamp);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// mWorldWarTeamStatus is pushed as a Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_mWorldWarTeamStatus(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.mWorldWarTeamStatus);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// mChargeStatus is pushed as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_mChargeStatus(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.mChargeStatus);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// mWorldPkFlag is pushed as an integer, not a boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_mWorldPkFlag(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.mWorldPkFlag);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// LookAtPoint is pushed with the general Push; the setter takes a UnityEngine.Transform.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_LookAtPoint(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.LookAtPoint);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// JumpStep1Speed is pushed as a Lua number; its setter narrows incoming values to float.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_JumpStep1Speed(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.JumpStep1Speed);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// JumpStep1SpeedAdd is pushed as a Lua number.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_JumpStep1SpeedAdd(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.JumpStep1SpeedAdd);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// JumpStep2Speed is pushed as a Lua number.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_JumpStep2Speed(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.JumpStep2Speed);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// JumpStep2SpeedAdd is pushed as a Lua number.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_JumpStep2SpeedAdd(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.JumpStep2SpeedAdd);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// JumpSpeed is pushed as a Lua number.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_JumpSpeed(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.JumpSpeed);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// JumpSpeedAdd is pushed as a Lua number.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_JumpSpeedAdd(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.JumpSpeedAdd);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// AutoFight is pushed as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_AutoFight(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.AutoFight);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// FindingPaths is pushed with the general Push, and only a getter is defined here.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_FindingPaths(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.FindingPaths);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// mConfig is pushed as a 64-bit integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_mConfig(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushint64(L, gen_to_be_invoked.mConfig);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// mIsFastRun is pushed as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_mIsFastRun(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.mIsFastRun);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// ChangeModelState is pushed as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_ChangeModelState(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.ChangeModelState);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// linkObj is pushed with the general Push; its setter takes a LinkNpcManager.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_linkObj(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.linkObj);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// characterContrlData is pushed with the general Push; the setter takes a
        /// GameDefine.CharacterControllData.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_characterContrlData(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.characterContrlData);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// bLinkNpcList is pushed as one object, a reference to the list; the setter takes a
        /// List&lt;LinkNpcManager&gt;.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_bLinkNpcList(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.bLinkNpcList);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// MoveAni is pushed as a string. The SetMoveAni wrapper near the top also takes a string,
        /// while this getter only reads the member.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_MoveAni(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.MoveAni);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// mIsFindingPath is pushed as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_mIsFindingPath(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.mIsFindingPath);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// mIsStop2Motion is pushed as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_mIsStop2Motion(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.mIsStop2Motion);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// mWaitSitDown is pushed as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_mWaitSitDown(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.mWaitSitDown);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// mWillFrameAdd is pushed as a Lua number; its setter narrows to float.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_mWillFrameAdd(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.mWillFrameAdd);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// mCollisionSize is pushed as a Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_mCollisionSize(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.mCollisionSize);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// mIsDynamicCollision is pushed as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_mIsDynamicCollision(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.mIsDynamicCollision);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// XName is pushed as a string, nil when null.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_XName(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.XName);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// RotateLerpValue is pushed as a Lua number; its setter narrows to float.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_RotateLerpValue(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.RotateLerpValue);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// groupPKCamp is pushed as a Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_groupPKCamp(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.groupPKCamp);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// mSFCamp is pushed as a Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_mSFCamp(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.mSFCamp);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// teamPKCamp is pushed as a Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_teamPKCamp(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.teamPKCamp);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// mLeaderID is pushed as a 64-bit integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_mLeaderID(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushint64(L, gen_to_be_invoked.mLeaderID);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// mRGuid is pushed as a 64-bit integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_mRGuid(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushint64(L, gen_to_be_invoked.mRGuid);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// mFollowGuid is pushed as a 64-bit integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_mFollowGuid(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushint64(L, gen_to_be_invoked.mFollowGuid);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// mWorldSealEffect is pushed as a GameObject reference, nil when null.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_mWorldSealEffect(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.mWorldSealEffect);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// mFashionID is pushed as a Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_mFashionID(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.mFashionID);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// mFashionSuit is pushed as a Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_mFashionSuit(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.mFashionSuit);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// mFashionParts is pushed as one List&lt;int&gt; object, not as a Lua table, so Lua
        /// indexes it through the list's own members.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_mFashionParts(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.mFashionParts);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// mJewelryParts is pushed as one List&lt;int&gt; object, like mFashionParts.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_mJewelryParts(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.mJewelryParts);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// mFashionColor is pushed as a string.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_mFashionColor(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.mFashionColor);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// matFashionColor is pushed as a Material reference.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_matFashionColor(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.matFashionColor);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// ObjectID is pushed as a string, not a number.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_ObjectID(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.ObjectID);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// mLookAtTransform is pushed as a Transform reference.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_mLookAtTransform(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.mLookAtTransform);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// tryMoveTarget is pushed as a Vector3 copy.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_tryMoveTarget(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                translator.PushUnityEngineVector3(L, gen_to_be_invoked.tryMoveTarget);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// CanMoveHeight is pushed as a Lua number.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_CanMoveHeight(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.CanMoveHeight);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// linkListener is pushed with the general Push; the setter takes an
        /// IUnitObject.LinkListener.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_linkListener(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.linkListener);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// linkToListener is pushed with the general Push, in the same shape as linkListener.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_linkToListener(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_invoked = (IUnitObject)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.linkToListener);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Setters follow. For unit.ModelObject = go, the unit arrives in slot 1 and the new value
        /// in slot 2; nothing is pushed, so 0 is returned after the try.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_ModelObject(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                GameObject gen_value;
                // The translator converts slot 2 to a GameObject before the assignment.
                translator.Get(L, 2, out gen_value);
                gen_to_be_set.ModelObject = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is converted to a Transform and assigned.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Transform(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                Transform gen_value;
                translator.Get(L, 2, out gen_value);
                gen_to_be_set.Transform = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is converted to a Vector3 and stored as a whole. Because the getter hands out a
        /// copy, this setter is how Lua changes LastAutoFightPos.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_LastAutoFightPos(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                Vector3 gen_value;
                translator.Get(L, 2, out gen_value);
                gen_to_be_set.LastAutoFightPos = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Assigning a whole Vector3 here is how Lua moves the unit; editing a field of a value
        /// read from the getter changes only Lua's copy.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Position(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                Vector3 gen_value;
                translator.Get(L, 2, out gen_value);
                gen_to_be_set.Position = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is converted to a Vector3 and stored as Scale.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Scale(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                Vector3 gen_value;
                translator.Get(L, 2, out gen_value);
                gen_to_be_set.Scale = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is converted to a Quaternion and stored as Rotation.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Rotation(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                Quaternion gen_value;
                translator.Get(L, 2, out gen_value);
                gen_to_be_set.Rotation = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is converted to IGameSceneObj and stored as DataObject.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_DataObject(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                IGameSceneObj gen_value;
                translator.Get(L, 2, out gen_value);
                gen_to_be_set.DataObject = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is read with xlua_tointeger, so unit.Index = 3 stores 3 and a non-numeric value
        /// stores 0.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Index(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.Index = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is converted to a SysUtils.ObjID and stored as Ident.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Ident(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                SysUtils.ObjID gen_value;
                translator.Get(L, 2, out gen_value);
                gen_to_be_set.Ident = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// unit.ModelId = 1001 stores "1001", and unit.ModelId = nil stores null.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_ModelId(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                string gen_value = LuaAPI.lua_tostring(L, 2);
                gen_to_be_set.ModelId = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is read with lua_toint64, so a 64-bit id keeps full precision.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_ConfigId(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                long gen_value = LuaAPI.lua_toint64(L, 2);
                gen_to_be_set.ConfigId = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// ChangeResource follows Lua truthiness: 0 stores true, and only nil or false store false.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_ChangeResource(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                bool gen_value = LuaAPI.lua_toboolean(L, 2);
                gen_to_be_set.ChangeResource = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is read with xlua_tointeger and stored as Layer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Layer(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.Layer = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// unit.IsDestroyed = 0 stores true, because 0 is truthy in Lua.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_IsDestroyed(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                bool gen_value = LuaAPI.lua_toboolean(L, 2);
                gen_to_be_set.IsDestroyed = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is converted to a UnityEngine.Shader and stored.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_shader(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                UnityEngine.Shader gen_value;
                translator.Get(L, 2, out gen_value);
                gen_to_be_set.shader = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is converted to a GameObject and stored as guideEffect.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_guideEffect(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                GameObject gen_value;
                translator.Get(L, 2, out gen_value);
                gen_to_be_set.guideEffect = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// mIsArrow follows Lua truthiness through lua_toboolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_mIsArrow(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                bool gen_value = LuaAPI.lua_toboolean(L, 2);
                gen_to_be_set.mIsArrow = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is converted to a Vector3 and stored as ChangeResourceScale.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_ChangeResourceScale(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                Vector3 gen_value;
                translator.Get(L, 2, out gen_value);
                gen_to_be_set.ChangeResourceScale = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Start of the component setters, which run through LiveComponent. Each converts slot 2 to
        /// the member's component type and replaces the reference the unit holds.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_AnimatorComponent(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                AnimatorComponent gen_value;
                translator.Get(L, 2, out gen_value);
                gen_to_be_set.AnimatorComponent = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is converted to FightComponent and stored.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_FightComponent(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                FightComponent gen_value;
                translator.Get(L, 2, out gen_value);
                gen_to_be_set.FightComponent = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is converted to SkillComponent and stored.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_SkillComponent(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                SkillComponent gen_value;
                translator.Get(L, 2, out gen_value);
                gen_to_be_set.SkillComponent = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is converted to BuffComponent and stored.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_BuffComponent(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                BuffComponent gen_value;
                translator.Get(L, 2, out gen_value);
                gen_to_be_set.BuffComponent = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is converted to AutoFightComponent and stored.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_AutoFightComponent(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                AutoFightComponent gen_value;
                translator.Get(L, 2, out gen_value);
                gen_to_be_set.AutoFightComponent = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is converted to MoveComponent and stored.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_MoveComponent(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                MoveComponent gen_value;
                translator.Get(L, 2, out gen_value);
                gen_to_be_set.MoveComponent = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is converted to FSMComponent and stored.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_FSMComponent(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                FSMComponent gen_value;
                translator.Get(L, 2, out gen_value);
                gen_to_be_set.FSMComponent = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// HudComponent's type is HUD, so slot 2 is converted to HUD before it is stored.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_HudComponent(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                HUD gen_value;
                translator.Get(L, 2, out gen_value);
                gen_to_be_set.HudComponent = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is converted to ScriptAnimCompnent and stored.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_ScriptAnimCompnent(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                ScriptAnimCompnent gen_value;
                translator.Get(L, 2, out gen_value);
                gen_to_be_set.ScriptAnimCompnent = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is converted to AttachmentComponent and stored.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_AttachmentComponent(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                AttachmentComponent gen_value;
                translator.Get(L, 2, out gen_value);
                gen_to_be_set.AttachmentComponent = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is converted to ArrowAIMComponent and stored.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_ArrowAIMComponent(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                ArrowAIMComponent gen_value;
                translator.Get(L, 2, out gen_value);
                gen_to_be_set.ArrowAIMComponent = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is converted to WeaponComponent and stored.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_WeaponComponent(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                WeaponComponent gen_value;
                translator.Get(L, 2, out gen_value);
                gen_to_be_set.WeaponComponent = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Last component setter: slot 2 is converted to LiveComponent and stored.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_LiveComponent(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                LiveComponent gen_value;
                translator.Get(L, 2, out gen_value);
                gen_to_be_set.LiveComponent = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is converted to a Transform and stored as HeadPoint.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_HeadPoint(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                Transform gen_value;
                translator.Get(L, 2, out gen_value);
                gen_to_be_set.HeadPoint = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is converted to a Vector3 and stored as HeadPointLocalPos.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_HeadPointLocalPos(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                Vector3 gen_value;
                translator.Get(L, 2, out gen_value);
                gen_to_be_set.HeadPointLocalPos = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is converted to a Transform and stored as ModelHeadPoint.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_ModelHeadPoint(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                Transform gen_value;
                translator.Get(L, 2, out gen_value);
                gen_to_be_set.ModelHeadPoint = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is converted to a Transform and stored as HitPoint.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_HitPoint(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                Transform gen_value;
                translator.Get(L, 2, out gen_value);
                gen_to_be_set.HitPoint = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// The translator converts slot 2 to a List&lt;Transform&gt;, and the whole member is
        /// replaced rather than its elements.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_WorldBossHitPoint(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                List<Transform> gen_value;
                translator.Get(L, 2, out gen_value);
                gen_to_be_set.WorldBossHitPoint = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is converted to a Transform and stored as CarryPoint.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_CarryPoint(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                Transform gen_value;
                translator.Get(L, 2, out gen_value);
                gen_to_be_set.CarryPoint = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is converted to a Transform and stored as LiftPoint.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_LiftPoint(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                Transform gen_value;
                translator.Get(L, 2, out gen_value);
                gen_to_be_set.LiftPoint = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Script is read with lua_tostring, so a number is stored as its text and nil is stored as
        /// null.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Script(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                string gen_value = LuaAPI.lua_tostring(L, 2);
                gen_to_be_set.Script = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is read with xlua_tointeger and stored as mWorldWarCamp.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_mWorldWarCamp(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.mWorldWarCamp = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is read with xlua_tointeger and stored as mWorldWarTeamStatus.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_mWorldWarTeamStatus(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.mWorldWarTeamStatus = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// mChargeStatus follows Lua truthiness; 0 stores true.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_mChargeStatus(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                bool gen_value = LuaAPI.lua_toboolean(L, 2);
                gen_to_be_set.mChargeStatus = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is read with xlua_tointeger, so a missing value stores 0.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_mWorldPkFlag(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.mWorldPkFlag = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is converted to a UnityEngine.Transform and stored as LookAtPoint.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_LookAtPoint(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                UnityEngine.Transform gen_value;
                translator.Get(L, 2, out gen_value);
                gen_to_be_set.LookAtPoint = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// The Lua double is narrowed to float, so 0.1 becomes the nearest float and a value such
        /// as 1e40 becomes infinity.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_JumpStep1Speed(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                float gen_value = (float)LuaAPI.lua_tonumber(L, 2);
                gen_to_be_set.JumpStep1Speed = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is narrowed from double to float and stored as JumpStep1SpeedAdd.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_JumpStep1SpeedAdd(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                float gen_value = (float)LuaAPI.lua_tonumber(L, 2);
                gen_to_be_set.JumpStep1SpeedAdd = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is narrowed from double to float and stored as JumpStep2Speed.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_JumpStep2Speed(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                float gen_value = (float)LuaAPI.lua_tonumber(L, 2);
                gen_to_be_set.JumpStep2Speed = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is narrowed from double to float and stored as JumpStep2SpeedAdd.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_JumpStep2SpeedAdd(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                float gen_value = (float)LuaAPI.lua_tonumber(L, 2);
                gen_to_be_set.JumpStep2SpeedAdd = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is narrowed from double to float and stored as JumpSpeed.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_JumpSpeed(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                float gen_value = (float)LuaAPI.lua_tonumber(L, 2);
                gen_to_be_set.JumpSpeed = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is narrowed from double to float and stored as JumpSpeedAdd.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_JumpSpeedAdd(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                float gen_value = (float)LuaAPI.lua_tonumber(L, 2);
                gen_to_be_set.JumpSpeedAdd = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is read with lua_toint64 and stored as mConfig.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_mConfig(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                long gen_value = LuaAPI.lua_toint64(L, 2);
                gen_to_be_set.mConfig = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// mIsFastRun follows Lua truthiness through lua_toboolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_mIsFastRun(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                bool gen_value = LuaAPI.lua_toboolean(L, 2);
                gen_to_be_set.mIsFastRun = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// ChangeModelState follows Lua truthiness through lua_toboolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_ChangeModelState(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                bool gen_value = LuaAPI.lua_toboolean(L, 2);
                gen_to_be_set.ChangeModelState = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is converted to a LinkNpcManager and stored as linkObj.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_linkObj(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                LinkNpcManager gen_value;
                translator.Get(L, 2, out gen_value);
                gen_to_be_set.linkObj = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is converted to a GameDefine.CharacterControllData and stored.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_characterContrlData(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                GameDefine.CharacterControllData gen_value;
                translator.Get(L, 2, out gen_value);
                gen_to_be_set.characterContrlData = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is converted to a List&lt;LinkNpcManager&gt;, and the whole list is replaced.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_bLinkNpcList(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                List<LinkNpcManager> gen_value;
                translator.Get(L, 2, out gen_value);
                gen_to_be_set.bLinkNpcList = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Assigns MoveAni directly from slot 2 read as a string, separately from the SetMoveAni
        /// method wrapper.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_MoveAni(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                string gen_value = LuaAPI.lua_tostring(L, 2);
                gen_to_be_set.MoveAni = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// mIsFindingPath follows Lua truthiness through lua_toboolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_mIsFindingPath(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                bool gen_value = LuaAPI.lua_toboolean(L, 2);
                gen_to_be_set.mIsFindingPath = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// mIsStop2Motion follows Lua truthiness through lua_toboolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_mIsStop2Motion(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                bool gen_value = LuaAPI.lua_toboolean(L, 2);
                gen_to_be_set.mIsStop2Motion = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// mWaitSitDown follows Lua truthiness; WaitSitDown is a separate, read-only field here.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_mWaitSitDown(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                bool gen_value = LuaAPI.lua_toboolean(L, 2);
                gen_to_be_set.mWaitSitDown = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is narrowed from double to float and stored as mWillFrameAdd.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_mWillFrameAdd(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                float gen_value = (float)LuaAPI.lua_tonumber(L, 2);
                gen_to_be_set.mWillFrameAdd = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is read with xlua_tointeger and stored as mCollisionSize.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_mCollisionSize(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.mCollisionSize = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// mIsDynamicCollision follows Lua truthiness through lua_toboolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_mIsDynamicCollision(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                bool gen_value = LuaAPI.lua_toboolean(L, 2);
                gen_to_be_set.mIsDynamicCollision = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// XName is read with lua_tostring, so numbers become their text.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_XName(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                string gen_value = LuaAPI.lua_tostring(L, 2);
                gen_to_be_set.XName = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is narrowed from double to float and stored as RotateLerpValue.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_RotateLerpValue(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                float gen_value = (float)LuaAPI.lua_tonumber(L, 2);
                gen_to_be_set.RotateLerpValue = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is read with xlua_tointeger and stored as groupPKCamp.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_groupPKCamp(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.groupPKCamp = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is read with xlua_tointeger and stored as mSFCamp.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_mSFCamp(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.mSFCamp = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is read with xlua_tointeger and stored as teamPKCamp.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_teamPKCamp(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.teamPKCamp = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is read with lua_toint64 and stored as mLeaderID.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_mLeaderID(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                long gen_value = LuaAPI.lua_toint64(L, 2);
                gen_to_be_set.mLeaderID = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is read with lua_toint64 and stored as mRGuid.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_mRGuid(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                long gen_value = LuaAPI.lua_toint64(L, 2);
                gen_to_be_set.mRGuid = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is read with lua_toint64 and stored as mFollowGuid.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_mFollowGuid(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                long gen_value = LuaAPI.lua_toint64(L, 2);
                gen_to_be_set.mFollowGuid = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is converted to a GameObject and stored as mWorldSealEffect.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_mWorldSealEffect(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                GameObject gen_value;
                translator.Get(L, 2, out gen_value);
                gen_to_be_set.mWorldSealEffect = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is read with xlua_tointeger and stored as mFashionID.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_mFashionID(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.mFashionID = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is read with xlua_tointeger and stored as mFashionSuit.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_mFashionSuit(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_set.mFashionSuit = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is converted to a List&lt;int&gt;, and the whole mFashionParts list is replaced.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_mFashionParts(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                List<int> gen_value;
                translator.Get(L, 2, out gen_value);
                gen_to_be_set.mFashionParts = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is converted to a List&lt;int&gt;, and the whole mJewelryParts list is replaced.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_mJewelryParts(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                List<int> gen_value;
                translator.Get(L, 2, out gen_value);
                gen_to_be_set.mJewelryParts = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// mFashionColor is read with lua_tostring, so a number is stored as its text.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_mFashionColor(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                string gen_value = LuaAPI.lua_tostring(L, 2);
                gen_to_be_set.mFashionColor = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is converted to a Material and stored as matFashionColor.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_matFashionColor(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                Material gen_value;
                translator.Get(L, 2, out gen_value);
                gen_to_be_set.matFashionColor = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// ObjectID is read with lua_tostring, so unit.ObjectID = 42 stores "42".
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_ObjectID(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                string gen_value = LuaAPI.lua_tostring(L, 2);
                gen_to_be_set.ObjectID = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is converted to a Transform and stored as mLookAtTransform.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_mLookAtTransform(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                Transform gen_value;
                translator.Get(L, 2, out gen_value);
                gen_to_be_set.mLookAtTransform = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is converted to a Vector3 and stored as tryMoveTarget.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_tryMoveTarget(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                Vector3 gen_value;
                translator.Get(L, 2, out gen_value);
                gen_to_be_set.tryMoveTarget = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is narrowed from double to float and stored as CanMoveHeight.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_CanMoveHeight(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                float gen_value = (float)LuaAPI.lua_tonumber(L, 2);
                gen_to_be_set.CanMoveHeight = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is converted to an IUnitObject.LinkListener, so a Lua function can be stored as
        /// the listener.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_linkListener(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                IUnitObject.LinkListener gen_value;
                translator.Get(L, 2, out gen_value);
                gen_to_be_set.linkListener = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is converted to an IUnitObject.LinkListener and stored as linkToListener.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_linkToListener(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IUnitObject gen_to_be_set = (IUnitObject)translator.FastGetCSObj(L, 1);
                IUnitObject.LinkListener gen_value;
                translator.Get(L, 2, out gen_value);
                gen_to_be_set.linkToListener = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Static field: no receiver is read, and the string array is pushed as the single result.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_mSuperMenEffectID(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, IUnitObject.mSuperMenEffectID);
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Static setter: there is no receiver, so the value sits in slot 1, not slot 2. The new
        /// array replaces IUnitObject.mSuperMenEffectID for every unit at once.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_mSuperMenEffectID(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                string[] gen_value;
                translator.Get(L, 1, out gen_value);
                IUnitObject.mSuperMenEffectID = gen_value;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
    }
}
