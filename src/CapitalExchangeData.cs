/*
 * Exposes currency exchange queries whose bodies load nothing. The loaded flag starts false and is
 * never set here, GetCost always returns 10000, and GetExchangeVal always returns 0, whatever
 * arguments are passed.
 */
using UnityEngine;
using Object = UnityEngine.Object;
using TinyBinaryXml;
using System;
using XLua;

/// <summary>
/// 货币兑换
/// </summary>
[LuaCallCSharp(GenFlag.No)]
[Hotfix(HotfixFlag.Stateless)]
public class CapitalExchangeData
{
    private static bool exchangeDataLoaded = false;
    
    public static bool ExchangeDataLoaded()
    {
        if (exchangeDataLoaded)
            return true;
        return false;
    }

    public static void Init()
    {
        if (exchangeDataLoaded)
            return;
    }

    private static void LoaditemDataComplete(UnityEngine.Object o, object obj)
    {

    }

    public static int GetCost(int id, int useId, int count)
    {
        return 10000;
    }

    public static int GetExchangeVal(int id)
    {
        return 0;
    }
}
