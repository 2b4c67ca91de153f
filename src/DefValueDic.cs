/*
 * A dictionary that stores only values differing from a fixed default and returns that default for
 * any absent key.
 */
using System;
using System.Collections.Generic;

public class DefValueDic<T,T1>
{
	private Dictionary<T,T1> mTinyDic = new Dictionary<T, T1>();
	private T1 mDefValue;
	public DefValueDic (T1 defvalue)
	{
		mDefValue = defvalue;
	}

	public bool Has(T key)
	{
		if (mTinyDic.ContainsKey (key))
			return true;
		return false;
	}

	public void Add(T key,T1 value)
	{
		if (value.Equals (mDefValue))
			return;
		// The first value stored for a key wins; later non-default values for the same key are
		// ignored.
		if (!Has (key))
			mTinyDic.Add (key, value);
	}

	public void Clear()
	{
		mTinyDic.Clear ();
	}

	public T1 GetValue(T key)
	{
		T1 val = default(T1);
		if (mTinyDic.TryGetValue (key, out val))
			return val;
		return mDefValue;
	}
}
