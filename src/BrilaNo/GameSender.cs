/*
 * Builds binary client-to-server messages for a game connection and hands each finished message to
 * a UserSock for sending. Each message method loads a StreamByteWriter over the shared m_buffer,
 * writes a GlobalClineMsgId message id, writes its fields in a fixed order and returns whatever
 * m_sender.Send returns. Because every send goes through m_sender, SetSocket has to run first, and
 * each message overwrites the bytes of the one before it. Variable argument lists are encoded by
 * the AddMsgVarList overloads as a type tag followed by the value. The receiver set through
 * SetReceiver is read only by three login methods, which use it to fetch property and record table
 * MD5 strings.
 */
using System;
using System.Text;
using SysUtils;
using BrilaNo.Interface;
using UnityEngine;

namespace BrilaNo
{
    public class GameSender : IGameSender
    {
        /// <summary>
        /// The constructor leaves m_sender and mRecver unset, so the object is wired up after
        /// construction through SetSocket and, optionally, SetReceiver.
        /// </summary>
        public GameSender() { }
        /// <summary>
        /// 设置发送网络模块
        /// </summary>
        /// <param name="sender"></param>
        public void SetSocket(ref UserSock sender)
        {
            // The field takes a copy of the value passed in. Because of that, reassigning the
            // caller's variable later does not change which socket this sender uses.
            m_sender = sender;
        }
        /// <summary>
        /// 设置消息接收接口
        /// </summary>
        /// <param name="gamerecver"></param>
        public void SetReceiver(IGameReceiver gamerecver)
        {
            // Null is allowed here. The login methods that read mRecver check it first and send
            // empty MD5 strings when it is missing.
            mRecver = gamerecver;
        }

        /// <summary>
        /// 客户端初始化完毕
        /// </summary>
        /// <returns></returns>
        public bool ClientReady()
        {
            // Load wraps the shared m_buffer and takes its full length as capacity. The whole
            // message is the CLIENT_READY id with no body.
            StreamByteWriter sw = StreamByteWriter.Load(m_buffer, m_buffer.Length);
            sw.WriteInt8(GlobalClineMsgId.CLIENT_READY);

            return m_sender.Send(sw.GetData(), sw.GetLength());
        }

        /// <summary>
        /// 客户端获得的加密结果
        /// </summary>
        public bool ClientRetEncode()
        {
            StreamByteWriter sw = StreamByteWriter.Load(m_buffer, m_buffer.Length);
            sw.WriteInt8(GlobalClineMsgId.CLIENT_RET_ENCODE);            
            byte[] random = new byte[16];
            // The same 16-byte array is written with no length prefix on both sides of the int32
            // -1, so the reader has to know the fixed size to split the fields.
            sw.WriteUserDataNoLen(random);
            sw.WriteInt32(-1);
            sw.WriteUserDataNoLen(random);

            return m_sender.Send(sw.GetData(), sw.GetLength());
        }

        /// <summary>
        /// 语音广播
        /// </summary>
        /// <param name="info">广播内容</param>
        /// <returns>是否发送成功</returns>
        public bool Speech(string info)
        {
            StreamByteWriter sw = StreamByteWriter.Load(m_buffer, m_buffer.Length);
            sw.WriteInt8(GlobalClineMsgId.CLIENT_SPEECH);
            // The text follows the id as one string field. Unlike the role-name methods, this one
            // makes no null or empty check.
            sw.WriteString(info);

            return m_sender.Send(sw.GetData(), sw.GetLength());
        }
        /// <summary>
        /// 获得服务器角色列表
        /// </summary>
        public bool GetWorldInfo(int type)
        {
            StreamByteWriter sw = StreamByteWriter.Load(m_buffer, m_buffer.Length);
            sw.WriteInt8(GlobalClineMsgId.CLIENT_WORLD_INFO);            
            // type is sent as a 32-bit field. GetWorldInfo2 sends the same message id with an
            // extra string after this field.
            sw.WriteInt32(type);

            return m_sender.Send(sw.GetData(), sw.GetLength());
        }

        /// <summary>
        ///  选择角色
        /// </summary>
        /// <param name="role_name">角色名</param>
        /// <returns>是否发送成功</returns>
        public bool ChooseRole(string role_name)
        {
            // Null and empty names are both rejected with a warning before any state changes, and
            // nothing is sent.
            if (role_name == null)
            {
                LogManager.Instance.LogWarning("Role Name Is Empty!");
                return false;
            }
            if (role_name.Length == 0)
            {
                LogManager.Instance.LogWarning("sendChooseRole packet role name is empty!");
                return false;
            }
            // These side effects happen before the send, so the flag, the stored role name and the
            // user id stay changed even when Send returns false.
            NetManager.Instance.mFirstReady = true;// 强制加载场景            
            GlobalData.RoleName = role_name;

            // The user id is built from the stored account, a "|" separator and the newly chosen
            // role name.
            BuglyManager.Instance.SetUserId(GameTools.StringBuilder(GlobalData.UserAccount, "|", GlobalData.RoleName));

            StreamByteWriter sw = StreamByteWriter.Load(m_buffer, m_buffer.Length);
            sw.WriteInt8(GlobalClineMsgId.CLIENT_CHOOSE_ROLE);
            sw.WriteString(role_name);

            return m_sender.Send(sw.GetData(), sw.GetLength());
        }

        /// <summary>
        /// 添加一个VarList数据
        /// </summary>
        /// <param name="ar"></param>
        /// <param name="args"></param>
        /// <param name="beg"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public bool AddMsgVarList(StreamByteWriter ar, VarList args, int beg, int end)
        {
            try
            {
                //添加参数
                for (int i = beg; i < end; ++i)
                {
                    switch (args.GetType(i))
                    {
                        case VarList.VarType.TYPE_INT:
                            ar.WriteInt8(StreamByteWriter.TYPE_INT);
                            ar.WriteInt32(args.GetInt(i));
                            break;
                        case VarList.VarType.TYPE_INT64:
                            ar.WriteInt8(StreamByteWriter.TYPE_INT64);
                            ar.WriteInt64(args.GetInt64(i));
                            break;
                        case VarList.VarType.TYPE_FLOAT:
                            ar.WriteInt8(StreamByteWriter.TYPE_FLOAT);
                            ar.WriteFloat(args.GetFloat(i));
                            break;
                        case VarList.VarType.TYPE_DOUBLE:
                            ar.WriteInt8(StreamByteWriter.TYPE_DOUBLE);
                            ar.WriteDouble(args.GetDouble(i));
                            break;
                        case VarList.VarType.TYPE_STRING:
                            ar.WriteInt8(StreamByteWriter.TYPE_STRING);
                            ar.WriteString(args.GetString(i));
                            break;
                        case VarList.VarType.TYPE_OBJECT:
                            ar.WriteInt8(StreamByteWriter.TYPE_OBJECT);
                            ar.WriteObject(args.GetObject(i));
                            break;
                        // Bool, user data and any other element type write nothing and are skipped
                        // with no log entry. The private range overload logs a warning in the same
                        // case.
                        default:
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                LogManager.Instance.LogError(e.ToString());
                return false;
            }
            return true;
        }
        /// <summary>
        /// 复活角色
        /// </summary>
        /// <param name="role_name">角色名</param>
        /// <returns></returns>
        public bool ReviveRole(string role_name)
        {
            // Uses the same null and empty checks as ChooseRole, but changes no local state before
            // the send.
            if (role_name == null)
            {
                LogManager.Instance.LogWarning("Role Name Is Empty!");
                return false;
            }
            if (role_name.Length == 0)
            {
                LogManager.Instance.LogWarning("ReviveRole  role name is empty!");
                return false;
            }

            StreamByteWriter sw = StreamByteWriter.Load(m_buffer, m_buffer.Length);
            sw.WriteInt8(GlobalClineMsgId.CLIENT_REVIVE_ROLE);
            sw.WriteString(role_name);

            return m_sender.Send(sw.GetData(), sw.GetLength());
        }
        /// <summary>
        /// Sends a custom message whose only argument is the int 360. The result of Custom is not
        /// checked, so this method returns true even when Custom returns false.
        /// </summary>
        public bool CheckedRole()
        {
            VarList var = VarList.GetVarList();
            var.AddInt(360);
            Custom(ref var);
            
            return true;
        }
        public bool DeleteRole(string role_name)
        {
            if (role_name == null)
            {
                LogManager.Instance.LogWarning("Role Name Is Empty!");
                return false;
            }
            if (role_name.Length == 0)
            {
                LogManager.Instance.LogWarning("DeleteRole  role name is empty!");
                return false;
            }

            // The local chat history for this role is removed after the name checks pass and
            // before the send, so it is already gone even if Send returns false.
            ChatLocalDataManager.Instance.DeleteAllChatMessage(role_name);

            StreamByteWriter sw = StreamByteWriter.Load(m_buffer, m_buffer.Length);
            sw.WriteInt8(GlobalClineMsgId.CLIENT_DELETE_ROLE);
            sw.WriteString(role_name);

            return m_sender.Send(sw.GetData(), sw.GetLength());
        }

        /// <summary>
        /// 发送点击对象信息
        /// </summary>
        /// <param name="object_ident">对象Ident</param>
        /// <param name="func_id">NPC的真正功能ID</param>
        /// <returns>是否发送成功</returns>
        public bool Select(ObjID object_ident, int func_id)
        {
            // The object id goes first and the 32-bit function id second.
            StreamByteWriter sw = StreamByteWriter.Load(m_buffer, m_buffer.Length);
            sw.WriteInt8(GlobalClineMsgId.CLIENT_SELECT);
            sw.WriteObject(object_ident);
            sw.WriteInt32(func_id);

            return m_sender.Send(sw.GetData(), sw.GetLength());
        }
        /// <summary>
        /// Same layout as GetWorldInfo(type), with info appended as a trailing string.
        /// </summary>
        public bool GetWorldInfo2(int type, string info)
        {
            StreamByteWriter sw = StreamByteWriter.Load(m_buffer, m_buffer.Length);
            sw.WriteInt8(GlobalClineMsgId.CLIENT_WORLD_INFO);            
            sw.WriteInt32(type);
            sw.WriteString(info);

            return m_sender.Send(sw.GetData(), sw.GetLength());
        }

        #region 登陆///////////////////////////////////////////////////
        /// <summary>
        /// The fields go in this order: version slot 0, account, an empty password, the login
        /// string as UTF-8 through WriteUTF8String rather than WriteString, login type 2, a
        /// one-byte flag and device_uid. Unlike Login, it sends no device model.
        /// </summary>
        public bool LoginByString(string account, string login_string, string device_uid)
        {
            StreamByteWriter sw = StreamByteWriter.Load(m_buffer, m_buffer.Length);
            sw.WriteInt8(GlobalClineMsgId.CLIENT_LOGIN);
            sw.WriteInt32(0); 
            sw.WriteString(account);
            sw.WriteString(string.Empty);
            sw.WriteUTF8String(login_string);
            sw.WriteInt32(2);
            sw.WriteInt8(0);                        //群组登录 1  单服登录 0
            sw.WriteString(device_uid);
            
            return m_sender.Send(sw.GetData(), sw.GetLength());
        }
        /// <summary>
        /// 登陆服务器
        /// </summary>
        /// <param name="account">登陆账户</param>
        /// <param name="password">密码</param>
        /// <param name="device_uid">设备ID</param>
        /// <returns>是否发送成功</returns>
        public bool Login(string account, string password, string device_uid)
        {
            // Delegates with login_type 1 and an empty login string.
            return Login(account, password, device_uid, 1, string.Empty);
        }
        /// <summary>
        /// The three empty strings between device_uid and GlobalData.DeviceModel fill fixed slots,
        /// so the model lands where the reader expects it. Dropping or adding a write would shift
        /// every later field.
        /// </summary>
        public bool Login(string account, string password, string device_uid, int login_type, string login_str = "")
        {
            StreamByteWriter sw = StreamByteWriter.Load(m_buffer, m_buffer.Length);
            sw.WriteInt8(GlobalClineMsgId.CLIENT_LOGIN);
            sw.WriteInt32(0); 
            sw.WriteString(account);
            sw.WriteString(password);
            sw.WriteString(login_str);
            sw.WriteInt32(login_type);
            sw.WriteString(device_uid);   
            sw.WriteString(string.Empty);   
            sw.WriteString(string.Empty);                         
            sw.WriteString(string.Empty);                         
            sw.WriteString(GlobalData.DeviceModel);    
            return m_sender.Send(sw.GetData(), sw.GetLength());
        }
        /// <summary>
        /// Uses the same slot layout as Login with login type 1. A fixed literal fills the password
        /// slot, the token goes in the login-string slot, and regionalSymbol fills the second of
        /// the three string slots after device_uid.
        /// </summary>
        public bool LoginFightServer(string account, string token, string device_uid, string regionalSymbol)
        {
            StreamByteWriter sw = StreamByteWriter.Load(m_buffer, m_buffer.Length);
            sw.WriteInt8(GlobalClineMsgId.CLIENT_LOGIN);
            sw.WriteInt32(0); 
            sw.WriteString(account);
            sw.WriteString("password");
            sw.WriteString(token);
            sw.WriteInt32(1);
            sw.WriteString(device_uid); 
            sw.WriteString(string.Empty);   
            sw.WriteString(regionalSymbol);   
            sw.WriteString(string.Empty);    
            sw.WriteString(GlobalData.DeviceModel);    
            return m_sender.Send(sw.GetData(), sw.GetLength());
        }
        /// <summary>
        /// Identical to LoginFightServer except that all three string slots after device_uid are
        /// empty.
        /// </summary>
        public bool LoginReconnect(string account, string token, string device_uid)
        {
            StreamByteWriter sw = StreamByteWriter.Load(m_buffer, m_buffer.Length);
            sw.WriteInt8(GlobalClineMsgId.CLIENT_LOGIN);
            sw.WriteInt32(0); 
            sw.WriteString(account);
            sw.WriteString("password");
            sw.WriteString(token);
            sw.WriteInt32(1); //兼容0.7.36 旧版反正没用的
            sw.WriteString(device_uid);
            sw.WriteString(string.Empty);
            sw.WriteString(string.Empty);
            sw.WriteString(string.Empty);
            sw.WriteString(GlobalData.DeviceModel);    
            return m_sender.Send(sw.GetData(), sw.GetLength());
        }
        /// <summary>
        /// 创建角色
        /// </summary>
        /// <param name="args">角色创建参数列表</param>
        /// <returns>是否发送成功</returns>
        public bool CreateRole(ref VarList args)
        {
            try
            {
                //角色创建参数数目小于2?返回false
                if (args.GetCount() < 2 || args.GetType(1) != VarList.VarType.TYPE_STRING)
                {
                    LogManager.Instance.LogWarning("arguments error");
                    return false;
                }

                StreamByteWriter sw = StreamByteWriter.Load(m_buffer, m_buffer.Length);

                int value1 = args.GetInt(0);
                string value2 = args.GetString(1);

                sw.WriteInt8(GlobalClineMsgId.CLIENT_CREATE_ROLE);
                sw.WriteInt32(value1);
                //是否断线重连
                sw.WriteInt8(0);
                sw.WriteString(value2);
                // The count sent is GetCount() minus the two leading elements, whatever their
                // types, so a five-element list sends 3.
                sw.WriteUInt16((uint)(args.GetCount() - 2));
                // Writes elements 2 through the end of the list. A false result stops the method
                // before sending.
                if (!AddMsgVarList(sw, args, 2, args.GetCount()))
                {
                    return false;
                }

                return m_sender.Send(sw.GetData(), sw.GetLength());
            }
            catch (Exception ex)
            {
                LogManager.Instance.LogError(ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// Same as CreateRole except that the flag byte after the int is 1 instead of 0.
        /// </summary>
        public bool CreateTempRole(ref VarList args)
        {
            try
            {
                //角色创建参数数目小于2?返回false
                if (args.GetCount() < 2 || args.GetType(1) != VarList.VarType.TYPE_STRING)
                {
                    LogManager.Instance.LogWarning("arguments error");
                    return false;
                }

                StreamByteWriter sw = StreamByteWriter.Load(m_buffer, m_buffer.Length);

                int value1 = args.GetInt(0);
                string value2 = args.GetString(1);

                sw.WriteInt8(GlobalClineMsgId.CLIENT_CREATE_ROLE);
                sw.WriteInt32(value1);
                //是否断线重连 true 1 
                sw.WriteInt8(1);
                sw.WriteString(value2);
                sw.WriteUInt16((uint)(args.GetCount() - 2));
                if (!AddMsgVarList(sw, args, 2, args.GetCount()))
                {
                    return false;
                }

                return m_sender.Send(sw.GetData(), sw.GetLength());
            }
            catch (Exception ex)
            {
                LogManager.Instance.LogError(ex.ToString());
                return false;
            }
        }

        public bool LoginByShield(string account, string password, string login_string, string device_uid)
        {
            // Any null argument returns false before the buffer is touched. Empty strings are
            // still accepted and sent.
            if (account == null || password == null || login_string == null || device_uid == null)
            {
                return false;
            }

            StreamByteWriter sw = StreamByteWriter.Load(m_buffer, m_buffer.Length);

            sw.WriteInt8(GlobalClineMsgId.CLIENT_LOGIN);
            // Only this method and LoginVerify send OUTER_PROTOCOL_VERSION in this slot, and both
            // follow it with raw bytes before the account. The other login methods send 0 here and
            // write the account directly.
            sw.WriteInt32(OUTER_PROTOCOL_VERSION);
            // varifyByShield is cleared on every call and then written as 16 raw bytes with no
            // length prefix.
            Array.Clear(varifyByShield,0,varifyByShield.Length);
            sw.WriteUserDataNoLen(varifyByShield);
            
            sw.WriteString(account);
            sw.WriteString(password);
            sw.WriteString(login_string);
            // Login type 4 comes next, then the same single-byte flag that LoginByString writes at
            // this position.
            sw.WriteInt32(4);
            sw.WriteInt8(0);  
            sw.WriteString(device_uid); 
            
            string property_md5 = string.Empty;
            string record_md5 = string.Empty;
            // With no receiver, both MD5 strings stay empty. A receiver that returns null for
            // either one is also mapped to an empty string below, so WriteString is never given
            // null here.
            if (mRecver != null)
            {
                property_md5 = mRecver.GetPropertyTableMd5();
                record_md5 = mRecver.GetRecordTableMd5();
            }

            if (property_md5 != null)
            {
                sw.WriteString(property_md5);
            }
            else
            {
                sw.WriteString(string.Empty);
            }

            if (record_md5 != null)
            {
                sw.WriteString(record_md5);
            }
            else
            {
                sw.WriteString(string.Empty);
            }

            // Two empty strings and an int32 0 close the message and fill its fixed trailing
            // slots.
            sw.WriteString(string.Empty);           
            sw.WriteString(string.Empty);         
            sw.WriteInt32(0);  
            return m_sender.Send(sw.GetData(), sw.GetLength());
        }

        public bool LoginVerify(string account, string password, string verify, string device_uid)
        {
            // Null arguments return false without sending, the same as in LoginByShield.
            if (account == null || password == null || verify == null ||
                device_uid == null)
            {
                return false;
            }

            StreamByteWriter sw = StreamByteWriter.Load(m_buffer, m_buffer.Length);

            sw.WriteInt8(GlobalClineMsgId.CLIENT_LOGIN);
            sw.WriteInt32(OUTER_PROTOCOL_VERSION);
            // verify is UTF-8 encoded and written without a length prefix, so its size on the wire
            // depends on the text. For example, "ab12" takes 4 bytes, while two CJK characters
            // take 6.
            byte[] verifyBytes = Encoding.UTF8.GetBytes(verify);
            sw.WriteUserDataNoLen(verifyBytes);


            sw.WriteString(account);
            sw.WriteString(password);            
            // The login-string slot is empty and the login type is 1, where LoginByShield sends
            // the login string and type 4.
            sw.WriteString(string.Empty);
            sw.WriteInt32(1);
            sw.WriteInt8(0);                 
            sw.WriteString(device_uid); 

            string property_md5 = string.Empty;
            string record_md5 = string.Empty;
            if (mRecver != null)
            {
                property_md5 = mRecver.GetPropertyTableMd5();
                record_md5 = mRecver.GetRecordTableMd5();
            }

            if (property_md5 != null)
            {
                sw.WriteString(property_md5);
            }
            else
            {
                sw.WriteString(string.Empty);
            }

            if (record_md5 != null)
            {
                sw.WriteString(record_md5);
            }
            else
            {
                sw.WriteString(string.Empty);
            }

            sw.WriteString(string.Empty);           
            sw.WriteString(string.Empty);       
            sw.WriteInt32(0);  
            return m_sender.Send(sw.GetData(), sw.GetLength());
        }

        public bool LoginByQR(string device_uid)
        {
            // Rejects a null or empty device_uid. It is the only identity field this login sends.
            if (string.IsNullOrEmpty(device_uid))
            {
                return false;
            }

            StreamByteWriter sw = StreamByteWriter.Load(m_buffer, m_buffer.Length);

            sw.WriteInt8(GlobalClineMsgId.CLIENT_LOGIN);
            // No raw bytes follow version 0 here. The account and password go out empty, the login
            // string is the literal "0" and the login type is 7.
            sw.WriteInt32(0);
            sw.WriteString(string.Empty);
            sw.WriteString(string.Empty);
            sw.WriteString("0");
            sw.WriteInt32(7);
            sw.WriteInt8(0);                    
            sw.WriteString(device_uid);

            string property_md5 = string.Empty;
            string record_md5 = string.Empty;

            if (mRecver != null)
            {
                property_md5 = mRecver.GetPropertyTableMd5();
                record_md5 = mRecver.GetRecordTableMd5();
            }

            if (property_md5 != null)
            {
                sw.WriteString(property_md5);
            }
            else
            {
                sw.WriteString(string.Empty);
            }

            if (record_md5 != null)
            {
                sw.WriteString(record_md5);
            }
            else
            {
                sw.WriteString(string.Empty);
            }

            sw.WriteString(string.Empty);           
            sw.WriteString(string.Empty);                        
            sw.WriteInt32(0);                  
            return m_sender.Send(sw.GetData(), sw.GetLength());
        }
        #endregion /////////////////////////////////////////////////        

        public bool RequestMove(ref VarList args, ref VarList ret)
        {
            // Element 0 is the movement data type, and every later element is read with GetFloat.
            // For example, [2, 1.5f, 0f, 3f] writes type 2, count 3 and then three floats. ret is
            // appended to only on the empty-list path and is otherwise left as it was passed in.
            try
            {
                if (args.GetCount() < 1)
                {
                    ret.AddBool(false);
                    return false;
                }
                int iDataType = args.GetInt(0);

                // The count excludes the leading data-type element, so a one-element list sends a
                // count of 0 and no floats.
                int iParamCount = args.GetCount() - 1;

                StreamByteWriter sw = StreamByteWriter.Load(m_buffer, m_buffer.Length);

                sw.WriteInt8(GlobalClineMsgId.CLIENT_REQUEST_MOVE);
                sw.WriteInt8(iDataType);
                sw.WriteInt16(iParamCount);

                for (int i = 0; i < iParamCount; ++i)
                {
                    float fData = args.GetFloat(i + 1);

                    sw.WriteFloat(fData);
                }

                return m_sender.Send(sw.GetData(), sw.GetLength());
            }
            catch (Exception ex)
            {
                LogManager.Instance.LogError(ex.ToString());
                return false;
            }

        }

        /// <summary>
        /// 自定义消息
        /// </summary>
        /// <param name="args">自定义消息内容</param>
        /// <returns>是否发送成功</returns>
        public bool Custom(ref VarList args)
        {

            // Writes the CLIENT_CUSTOM id, then a 16-bit argument count, then the tagged
            // arguments.
            StreamByteWriter sw = StreamByteWriter.Load(m_buffer, m_buffer.Length);
            sw.WriteInt8(GlobalClineMsgId.CLIENT_CUSTOM);

            int count = args.GetCount();
            // The count is written before encoding, so the bool and user data elements that
            // AddMsgVarList skips are left out of it.
            int num = count;
            // For example, the list [int 1, bool true, string "a"] gives num 2, and only the int
            // and the string reach the wire.
            for (int i = 0; i < count; ++i)
            {
                if (args.GetType(i) == VarList.VarType.TYPE_BOOL || args.GetType(i) == VarList.VarType.TYPE_USERDATA)
                {
                    --num;
                }
            }
            sw.WriteInt16(num);
            //添加参数
            if (!AddMsgVarList(ref sw, ref args, 0, count))
            {
                LogManager.Instance.LogWarning("add para error");
                return false;
            }

            return m_sender.Send(sw.GetData(), sw.GetLength());
        }

        /// <summary>
        /// 自定义消息
        /// </summary>
        /// <param name="iMSG">消息ID</param>
        /// <param name="objects">参数数组</param>
        /// <returns>是否发送成功</returns>
        public bool Custom(int iMSG, params System.Object[] objects)
        {
            // The arguments are encoded into m_tempBuffer first because the argument count must
            // come before them on the wire, and the count is known only after each object reports
            // how many values it produced.
            StreamByteWriter sw = StreamByteWriter.Load(m_tempBuffer, m_tempBuffer.Length);
            //添加消息ID
            int args_num = 1;
            sw.WriteInt8(StreamByteWriter.TYPE_INT);
            sw.WriteInt32(iMSG);
            //添加参数
            if (objects != null && objects.Length > 0)
            {
                //添加参数
                for (int i = 0; i < objects.Length; ++i)
                {
                    // A null argument stops the whole call with false before anything is sent.
                    if (objects[i] == null)
                    {
                        return false;
                    }
                    // Adds 1 per supported scalar, the number of supported elements for a VarList,
                    // and 0 for bool, byte[] or unknown types. For example, Custom(10, 5, "x", a
                    // list of [int, bool]) gives 1 + 1 + 1 + 1 = 4.
                    args_num += AddMsgVarList(ref sw, ref objects[i]);
                }
            }
            

            //发送消息
            int TempLength = sw.GetLength();
            // The array GetData returns becomes m_tempBuffer, so the copies below read the encoded
            // arguments from it.
            m_tempBuffer = sw.GetData();
            // The header, which is the CLIENT_CUSTOM id plus the argument count, is now written at
            // the start of m_buffer, and its size is sw.GetLength().
            sw = StreamByteWriter.Load(m_buffer, m_buffer.Length);

            sw.WriteInt8(GlobalClineMsgId.CLIENT_CUSTOM);
            sw.WriteInt16(args_num);

            // The total message size is the header size plus the size of the encoded arguments.
            int Length = TempLength + sw.GetLength();
            // When the total does not fit, m_buffer is replaced by an array of exactly Length
            // bytes, and that size is kept for every later message. For example, a 1100-byte total
            // with the starting 1024-byte buffer grows it to 1100.
            if (Length > m_buffer.Length)
            {
                byte[] byOldBuffer = m_buffer;
                m_buffer = new byte[Length];

                // The header has to be copied over from the old array, because it was written
                // there and the new array starts empty.
                System.Array.Copy(byOldBuffer, 0, m_buffer, 0, sw.GetLength());
                System.Array.Copy(m_tempBuffer, 0, m_buffer, sw.GetLength(), TempLength);

                return m_sender.Send(m_buffer, Length);

            }

            // When the message fits, the arguments are copied straight after the header already in
            // m_buffer.
            System.Array.Copy(m_tempBuffer, 0, m_buffer, sw.GetLength(), TempLength);

            return m_sender.Send(m_buffer, Length);
        }
        /// <summary>
        /// Appends one boxed value to a VarList, choosing the branch by exact runtime type, so
        /// derived types are not matched. Unlike the wire encoders, it keeps bool and byte[]
        /// values. A VarList argument is flattened one level by copying each element with its type,
        /// and unlisted types add nothing.
        /// </summary>
        private void AddObjectArgs(ref VarList args, ref System.Object o)
        {
            System.Type type = o.GetType();

            if (type == typeof(bool))
            {
                args.AddBool((bool)o);
            }
            else if (type == typeof(int))
            {
                args.AddInt((int)o);
            }
            else if (type == typeof(long))
            {
                args.AddInt64((long)o);
            }
            else if (type == typeof(float))
            {
                args.AddFloat((float)o);
            }
            else if (type == typeof(double))
            {
                args.AddDouble((double)o);
            }
            else if (type == typeof(SysUtils.ObjID))
            {
                args.AddObject((SysUtils.ObjID)o);
            }
            else if (type == typeof(string))
            {
                args.AddString((string)o);
            }
            else if (type == typeof(byte[]))
            {
                args.AddUserData((byte[])o);
            }
            else if (type == typeof(SysUtils.VarList))
            {
                // Every element type except unknown ones is copied across, including bool and user
                // data, which the wire encoders drop.
                int iCount = ((VarList)o).GetCount();
                for (int i = 0; i < iCount; ++i)
                {
                    switch (((VarList)o).GetType(i))
                    {
                        case VarList.VarType.TYPE_BOOL:
                            args.AddBool(((VarList)o).GetBool(i));
                            break;
                        case VarList.VarType.TYPE_INT:
                            args.AddInt(((VarList)o).GetInt(i));
                            break;
                        case VarList.VarType.TYPE_INT64:
                            args.AddInt64(((VarList)o).GetInt64(i));
                            break;
                        case VarList.VarType.TYPE_FLOAT:
                            args.AddFloat(((VarList)o).GetFloat(i));
                            break;
                        case VarList.VarType.TYPE_DOUBLE:
                            args.AddDouble(((VarList)o).GetDouble(i));
                            break;
                        case VarList.VarType.TYPE_STRING:
                            args.AddString(((VarList)o).GetString(i));
                            break;
                        case VarList.VarType.TYPE_OBJECT:
                            args.AddObject(((VarList)o).GetObject(i));
                            break;
                        case VarList.VarType.TYPE_USERDATA:
                            args.AddUserData(((VarList)o).GetUserData(i));
                            break;
                    }
                }

            }

        }

        /// <summary>
        /// Writes one boxed value as a type tag plus payload and returns how many wire arguments it
        /// produced. A VarList is flattened element by element, with unsupported element types
        /// skipped silently and left out of the count. bool and byte[] fall through every branch,
        /// write nothing and count as 0.
        /// </summary>
        private int AddMsgVarList(ref StreamByteWriter storeAr, ref System.Object o)
        {
            int num = 0;
            try
            {
                System.Type type = o.GetType();


                // Every single-value branch keeps this 1. The VarList branch and the fallback
                // branch overwrite it.
                num = 1;

                if (type == typeof(int))
                {
                    storeAr.WriteInt8(StreamByteWriter.TYPE_INT);
                    storeAr.WriteInt32((int)o);
                }
                else if (type == typeof(long))
                {
                    storeAr.WriteInt8(StreamByteWriter.TYPE_INT64);
                    storeAr.WriteInt64((long)o);
                }
                else if (type == typeof(float))
                {
                    storeAr.WriteInt8(StreamByteWriter.TYPE_FLOAT);
                    storeAr.WriteFloat((float)o);
                }
                else if (type == typeof(double))
                {
                    storeAr.WriteInt8(StreamByteWriter.TYPE_DOUBLE);
                    storeAr.WriteDouble((double)o);
                }
                else if (type == typeof(string))
                {
                    storeAr.WriteInt8(StreamByteWriter.TYPE_STRING);
                    storeAr.WriteString((string)o);
                }
                else if (type == typeof(ObjID))
                {
                    storeAr.WriteInt8(StreamByteWriter.TYPE_OBJECT);
                    storeAr.WriteObject((ObjID)o);
                }
                else if (type == typeof(VarList))
                {
                    // The list is flattened element by element. For example, [int, bool, string]
                    // writes two tagged values and returns 3 - 1 = 2.
                    int iCount = ((VarList)o).GetCount();

                    num = iCount;
                    for (int i = 0; i < iCount; ++i)
                    {
                        switch (((VarList)o).GetType(i))
                        {
                            case VarList.VarType.TYPE_INT:
                                storeAr.WriteInt8(StreamByteWriter.TYPE_INT);
                                storeAr.WriteInt32(((VarList)o).GetInt(i));
                                break;
                            case VarList.VarType.TYPE_INT64:
                                storeAr.WriteInt8(StreamByteWriter.TYPE_INT64);
                                storeAr.WriteInt64(((VarList)o).GetInt64(i));
                                break;
                            case VarList.VarType.TYPE_FLOAT:
                                storeAr.WriteInt8(StreamByteWriter.TYPE_FLOAT);
                                storeAr.WriteFloat(((VarList)o).GetFloat(i));
                                break;
                            case VarList.VarType.TYPE_DOUBLE:
                                storeAr.WriteInt8(StreamByteWriter.TYPE_DOUBLE);
                                storeAr.WriteDouble(((VarList)o).GetDouble(i));
                                break;
                            case VarList.VarType.TYPE_STRING:
                                storeAr.WriteInt8(StreamByteWriter.TYPE_STRING);
                                storeAr.WriteString(((VarList)o).GetString(i));
                                break;
                            case VarList.VarType.TYPE_OBJECT:
                                storeAr.WriteInt8(StreamByteWriter.TYPE_OBJECT);
                                storeAr.WriteObject(((VarList)o).GetObject(i));
                                break;
                            default:
                                --num;
                                break;
                        }
                    }
                }
                else
                {
                    num = 0;
                }
            }
            catch (Exception ex)
            {
                // The count becomes 0, but any bytes already written for this value stay in
                // storeAr.
                LogManager.Instance.LogError("Exception:", ex.ToString());
                num = 0;
            }
            return num;
        }
        /// <summary>
        /// Uses the same encoding as the public AddMsgVarList, but takes ref parameters and logs a
        /// warning for each element of another type, such as bool or user data. Those elements
        /// still write nothing and do not make the result false.
        /// </summary>
        private bool AddMsgVarList(ref StreamByteWriter storeAr, ref VarList args, int beg, int end)
        {
            try
            {
                //添加参数
                for (int i = beg; i < end; ++i)
                {
                    switch (args.GetType(i))
                    {
                        case VarList.VarType.TYPE_INT:
                            storeAr.WriteInt8(StreamByteWriter.TYPE_INT);
                            storeAr.WriteInt32(args.GetInt(i));
                            break;
                        case VarList.VarType.TYPE_INT64:
                            storeAr.WriteInt8(StreamByteWriter.TYPE_INT64);
                            storeAr.WriteInt64(args.GetInt64(i));
                            break;
                        case VarList.VarType.TYPE_FLOAT:
                            storeAr.WriteInt8(StreamByteWriter.TYPE_FLOAT);
                            storeAr.WriteFloat(args.GetFloat(i));
                            break;
                        case VarList.VarType.TYPE_DOUBLE:
                            storeAr.WriteInt8(StreamByteWriter.TYPE_DOUBLE);
                            storeAr.WriteDouble(args.GetDouble(i));
                            break;
                        case VarList.VarType.TYPE_STRING:
                            storeAr.WriteInt8(StreamByteWriter.TYPE_STRING);
                            storeAr.WriteString(args.GetString(i));
                            break;
                        case VarList.VarType.TYPE_OBJECT:
                            storeAr.WriteInt8(StreamByteWriter.TYPE_OBJECT);
                            storeAr.WriteObject(args.GetObject(i));
                            break;
                        default:
                            LogManager.Instance.LogWarning("unkown data type");
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.Instance.LogError("Exception:", ex.ToString());
                return false;
            }
            return true;
        }
        /// <summary>
        ///发送心跳询问请求
        /// </summary>
        /// <returns></returns>
        public bool SendBeat()
        {
            // The whole message is the CLIENT_BEAT id with no body.
            StreamByteWriter sw = StreamByteWriter.Load(m_buffer, m_buffer.Length);
            sw.WriteInt8(GlobalClineMsgId.CLIENT_BEAT);
            return m_sender.Send(sw.GetData(), sw.GetLength());
        }
        /// <summary>
        /// 发送pingserver请求
        /// </summary>
        /// <param name="uType">0:正常发送信息 1:重置计数</param>
        /// <returns></returns>
        public bool SendTracert(UInt32 uType = 0)
        {
            StreamByteWriter sw = StreamByteWriter.Load(m_buffer, m_buffer.Length);
            sw.WriteInt8(GlobalClineMsgId.CLIENT_TRACERT);
            // Ticks count 100-nanosecond units, so dividing by 10000 gives milliseconds. The mask
            // then keeps the low 28 bits, which makes the value wrap about every 268,435,456 ms,
            // roughly 74.6 hours.
            Int64 time = DateTime.Now.Ticks / 10000 & 0xFFFFFFF;
            sw.WriteUInt32((UInt32)time);
            // uType is written as one unsigned byte after the timestamp.
            sw.WriteUInt8(uType);

            // The serial is incremented before the modulo, so starting from 0 it yields 1, 2 and
            // so on up to 999, then 0, and then the cycle repeats.
            uSerial = ++uSerial % 1000;
            sw.WriteUInt32(uSerial);
            // A trailing 16-bit 0 ends the message.
            sw.WriteUInt16(0);

            return m_sender.Send(sw.GetData(), sw.GetLength());
        }

        /// <summary>
        /// Shared output buffer for every message. It starts at 1024 bytes and is only ever
        /// replaced, with a larger array, by Custom(int, params).
        /// </summary>
        private byte[] m_buffer = new byte[1024];
        /// <summary>
        /// Scratch area for the arguments of Custom(int, params). It is reassigned to the writer's
        /// data on each such call.
        /// </summary>
        private byte[] m_tempBuffer = new byte[1024];
        /// <summary>
        /// Cleared and sent as 16 raw bytes by LoginByShield on every call.
        /// </summary>
        private byte[] varifyByShield = new byte[16];
        private UserSock m_sender;
        private IGameReceiver mRecver;
        /// <summary>
        /// Tracert serial that is kept between calls and cycles as traced in SendTracert.
        /// </summary>
        private uint uSerial;
        /// <summary>
        /// Public and mutable. Only LoginByShield and LoginVerify read it, when they write the
        /// login header.
        /// </summary>
        public static int OUTER_PROTOCOL_VERSION = 768; //协议版本号
    }
}
