/*
 * Loads dialog camera settings into a static dictionary keyed by the long ID attribute. Init
 * requests the dialog_camera asset. The callback clears and refills mDialogCameraDic, and
 * GetInfoByID returns the matching entry or null.
 */
using XLua;
using System;
using System.Collections.Generic;
using UnityEngine;
using TinyBinaryXml;

[Hotfix]
[LuaCallCSharp]
public class DialogCameraData : IConfigData {

	public override void Init()
	{
		IResManager.Instance.LoadAsset (GameTools.StringBuilder(ResourcesDefine.mConfigPath,"dialog_camera"),LoadDialogCameraDataComplete,null,".bytes");		
	}

	void LoadDialogCameraDataComplete(UnityEngine.Object o,object obj)
	{
		UnityEngine.TextAsset mTextAsset = o as UnityEngine.TextAsset;
		if (mTextAsset == null)
			return;
		// Clearing first lets a reload add IDs that are already present.
		mDialogCameraDic.Clear ();
		var xmlDoc = TbXml.Load(mTextAsset.bytes);
		var docNode = xmlDoc.docNode;			
		var nodes = docNode.GetNodes("dialog_cameras/dialog_camera");
		foreach (var node in nodes)
		{
			DialogCameraInfo mDialogCameraInfo = new DialogCameraInfo ();
			mDialogCameraInfo.ConfigID = node.GetLongValue("ID", 0);
			mDialogCameraInfo.CameraField = node.GetFloatValue("CameraField", 0);
			// Add throws on a repeated ID, so IDs in the table must be unique. The parse stops at
			// that row and keeps the rows added before it.
			mDialogCameraDic.Add (mDialogCameraInfo.ConfigID, mDialogCameraInfo);
		}
	}

	public static Dictionary<long,DialogCameraInfo> mDialogCameraDic = new Dictionary<long,DialogCameraInfo>();

	public static DialogCameraInfo GetInfoByID(long npcID)
	{
		DialogCameraInfo mInfo = null;
		mDialogCameraDic.TryGetValue (npcID, out mInfo);
		return mInfo;
	}
}

[Hotfix]
[LuaCallCSharp]
public class DialogCameraInfo
{
	public long ConfigID;
	public float CameraField;
}
