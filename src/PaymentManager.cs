/*
 * Passes store payment results from PluginsManager on to the game server. Start hooks both
 * handlers onto PluginsManager's callbacks, so they fire only after this component has started.
 * Each handler parses the JSON payload, builds a VarList and sends it as custom command 462. The
 * leading integer separates a payment result (1) from a finish notice (3).
 */
using UnityEngine;
using XLua;
using LitJson;

[LuaCallCSharp]
[Hotfix]
public class PaymentManager : MonoBehaviour
{

    private void Start()
    {
        PluginsManager.Instance.mOnPayCallback = OnPaymentPayCallback;
        PluginsManager.Instance.mOnPayFinishCallback = OnPaymentPayFinishCallback;

    }

    /// <summary>
    /// 支付返回的操作
    /// </summary>
    /// <param name="json"></param>
    public void OnPaymentPayCallback(string json)
    {

        JsonData root = JsonMapper.ToObject(json);
        if (root == null)
        {
            LogManager.Instance.LogError("OnPayCallback json is null");
            return;
        }
        //支付完成
        string tId = root["transactionId"].ToString();
        // LitJson's indexer throws on a missing key, so the payload must carry transactionId,
        // transaction and productId.
        string transaction = root["transaction"].ToString();
        string productId = root["productId"].ToString();
        SysUtils.VarList varlist = SysUtils.VarList.GetVarList();
        varlist.AddInt(1);
        varlist.AddInt64(1L);
        varlist.AddString(tId);
        varlist.AddString(transaction);
        varlist.AddString(productId);
        varlist.AddString("ios");

        GameCommand.SendCustom(462, varlist);

    }
    public void OnPaymentPayFinishCallback(string json)
    {
        JsonData root = JsonMapper.ToObject(json);
        if (root == null)
        {
            LogManager.Instance.LogError("OnPaymentPayCallback json is null");
            return;
        }
        //支付完成
        string tId = root["transactionId"].ToString();
        SysUtils.VarList varlist = SysUtils.VarList.GetVarList();
        varlist.AddInt(3);
        varlist.AddString(tId);
        GameCommand.SendCustom(462, varlist);
    }
}
