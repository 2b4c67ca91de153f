/*
 * Holds per-mode camera tuning read from the cameraparam config. CameraParams is a plain bag of
 * field-of-view, offset, angle, distance, speed and rotation settings. CameraParamData fills
 * mCameraParamDic from each cameraparams/cameraparam node keyed by its Id, and GetCamera hands
 * back the stored instance for a mode. Vector fields come from text through StringParseUntil,
 * while scalar fields are read either directly as floats or as strings passed to
 * GameTools.FloatParse.
 */
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;
using TinyBinaryXml;
using System;
using XLua;

[LuaCallCSharp(GenFlag.No)]
[Hotfix(HotfixFlag.Stateless)]
public class CameraParams
{
    public float Fov;
    public Vector3 Offset;
    public Vector2 NearFarScale;

    public float LookDownAngle;
    public Vector2 UpDownAngle;
    public Vector2 NearFarPanle;
    public float DefDistance;
    public float TaskDistance;
    public float FollowDistance;
    public float AttackDistance;

    public float ResetCameraRotateSpeed;
    public float BossZoomInSpeed;
    public float IntoFightZoomInSpeed;

    public float FollowHeaderZoomInSpeed;
    public float TaskZoomInSpeed;
    public float IntoNormalZoomSpeed;
    public float SwitchCameraModeSpeed;
    public float CollisionMoveSpeed;

    public float SmartRotateSpeed;
    public float ManuRotateSpeed;
    public float AutoRotateSpeed;

    public Vector2 MouseRotateAdd;
    public Vector2 PointRotateAdd;
    public float RotatePixelLimit;

    /// <summary>
    /// The loader always assigns Fov from the file, so this 60 default only applies to CameraParams
    /// built outside CameraParamData.
    /// </summary>
    public CameraParams()
    {
        Fov = 60.0f;
    }
}

[LuaCallCSharp(GenFlag.No)]
[Hotfix(HotfixFlag.Stateless)]
public class CameraParamData : IConfigData
{
    /// <summary>
    /// Cached callback passed to LoadAsset for the cameraparam asset.
    /// </summary>
    private static LoadComplete loadAwardDataFunc = new LoadComplete(LoadAwardDataComplete);

    public static Dictionary<int, CameraParams> mCameraParamDic = new Dictionary<int, CameraParams>();

    public override void Init()
    {
        IResManager.Instance.LoadAsset(ResourcesDefine.mConfigPath + "cameraparam", loadAwardDataFunc);
    }

    /// <summary>
    /// A null or non-text asset returns before the clear, leaving any table from an earlier load
    /// untouched.
    /// </summary>
    private static void LoadAwardDataComplete(Object o, object obj)
    {
        TextAsset textAsset = o as TextAsset;
        if (textAsset == null)
            return;

        mCameraParamDic.Clear();

        TbXmlNode doc = TbXml.Load(textAsset.bytes).docNode;
        List<TbXmlNode> nodes = doc.GetNodes("cameraparams/cameraparam");
        foreach (TbXmlNode node in nodes)
        {
            // Id is the key that GetCamera looks up, so each node's Id is the mode number callers
            // pass in.
            int id = node.GetIntValue("Id");
            CameraParams camera = new CameraParams();
            camera.Fov = node.GetFloatValue("Fov");
            camera.LookDownAngle = node.GetFloatValue("LookDownAngle");
            camera.Offset = StringParseUntil.ParseStr2Vec3(node.GetStringValue("Offset"));
            camera.NearFarScale = StringParseUntil.ParseStr2Vec2(node.GetStringValue("NearFarScale"));
            camera.UpDownAngle = StringParseUntil.ParseStr2Vec2(node.GetStringValue("UpDownAngle"));
            camera.NearFarPanle = StringParseUntil.ParseStr2Vec2(node.GetStringValue("NearFarPanle"));
            camera.DefDistance = GameTools.FloatParse(node.GetStringValue("DefDistance"));
            camera.TaskDistance = GameTools.FloatParse(node.GetStringValue("TaskDistance"));
            camera.FollowDistance = GameTools.FloatParse(node.GetStringValue("FollowDistance"));
            camera.AttackDistance = GameTools.FloatParse(node.GetStringValue("AttackDistance"));
            camera.ResetCameraRotateSpeed = GameTools.FloatParse(node.GetStringValue("ResetCameraRotateSpeed"));
            camera.BossZoomInSpeed = GameTools.FloatParse(node.GetStringValue("BossZoomInSpeed"));
            camera.IntoFightZoomInSpeed = GameTools.FloatParse(node.GetStringValue("IntoFightZoomInSpeed"));
            camera.FollowHeaderZoomInSpeed = GameTools.FloatParse(node.GetStringValue("FollowHeaderZoomInSpeed"));
            camera.TaskZoomInSpeed = GameTools.FloatParse(node.GetStringValue("TaskZoomInSpeed"));
            camera.IntoNormalZoomSpeed = GameTools.FloatParse(node.GetStringValue("IntoNormalZoomSpeed"));
            camera.SwitchCameraModeSpeed = GameTools.FloatParse(node.GetStringValue("SwitchCameraModeSpeed"));
            camera.CollisionMoveSpeed = GameTools.FloatParse(node.GetStringValue("CollisionMoveSpeed"));
            
            camera.SmartRotateSpeed = GameTools.FloatParse(node.GetStringValue("SmartRotateSpeed"));
            camera.ManuRotateSpeed = GameTools.FloatParse(node.GetStringValue("ManuRotateSpeed"));
            camera.AutoRotateSpeed = GameTools.FloatParse(node.GetStringValue("AutoRotateSpeed"));

            camera.MouseRotateAdd = StringParseUntil.ParseStr2Vec2(node.GetStringValue("MouseRotateAdd"));
            camera.PointRotateAdd = StringParseUntil.ParseStr2Vec2(node.GetStringValue("PointRotateAdd"));
            // Unlike the neighbouring fields, RotatePixelLimit is read with GetFloatValue rather
            // than through GameTools.FloatParse.
            camera.RotatePixelLimit = node.GetFloatValue("RotatePixelLimit");
            // Indexer assignment lets a later node with the same Id replace an earlier one instead
            // of throwing.
            mCameraParamDic[id] = camera;
        }  
    }

    /// <summary>
    /// Returns the shared stored object, not a copy, so any change a caller makes to its fields is
    /// seen by every later GetCamera call for that mode; unknown modes give null.
    /// </summary>
    public static CameraParams GetCamera(int mode)
    {
        CameraParams param;
        if (mCameraParamDic.TryGetValue(mode, out param))
        {
            return param;
        }
        return null;
    }
}
