namespace BrilaNo
{
    /// <summary>
    /// Events raised through the CallBacks registered on IGameSock (connection events) and
    /// IGameReceiver (server messages). Each raise carries a VarList; GameReceiver's comment lists
    /// what each holds.
    /// </summary>
    public enum SocketEvent
    {
        E_ON_CONNECTED = 0,
        E_ON_CONNECT_FAIL,
        E_ON_CONNECT_BLOCK,
        E_ON_CLOSE,
        E_ON_SET_ENCODE,
        E_ON_SET_LOGIN_STRING,
        E_ON_ERROR_CODE,
        E_ON_QUEUE,
        E_ON_TERMINATE,
        E_ON_LOGIN_SUCCEED,
        E_ON_SERVER_MSG_VERSION,
        E_ON_SERVER_FIGHT_RECONNECT,
        E_ON_MSG_TRACERT,
        E_ON_ENTRY_SCENE,
        E_ON_EXIT_SCENE,
        E_ON_SCENE_PROPERTY,
        E_ON_ADD_OBJECT,
        E_ON_BEFORE_REMOVE_OBJECT,
        E_ON_REMOVE_OBJECT,
        E_ON_OBJECT_PROPERTY,
        E_ON_OBJECT_PROPERTY_CHANGE,
        E_ON_LOCATION,
        E_ON_MOVING,
        E_ON_ALL_DEST,
        E_ON_LINK_TO,
        E_ON_UN_LINK,
        E_ON_RECORD_TABLE,
        E_ON_RECORD_ADD_ROW,
        E_ON_RECORD_REMOVE_ROW_BEFORE,
        E_ON_RECORD_REMOVE_ROW,
        E_ON_RECORD_SINGLE_GRID,
        E_ON_RECORD_GRID,
        E_ON_RECORD_CLEAR,
        E_ON_CREATE_VIEW,
        E_ON_DELETE_VIEW,
        E_ON_VIEW_PROPERTY,
        E_ON_VIEW_ADD,
        E_ON_VIEW_REMOVE,
        E_ON_VIEW_OBJECT_PROPERTY,
        E_ON_VIEW_OBJECT_PROPERTY_CHANGE,
        E_ON_CUSTOM,
        E_ON_SPEECH,
        E_ON_SYSTEM_INFO,
        E_ON_MENU,
        E_ON_CLEAR_MENU,
        E_ON_MAX,
    }

    /// <summary>
    /// First byte of every client message body (GameSender writes it with WriteInt8). The server's
    /// replies start with a GlobalServerMsg byte.
    /// </summary>
    public class GlobalClineMsgId
    {
        public const int CLIENT_LOGIN = 1;
        public const int CLIENT_CREATE_ROLE = 2;
        public const int CLIENT_DELETE_ROLE = 3;
        public const int CLIENT_CHOOSE_ROLE = 4;
        public const int CLIENT_REVIVE_ROLE = 5;
        public const int CLIENT_WORLD_INFO = 6;
        public const int CLIENT_READY = 7;
        public const int CLIENT_CUSTOM = 8;
        public const int CLIENT_REQUEST_MOVE = 9;
        public const int CLIENT_SELECT = 10;
        public const int CLIENT_SPEECH = 11;
        public const int CLIENT_BEAT = 12;
        public const int CLIENT_TRACERT = 13;
        public const int CLIENT_RET_ENCODE = 14;
    }
}
