/*
 * Loads two model display config tables from binary XML assets into static tables keyed by string.
 * Init starts both loads. Each callback clears its table and refills it, reading position,
 * rotation and scale columns as "x,y,z" text through GetRelativePos. GetModelViewer and
 * GetModelStatic return a row by its ID text, or null when the row is missing or not yet loaded.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using TinyBinaryXml;
using XLua;
using UnityEngine;

[Hotfix]
[LuaCallCSharp]
public class ModelViewerDataItem
{
    public float scale;
    public Vector3 rotation;
    public Vector3 retativepos;
    public Vector3 modelpos;
    public Vector3 planepos;
    public float fieldofView;
    /// <summary>
    /// Set to (0,35,0) when the CelShading column is empty.
    /// </summary>
    public Vector3 celrotation;
    public string layerName;
}

[Hotfix]
[LuaCallCSharp]
public class ModelStaticDataItem
{
    public string name;
    public string bgName;
    public Vector3 cameraScale;
    public Vector3 cameraRot;
    public Vector3 cameraPos;
    public Vector3 bgScale;
    public Vector3 bgRot;
    public Vector3 bgPos;
    public float fieldofView;
    public string layerName;
}

[Hotfix]
[LuaCallCSharp]
public class ModelViewerData :IConfigData
{
    /// <summary>
    /// Keyed by the raw ID text, so rows that have no ID share the empty-string key and only the
    /// last of them survives.
    /// </summary>
    public static Dictionary<string, ModelViewerDataItem> mModelViewerDic = new Dictionary<string, ModelViewerDataItem>();
    public static Dictionary<string, ModelStaticDataItem> mModelStaticDic = new Dictionary<string, ModelStaticDataItem>();
    public override void Init()
    {
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "modelviewer"),LoadModelViewerComplete, null, ".bytes", false);
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "modelstatic"), LoadModelStaticComplete, null, ".bytes", false);
    }

    private static void LoadModelViewerComplete(UnityEngine.Object o, object obj)
    {
        TextAsset rTextAsset = o as TextAsset;
        // A missing or non-text asset returns before Clear, so the previous rows remain.
        if (rTextAsset == null)
        {
            return;
        }
        mModelViewerDic.Clear();
        TbXmlDocument readXml = TbXml.Load(rTextAsset.bytes);
        TbXmlNode node = readXml.docNode;
        List<TbXmlNode> Nodes = node.GetNodes("ModelViewerSet/ModelViewer");
        foreach (TbXmlNode xtree in Nodes)
        {
            string idstr = xtree.GetStringValue("ID", string.Empty);
            ModelViewerDataItem item = new ModelViewerDataItem();
            item.scale = xtree.GetFloatValue("Scale", 0);
            item.rotation = GetRelativePos(xtree.GetStringValue("Rotation", string.Empty));
            item.retativepos = GetRelativePos(xtree.GetStringValue("RetativePos", string.Empty));
            item.modelpos = GetRelativePos(xtree.GetStringValue("ModelPos", string.Empty));
            item.planepos = GetRelativePos(xtree.GetStringValue("PlanePos", string.Empty));
            item.fieldofView = xtree.GetFloatValue("FieldofView", 0);
            item.layerName = xtree.GetStringValue("LayerName", string.Empty);
            string celstr = xtree.GetStringValue("CelShading", string.Empty);
            // An empty CelShading column gives the (0,35,0) default. Any other text goes through
            // GetRelativePos, so text with fewer than three comma parts gives Vector3.zero, not
            // that default.
            if (celstr == string.Empty)
            {
                item.celrotation = new Vector3(0,35,0);
            }
            else
            {
                // The attribute is read a second time instead of reusing celstr; the text is the
                // same.
                item.celrotation = GetRelativePos(xtree.GetStringValue("CelShading", string.Empty));
            }

            mModelViewerDic[idstr] = item;
        }
    }

    private static void LoadModelStaticComplete(UnityEngine.Object o, object obj)
    {
        TextAsset rTextAsset = o as TextAsset;
        if (rTextAsset == null)
        {
            return;
        }
        // Clearing first makes a reload replace the table instead of merging into it.
        mModelStaticDic.Clear();
        TbXmlDocument readXml = TbXml.Load(rTextAsset.bytes);
        TbXmlNode node = readXml.docNode;
        List<TbXmlNode> Nodes = node.GetNodes("ModelStatics/ModelStatic");
        foreach (TbXmlNode xtree in Nodes)
        {
            string idstr = xtree.GetStringValue("ID", string.Empty);
            ModelStaticDataItem item = new ModelStaticDataItem();
            item.name = xtree.GetStringValue("Name", string.Empty);
            item.bgName = xtree.GetStringValue("Bg", string.Empty);
            item.cameraScale = GetRelativePos(xtree.GetStringValue("CameraScale", string.Empty));
            item.cameraPos = GetRelativePos(xtree.GetStringValue("CameraPos", string.Empty));
            item.cameraRot = GetRelativePos(xtree.GetStringValue("CameraRot", string.Empty));
            item.bgScale = GetRelativePos(xtree.GetStringValue("BgScale", string.Empty));
            item.bgPos = GetRelativePos(xtree.GetStringValue("BgPos", string.Empty));
            item.bgRot = GetRelativePos(xtree.GetStringValue("BgRot", string.Empty));
            item.fieldofView = xtree.GetFloatValue("FieldofView", 0);
            item.layerName = xtree.GetStringValue("LayerName", string.Empty);
            // As in the viewer table, a repeated ID keeps only the last row read.
            mModelStaticDic[idstr] = item;
        }
    }

    /// <summary>
    /// Dictionary.TryGetValue throws ArgumentNullException for a null modelId, so callers must pass
    /// a string.
    /// </summary>
    public static ModelViewerDataItem GetModelViewer(string modelId)
    {
        ModelViewerDataItem item = null;
        if (mModelViewerDic.TryGetValue(modelId, out item))
        {
            return item;
        }
        return null;
    }

    /// <summary>
    /// Example: "1,2.5,-3" gives (1,2.5,-3), while "1,2" gives Vector3.zero. The empty string
    /// splits into one part, so it also gives zero. "1,2,3,4" uses the first three parts and
    /// ignores the rest, and a null posstr throws on Split.
    /// </summary>
    public static Vector3 GetRelativePos(string posstr)
    {
        string[] strpos = posstr.Split(',');
        // Fewer than three parts gives zero instead of an exception, so missing columns load as
        // the origin.
        if (strpos.Length<3)
        {
            return Vector3.zero;
        }
        // float.Parse throws on text that is not a number and uses the invariant culture, so
        // "1.5" reads the same on every device.
        Vector3 pos = new Vector3(float.Parse(strpos[0], CultureInfo.InvariantCulture), float.Parse(strpos[1], CultureInfo.InvariantCulture), float.Parse(strpos[2], CultureInfo.InvariantCulture));

        return pos;
    }

    /// <summary>
    /// Same contract as GetModelViewer: null for an unknown or not-yet-loaded ID, and an exception
    /// for a null key.
    /// </summary>
    public static ModelStaticDataItem GetModelStatic(string staticId)
    {
        ModelStaticDataItem item = null;
        if (mModelStaticDic.TryGetValue(staticId, out item))
        {
            return item;
        }
        return null;
    }
}
