/*
 * Holds scene-function checkers grouped by scene mode and runs the group that matches the current
 * scene. StartCheck reads the current scene's type and ID, makes the type the active mode and
 * starts that group with Play. OnUpdate then ticks the unpaused checkers, and StopCheck stops
 * them. Notify, ClearData and CheckNearCopyID reach individual checkers by name.
 */
using System;
using System.Collections.Generic;
using BrilaNo.Interface;
using UnityEngine;
using XLua;

[LuaCallCSharp(GenFlag.No)]
[Hotfix(HotfixFlag.Stateless)]
public class SceneFuncChecker : MonoBehaviour
{
	private static SceneFuncChecker _instance;

	/// <summary>
	/// Checker lists keyed by the int value of SceneMode.
	/// </summary>
	private Dictionary<int, List<CheckerBase>> mFuncCheckerDic;

	/// <summary>
	/// Active mode; it is 0 until StartCheck sets it, and OnUpdate does nothing while it is 0.
	/// </summary>
	private int mMode;

	private bool _check;

	public static SceneFuncChecker Instance => _instance;

	public SceneFuncChecker()
	{
		mFuncCheckerDic = new Dictionary<int, List<CheckerBase>>();
	}

	private void Awake()
	{
		_instance = this;
	}

	public int Mode => mMode;

	public void StartCheck()
	{
		IGameScene sceneObj = NetManager.Instance.GameClient.GetCurrentScene();
		SceneMode sceneMode = (SceneMode)sceneObj.QueryPropInt("SceneType");
		// The scene ID is handed to each checker's Play.
		int num = sceneObj.QueryPropInt("ID");
		_check = true;
		if (mMode != (int)sceneMode)
		{
			mMode = (int)sceneMode;
		}
		if (mFuncCheckerDic.ContainsKey(mMode))
		{
			for (int i = 0; i < mFuncCheckerDic[mMode].Count; i++)
			{
				mFuncCheckerDic[mMode][i].Play(num);
			}
		}
	}

	public void StopCheck()
	{
		_check = false;
		if (mFuncCheckerDic.ContainsKey(mMode))
		{
			for (int i = 0; i < mFuncCheckerDic[mMode].Count; i++)
			{
				mFuncCheckerDic[mMode][i].Stop();
			}
		}
	}

	public void Clear()
	{
		mFuncCheckerDic.Clear();
	}

	public void OnDestroy()
	{
		Clear();
	}

	/// <summary>
	/// Unity does not call this method by itself, so its owner must call it. Only frames whose
	/// count divides by 10 tick, such as 10, 20 and 30, and only between StartCheck and StopCheck.
	/// </summary>
	public void OnUpdate()
	{
		if (Time.frameCount % 10 != 0 || !_check || mMode == 0 || !mFuncCheckerDic.ContainsKey(mMode))
		{
			return;
		}
		for (int i = 0; i < mFuncCheckerDic[mMode].Count; i++)
		{
			if (!mFuncCheckerDic[mMode][i].Pause)
			{
				mFuncCheckerDic[mMode][i].OnTick();
			}
		}
	}

	/// <summary>
	/// A checker is added once per mode; the same checker may sit under several modes.
	/// </summary>
	public void AddChecker(SceneMode mode, CheckerBase checker)
	{
		int mode2 = (int)mode;
		if (mFuncCheckerDic.ContainsKey(mode2))
		{
			if (!mFuncCheckerDic[mode2].Contains(checker))
			{
				mFuncCheckerDic[mode2].Add(checker);
			}
		}
		else
		{
			mFuncCheckerDic[mode2] = new List<CheckerBase>
			{
				checker
			};
		}
	}

	public void RemoveChecker(SceneMode mode, CheckerBase checker)
	{
		int mode2 = (int)mode;
		if (mFuncCheckerDic.ContainsKey(mode2) && mFuncCheckerDic[mode2].Contains(checker))
		{
			mFuncCheckerDic[mode2].Remove(checker);
		}
	}

	public CheckerBase GetChecker(SceneMode mode, string checkerName)
	{
		int mode2 = (int)mode;
		if (mFuncCheckerDic.ContainsKey(mode2))
		{
			foreach (CheckerBase item in mFuncCheckerDic[mode2])
			{
				if (item.Name == checkerName)
				{
					return item;
				}
			}
			return null;
		}
		return null;
	}

	/// <summary>
	/// Sends data to every checker with that name in the active mode, not just the first one.
	/// </summary>
	public void Notify(string checkerName, string data)
	{
		int mode = Mode;
		if (mFuncCheckerDic.ContainsKey(mode))
		{
			for (int i = 0; i < mFuncCheckerDic[mode].Count; i++)
			{
				CheckerBase checkerBase = mFuncCheckerDic[mode][i];
				if (checkerBase.Name == checkerName)
				{
					checkerBase.SendMessage(data);
				}
			}
		}
	}

	/// <summary>
	/// Works on the given mode rather than the active one, sending "0" to the matching checkers.
	/// </summary>
	public void ClearData(string checkerName, SceneMode sMode)
	{
		int key = (int)sMode;
		if (mFuncCheckerDic.ContainsKey(key))
		{
			for (int i = 0; i < mFuncCheckerDic[key].Count; i++)
			{
				CheckerBase checkerBase = mFuncCheckerDic[key][i];
				if (checkerBase.Name == checkerName)
				{
					checkerBase.SendMessage("0");
				}
			}
		}
	}

	/// <summary>
	/// Answers from the first checker named CopyEntryChecker in the active mode; gives false when
	/// the mode has none.
	/// </summary>
	public bool CheckNearCopyID(long id)
	{
		int mode = Mode;
		if (mFuncCheckerDic.ContainsKey(mode))
		{
			for (int i = 0; i < mFuncCheckerDic[mode].Count; i++)
			{
				CheckerBase checkerBase = mFuncCheckerDic[mode][i];
				if (checkerBase.Name == "CopyEntryChecker")
				{
					return (checkerBase as CopyEntryChecker).CheckNearCopyID(id);
				}
			}
		}
		return false;
	}
}
