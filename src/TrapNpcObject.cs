/*
 * Trap NPC that sends custom command 525 with its Ident when the local role is alive and within
 * TriggerRange. The model's children pick the mode. A "dc" child gives type 1, whose checks run
 * only between the animator's start and end callbacks and fire once per window. An "xz" child
 * gives type 2, which fires and then skips 31 updates before checking again.
 */
using SysUtils;
using UnityEngine;
using XLua;

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class TrapNpcObject : NpcObject
{
	private float mRange;

	private AnimatorRecieverComponent mComponent;

	private bool mCheckHurt;

	private int mType;

	private bool mTrigger2Check = true;

	private int mTrigger2Index;

	public override void CreateObject()
	{
		base.CreateObject();
	}

	public override void InstantiateComplete(GameObject go)
	{
		base.InstantiateComplete(go);

		if (ModelObject.transform.Find("dc") != null)
		{
			mType = 1;
			mComponent = ModelObject.transform.Find("dc").GetComponent<AnimatorRecieverComponent>();
			mRange = DataObject.QueryPropFloat("TriggerRange");
		}
		else if (ModelObject.transform.Find("xz") != null)
		{
			mType = 2;
			mRange = DataObject.QueryPropFloat("TriggerRange");
		}
		// mRange stays 0 when neither child exists or the property is 0. Without either child,
		// mType is 0 as well, and OnUpdate then does nothing.
		if (mRange == 0)
		{
			LogManager.Instance.LogFight("这个陷阱的范围是0啊老铁:", ConfigId);
		}
		if (mComponent != null)
		{
			mComponent.mStartCallBack = StartEvent;
			mComponent.mEndCallBack = EndEvent;
		}

		base.AddMoveBase();
	}

	public override void DestroyObject()
	{
		base.DestroyObject();
	}

	void StartEvent()
	{
		mCheckHurt = true;
	}
	void EndEvent()
	{
		mCheckHurt = false;
	}

	public override void OnUpdate()
	{
		base.OnUpdate();

		if (mType == 1)
		{
			CheckTrigger1();
		}
		else if (mType == 2)
		{
			CheckTrigger2();
		}
	}

	void CheckTrigger1()
	{
		if(mComponent == null)
		{
			return;
		}

		if (!mCheckHurt)
		{
			return;
		}

		// Distance is measured in full 3D, not just x/z.
		if (UnitObjectManager.Instance.mRoleObject != null && !UnitObjectManager.Instance.mRoleObject.IsDead && Vector3.Distance(UnitObjectManager.Instance.mRoleObject.Position, Position) <= mRange)
		{
			VarList varList = VarList.GetVarList();
			varList.AddObject(Ident);
			LogManager.Instance.LogFight("send trap1:", Ident);
			GameCommand.SendCustom(525, varList);

			// Clearing mCheckHurt here means one animator window sends at most one command.
			EndEvent();
		}
	}

	void CheckTrigger2()
	{
		if (!mTrigger2Check)
		{
			// After a send, 30 updates raise the index to 30, and the 31st resets it and
			// re-enables checking. The next update then tests the range again.
			if(mTrigger2Index >= 30)
			{
				mTrigger2Index = 0;
				mTrigger2Check = true;
			}
			else
			{
				mTrigger2Index += 1;
			}
			return;
		}

		if (UnitObjectManager.Instance.mRoleObject != null && !UnitObjectManager.Instance.mRoleObject.IsDead && Vector3.Distance(UnitObjectManager.Instance.mRoleObject.Position, Position) <= mRange)
		{
			VarList varList = VarList.GetVarList();
			varList.AddObject(Ident);
			GameCommand.SendCustom(525, varList);
			LogManager.Instance.LogFight("send trap2:", Ident);

			mTrigger2Check = false;
			mTrigger2Index = 0;
		}
	}
}
