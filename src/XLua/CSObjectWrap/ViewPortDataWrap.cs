
namespace XLua.CSObjectWrap {
    public class ViewPortDataWrap {
        public ViewPortDataWrap()
        {
        }

        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(ViewPortData);
            Utils.BeginObjectRegister(type, L, translator, 0, 22, 7, 5, -1);
            Utils.RegisterFunc(L, -3, "Init", _m_Init);
            Utils.RegisterFunc(L, -3, "ClearData", _m_ClearData);
            Utils.RegisterFunc(L, -3, "RegistViewCallback", _m_RegistViewCallback);
            Utils.RegisterFunc(L, -3, "UnRegistViewCallback", _m_UnRegistViewCallback);
            Utils.RegisterFunc(L, -3, "GetViewItemByIndex", _m_GetViewItemByIndex);
            Utils.RegisterFunc(L, -3, "GetItemByUniqueId", _m_GetItemByUniqueId);
            Utils.RegisterFunc(L, -3, "GetItemByItemId", _m_GetItemByItemId);
            Utils.RegisterFunc(L, -3, "GetItemByItemIdPriorityBind", _m_GetItemByItemIdPriorityBind);
            Utils.RegisterFunc(L, -3, "GetItemByLeastPriorityBind", _m_GetItemByLeastPriorityBind);
            Utils.RegisterFunc(L, -3, "GetViewItemCount", _m_GetViewItemCount);
            Utils.RegisterFunc(L, -3, "GetViewItemsDic", _m_GetViewItemsDic);
            Utils.RegisterFunc(L, -3, "GetItemCountByItemId", _m_GetItemCountByItemId);
            Utils.RegisterFunc(L, -3, "GetItemCountByItemIdWithBindStatus", _m_GetItemCountByItemIdWithBindStatus);
            Utils.RegisterFunc(L, -3, "GetUseItemUniqueId", _m_GetUseItemUniqueId);
            Utils.RegisterFunc(L, -3, "QueryViewPortData", _m_QueryViewPortData);
            Utils.RegisterFunc(L, -3, "on_create_view", _m_on_create_view);
            Utils.RegisterFunc(L, -3, "on_delete_view", _m_on_delete_view);
            Utils.RegisterFunc(L, -3, "on_view_property", _m_on_view_property);
            Utils.RegisterFunc(L, -3, "on_view_add", _m_on_view_add);
            Utils.RegisterFunc(L, -3, "on_view_remove", _m_on_view_remove);
            Utils.RegisterFunc(L, -3, "on_view_object_property", _m_on_view_object_property);
            Utils.RegisterFunc(L, -3, "on_view_object_property_change", _m_on_view_object_property_change);

            Utils.RegisterFunc(L, -2, "mAmount", _g_get_mAmount);
            Utils.RegisterFunc(L, -2, "mFreeBoxNum", _g_get_mFreeBoxNum);
            Utils.RegisterFunc(L, -2, "mPackViewID", _g_get_mPackViewID);
            Utils.RegisterFunc(L, -2, "mPackView", _g_get_mPackView);
            Utils.RegisterFunc(L, -2, "mCapactity", _g_get_mCapactity);
            Utils.RegisterFunc(L, -2, "mLockedGrid", _g_get_mLockedGrid);
            Utils.RegisterFunc(L, -2, "onUpdataCallBack", _g_get_onUpdataCallBack);
            Utils.RegisterFunc(L, -1, "mPackViewID", _s_set_mPackViewID);
            Utils.RegisterFunc(L, -1, "mPackView", _s_set_mPackView);
            Utils.RegisterFunc(L, -1, "mCapactity", _s_set_mCapactity);
            Utils.RegisterFunc(L, -1, "mLockedGrid", _s_set_mLockedGrid);
            Utils.RegisterFunc(L, -1, "onUpdataCallBack", _s_set_onUpdataCallBack);

            Utils.EndObjectRegister(type, L, translator, null, null,
                null, null, null);

            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }

        #if (UNITY_EDITOR || UNITY_STANDALONE || UNITY_IPHONE) && ENABLE_IL2CPP
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        #endif
        private static int __CreateInstance(System.IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if (LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    ViewPortData obj = new ViewPortData();
                    translator.Push(L, obj);
                    result = 1;
                }
                else
                {
                    result = LuaDLL.Lua.luaL_error(L, "invalid arguments to ViewPortData constructor!");
                }
            }
            catch (System.Exception e)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return result;
        }

        #if (UNITY_EDITOR || UNITY_STANDALONE || UNITY_IPHONE) && ENABLE_IL2CPP
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        #endif
        private static int _m_Init(System.IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ViewPortData viewPortData = (ViewPortData)translator.FastGetCSObj(L, 1);
                string uniqueId = LuaDLL.Lua.lua_tostring(L, 2);
                ViewPortData.OnUpdataCallBack _onUpdataCallBack = translator.GetDelegate<ViewPortData.OnUpdataCallBack>(L, 3);
                viewPortData.Init(uniqueId, _onUpdataCallBack);
                result = 0;
            }
            catch (System.Exception e)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return result;
        }

        #if (UNITY_EDITOR || UNITY_STANDALONE || UNITY_IPHONE) && ENABLE_IL2CPP
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        #endif
        private static int _m_ClearData(System.IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ViewPortData viewPortData = (ViewPortData)translator.FastGetCSObj(L, 1);
                viewPortData.ClearData();
                result = 0;
            }
            catch (System.Exception e)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return result;
        }

        #if (UNITY_EDITOR || UNITY_STANDALONE || UNITY_IPHONE) && ENABLE_IL2CPP
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        #endif
        private static int _m_RegistViewCallback(System.IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ViewPortData viewPortData = (ViewPortData)translator.FastGetCSObj(L, 1);
                viewPortData.RegistViewCallback();
                result = 0;
            }
            catch (System.Exception e)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return result;
        }

        #if (UNITY_EDITOR || UNITY_STANDALONE || UNITY_IPHONE) && ENABLE_IL2CPP
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        #endif
        private static int _m_UnRegistViewCallback(System.IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ViewPortData viewPortData = (ViewPortData)translator.FastGetCSObj(L, 1);
                viewPortData.UnRegistViewCallback();
                result = 0;
            }
            catch (System.Exception e)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return result;
        }

        #if (UNITY_EDITOR || UNITY_STANDALONE || UNITY_IPHONE) && ENABLE_IL2CPP
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        #endif
        private static int _m_GetViewItemByIndex(System.IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ViewPortData viewPortData = (ViewPortData)translator.FastGetCSObj(L, 1);
                int index = (int)LuaDLL.Lua.xlua_tointeger(L, 2);
                ViewItem viewItemByIndex = viewPortData.GetViewItemByIndex(index);
                translator.Push(L, viewItemByIndex);
                result = 1;
            }
            catch (System.Exception e)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return result;
        }

        #if (UNITY_EDITOR || UNITY_STANDALONE || UNITY_IPHONE) && ENABLE_IL2CPP
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        #endif
        private static int _m_GetItemByUniqueId(System.IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ViewPortData viewPortData = (ViewPortData)translator.FastGetCSObj(L, 1);
                string uniqueId = LuaDLL.Lua.lua_tostring(L, 2);
                ViewItem itemByUniqueId = viewPortData.GetItemByUniqueId(uniqueId);
                translator.Push(L, itemByUniqueId);
                result = 1;
            }
            catch (System.Exception e)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return result;
        }

        #if (UNITY_EDITOR || UNITY_STANDALONE || UNITY_IPHONE) && ENABLE_IL2CPP
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        #endif
        private static int _m_GetItemByItemId(System.IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ViewPortData viewPortData = (ViewPortData)translator.FastGetCSObj(L, 1);
                long itemId = LuaDLL.Lua.lua_toint64(L, 2);
                ViewItem itemByItemId = viewPortData.GetItemByItemId(itemId);
                translator.Push(L, itemByItemId);
                result = 1;
            }
            catch (System.Exception e)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return result;
        }

        #if (UNITY_EDITOR || UNITY_STANDALONE || UNITY_IPHONE) && ENABLE_IL2CPP
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        #endif
        private static int _m_GetItemByItemIdPriorityBind(System.IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ViewPortData viewPortData = (ViewPortData)translator.FastGetCSObj(L, 1);
                long itemId = LuaDLL.Lua.lua_toint64(L, 2);
                ViewItem itemByItemIdPriorityBind = viewPortData.GetItemByItemIdPriorityBind(itemId);
                translator.Push(L, itemByItemIdPriorityBind);
                result = 1;
            }
            catch (System.Exception e)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return result;
        }

        #if (UNITY_EDITOR || UNITY_STANDALONE || UNITY_IPHONE) && ENABLE_IL2CPP
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        #endif
        private static int _m_GetItemByLeastPriorityBind(System.IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ViewPortData viewPortData = (ViewPortData)translator.FastGetCSObj(L, 1);
                long itemId = LuaDLL.Lua.lua_toint64(L, 2);
                ViewItem itemByLeastPriorityBind = viewPortData.GetItemByLeastPriorityBind(itemId);
                translator.Push(L, itemByLeastPriorityBind);
                result = 1;
            }
            catch (System.Exception e)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return result;
        }

        #if (UNITY_EDITOR || UNITY_STANDALONE || UNITY_IPHONE) && ENABLE_IL2CPP
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        #endif
        private static int _m_GetViewItemCount(System.IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ViewPortData viewPortData = (ViewPortData)translator.FastGetCSObj(L, 1);
                int viewItemCount = viewPortData.GetViewItemCount();
                LuaDLL.Lua.xlua_pushinteger(L, viewItemCount);
                result = 1;
            }
            catch (System.Exception e)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return result;
        }

        #if (UNITY_EDITOR || UNITY_STANDALONE || UNITY_IPHONE) && ENABLE_IL2CPP
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        #endif
        private static int _m_GetViewItemsDic(System.IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ViewPortData viewPortData = (ViewPortData)translator.FastGetCSObj(L, 1);
                System.Collections.Generic.Dictionary<int, ViewItem> viewItemsDic = viewPortData.GetViewItemsDic();
                translator.Push(L, viewItemsDic);
                result = 1;
            }
            catch (System.Exception e)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return result;
        }

        #if (UNITY_EDITOR || UNITY_STANDALONE || UNITY_IPHONE) && ENABLE_IL2CPP
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        #endif
        private static int _m_GetItemCountByItemId(System.IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ViewPortData viewPortData = (ViewPortData)translator.FastGetCSObj(L, 1);
                long itemId = LuaDLL.Lua.lua_toint64(L, 2);
                int itemCountByItemId = viewPortData.GetItemCountByItemId(itemId);
                LuaDLL.Lua.xlua_pushinteger(L, itemCountByItemId);
                result = 1;
            }
            catch (System.Exception e)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return result;
        }

        #if (UNITY_EDITOR || UNITY_STANDALONE || UNITY_IPHONE) && ENABLE_IL2CPP
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        #endif
        private static int _m_GetItemCountByItemIdWithBindStatus(System.IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ViewPortData viewPortData = (ViewPortData)translator.FastGetCSObj(L, 1);
                long itemId = LuaDLL.Lua.lua_toint64(L, 2);
                bool bindStatus = LuaDLL.Lua.lua_toboolean(L, 3);
                int itemCountByItemIdWithBindStatus = viewPortData.GetItemCountByItemIdWithBindStatus(itemId, bindStatus);
                LuaDLL.Lua.xlua_pushinteger(L, itemCountByItemIdWithBindStatus);
                result = 1;
            }
            catch (System.Exception e)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return result;
        }

        #if (UNITY_EDITOR || UNITY_STANDALONE || UNITY_IPHONE) && ENABLE_IL2CPP
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        #endif
        private static int _m_GetUseItemUniqueId(System.IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ViewPortData viewPortData = (ViewPortData)translator.FastGetCSObj(L, 1);
                long limitItemId = LuaDLL.Lua.lua_toint64(L, 2);
                string useItemUniqueId = viewPortData.GetUseItemUniqueId(limitItemId);
                LuaDLL.Lua.lua_pushstring(L, useItemUniqueId);
                result = 1;
            }
            catch (System.Exception e)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return result;
        }

        #if (UNITY_EDITOR || UNITY_STANDALONE || UNITY_IPHONE) && ENABLE_IL2CPP
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        #endif
        private static int _m_QueryViewPortData(System.IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ViewPortData viewPortData = (ViewPortData)translator.FastGetCSObj(L, 1);
                ViewItem view = (ViewItem)translator.GetObject(L, 2, typeof(ViewItem));
                BrilaNo.Interface.IGameViewObj viewObj = (BrilaNo.Interface.IGameViewObj)translator.GetObject(L, 3, typeof(BrilaNo.Interface.IGameViewObj));
                viewPortData.QueryViewPortData(view, viewObj);
                result = 0;
            }
            catch (System.Exception e)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return result;
        }

        #if (UNITY_EDITOR || UNITY_STANDALONE || UNITY_IPHONE) && ENABLE_IL2CPP
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        #endif
        private static int _m_on_create_view(System.IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ViewPortData viewPortData = (ViewPortData)translator.FastGetCSObj(L, 1);
                string view = LuaDLL.Lua.lua_tostring(L, 2);
                int nCenterViewID = (int)LuaDLL.Lua.xlua_tointeger(L, 3);
                viewPortData.on_create_view(view, nCenterViewID);
                result = 0;
            }
            catch (System.Exception e)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return result;
        }

        #if (UNITY_EDITOR || UNITY_STANDALONE || UNITY_IPHONE) && ENABLE_IL2CPP
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        #endif
        private static int _m_on_delete_view(System.IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ViewPortData viewPortData = (ViewPortData)translator.FastGetCSObj(L, 1);
                string view = LuaDLL.Lua.lua_tostring(L, 2);
                viewPortData.on_delete_view(view);
                result = 0;
            }
            catch (System.Exception e)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return result;
        }

        #if (UNITY_EDITOR || UNITY_STANDALONE || UNITY_IPHONE) && ENABLE_IL2CPP
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        #endif
        private static int _m_on_view_property(System.IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ViewPortData viewPortData = (ViewPortData)translator.FastGetCSObj(L, 1);
                string view = LuaDLL.Lua.lua_tostring(L, 2);
                int col = (int)LuaDLL.Lua.xlua_tointeger(L, 3);
                viewPortData.on_view_property(view, col);
                result = 0;
            }
            catch (System.Exception e)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return result;
        }

        #if (UNITY_EDITOR || UNITY_STANDALONE || UNITY_IPHONE) && ENABLE_IL2CPP
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        #endif
        private static int _m_on_view_add(System.IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ViewPortData viewPortData = (ViewPortData)translator.FastGetCSObj(L, 1);
                string ObjName = LuaDLL.Lua.lua_tostring(L, 2);
                string ObjUID = LuaDLL.Lua.lua_tostring(L, 3);
                viewPortData.on_view_add(ObjName, ObjUID);
                result = 0;
            }
            catch (System.Exception e)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return result;
        }

        #if (UNITY_EDITOR || UNITY_STANDALONE || UNITY_IPHONE) && ENABLE_IL2CPP
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        #endif
        private static int _m_on_view_remove(System.IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ViewPortData viewPortData = (ViewPortData)translator.FastGetCSObj(L, 1);
                string ObjName = LuaDLL.Lua.lua_tostring(L, 2);
                string ObjUID = LuaDLL.Lua.lua_tostring(L, 3);
                viewPortData.on_view_remove(ObjName, ObjUID);
                result = 0;
            }
            catch (System.Exception e)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return result;
        }

        #if (UNITY_EDITOR || UNITY_STANDALONE || UNITY_IPHONE) && ENABLE_IL2CPP
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        #endif
        private static int _m_on_view_object_property(System.IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ViewPortData viewPortData = (ViewPortData)translator.FastGetCSObj(L, 1);
                string ObjName = LuaDLL.Lua.lua_tostring(L, 2);
                string ObjUID = LuaDLL.Lua.lua_tostring(L, 3);
                int col = (int)LuaDLL.Lua.xlua_tointeger(L, 4);
                viewPortData.on_view_object_property(ObjName, ObjUID, col);
                result = 0;
            }
            catch (System.Exception e)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return result;
        }

        #if (UNITY_EDITOR || UNITY_STANDALONE || UNITY_IPHONE) && ENABLE_IL2CPP
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        #endif
        private static int _m_on_view_object_property_change(System.IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ViewPortData viewPortData = (ViewPortData)translator.FastGetCSObj(L, 1);
                string ObjName = LuaDLL.Lua.lua_tostring(L, 2);
                string ObjUID = LuaDLL.Lua.lua_tostring(L, 3);
                string Property = LuaDLL.Lua.lua_tostring(L, 4);
                viewPortData.on_view_object_property_change(ObjName, ObjUID, Property);
                result = 0;
            }
            catch (System.Exception e)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return result;
        }

        #if (UNITY_EDITOR || UNITY_STANDALONE || UNITY_IPHONE) && ENABLE_IL2CPP
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        #endif
        private static int _g_get_mAmount(System.IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ViewPortData viewPortData = (ViewPortData)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.xlua_pushinteger(L, viewPortData.mAmount);
            }
            catch (System.Exception e)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
                return result;
            }
            return 1;
        }

        #if (UNITY_EDITOR || UNITY_STANDALONE || UNITY_IPHONE) && ENABLE_IL2CPP
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        #endif
        private static int _g_get_mFreeBoxNum(System.IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ViewPortData viewPortData = (ViewPortData)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.xlua_pushinteger(L, viewPortData.mFreeBoxNum);
            }
            catch (System.Exception e)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
                return result;
            }
            return 1;
        }

        #if (UNITY_EDITOR || UNITY_STANDALONE || UNITY_IPHONE) && ENABLE_IL2CPP
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        #endif
        private static int _g_get_mPackViewID(System.IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ViewPortData viewPortData = (ViewPortData)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.lua_pushstring(L, viewPortData.mPackViewID);
            }
            catch (System.Exception e)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
                return result;
            }
            return 1;
        }

        #if (UNITY_EDITOR || UNITY_STANDALONE || UNITY_IPHONE) && ENABLE_IL2CPP
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        #endif
        private static int _g_get_mPackView(System.IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ViewPortData viewPortData = (ViewPortData)translator.FastGetCSObj(L, 1);
                translator.PushAny(L, viewPortData.mPackView);
            }
            catch (System.Exception e)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
                return result;
            }
            return 1;
        }

        #if (UNITY_EDITOR || UNITY_STANDALONE || UNITY_IPHONE) && ENABLE_IL2CPP
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        #endif
        private static int _g_get_mCapactity(System.IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ViewPortData viewPortData = (ViewPortData)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.xlua_pushinteger(L, viewPortData.mCapactity);
            }
            catch (System.Exception e)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
                return result;
            }
            return 1;
        }

        #if (UNITY_EDITOR || UNITY_STANDALONE || UNITY_IPHONE) && ENABLE_IL2CPP
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        #endif
        private static int _g_get_mLockedGrid(System.IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ViewPortData viewPortData = (ViewPortData)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.xlua_pushinteger(L, viewPortData.mLockedGrid);
            }
            catch (System.Exception e)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
                return result;
            }
            return 1;
        }

        #if (UNITY_EDITOR || UNITY_STANDALONE || UNITY_IPHONE) && ENABLE_IL2CPP
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        #endif
        private static int _g_get_onUpdataCallBack(System.IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ViewPortData viewPortData = (ViewPortData)translator.FastGetCSObj(L, 1);
                translator.Push(L, viewPortData.onUpdataCallBack);
            }
            catch (System.Exception e)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
                return result;
            }
            return 1;
        }

        #if (UNITY_EDITOR || UNITY_STANDALONE || UNITY_IPHONE) && ENABLE_IL2CPP
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        #endif
        private static int _s_set_mPackViewID(System.IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ViewPortData viewPortData = (ViewPortData)translator.FastGetCSObj(L, 1);
                viewPortData.mPackViewID = LuaDLL.Lua.lua_tostring(L, 2);
            }
            catch (System.Exception e)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
                return result;
            }
            return 0;
        }

        #if (UNITY_EDITOR || UNITY_STANDALONE || UNITY_IPHONE) && ENABLE_IL2CPP
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        #endif
        private static int _s_set_mPackView(System.IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ViewPortData viewPortData = (ViewPortData)translator.FastGetCSObj(L, 1);
                viewPortData.mPackView = (BrilaNo.Interface.IGameView)translator.GetObject(L, 2, typeof(BrilaNo.Interface.IGameView));
            }
            catch (System.Exception e)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
                return result;
            }
            return 0;
        }

        #if (UNITY_EDITOR || UNITY_STANDALONE || UNITY_IPHONE) && ENABLE_IL2CPP
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        #endif
        private static int _s_set_mCapactity(System.IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ViewPortData viewPortData = (ViewPortData)translator.FastGetCSObj(L, 1);
                viewPortData.mCapactity = (int)LuaDLL.Lua.xlua_tointeger(L, 2);
            }
            catch (System.Exception e)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
                return result;
            }
            return 0;
        }

        #if (UNITY_EDITOR || UNITY_STANDALONE || UNITY_IPHONE) && ENABLE_IL2CPP
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        #endif
        private static int _s_set_mLockedGrid(System.IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ViewPortData viewPortData = (ViewPortData)translator.FastGetCSObj(L, 1);
                viewPortData.mLockedGrid = (int)LuaDLL.Lua.xlua_tointeger(L, 2);
            }
            catch (System.Exception e)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
                return result;
            }
            return 0;
        }

        #if (UNITY_EDITOR || UNITY_STANDALONE || UNITY_IPHONE) && ENABLE_IL2CPP
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        #endif
        private static int _s_set_onUpdataCallBack(System.IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ViewPortData viewPortData = (ViewPortData)translator.FastGetCSObj(L, 1);
                viewPortData.onUpdataCallBack = translator.GetDelegate<ViewPortData.OnUpdataCallBack>(L, 2);
            }
            catch (System.Exception e)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
                return result;
            }
            return 0;
        }
    }
}
