/*
 * Loads eight prefabs from the character path into the login scene and places each instance under
 * a role or camera anchor, tracking them in static state. When the prefab named 10010002Create
 * arrives, a weapon prefab is loaded and attached to one of its bones, which makes nine loads in
 * all. The role panel is created only once all nine loads are counted and CreateLoginRolePanel has
 * asked for it. Whichever of the two happens last triggers the creation. OnDestroy destroys the
 * instances.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using XLua;
using Object = UnityEngine.Object;

[Hotfix]
[LuaCallCSharp]
public class LoginLoaded : MonoBehaviour
{
    public static List<GameObject> mObjList = new List<GameObject>();
    /// <summary>
    /// Nine is the eight prefabs requested in Awake plus the weapon loaded after 10010002Create.
    /// </summary>
    public static int MaxLoadCount = 9;

    public static int LoadCount = 0;
    /// <summary>
    /// A request flag set by CreateLoginRolePanel and cleared as the panel is created, so a later
    /// LoadedAll call can't create it a second time.
    /// </summary>
    public static bool IsCreate = false;

    private void Awake()
    {
        // The list and the count are static, so objects and loads from an earlier login scene
        // would otherwise stay counted after that scene is gone.
        mObjList.Clear();
        LoadCount = 0;
        // Both anchors must exist, because LoadResourceComplete reads parent.transform of the
        // object passed along with each load.
        GameObject rolePos = GameObject.Find("Root/Role911");
        GameObject camera = GameObject.Find("Root/Camera911");

        string path = GameTools.StringBuilder(ResourcesDefine.mCharacterOtherPath, "10209999");
        IResManager.Instance.LoadAsset(path, LoadResourceComplete, rolePos, ".prefab");
        path = GameTools.StringBuilder(ResourcesDefine.mCharacterOtherPath, "10209999B");
        IResManager.Instance.LoadAsset(path, LoadResourceComplete, rolePos, ".prefab");
        path = GameTools.StringBuilder(ResourcesDefine.mCharacterOtherPath, "10020002Create");
        IResManager.Instance.LoadAsset(path, LoadResourceComplete, rolePos, ".prefab");
        path = GameTools.StringBuilder(ResourcesDefine.mCharacterOtherPath, "10010001Create");
        IResManager.Instance.LoadAsset(path, LoadResourceComplete, rolePos, ".prefab");
        path = GameTools.StringBuilder(ResourcesDefine.mCharacterOtherPath, "10020001Create");
        IResManager.Instance.LoadAsset(path, LoadResourceComplete, rolePos, ".prefab");
        path = GameTools.StringBuilder(ResourcesDefine.mCharacterOtherPath, "10010002Create");
        IResManager.Instance.LoadAsset(path, LoadResourceComplete, rolePos, ".prefab");

        path = GameTools.StringBuilder(ResourcesDefine.mCharacterOtherPath, "CameraChoose");
        IResManager.Instance.LoadAsset(path, LoadResourceComplete, camera, ".prefab");
        path = GameTools.StringBuilder(ResourcesDefine.mCharacterOtherPath, "CameraCreate");
        IResManager.Instance.LoadAsset(path, LoadResourceComplete, camera, ".prefab");
    }

    private void OnModelComplete(Object o, object obj)
    {
        var instance = Instantiate(o as GameObject);
        Destroy(instance);
    }

    public static void LoadResourceComplete(Object o, object obj)
    {
        GameObject go = o as GameObject;
        GameObject parent = obj as GameObject;
        GameObject instance = Instantiate(go);
        instance.transform.parent = parent.transform;
        mObjList.Add(instance);
        LoadCount ++;
        // The count is checked before the weapon load is started, so reaching nine needs the
        // weapon callback too.
        LoadedAll();
        // go is the loaded asset, whose name matches the file name given in Awake, not the
        // instance's "(Clone)" name.
        if (go.name == "10010002Create")
        {
            string path = GameTools.StringBuilder(ResourcesDefine.mCharacterOtherPath, "10010002WQ");
            IResManager.Instance.LoadAsset(path, LoadGongjianshouWQComplete, instance, ".prefab");
        }
    }

    public static void LoadGongjianshouWQComplete(Object o, object obj)
    {
        GameObject go = o as GameObject;
        GameObject parent = obj as GameObject;
        GameObject weapon = Instantiate(go);
        // The weapon is placed at the origin of this hand bone, turned -90 degrees about the
        // bone's Y axis.
        var tBone = parent.transform.Find(
            "Bone001/Dummy001/Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Spine2/Bip001 Spine3/Bip001 L Clavicle/Bip001 L UpperArm/Bip001 L Forearm/Bip001 L Hand/Bone_Weapon00");
        weapon.transform.parent = tBone;
        weapon.transform.localPosition = Vector3.zero;
        weapon.transform.localRotation = Quaternion.Euler(0, -90, 0);
        LoadCount++;
        LoadedAll();
    }

    /// <summary>
    /// Example: after the ninth load with IsCreate true, the panel is created and IsCreate resets.
    /// With IsCreate false, nothing happens until CreateLoginRolePanel is called.
    /// </summary>
    public static void LoadedAll()
    {
        if (LoadCount < MaxLoadCount)
        {
            return;
        }

        if (!IsCreate)
        {
            return;
        }

        IsCreate = false;
        GUIManager.Instance.CreateView("LoginRolePanel");
    }

    /// <summary>
    /// If all loads are already done, the panel is created at once. Otherwise the last load
    /// callback creates it.
    /// </summary>
    public static void CreateLoginRolePanel()
    {
        IsCreate = true;
        LoadedAll();
    }

    private void Start()
    {

    }

    /// <summary>
    /// The weapon is a child of an instance's bone, so it goes with that instance.
    /// </summary>
    private void OnDestroy()
    {
        foreach (GameObject obj in mObjList)
        {
            Object.DestroyObject(obj);
        }
    }
}
