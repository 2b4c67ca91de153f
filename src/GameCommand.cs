/*
 * Static front end that turns gameplay requests into server messages through a single sender
 * installed by SetSender. Until a sender is set, the methods that check for it return false, and
 * the others call SendCustom, which also returns false, so nothing is sent. Most request helpers
 * refill one shared static VarList, clearing it first, and pass it to SendCustom with a fixed
 * message id. The GM helpers parse a space-separated text command into typed arguments before
 * sending. Select remembers the last identifier sent, so repeating the same selection is dropped
 * until Clear resets it.
 */
using XLua;
using System;
using SysUtils;
using BrilaNo.Interface;
using UnityEngine;

/// <summary>
/// 提供针对服务器的各种请求接口
/// </summary>
/// 
[LuaCallCSharp(GenFlag.No)]
public class GameCommand
{
    /// <summary>
    /// 设置游戏指令发送器
    /// 指令需要借助游戏指令发送器才能发送到服务器端
    /// </summary>
    public static void SetSender(IGameSender gameSender) {
        // Stored statically, so every later call in the process uses this sender until it is
        // replaced.
        mGameSender = gameSender;
    }

    /// <summary>
    /// Copies one boxed value into args by its exact runtime type; a VarList is flattened element
    /// by element, and any type not listed adds nothing.
    /// </summary>
    public static void AddObjectArgs(ref SysUtils.VarList args, ref object o)
    {
        if (o.GetType() == typeof(bool))
        {
            args.AddBool((bool)o);
        }
        else if (o.GetType() == typeof(int))
        {
            args.AddInt((int)o);
        }
        else if (o.GetType() == typeof(Int64))
        {
            args.AddInt64((Int64)o);
        }
        else if (o.GetType() == typeof(float))
        {
            args.AddFloat((float)o);
        }
        else if (o.GetType() == typeof(double))
        {
            args.AddDouble((double)o);
        }
        else if (o.GetType() == typeof(ObjID))
        {
            args.AddObject((ObjID)o);
        }
        else if (o.GetType() == typeof(string))
        {
            args.AddString((string)o);
        }
        else if (o.GetType() == typeof(byte[]))
        {
            args.AddUserData((byte[])o);
        }
        else if (o.GetType() == typeof(SysUtils.VarList))
        {
            // Each element's stored type tag picks the matching getter and adder, so the copied
            // list keeps the same order and types as the source.
            int nCount = ((VarList)o).GetCount();
            for (int i = 0; i < nCount; ++i)
            {
                switch (((VarList)o).GetType(i))
                {
                    case (int)VarList.VAR_TYPE.VTYPE_BOOL:
                        args.AddBool(((VarList)o).GetBool(i));
                        break;
                    case (int)VarList.VAR_TYPE.VTYPE_INT:
                        args.AddInt(((VarList)o).GetInt(i));
                        break;
                    case (int)VarList.VAR_TYPE.VTYPE_INT64:
                        args.AddInt64(((VarList)o).GetInt64(i));
                        break;
                    case (int)VarList.VAR_TYPE.VTYPE_FLOAT:
                        args.AddFloat(((VarList)o).GetFloat(i));
                        break;
                    case (int)VarList.VAR_TYPE.VTYPE_DOUBLE:
                        args.AddDouble(((VarList)o).GetDouble(i));
                        break;
                    case (int)VarList.VAR_TYPE.VTYPE_STRING:
                        args.AddString(((VarList)o).GetString(i));
                        break;
                    case (int)VarList.VAR_TYPE.VTYPE_OBJECT:
                        args.AddObject(((VarList)o).GetObject(i));
                        break;
                    case (int)VarList.VAR_TYPE.VTYPE_USERDATA:
                        args.AddUserData(((VarList)o).GetUserData(i));
                        break;
                }
            }
        }
    }

    /// <summary>
    /// 发起自定义协议
    /// </summary>
    public static bool SendCustom(int iMSG, params object[] objects) 
    {
        if (mGameSender == null) {
			return false;
		}
        // The objects array is passed straight to the sender, so a VarList argument arrives as one
        // boxed element.
        if (mGameSender.Custom(iMSG, objects)) {
            return true;
        }
		return false;		
    }
    public static bool SendGM(string content)
    {
        if (mGameSender == null)
        {
            return false;
        }
        // A command of the form "custom <msg> <type> <value> ..." is split into typed arguments;
        // any other text goes out whole under message 100.
        string[] conArray = content.Split(' ');
        if (conArray[0].Equals("custom"))
        {
            // Tokens after the message id are read as type and value pairs, so "custom 500 int 3
            // string a" has six tokens, (6-2)/2 = 2 slots, and sends Custom(500, {3, "a"}). A type
            // name that is not int, string or float leaves its slot null.
            object[] args = new object[(conArray.Length - 2) / 2];
            for (int i = 2, index = 0; i < conArray.Length && index < (conArray.Length - 2) / 2; i += 2, index += 1)
            {
                if (conArray[i].Equals("int"))
                {
                    args[index] = GameTools.IntParse(conArray[i + 1]);
                }
                else if (conArray[i].Equals("string"))
                {
                    args[index] = conArray[i + 1];
                }
                else if (conArray[i].Equals("float"))
                {
                    args[index] = GameTools.FloatParse(conArray[i + 1]);
                }
            }
            mGameSender.Custom(GameTools.IntParse(conArray[1]), args);
        }
        else if (mGameSender.Custom(100, content))
        {
            return true;
        }
        return false;
    }

    public static bool SendCustomGM( string content )
    {
        if (mGameSender == null)
        {
            return false;
        }
        // A pooled VarList is taken here, and both exit paths below call Collect on it after the
        // send.
        SysUtils.VarList gmParam = SysUtils.VarList.GetVarList();
        string[] contentArray = content.Split(' ');
        int contentLength = contentArray.Length;
        // Tokens are expected as TYPE VALUE pairs, so an odd token count sends an empty list. For
        // example, "INT 5 STRING hi" adds the int 5 and the string "hi".
        if (contentLength % 2 == 0)
        {
            for (int i = 0; i < contentLength; ++i)
            {
                // Matching a type name advances i past its value; an unrecognised token is skipped
                // alone, so its value token is then tested as a type name.
                switch (contentArray[i])
                {
                    case "BOOL":
                        {
                            ++i;
                            gmParam.AddBool(Convert.ToBoolean(contentArray[i]));
                        }
                        break;
                    case "INT":
                        {
                            ++i;
                            gmParam.AddInt(Convert.ToInt32(contentArray[i]));
                        }
                        break;
                    case "INT64":
                        {
                            ++i;
                            gmParam.AddInt64(Convert.ToInt64(contentArray[i]));
                        }
                        break;
                    case "FLOAT":
                        {
                            ++i;
                            gmParam.AddFloat(Convert.ToSingle(contentArray[i]));
                        }
                        break;
                    case "DOUBLE":
                        {
                            ++i;
                            gmParam.AddDouble(Convert.ToDouble(contentArray[i]));
                        }
                        break;
                    case "STRING":
                        {
                            ++i;
                            gmParam.AddString(contentArray[i]);
                        }
                        break;
                }
            }
        }
        if (mGameSender.Custom(ref gmParam))
        {
            gmParam.Collect();
            return true;
        }
        gmParam.Collect();
        return false;
    }

    public static void RequestNpcCustomMove(ObjID ident, int mode, float x, float z)
    {
        // The shared list is cleared first so arguments from the previous request do not leak into
        // this one.
        mVarList.Clear();
        mVarList.AddObject(ident);
        mVarList.AddInt(mode);
        mVarList.AddFloat(x);
        mVarList.AddFloat(z);
        SendCustom(302, mVarList);
    }

    public static void RequestRoleCustomMove(int iModel,
                       float fsrcX, float fsrcY, float fsrcZ,
                       float fReqX, float fReqY, float fReqZ,float speed, float orientSpeed = Mathf.PI)
    {
        // Only x and z are compared, so a request whose source and target differ only in height is
        // not sent.
        if (Mathf.Approximately(fsrcX, fReqX) && Mathf.Approximately(fsrcZ, fReqZ))
        {
            return;
        }
        mVarList.Clear();
        mVarList.AddInt(iModel);
        mVarList.AddFloat(fsrcX);
        mVarList.AddFloat(fsrcY);
        mVarList.AddFloat(fsrcZ);
        mVarList.AddFloat(fReqX);
        mVarList.AddFloat(fReqY);
        mVarList.AddFloat(fReqZ);
        mVarList.AddFloat(speed);
        mVarList.AddFloat(orientSpeed);
        SendCustom(301, mVarList);
    }

    public static void RequstRoleCustomStop(Vector3 pos, float orient)
    {
        mVarList.Clear();
        // The leading int selects the motion mode in the 301 message; the stop variants below
        // share this layout of mode, position and orientation.
        mVarList.AddInt(0);
        mVarList.AddFloat(pos.x);
        mVarList.AddFloat(pos.y);
        mVarList.AddFloat(pos.z);
        mVarList.AddFloat(orient);
        SendCustom(301, mVarList);
    }

    public static void RequstRoleRunAtkStop(Vector3 pos, float orient)
    {
        mVarList.Clear();
        mVarList.AddInt(11008);
        mVarList.AddFloat(pos.x);
        mVarList.AddFloat(pos.y);
        mVarList.AddFloat(pos.z);
        mVarList.AddFloat(orient);
        SendCustom(301, mVarList);
    }

    public static void RequstRoleCarryStop(Vector3 pos, float orient)
    {
        mVarList.Clear();
        mVarList.AddInt(11520);
        mVarList.AddFloat(pos.x);
        mVarList.AddFloat(pos.y);
        mVarList.AddFloat(pos.z);
        mVarList.AddFloat(orient);
        SendCustom(301, mVarList);
    }

    public static void RequestStopChuangong()
    {
        mVarList.Clear();
        mVarList.AddInt(11);
        SendCustom(892, mVarList);
    }

    public static void SendActionName(string name, int layer)
    {
        mVarList.Clear();
        mVarList.AddString(name);
        mVarList.AddInt(layer);
        SendCustom(11, mVarList);
    }
    /// <summary>
    /// 发送选择请求
    /// </summary>
    public static bool Select(ObjID strIdent, int iFuncId) {
        // Repeating the last selected identifier is dropped before any other check, even when no
        // sender is set.
        if (mLastIdent == strIdent) {
            return false;
        }
        if (mGameSender == null) {
            return false;
        }
        // The identifier is remembered before sending, so a failed send still blocks an identical
        // retry until Clear runs.
        mLastIdent = strIdent;
        // A non-null identifier goes through the sender's Select; a null one is sent as message
        // 204 carrying that identifier.
        if (!strIdent.IsNull()) {
            return mGameSender.Select(strIdent, iFuncId);
        }
        mVarList.Clear();
        mVarList.AddObject(strIdent);
        return SendCustom(204, mVarList);
    }

	public static void Clear()
	{
        // Resetting to zero lets the next Select of any non-zero identifier through again.
        mLastIdent = ObjID.zero;	
	}

    /// <summary>
    /// 发送聊天请求
    /// </summary>
    public static bool Speech(string strInfo) {
        if (mGameSender == null) {
            return false;
        }
        return mGameSender.Speech(strInfo);
    }

    /// <summary>
    /// 客户端就绪
    /// </summary>
    public static bool ClientReady() {
        if (mGameSender == null) {
            return false;
        }
        return mGameSender.ClientReady();
    }

    /// <summary>
    /// 发送跳转协议 vRolePos起点， vDesPos终点
    /// </summary>
    public static void SendJumpToServer(ClientConstDefine.MOTION_MODE iModel, Vector3 vRolePos, Vector3 vDesPos, float movespeed, float jumpspeed)
    {
        // Unity's Vector3 equality is approximate, so nearly identical start and end points also
        // skip the send.
        if (vRolePos == vDesPos)
        {
            return;
        }
        mVarList.Clear();
        mVarList.AddInt((int)iModel);
        mVarList.AddFloat(vRolePos.x);
        mVarList.AddFloat(vRolePos.y);
        mVarList.AddFloat(vRolePos.z);
        mVarList.AddFloat(vDesPos.x);
        mVarList.AddFloat(vDesPos.y);
        mVarList.AddFloat(vDesPos.z);
        mVarList.AddFloat(movespeed);
        mVarList.AddFloat(jumpspeed);
        SendCustom(301, mVarList);
    }

    /// <summary>
    /// This overload adds gravity and a jump step count after the same fields the shorter overload
    /// sends.
    /// </summary>
    public static void SendJumpToServer(ClientConstDefine.MOTION_MODE iModel, Vector3 vRolePos, Vector3 vDesPos, float movespeed, float jumpspeed, float gravity, int jumpStep)
    {
        if (vRolePos == vDesPos)
        {
            return;
        }
        mVarList.Clear();
        mVarList.AddInt((int)iModel);
        mVarList.AddFloat(vRolePos.x);
        mVarList.AddFloat(vRolePos.y);
        mVarList.AddFloat(vRolePos.z);
        mVarList.AddFloat(vDesPos.x);
        mVarList.AddFloat(vDesPos.y);
        mVarList.AddFloat(vDesPos.z);
        mVarList.AddFloat(movespeed);
        mVarList.AddFloat(jumpspeed);
        mVarList.AddFloat(gravity);
        mVarList.AddInt(jumpStep);
        SendCustom(301, mVarList);
    }

    public static void SendFastRun()
    {
        mVarList.Clear();
        SendCustom(303, mVarList);
    }

    public static void SendOnlineResloadState(int state)
    {
        mVarList.Clear();
        mVarList.AddInt(state);
        SendCustom(12, mVarList);
    }
    
    /// <summary>
    /// 发送引导战斗请求
    /// </summary>

    public static void SendGuideBeginAI()
    {
        mVarList.Clear();
        mVarList.AddInt(3);
        SendCustom(9, mVarList);
    }

    public static void SendTimeScaleResume(long skillIndex)
    {
        mVarList.Clear();
        mVarList.AddInt64(skillIndex);
        SendCustom(206, mVarList);
    }

	private static IGameSender mGameSender = null;
    /// <summary>
    /// Shared scratch list reused by the request helpers; each one clears it before filling it.
    /// </summary>
    private static VarList mVarList = new VarList();
    /// <summary>
    /// Holds the identifier from the last Select call, used only to suppress duplicate selections.
    /// </summary>
    private static ObjID mLastIdent = ObjID.zero;
}
