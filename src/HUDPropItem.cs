/*
 * Shows an item's name above it. InitHUD wraps the name in a colour tag whose hex value comes from
 * TextData using the key Quality_light_RGB_ plus the quality. UpdateText pushes the result to the
 * Name label whenever children are shown, and Release clears the label for reuse.
 */
using UnityEngine;
using UnityEngine.UI;

[XLua.LuaCallCSharp(XLua.GenFlag.No), XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class HUDPropItem : HUD
{
	private Text mTextMesh;

	private int mQ;

	protected override void Awake()
	{
		base.Awake();
		mTextMesh = ((Component)mTransform.Find("Name")).GetComponent<Text>();
		offset.y = 0.50f;
		hudType = HUDManager.HUDType.ITEM;
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
		mTextMesh = null;
	}

	public override void InitHUD(Transform owner, string name, int quality, HUDManager.HUDType type)
	{
		base.InitHUD(owner, name, quality, type);
		mOwner = owner;
		mQ = quality;
		// Example: quality 3 reads key Quality_light_RGB_3, and its text is inserted right after
		// the '#'.
		mName = GameTools.StringBuilder("<color=#", TextData.GetText(GameTools.StringBuilder("Quality_light_RGB_", mQ)), ">", name, "</color>");
		UpdateText();
	}

	private void UpdateText()
	{
		mTextMesh.text = mName;
	}

	/// <summary>
	/// Clears the quality and text and makes sure the label is active again.
	/// </summary>
	public override void Release()
	{
		base.Release();
		mQ = 0;
		mTextMesh.text = string.Empty;
		if (!mTextMesh.gameObject.activeSelf)
		{
			mTextMesh.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Unlike the base override chain, this only toggles the label and refreshes its text on show.
	/// </summary>
	public override void ShowChildrenStatus(bool val)
	{
		mTextMesh.gameObject.SetActive(val);
		if (val)
		{
			UpdateText();
		}
	}

	public void __callBase_Awake()
	{
		base.Awake();
	}

	public void __callBase_OnDestroy()
	{
		base.OnDestroy();
	}

	public void __callBase_InitHUD(Transform P_0, string P_1, int P_2, HUDManager.HUDType P_3)
	{
		base.InitHUD(P_0, P_1, P_2, P_3);
	}

	public void __callBase_Release()
	{
		base.Release();
	}

	public void __callBase_ShowChildrenStatus(bool P_0)
	{
		base.ShowChildrenStatus(P_0);
	}
}
