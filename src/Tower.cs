/*
 * Loads tower scene settings from an XML asset into a static dictionary keyed by ID, and offers
 * lookups by ID, act or scene. Init starts the asset load, and the completion callback rebuilds
 * the dictionary, so lookups find nothing until that callback has run.
 */
using System.Collections.Generic;
using TinyBinaryXml;
using UnityEngine;
using XLua;
using Object = UnityEngine.Object;

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class TowerData : IConfigData {
    public static Dictionary<long, TowerItem> mConfigDic = new Dictionary<long, TowerItem>();

    public override void Init() {
        IResManager.Instance.LoadAsset(
            GameTools.StringBuilder(ResourcesDefine.mConfigPath, "tower_scene"), LoadConfigComplete);
    }

    /// <summary>
    /// Completion callback for the asset load; a result that isn't a TextAsset leaves the existing
    /// entries untouched.
    /// </summary>
    private void LoadConfigComplete(Object o, object obj) {
        var textAsset = o as TextAsset;
        if (textAsset == null) {
            return;
        }

        // Cleared before parsing so that a reload drops scenes removed from the file; a duplicate
        // ID keeps the last node.
        mConfigDic.Clear();
        var docNode = TbXml.Load(textAsset.bytes).docNode;
        var nodes = docNode.GetNodes("tower_scenes/tower_scene");
        foreach (var node in nodes) {
            var id = node.GetLongValue("ID");
            var item = new TowerItem();
            item.ID = id;
            item.SceneID = node.GetIntValue("SceneID");
            item.MinPlayer = node.GetByteValue("MinPlayer");
            item.MaxPlayer = node.GetByteValue("MaxPlayer");
            item.Floor = node.GetIntValue("Floor");
            item.ActID = node.GetIntValue("ActID");
            item.TipStatus = node.GetByteValue("TipStatus");
            var list = new List<Vector3>();
            var path = node.GetStringValue("AutoPath");
            // AutoPath holds points separated by semicolons, and each one is parsed to one Vector3
            // in order.
            var paths = path.Split(';');
            for (var i = 0; i < paths.Length; i++) {
                list.Add(StringParseUntil.ParseStr2Vec3(paths[i]));
            }

            item.Path = list;
            mConfigDic[id] = item;
        }
    }

    /// <summary>
    /// Returns null for an unknown ID rather than throwing.
    /// </summary>
    public static TowerItem GetItemByID(long id) {
        if (mConfigDic.ContainsKey(id)) {
            return mConfigDic[id];
        }

        return null;
    }

    /// <summary>
    /// Linear scan; if several entries share an act ID, which one is returned depends on dictionary
    /// enumeration order.
    /// </summary>
    public static TowerItem GetItemByActID(int actID) {
        foreach (var item in mConfigDic) {
            if (item.Value.ActID == actID) {
                return item.Value;
            }
        }

        return null;
    }

    public static TowerItem GetItemBySceneID(int sceneID) {
        foreach (var item in mConfigDic) {
            if (item.Value.SceneID == sceneID) {
                return item.Value;
            }
        }

        return null;
    }
}

[LuaCallCSharp(GenFlag.No)]
[Hotfix(HotfixFlag.Stateless)]
public class TowerItem {
    public long ID;
    public int SceneID;
    public int Floor;
    public int ActID;
    public byte MinPlayer;
    public byte MaxPlayer;
    public byte TipStatus;
    public List<Vector3> Path;
}
