/*
 * Drives a row of tab buttons: each press is mapped to the pressed button's 1-based position, and
 * that position becomes the current tab. Selecting a tab first resets every display group to its
 * "up" object, then shows the "down" object of the group at position-1 and hides its "up", and
 * finally passes the 1-based position to the callback. create must be used so the listeners are
 * attached and the initial tab is applied; destroy removes the press handlers and drops the
 * references.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class TabButtonGroupController
{
	GameObject[] buttonGroups;
	/// <summary>
	/// Current tab, 1-based; only values from 1 to the button count are ever stored.
	/// </summary>
	int index;
	IntDelegate clickCallback;
	/// <summary>
	/// One dictionary per tab, read under the keys "up" and "down"; it is indexed by tab-1, so it
	/// needs an entry for every button that can be pressed.
	/// </summary>
	List<Dictionary<string,GameObject>> displayGroups;
	public TabButtonGroupController(GameObject[] buttonGroups,int index,IntDelegate clickCallback ,List<Dictionary<string,GameObject>> displayGroups)
	{
		this.buttonGroups = buttonGroups;
		this.index = index;
		this.clickCallback = clickCallback;
		this.displayGroups = displayGroups;
	}
	public static TabButtonGroupController create(GameObject[] buttonGroups,int index,IntDelegate clickCallback ,List<Dictionary<string,GameObject>> displayGroups)
	{
		TabButtonGroupController con = new TabButtonGroupController(buttonGroups,index,clickCallback,displayGroups);
		con.AddListener();
		con.SetTabIndex(index);
		return con;
	}
	int GetTabIndex()
	{
		return index;
	}
	void SetTabIndex(int index)
	{
		// Out-of-range values, including the 0 that GetSelectIndex returns for an unknown object,
		// are ignored without touching the display or the callback. Example: with three buttons, a
		// press on the second gives 2, group 1 shows "down", and the callback receives 2.
		if(index > 0 && buttonGroups.Length >= index)
		{
			this.index = index;
			SelectAll(false);
			Select(index-1,true);
			if(clickCallback != null)
				clickCallback(index);
		}
	}
	void AddListener()
	{
		if(buttonGroups.Length == 0)
			return;
		for(int i = 0 ; i < buttonGroups.Length ;i++)
		{
			var button = buttonGroups[i];
			// The handler resolves the pressed object back to its position instead of capturing i,
			// and it runs on every onPress call whatever the bool argument is.
			UGUIEventListener.Get(button.gameObject).onPress = delegate(GameObject go, bool boo) 
			{ int index =GetSelectIndex(go);SetTabIndex(index); } ;
		}
	}
	void RemoveListener()
	{
		if(buttonGroups.Length == 0)
			return;
		for(int i = 0 ; i < buttonGroups.Length ;i++)
		{
			var go = buttonGroups[i];
			UGUIEventListener.Get(go.gameObject).onPress = null;
		}
	}
	/// <summary>
	/// Returns the 1-based position of go in buttonGroups, or 0 when go is not one of them.
	/// </summary>
	int GetSelectIndex(GameObject go)
	{
		if(buttonGroups.Length == 0)
			return 0;
		for(int i = 0 ; i < buttonGroups.Length ;i++)
		{
			var group = buttonGroups[i];
			if(group.gameObject == go)
				return i+1;
		}
		return 0;
	}
	void SelectAll(bool visible)
	{
		if(buttonGroups.Length == 0)
			return;
		// Loops over displayGroups rather than buttonGroups; a missing key leaves the object null,
		// which SetDisplayVisible skips.
		for(int i = 0 ; i < displayGroups.Count ;i++)
		{
			var group = displayGroups[i];
			GameObject up_go = null,down_go = null;
			group.TryGetValue("up",out up_go);
			group.TryGetValue("down",out down_go);
			if(visible)
			{
				SetDisplayVisible(up_go,false);
				SetDisplayVisible(down_go,true);
			}
			else
			{
				SetDisplayVisible(down_go,false);
				SetDisplayVisible(up_go,true);
			}
		}
	}
	void Select(int index,bool visible)
	{
		if(buttonGroups.Length == 0)
			return;
		var group = displayGroups[index];
		GameObject up_go = null,down_go = null;
		group.TryGetValue("up",out up_go);
		group.TryGetValue("down",out down_go);
		if(visible)
		{
			SetDisplayVisible(up_go,false);
			SetDisplayVisible(down_go,true);
		}
		else
		{
			SetDisplayVisible(down_go,false);
			SetDisplayVisible(up_go,true);
		}
	}
	void SetDisplayVisible(GameObject obj,bool visible)
	{
		if(obj == null)
			return;
		obj.gameObject.SetActive(visible);
	}
	/// <summary>
	/// 释放内存
	/// </summary>
	public void destroy()
	{
		RemoveListener();
		this.buttonGroups = null;
		this.clickCallback = null;
		this.displayGroups = null;
	}
}
