namespace SysUtils
{
    /// <summary>
    /// Var type codes under the names the callers use (LocalUnitObject builds a float Var with
    /// VARTYPE_FLOAT).
    /// </summary>
    public class Def
    {
        public const int VARTYPE_BOOL = VarType.Bool;
        public const int VARTYPE_INT = VarType.Int;
        public const int VARTYPE_INT64 = VarType.Int64;
        public const int VARTYPE_FLOAT = VarType.Float;
        public const int VARTYPE_DOUBLE = VarType.Double;
        public const int VARTYPE_STRING = VarType.String;
        public const int VARTYPE_OBJECT = VarType.Object;
    }

    /// <summary>
    /// Custom message ids the server sends that the client code names through this enum.
    /// </summary>
    public enum ACTION
    {
        T_UPDATE_ROLE_POSITION_HP_MP = 730,
        MSG_SyncPosition = 731,
    }

    /// <summary>
    /// Custom message id the client sends for cluster requests; ClusterMsgID is its first argument.
    /// </summary>
    public enum C2SCommand
    {
        GameCommand_C2S_CustomMsg = 600,
    }

    public enum ClusterMsgID
    {
        CM_DETECT_TALKFONT_CALL = 1,
    }

    /// <summary>
    /// Bits of the HandleType property; the same bits as ClientConstDefine.NpcHandleType
    /// (0x20 talk detection, 0x40 sit-down).
    /// </summary>
    public enum HandleType
    {
        HANDLE_SPRINGER = 0x20,
        HANDLE_SIT_DIRECT = 0x40,
    }

    /// <summary>
    /// Property names, used through ToString().
    /// </summary>
    public enum ObjProperty
    {
        HandleType,
        SitDownMax,
        ControlNumNow,
        ControllerState,
        NeedControlNum,
        TriggerObjID,
    }

    /// <summary>
    /// Record names, used through ToString().
    /// </summary>
    public enum ObjRecord
    {
        sit_down_rec,
    }
}
