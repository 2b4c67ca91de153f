/*
 * Contracts of the client's network layer. IGameSock owns the connection, takes an ISockCallee in
 * Init and hands out an IGameSender for outgoing requests and an IGameReceiver for incoming ones.
 * Both the socket and the receiver raise SocketEvent CallBacks. The receiver passes custom
 * messages to its ICustomHandler and exposes an IGameClient, whose scene, scene objects and views
 * answer property and record queries through IGameObj. Registration is per event: RemoveCallBack
 * takes no handler, so it drops whatever is registered for that event.
 */
using SysUtils;

namespace BrilaNo.Interface
{
    /// <summary>
    /// Handler of a socket or receiver event; args are the event's arguments.
    /// </summary>
    public delegate void CallBack(VarList args);

    /// <summary>
    /// Property and record queries shared by scenes, scene objects, views and view objects. A missing
    /// property, record or cell gives the type's default.
    /// </summary>
    public interface IGameObj
    {
        /// <summary>
        /// Untyped form of the typed getters below; the caller reads the Var's own type.
        /// </summary>
        SysUtils.Var QueryProp(string name);
        int QueryPropInt(string name);
        long QueryPropInt64(string name);
        string QueryPropString(string name);
        float QueryPropFloat(string name);
        byte QueryPropByte(string name);
        ObjID QueryPropObject(string name);

        /// <summary>
        /// FindRecord tells whether the record exists at all, which the cell queries cannot, since
        /// a missing record reads as default values there.
        /// </summary>
        bool FindRecord(string rec);
        int GetRecordRows(string rec);
        /// <summary>
        /// Searches column col for value from startRow onward and gives a row number; passing the
        /// row after a previous match lets a caller step to the next one.
        /// </summary>
        int FindRecordRow(string rec, int col, SysUtils.Var value, int startRow = 0);
        GameRecordData QueryRecord(string rec, int row, int col);
        int QueryRecordInt(string rec, int row, int col);
        long QueryRecordInt64(string rec, int row, int col);
        float QueryRecordFloat(string rec, int row, int col);
        string QueryRecordString(string rec, int row, int col);
        byte QueryRecordByte(string rec, int row, int col);
        short QueryRecordWord(string rec, int row, int col);
        ObjID QueryRecordObject(string rec, int row, int col);
    }

    public interface IGameSceneObj : IGameObj
    {
        /// <summary>
        /// Current position and facing; the Dest getters give the destination position and facing.
        /// </summary>
        float GetPosiX();
        float GetPosiY();
        float GetPosiZ();
        float GetOrient();
        float GetDestX();
        float GetDestY();
        float GetDestZ();
        float GetDestOrient();
        int GetMode();
        float GetMoveSpeed();
        float GetRotateSpeed();
        void UpdateProperty(ref string name, SysUtils.Var value);
        /// <summary>
        /// Gives the record object itself, where the IGameObj record queries give single cells.
        /// </summary>
        GameRecord GetGameRecordByName(string rec);
    }

    public interface IGameScene : IGameObj
    {
    }

    public interface IGameViewObj : IGameObj
    {
    }

    public interface IGameView : IGameObj
    {
        int GetCapacity();
        IGameViewObj GetViewObjByIdent(string strIdent);
        int GetViewObjCount();
        /// <summary>
        /// keys and values are passed by ref and filled with the view's objects; GetViewObjCount
        /// gives how many there are.
        /// </summary>
        void GetViewObjList(ref VarList keys, ref VarList values);
    }

    public interface IGameClient
    {
        IGameScene GetCurrentScene();
        IGameSceneObj GetSceneObj(ObjID ident);
        bool IsPlayer(ObjID ident);
        IGameView GetView(string viewId);
    }

    /// <summary>
    /// Socket-level notifications (the socket's own events also go to the CallBacks registered on
    /// IGameSock).
    /// </summary>
    public interface ISockCallee
    {
        bool on_connected(string addr, int port);
        bool on_connect_failed(string addr, int port);
        bool on_close();
    }

    public interface IGameSock
    {
        bool Init(ISockCallee sockcall);
        void InitUserSock();
        IGameSender GetGameSender();
        IGameReceiver GetGameReceiver();
        bool Connect(string addr, int port);
        /// <summary>
        /// Connected and GetState both report the connection's state, one as a bool and the other
        /// as a SockState.
        /// </summary>
        bool Connected();
        bool Disconnect(bool bShutDown);
        SockState GetState();
        bool IsNetBlock();
        bool RegisterCallBack(SocketEvent e, CallBack callBack);
        bool RemoveCallBack(SocketEvent e);
    }

    public interface IGameSender
    {
        bool ClientReady();
        bool ClientRetEncode();
        bool Speech(string info);
        bool GetWorldInfo(int type);
        bool ChooseRole(string role_name);
        bool CheckedRole();
        bool ReviveRole(string role_name);
        bool DeleteRole(string role_name);
        bool Select(ObjID object_ident, int func_id);
        bool GetWorldInfo2(int type, string info);
        bool LoginByString(string account, string login_string, string device_uid);
        bool Login(string account, string password, string device_uid);
        bool CreateRole(ref VarList args);
        bool CreateTempRole(ref VarList args);
        bool LoginByShield(string account, string password, string login_string, string device_uid);
        bool LoginVerify(string account, string password, string verify, string device_uid);
        bool LoginByQR(string device_uid);
        bool LoginReconnect(string account, string token, string device_uid);
        bool LoginFightServer(string account, string token, string device_uid, string regionalSymbol);
        bool RequestMove(ref VarList args, ref VarList ret);
        bool Custom(ref VarList args);
        /// <summary>
        /// Custom has two forms: a ready VarList, or a message number followed by loose values.
        /// </summary>
        bool Custom(int iMsg, params object[] objects);
        bool SendTracert(uint uType);
    }

    public interface IGameReceiver
    {
        /// <summary>
        /// Uses the same per-event registration as IGameSock; the record, view and mutual systems
        /// subscribe here.
        /// </summary>
        bool RegisterCallBack(SocketEvent e, CallBack cb);
        bool RemoveCallBack(SocketEvent e);
        string GetRecordTableMd5();
        string GetPropertyTableMd5();
        int GetRoleCount();
        int GetRoleIndex(int data_ind);
        string GetRoleName(int ind);
        string GetRolePara(int ind);
        /// <summary>
        /// Setting null detaches the handler, as CustomSystem.UnregistCallback does.
        /// GetCustomHandler lets a caller check which handler is installed before doing so.
        /// </summary>
        void SetCustomHandler(ICustomHandler ch);
        ICustomHandler GetCustomHandler();
        /// <summary>
        /// RecordSystem asks this client whether a record's owner is the player.
        /// </summary>
        IGameClient GetGameClient();
    }

    /// <summary>
    /// Takes every server custom message (CustomSystem routes them by id).
    /// </summary>
    public interface ICustomHandler
    {
        /// <summary>
        /// Returns whether the message was handled; CustomSystem's handler returns false for an id
        /// with no registered handler.
        /// </summary>
        bool Process(VarList msg);
    }

    /// <summary>
    /// Takes the server messages the receiver does not know; returns whether it handled one.
    /// </summary>
    public interface IGameMsgHander
    {
        bool ProcessMsg(int msgId, StreamByteReader reader);
    }

    /// <summary>
    /// Sends through a member server on behalf of a local service.
    /// </summary>
    public interface IStubSender
    {
        bool SendMsgToMember(int msg_type, ref VarList args, bool isSafe, bool isResend);
        bool LoginLocalService(int prop_sceneid, string role_name, string role_uid, string token, ref VarList args);
    }
}
