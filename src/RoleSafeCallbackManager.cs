/*
 * Keeps callback bindings for the player role's properties and records, and moves them when the
 * role's object ident changes. Callers bind through BandProp and RegisterRecord. If the role ident
 * is already known, the binding goes straight to BindPropManager or RecordSystem; otherwise it is
 * queued, and Update replays the queue once an ident is stored. mOldObjectIndent is the shared
 * state here: OldObject fills it lazily from UnitObjectManager, SafeReset moves every live binding
 * from it to the current role ident, and Clear unbinds everything and sets it to ObjID.zero.
 */
using System.Collections.Generic;
using SysUtils;
using UnityEngine;
using XLua;

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class RoleSafeCallbackManager : MonoBehaviour
{
	/// <summary>
	/// One property binding, kept so it can be rebound on another ident or removed by matching its
	/// callback.
	/// </summary>
	[Hotfix(HotfixFlag.Stateless)]
	[LuaCallCSharp(GenFlag.No)]
	public class BindPropInfo
	{
		public string prop;

		public BindCallBackDelelage callback;

		/// <summary>
		/// Passed on to BindPropManager.BindProp on every bind, including queue replays and
		/// SafeReset.
		/// </summary>
		public bool firstCall;
	}

	[LuaCallCSharp(GenFlag.No)]
	[Hotfix(HotfixFlag.Stateless)]
	public class RegisterRecordInfo
	{
		public string strRecordName;

		public IRecord record;
	}

	private static RoleSafeCallbackManager mInstance;

	/// <summary>
	/// Every accepted property binding by property name, whether it was bound at once or queued;
	/// SafeReset and Clear walk this map.
	/// </summary>
	private Dictionary<string, List<BindPropInfo>> mBindPropDic;

	/// <summary>
	/// Record registrations that reached RecordSystem; unlike props, queued records enter this map
	/// only when Update replays them through RegisterRecord.
	/// </summary>
	private Dictionary<string, List<RegisterRecordInfo>> mRegisterRecordDic;

	/// <summary>
	/// Bindings waiting for a role ident; Update empties this after replaying them.
	/// </summary>
	private Dictionary<string, List<BindPropInfo>> mDelayBindPropDic;

	private Dictionary<string, List<RegisterRecordInfo>> mDelayRecordDic;

	/// <summary>
	/// Ident the live bindings are attached to; a null ident means none has been captured yet.
	/// </summary>
	private ObjID mOldObjectIndent;

	private bool isDelayed;

	private bool isDelayedRecord;

	public static RoleSafeCallbackManager Instance => mInstance;

	public RoleSafeCallbackManager()
	{
		mBindPropDic = new Dictionary<string, List<BindPropInfo>>();
		mRegisterRecordDic = new Dictionary<string, List<RegisterRecordInfo>>();
		mDelayBindPropDic = new Dictionary<string, List<BindPropInfo>>();
		mDelayRecordDic = new Dictionary<string, List<RegisterRecordInfo>>();
	}

	private void Awake()
	{
		mInstance = this;
	}

	private void Update()
	{
		// Reads the field, not OldObject, so a queue is replayed only after OldObject or SafeReset
		// has stored an ident.
		if (isDelayed && !mOldObjectIndent.IsNull())
		{
			isDelayed = false;
			foreach (List<BindPropInfo> value in mDelayBindPropDic.Values)
			{
				for (int i = 0; i < value.Count; i++)
				{
					BindPropInfo bindPropInfo = value[i];
					BindPropManager.BindProp(mOldObjectIndent.ToString(), bindPropInfo.prop, bindPropInfo.callback, bindPropInfo.firstCall);
				}
			}
			mDelayBindPropDic.Clear();
		}
		if (!isDelayedRecord || mOldObjectIndent.IsNull())
		{
			return;
		}
		isDelayedRecord = false;
		foreach (List<RegisterRecordInfo> value2 in mDelayRecordDic.Values)
		{
			for (int j = 0; j < value2.Count; j++)
			{
				RegisterRecordInfo registerRecordInfo = value2[j];
				// Goes back through RegisterRecord, so the entry is checked for duplicates, added
				// to mRegisterRecordDic and registered with RecordSystem under the now known
				// ident.
				RegisterRecord(registerRecordInfo.strRecordName, registerRecordInfo.record);
			}
		}
		mDelayRecordDic.Clear();
	}

	/// <summary>
	/// A callback already bound to prop is ignored. The entry is always stored in mBindPropDic, so
	/// unbinding, SafeReset and Clear see it even before it reaches BindPropManager.
	/// </summary>
	public void BandProp(string prop, BindCallBackDelelage callback, bool FirstCall = true)
	{
		if (ContainsProp(prop, callback))
		{
			return;
		}
		BindPropInfo bindPropInfo = new BindPropInfo();
		bindPropInfo.prop = prop;
		bindPropInfo.callback = callback;
		bindPropInfo.firstCall = FirstCall;
		string arg = prop;
		if (!mBindPropDic.ContainsKey(arg))
		{
			mBindPropDic[arg] = new List<BindPropInfo>();
		}
		mBindPropDic[arg].Add(bindPropInfo);
		// Reading OldObject may capture the role ident here; if no role object exists yet, the
		// binding is queued for Update.
		if (!OldObject.IsNull())
		{
			BindPropManager.BindProp(OldObject.ToString(), bindPropInfo.prop, bindPropInfo.callback, bindPropInfo.firstCall);
			return;
		}
		isDelayed = true;
		if (!mDelayBindPropDic.ContainsKey(prop))
		{
			mDelayBindPropDic[prop] = new List<BindPropInfo>();
			mDelayBindPropDic[prop].Add(bindPropInfo);
		}
		else
		{
			mDelayBindPropDic[prop].Add(bindPropInfo);
		}
	}

	/// <summary>
	/// Removes the callback from the stored and queued bindings and unbinds it on the current ident
	/// when one is known; a pair that was never bound does nothing.
	/// </summary>
	public void UnBandProp(string prop, BindCallBackDelelage callback)
	{
		BindPropInfo bindPropInfo = RemoveBindProp(prop, callback);
		if (bindPropInfo != null && mDelayBindPropDic.ContainsKey(prop))
		{
			mDelayBindPropDic[prop].Remove(bindPropInfo);
		}
		if (bindPropInfo != null && !OldObject.IsNull())
		{
			BindPropManager.UnBindProp(OldObject.ToString(), bindPropInfo.prop, bindPropInfo.callback, false);
		}
	}

	/// <summary>
	/// Removes only the first entry with a matching callback; the break stops the foreach before it
	/// continues over the modified list.
	/// </summary>
	private BindPropInfo RemoveBindProp(string prop, BindCallBackDelelage callback)
	{
		BindPropInfo bindPropInfo = null;
		string arg = prop;
		if (mBindPropDic.ContainsKey(arg))
		{
			foreach (BindPropInfo @item in mBindPropDic[arg])
			{
				if (@item.callback == callback)
				{
					bindPropInfo = @item;
					mBindPropDic[arg].Remove(@item);
					break;
				}
			}
		}
		return bindPropInfo;
	}

	/// <summary>
	/// A pair that is already registered is ignored.
	/// </summary>
	public void RegisterRecord(string strRecordName, IRecord record)
	{
		if (ContainsRecord(strRecordName, record))
		{
			return;
		}
		RegisterRecordInfo registerRecordInfo = new RegisterRecordInfo();
		registerRecordInfo.strRecordName = strRecordName;
		registerRecordInfo.record = record;
		if (!OldObject.IsNull())
		{
			if (!mRegisterRecordDic.ContainsKey(strRecordName))
			{
				mRegisterRecordDic[strRecordName] = new List<RegisterRecordInfo>();
			}
			mRegisterRecordDic[strRecordName].Add(registerRecordInfo);
			RecordSystem.RegistRecordCallback(registerRecordInfo.strRecordName, registerRecordInfo.record, mOldObjectIndent.ToString());
		}
		else
		{
			isDelayedRecord = true;
			if (!mDelayRecordDic.ContainsKey(strRecordName))
			{
				mDelayRecordDic[strRecordName] = new List<RegisterRecordInfo>();
				mDelayRecordDic[strRecordName].Add(registerRecordInfo);
			}
			else
			{
				mDelayRecordDic[strRecordName].Add(registerRecordInfo);
			}
		}
	}

	public void UnRegisterRecord(string strRecordName, IRecord record)
	{
		RegisterRecordInfo registerRecordInfo = RemoveRegisterRecord(strRecordName, record);
		if (registerRecordInfo != null)
		{
			RecordSystem.UnRegistRecordCallback(registerRecordInfo.strRecordName, registerRecordInfo.record, mOldObjectIndent.ToString());
		}
		else if (mDelayRecordDic.ContainsKey(strRecordName))
		{
			mDelayRecordDic[strRecordName].RemoveAll((RegisterRecordInfo item) => item.record == record);
		}
	}

	private RegisterRecordInfo RemoveRegisterRecord(string strRecordName, IRecord record)
	{
		RegisterRecordInfo registerRecordInfo = null;
		string arg = strRecordName;
		if (mRegisterRecordDic.ContainsKey(arg))
		{
			foreach (RegisterRecordInfo item in mRegisterRecordDic[arg])
			{
				if (item.record == record)
				{
					registerRecordInfo = item;
					mRegisterRecordDic[arg].Remove(item);
					break;
				}
			}
		}
		return registerRecordInfo;
	}

	/// <summary>
	/// Captures the role object's ident the first time one is available, then keeps returning the
	/// stored ident until SafeReset or Clear changes it.
	/// </summary>
	public ObjID OldObject
	{
		get
		{
			if (mOldObjectIndent.IsNull() && UnitObjectManager.Instance.mRoleObject != null)
			{
				mOldObjectIndent = UnitObjectManager.Instance.mRoleObject.Ident;
			}
			return mOldObjectIndent;
		}
	}

	/// <summary>
	/// With no stored ident, this only captures the current role's ident. Otherwise every stored
	/// binding is moved: for example, prop HP bound on old ident A is unbound from A and rebound on
	/// the current role ident B with its original firstCall, records are moved the same way, and B
	/// becomes the stored ident.
	/// </summary>
	public void SafeReset()
	{
		if (mOldObjectIndent.IsNull())
		{
			if (UnitObjectManager.Instance.mRoleObject != null)
			{
				mOldObjectIndent = UnitObjectManager.Instance.mRoleObject.Ident;
			}
			return;
		}
		foreach (KeyValuePair<string, List<BindPropInfo>> mBindProp in mBindPropDic)
		{
			foreach (BindPropInfo item in mBindProp.Value)
			{
				BindPropManager.UnBindProp(mOldObjectIndent.ToString(), item.prop, item.callback, false);
				ObjID ident = UnitObjectManager.Instance.mRoleObject.Ident;
				BindPropManager.BindProp(ident.ToString(), item.prop, item.callback, item.firstCall);
			}
		}
		foreach (KeyValuePair<string, List<RegisterRecordInfo>> mRegisterRecord in mRegisterRecordDic)
		{
			foreach (RegisterRecordInfo recordInfo in mRegisterRecord.Value)
			{
				RecordSystem.UnRegistRecordCallback(recordInfo.strRecordName, recordInfo.record, mOldObjectIndent.ToString());
				RecordSystem.RegistRecordCallback(recordInfo.strRecordName, recordInfo.record, UnitObjectManager.Instance.mRoleObject.Ident.ToString());
			}
		}
		mOldObjectIndent = UnitObjectManager.Instance.mRoleObject.Ident;
	}

	/// <summary>
	/// Matches on property name and callback equality; an unknown prop gives false.
	/// </summary>
	public bool ContainsProp(string prop, BindCallBackDelelage callback)
	{
		string arg = prop;
		if (mBindPropDic.ContainsKey(arg))
		{
			foreach (BindPropInfo item in mBindPropDic[arg])
			{
				if (item.callback == callback)
				{
					return true;
				}
			}
			return false;
		}
		return false;
	}

	public bool ContainsRecord(string strRecordName, IRecord record)
	{
		string arg = strRecordName;
		if (mRegisterRecordDic.ContainsKey(arg))
		{
			foreach (RegisterRecordInfo item in mRegisterRecordDic[arg])
			{
				if (item.record == record)
				{
					return true;
				}
			}
			return false;
		}
		return false;
	}

	/// <summary>
	/// Unbinds every stored prop and record from the stored ident, then empties both maps and
	/// resets the ident; queued entries stay.
	/// </summary>
	public void Clear()
	{
		foreach (KeyValuePair<string, List<BindPropInfo>> mBindProp in mBindPropDic)
		{
			foreach (BindPropInfo item in mBindProp.Value)
			{
				BindPropManager.UnBindProp(OldObject.ToString(), item.prop, item.callback, false);
			}
		}
		foreach (KeyValuePair<string, List<RegisterRecordInfo>> mRegisterRecord in mRegisterRecordDic)
		{
			foreach (RegisterRecordInfo recordInfo in mRegisterRecord.Value)
			{
				RecordSystem.UnRegistRecordCallback(recordInfo.strRecordName, recordInfo.record, mOldObjectIndent.ToString());
			}
		}
		mBindPropDic.Clear();
		mRegisterRecordDic.Clear();
		mOldObjectIndent = ObjID.zero;
	}
}
