/*
 * Keeps a static registry of callbacks keyed first by an object's ident string and then by a
 * property name, so code can subscribe to one property of one object. Binding adds a callback and
 * can fire it at once. CallBackProp fires every callback bound to an ident and property, passing
 * the object's scene data. Unbinding removes entries and prunes empty levels so no empty key is
 * left behind.
 */
using System.Collections.Generic;
using BrilaNo;
using BrilaNo.Interface;

using UnityEngine;

[XLua.LuaCallCSharp]
[XLua.Hotfix]
public class BindPropManager
{
    private static BindPropManager _Instance = null;

    public static BindPropManager Instance
	{
		get
		{
            return BindPropManager._Instance;
        }
	}

    public BindPropManager()
    {

    }

    void Awake()
    {
        BindPropManager._Instance = this;
    }

    /// <summary>
    /// The outer key is the ident string (ObjID.ToString() in the IUnitObject overloads) and the
    /// inner key is the property name. Each list holds distinct callbacks in the order they were
    /// bound.
    /// </summary>
    private static Dictionary<string, Dictionary<string, List<BindCallBackDelelage>>> callBackTable = Allocator.CreateDictionary<string, Dictionary<string, List<BindCallBackDelelage>>>(0);


    public static void Clear()
    {
        callBackTable.Clear();
    }
    /// <summary>
    /// Rejects a null object, a null callback or an empty property with a log and false. Otherwise
    /// it binds under the object's ident string and passes the object's DataObject for the first
    /// call.
    /// </summary>
    public static bool BindProp(IUnitObject mObj, string prop, BindCallBackDelelage callback, bool FirstCall = true) //绑定属性通知
    {

        if (mObj == null || callback == null || string.IsNullOrEmpty(prop))
        {
            LogManager.Instance.Log("error:", mObj, "|", callback, "|", prop);
            return false;
        }
        SysUtils.ObjID objId = mObj.Ident;
        BindPropManager.BindProp(objId.ToString(), prop, callback, FirstCall, mObj.DataObject);
        return true;
    }

    /// <summary>
    /// As below; the scene object for the first call is looked up from the game client by the ident.
    /// </summary>
    public static void BindProp(string strIdent, string prop, BindCallBackDelelage callback, bool FirstCall)
    {
        BindPropManager.BindProp(strIdent, prop, callback, FirstCall, NetManager.Instance.GameClient.GetSceneObj(SysUtils.ObjID.FromString(strIdent)));
    }

    /// <summary>
    /// Creates the inner dictionary and list on demand. A callback already in the list is not added
    /// twice, but with FirstCall it is still called at once with sceneObj, so a repeated bind still
    /// gives one immediate call.
    /// </summary>
    public static void BindProp(string strIdent, string prop, BindCallBackDelelage callback, bool FirstCall, IGameSceneObj sceneObj)
    {
        Dictionary<string, List<BindCallBackDelelage>> CallBackDictionary;
        List<BindCallBackDelelage> lCallback;
        if (callBackTable.TryGetValue(strIdent, out CallBackDictionary))//第一个字典能找到strIdent
        {
            if (CallBackDictionary.TryGetValue(prop, out lCallback))//能找到strIdent里面有pro这个，那直接往回调里添加
            {
                if (!lCallback.Contains(callback))
                {
                    lCallback.Add(callback);
                }
            }
            else//第二个字典找不到pro这个key的话，那么添加这个key进去，还有回调
            {
                lCallback = new List<BindCallBackDelelage>();
                lCallback.Add(callback);
                CallBackDictionary.Add(prop, lCallback);
            }
        }
        else
        {
            //第一个字典找不到strIdent，那么两个都要重新添加进去
            CallBackDictionary = new Dictionary<string, List<BindCallBackDelelage>>();
            lCallback = new List<BindCallBackDelelage>();
            lCallback.Add(callback);
            CallBackDictionary.Add(prop, lCallback);
            callBackTable[strIdent] = CallBackDictionary;
        }
        if (FirstCall && callback != null)
        {
            callback(sceneObj);
        }
    }


    /// <summary>
    /// Returns false for a null object; otherwise returns the result of the string overload for the
    /// object's ident.
    /// </summary>
    public static bool UnBindProp(IUnitObject mObj, string prop, BindCallBackDelelage callback, bool b = false)
    {
        if (mObj == null)
            return false;
        SysUtils.ObjID objId = mObj.Ident;
        return BindPropManager.UnBindProp(objId.ToString(), prop, callback, b);
    }

    /// <summary>
    /// Drops every property binding for the ident; an unknown ident is ignored.
    /// </summary>
    public static void UnBindAllProp(string strIdent)
    {
        Dictionary<string, List<BindCallBackDelelage>> CallBackDictionary;

        if (callBackTable.TryGetValue(strIdent, out CallBackDictionary))
        {
            CallBackDictionary.Clear();
            callBackTable.Remove(strIdent);
        }
    }

    /// <summary>
    /// Returns true only when the callback was bound for that ident and property. Removing a
    /// property's last callback removes the property, and removing the last property removes the
    /// ident, so IsHaveBind returns false once nothing is bound.
    /// </summary>
    public static bool UnBindProp(string strIdent, string prop, BindCallBackDelelage callback, bool b = false)
    {
        Dictionary<string, List<BindCallBackDelelage>> CallBackDictionary;
        List<BindCallBackDelelage> lCallback;
        if (callBackTable.TryGetValue(strIdent, out CallBackDictionary) &&
            CallBackDictionary.TryGetValue(prop, out lCallback) && lCallback.Contains(callback))
        {
            lCallback.Remove(callback);

            if (lCallback.Count == 0)
            {
                CallBackDictionary.Remove(prop);
                if (CallBackDictionary.Count == 0)
                {
                    callBackTable.Remove(strIdent);
                }
            }
            return true;
        }
        return false;
    }

    public static void CallBackProp(IUnitObject mObj, string prop)
    {
        if (mObj == null)
        {
            LogManager.Instance.Log("CallBackProp: mObj is null");
            return;
        }
        SysUtils.ObjID objId = mObj.Ident;
        IGameSceneObj sceneObj = mObj.DataObject;
        BindPropManager.CallBackProp(objId.ToString(), prop, sceneObj);
    }
    public static void CallBackProp(string strIdent, string prop)
    {
        // Looks up the scene object from the game client by parsing the ident back into an ObjID.
        BindPropManager.CallBackProp(strIdent, prop, NetManager.Instance.GameClient.GetSceneObj(SysUtils.ObjID.FromString(strIdent)));
    }

    /// <summary>
    /// Does nothing when the ident or property has no bindings; null entries in the list are
    /// skipped.
    /// </summary>
    public static void CallBackProp(string strIdent, string prop, IGameSceneObj sceneObj)
    {
        Dictionary<string, List<BindCallBackDelelage>> CallBackDictionary;
        if (callBackTable.TryGetValue(strIdent, out CallBackDictionary))
        {
            List<BindCallBackDelelage> lCallback;
            if (CallBackDictionary.TryGetValue(prop, out lCallback))
            {
                BindCallBackDelelage callback;
                // The list is copied once before the loop, so a callback bound during dispatch is
                // not called until the next change.
                BindCallBackDelelage[] snapshot = lCallback.ToArray();
                for (int i = 0, count = snapshot.Length; i < count; i++)
                {
                    callback = snapshot[i];
                    if (callback != null)
                    {
                        callback(sceneObj);
                    }
                }
            }
        }
    }

    public static bool IsHaveBind(string strIdent)
    {
        return callBackTable.ContainsKey(strIdent);
    }

    /// <summary>
    /// Has the same effect on the registry as UnBindAllProp: every binding for the ident is
    /// dropped.
    /// </summary>
    public static void OnRemoveObject(string strIdent)
    {
        if (callBackTable.ContainsKey(strIdent))
            callBackTable.Remove(strIdent);
    }
}
