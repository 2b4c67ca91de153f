/*
 * Holds one byte list, which ClearData empties and then drops by setting it to null.
 */
using System;
using System.Collections.Generic;
using XLua;

[Serializable, LuaCallCSharp(GenFlag.No), Hotfix(HotfixFlag.Stateless)]
public class DecData
{
	public List<byte> DecLineList;

	public void ClearData()
	{
		if (null != this.DecLineList)
		{
			this.DecLineList.Clear();
			this.DecLineList = null;
		}
	}
}
