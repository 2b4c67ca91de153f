#if USE_UNI_LUA
using LuaAPI = UniLua.Lua;
using RealStatePtr = UniLua.ILuaState;
using LuaCSFunction = UniLua.CSharpFunctionDelegate;
#else
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
#endif

using XLua;
using System.Collections.Generic;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;

    public class AssetDataManagerWrap
    {
        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(AssetDataManager);
            Utils.BeginObjectRegister(type, L, translator, 0, 24, 0, 0, -1);

            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Prepare", _m_Prepare);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "LoadUIAsset", _m_LoadUIAsset);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "LoadAssetSync", _m_LoadAssetSync);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "LoadAsset", _m_LoadAsset);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "LoadScene", _m_LoadScene);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "UnLoadScene", _m_UnLoadScene);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "LoadTask", _m_LoadTask);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnUpdate", _m_OnUpdate);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "UnLoad", _m_UnLoad);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetLuaData", _m_SetLuaData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "LoadLua", _m_LoadLua);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetVideoPath", _m_GetVideoPath);

            Utils.RegisterLazyFunc(L, Utils.METHOD_IDX, "<>xLuaBaseProxy_Prepare", type, LazyMemberTypes.Method, false);
            Utils.RegisterLazyFunc(L, Utils.METHOD_IDX, "<>xLuaBaseProxy_LoadUIAsset", type, LazyMemberTypes.Method, false);
            Utils.RegisterLazyFunc(L, Utils.METHOD_IDX, "<>xLuaBaseProxy_LoadAssetSync", type, LazyMemberTypes.Method, false);
            Utils.RegisterLazyFunc(L, Utils.METHOD_IDX, "<>xLuaBaseProxy_LoadAsset", type, LazyMemberTypes.Method, false);
            Utils.RegisterLazyFunc(L, Utils.METHOD_IDX, "<>xLuaBaseProxy_LoadScene", type, LazyMemberTypes.Method, false);
            Utils.RegisterLazyFunc(L, Utils.METHOD_IDX, "<>xLuaBaseProxy_UnLoadScene", type, LazyMemberTypes.Method, false);
            Utils.RegisterLazyFunc(L, Utils.METHOD_IDX, "<>xLuaBaseProxy_LoadTask", type, LazyMemberTypes.Method, false);
            Utils.RegisterLazyFunc(L, Utils.METHOD_IDX, "<>xLuaBaseProxy_OnUpdate", type, LazyMemberTypes.Method, false);
            Utils.RegisterLazyFunc(L, Utils.METHOD_IDX, "<>xLuaBaseProxy_UnLoad", type, LazyMemberTypes.Method, false);
            Utils.RegisterLazyFunc(L, Utils.METHOD_IDX, "<>xLuaBaseProxy_SetLuaData", type, LazyMemberTypes.Method, false);
            Utils.RegisterLazyFunc(L, Utils.METHOD_IDX, "<>xLuaBaseProxy_LoadLua", type, LazyMemberTypes.Method, false);
            Utils.RegisterLazyFunc(L, Utils.METHOD_IDX, "<>xLuaBaseProxy_GetVideoPath", type, LazyMemberTypes.Method, false);

            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    AssetDataManager instance = new AssetDataManager();
                    translator.Push(L, instance);
                    return 1;
                }
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to AssetDataManager constructor!");
        }

        static bool IsStringOrNil(RealStatePtr L, int index)
        {
            return LuaAPI.lua_isnil(L, index) || LuaAPI.lua_type(L, index) == LuaTypes.LUA_TSTRING;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_Prepare(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                AssetDataManager self = (AssetDataManager)translator.FastGetCSObj(L, 1);

                PrepareComplete onComplete = translator.GetDelegate<PrepareComplete>(L, 2);
                PrepareError onError = translator.GetDelegate<PrepareError>(L, 3);
                self.Prepare(onComplete, onError);
                return 0;
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_LoadUIAsset(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                AssetDataManager self = (AssetDataManager)translator.FastGetCSObj(L, 1);
                int paramCount = LuaAPI.lua_gettop(L);

                if (paramCount == 5 && IsStringOrNil(L, 2) && translator.Assignable<LoadComplete>(L, 3)
                    && translator.Assignable<object>(L, 4) && IsStringOrNil(L, 5))
                {
                    string assetName = LuaAPI.lua_tostring(L, 2);
                    LoadComplete onComplete = translator.GetDelegate<LoadComplete>(L, 3);
                    object userData = translator.GetObject(L, 4, typeof(object));
                    string extension = LuaAPI.lua_tostring(L, 5);
                    self.LoadUIAsset(assetName, onComplete, userData, extension);
                    return 0;
                }
                if (paramCount == 4 && IsStringOrNil(L, 2) && translator.Assignable<LoadComplete>(L, 3)
                    && translator.Assignable<object>(L, 4))
                {
                    string assetName = LuaAPI.lua_tostring(L, 2);
                    LoadComplete onComplete = translator.GetDelegate<LoadComplete>(L, 3);
                    object userData = translator.GetObject(L, 4, typeof(object));
                    self.LoadUIAsset(assetName, onComplete, userData, ".prefab");
                    return 0;
                }
                if (paramCount == 3 && IsStringOrNil(L, 2) && translator.Assignable<LoadComplete>(L, 3))
                {
                    string assetName = LuaAPI.lua_tostring(L, 2);
                    LoadComplete onComplete = translator.GetDelegate<LoadComplete>(L, 3);
                    self.LoadUIAsset(assetName, onComplete, null, ".prefab");
                    return 0;
                }
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to AssetDataManager.LoadUIAsset!");
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_LoadAssetSync(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                AssetDataManager self = (AssetDataManager)translator.FastGetCSObj(L, 1);
                int paramCount = LuaAPI.lua_gettop(L);

                if (paramCount == 6 && IsStringOrNil(L, 2) && translator.Assignable<LoadComplete>(L, 3)
                    && translator.Assignable<object>(L, 4) && IsStringOrNil(L, 5)
                    && LuaAPI.lua_type(L, 6) == LuaTypes.LUA_TBOOLEAN)
                {
                    string assetName = LuaAPI.lua_tostring(L, 2);
                    LoadComplete onComplete = translator.GetDelegate<LoadComplete>(L, 3);
                    object userData = translator.GetObject(L, 4, typeof(object));
                    string extension = LuaAPI.lua_tostring(L, 5);
                    bool flag = LuaAPI.lua_toboolean(L, 6);
                    self.LoadAssetSync(assetName, onComplete, userData, extension, flag);
                    return 0;
                }
                if (paramCount == 5 && IsStringOrNil(L, 2) && translator.Assignable<LoadComplete>(L, 3)
                    && translator.Assignable<object>(L, 4) && IsStringOrNil(L, 5))
                {
                    string assetName = LuaAPI.lua_tostring(L, 2);
                    LoadComplete onComplete = translator.GetDelegate<LoadComplete>(L, 3);
                    object userData = translator.GetObject(L, 4, typeof(object));
                    string extension = LuaAPI.lua_tostring(L, 5);
                    self.LoadAssetSync(assetName, onComplete, userData, extension, true);
                    return 0;
                }
                if (paramCount == 4 && IsStringOrNil(L, 2) && translator.Assignable<LoadComplete>(L, 3)
                    && translator.Assignable<object>(L, 4))
                {
                    string assetName = LuaAPI.lua_tostring(L, 2);
                    LoadComplete onComplete = translator.GetDelegate<LoadComplete>(L, 3);
                    object userData = translator.GetObject(L, 4, typeof(object));
                    self.LoadAssetSync(assetName, onComplete, userData, ".prefab", true);
                    return 0;
                }
                if (paramCount == 3 && IsStringOrNil(L, 2) && translator.Assignable<LoadComplete>(L, 3))
                {
                    string assetName = LuaAPI.lua_tostring(L, 2);
                    LoadComplete onComplete = translator.GetDelegate<LoadComplete>(L, 3);
                    self.LoadAssetSync(assetName, onComplete, null, ".prefab", true);
                    return 0;
                }
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to AssetDataManager.LoadAssetSync!");
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_LoadAsset(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                AssetDataManager self = (AssetDataManager)translator.FastGetCSObj(L, 1);
                int paramCount = LuaAPI.lua_gettop(L);

                if (paramCount == 6 && IsStringOrNil(L, 2) && translator.Assignable<LoadComplete>(L, 3)
                    && translator.Assignable<object>(L, 4) && IsStringOrNil(L, 5)
                    && LuaAPI.lua_type(L, 6) == LuaTypes.LUA_TBOOLEAN)
                {
                    string assetName = LuaAPI.lua_tostring(L, 2);
                    LoadComplete onComplete = translator.GetDelegate<LoadComplete>(L, 3);
                    object userData = translator.GetObject(L, 4, typeof(object));
                    string extension = LuaAPI.lua_tostring(L, 5);
                    bool flag = LuaAPI.lua_toboolean(L, 6);
                    self.LoadAsset(assetName, onComplete, userData, extension, flag);
                    return 0;
                }
                if (paramCount == 5 && IsStringOrNil(L, 2) && translator.Assignable<LoadComplete>(L, 3)
                    && translator.Assignable<object>(L, 4) && IsStringOrNil(L, 5))
                {
                    string assetName = LuaAPI.lua_tostring(L, 2);
                    LoadComplete onComplete = translator.GetDelegate<LoadComplete>(L, 3);
                    object userData = translator.GetObject(L, 4, typeof(object));
                    string extension = LuaAPI.lua_tostring(L, 5);
                    self.LoadAsset(assetName, onComplete, userData, extension, true);
                    return 0;
                }
                if (paramCount == 4 && IsStringOrNil(L, 2) && translator.Assignable<LoadComplete>(L, 3)
                    && translator.Assignable<object>(L, 4))
                {
                    string assetName = LuaAPI.lua_tostring(L, 2);
                    LoadComplete onComplete = translator.GetDelegate<LoadComplete>(L, 3);
                    object userData = translator.GetObject(L, 4, typeof(object));
                    self.LoadAsset(assetName, onComplete, userData, ".prefab", true);
                    return 0;
                }
                if (paramCount == 3 && IsStringOrNil(L, 2) && translator.Assignable<LoadComplete>(L, 3))
                {
                    string assetName = LuaAPI.lua_tostring(L, 2);
                    LoadComplete onComplete = translator.GetDelegate<LoadComplete>(L, 3);
                    self.LoadAsset(assetName, onComplete, null, ".prefab", true);
                    return 0;
                }
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to AssetDataManager.LoadAsset!");
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_LoadScene(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                AssetDataManager self = (AssetDataManager)translator.FastGetCSObj(L, 1);

                string sceneName = LuaAPI.lua_tostring(L, 2);
                LoadSceneComplete onComplete = translator.GetDelegate<LoadSceneComplete>(L, 3);
                self.LoadScene(sceneName, onComplete);
                return 0;
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_UnLoadScene(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                AssetDataManager self = (AssetDataManager)translator.FastGetCSObj(L, 1);

                string sceneName = LuaAPI.lua_tostring(L, 2);
                self.UnLoadScene(sceneName);
                return 0;
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_LoadTask(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                AssetDataManager self = (AssetDataManager)translator.FastGetCSObj(L, 1);

                List<string> assetNames = (List<string>)translator.GetObject(L, 2, typeof(List<string>));
                LoadTaskComplete onComplete = translator.GetDelegate<LoadTaskComplete>(L, 3);
                LoadTaskProgress onProgress = translator.GetDelegate<LoadTaskProgress>(L, 4);
                self.LoadTask(assetNames, onComplete, onProgress);
                return 0;
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_OnUpdate(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                AssetDataManager self = (AssetDataManager)translator.FastGetCSObj(L, 1);

                self.OnUpdate();
                return 0;
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_UnLoad(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                AssetDataManager self = (AssetDataManager)translator.FastGetCSObj(L, 1);
                int paramCount = LuaAPI.lua_gettop(L);

                if (paramCount == 2 && IsStringOrNil(L, 2))
                {
                    string assetName = LuaAPI.lua_tostring(L, 2);
                    self.UnLoad(assetName);
                    return 0;
                }
                if (paramCount == 2 && translator.Assignable<List<string>>(L, 2))
                {
                    List<string> assetNames = (List<string>)translator.GetObject(L, 2, typeof(List<string>));
                    self.UnLoad(assetNames);
                    return 0;
                }
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to AssetDataManager.UnLoad!");
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_SetLuaData(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                AssetDataManager self = (AssetDataManager)translator.FastGetCSObj(L, 1);

                self.SetLuaData();
                return 0;
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_LoadLua(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                AssetDataManager self = (AssetDataManager)translator.FastGetCSObj(L, 1);

                string fileName = LuaAPI.lua_tostring(L, 2);
                string result = self.LoadLua(fileName);
                LuaAPI.lua_pushstring(L, result);
                return 1;
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_GetVideoPath(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                AssetDataManager self = (AssetDataManager)translator.FastGetCSObj(L, 1);

                string videoName = LuaAPI.lua_tostring(L, 2);
                string result = self.GetVideoPath(videoName);
                LuaAPI.lua_pushstring(L, result);
                return 1;
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
    }
}
