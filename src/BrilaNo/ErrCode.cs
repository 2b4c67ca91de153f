/*
 * Named numeric error codes that Lua can read through the LuaCallCSharp attribute with GenFlag.No.
 * The codes fall into bands that sit well apart: MGS codes at 20101 to 20130 and 21101 to 21134,
 * and CAS codes at 50001 to 50004, 51001 to 51013, 52000 to 52014 and 54001 to 54010. A received
 * code that matches no member still casts to ErrCode, but it has no name.
 */
using XLua;

namespace BrilaNo
{
    [LuaCallCSharp(GenFlag.No)]
    public enum ErrCode
    {
        /// <summary>
        /// The first band runs without gaps from 20101 to 20124 and then jumps to 20130, so 20125
        /// to 20129 have no name.
        /// </summary>
        MGS_ERR_VERSION = 20101,
        MGS_ERR_REPEAT_LOGIN = 20102,
        MGS_ERR_LAND_SCENE = 20103,
        MGS_ERR_NO_CONNECT = 20104,
        MGS_ERR_BLOCK_MOMENT = 20105,
        MGS_ERR_TIME_OUT = 20106,
        MGS_ERR_QUEUE_FULL = 20107,
        MGS_ERR_STORAGE_FAILED = 20108,
        MGS_ERR_CHAREGE_FAILED = 20109,
        MGS_ERR_SWITCH_SCENE = 20110,
        MGS_ERR_ACCOUNT_LOGGED = 20111,
        MGS_ERR_ACCOUNT_INVALID = 20112,
        MGS_ERR_CHARGE_BREAK = 20113,
        MGS_ERR_PLAYER_FULL = 20114,
        MGS_ERR_NO_ANY_SCENE = 20115,
        MGS_ERR_KICK_OUT = 20116,
        MGS_ERR_IN_PROCESSING = 20117,
        MGS_ERR_CANT_PROCESS = 20118,
        MGS_ERR_MESSAGE_ILLEGAL = 20119,
        MGS_ERR_ACCOUNT_IN_GAME = 20120,
        MGS_ERR_CANT_REPLACE = 20121,
        MGS_ERR_SUPERVISOR_KICK_OUT = 20122,
        MGS_ERR_SUPERVISOR_LOGGED = 20123,
        MGS_ERR_DENY_ENTRY_SCENE = 20124,
        MGS_ERR_LOGIN_STRING_INVALID = 20130,
        /// <summary>
        /// The second MGS band starts at 21101 and has no gaps up to 21134.
        /// </summary>
        MGS_ERR_ROLE_DUPLICATE = 21101,
        MGS_ERR_ROLE_PROTECT = 21102,
        MGS_ERR_ROLE_SAVE_FAIL = 21103,
        MGS_ERR_ROLE_DATA = 21104,
        MGS_ERR_ROLE_TOO_MANY = 21105,
        MGS_ERR_ROLE_INDEX = 21106,
        MGS_ERR_ROLE_NOT_FOUND = 21107,
        MGS_ERR_NAME_REPEAT = 21108,
        MGS_ERR_NAME_INVALID = 21109,
        MGS_ERR_NAME_EXISTS = 21110,
        MGS_ERR_STORAGE_BUSY = 21111,
        MGS_ERR_CHARGE_BUSY = 21112,
        MGS_ERR_LETTER_TOO_MANY = 21113,
        MGS_ERR_NO_ROLE_UID = 21114,
        MGS_ERR_SWITCH_NO_SERVER = 21115,
        MGS_ERR_SWITCH_CAN_NOT = 21116,
        MGS_ERR_ROLE_TOO_BIG = 21117,
        MGS_ERR_STATUS_CHANGED = 21118,
        MGS_ERR_SET_LAND_SCENE = 21119,
        MGS_ERR_NEW_ROLE_FAILED = 21120,
        MGS_ERR_ROLE_BLOCKED = 21121,
        MGS_ERR_LOGON_FAILED = 21122,
        MGS_ERR_LOAD_ROLE_FAILED = 21123,
        MGS_ERR_GET_ROLES_FAILED = 21124,
        MGS_ERR_CREATE_ROLE_FAILED = 21125,
        MGS_ERR_DELETE_ROLE_FAILED = 21126,
        MGS_ERR_RECEIVER_NOT_FOUND = 21127,
        MGS_ERR_ROLE_IN_USE = 21128,
        MGS_ERR_VALIDATE_FAILED = 21129,
        MGS_ERR_CONTINUE_FAILED = 21130,
        MGS_ERR_ROLE_LOCKED = 21131,
        MGS_ERR_DENY_CREATE_ROLE = 21132,
        MGS_ERR_BLK_CREATE_ROLE = 21133,
        MGS_ERR_NAME_EXCEED = 21134,
        /// <summary>
        /// These four values are written in hex: 0xc351 is 50001, and the band runs to 0xc354,
        /// which is 50004.
        /// </summary>
        CAS_ERR_SERVER_ID = 0xc351,
        CAS_ERR_SERVER_FORBID = 0xc352,
        CAS_ERR_SERVER_IP = 0xc353,
        CAS_ERR_GAME_ID = 0xc354,
        /// <summary>
        /// From here the values are written in decimal and run from 51001 to 51013.
        /// </summary>
        CAS_ERR_NO_ACCOUNT = 51001,
        CAS_ERR_ACCOUNT_PSWD = 51002,
        CAS_ERR_ACCOUNT_BLOCK = 51003,
        CAS_ERR_ACCOUNT_ONLY = 51004,
        CAS_ERR_ACCOUNT_DENIED = 51005,
        CAS_ERR_ILLEGAL_GM = 51006,
        CAS_ERR_UNACTIVE = 51007,
        CAS_ERR_EXPIRED = 51008,
        CAS_ERR_SAVE_LOG = 51009,
        CAS_ERR_GET_ITEM = 51010,
        CAS_ERR_ACCOUNT_LOGGED = 51011,
        CAS_ERR_ACCOUNT_LOCKED = 51012,
        CAS_ERR_ACCOUNT_FORBID = 51013,
        /// <summary>
        /// This band starts at 52000, not at 52001 as the 51000 band does, and ends at 52014.
        /// </summary>
        CAS_ERR_CARD_ACCOUNT = 52000,
        CAS_ERR_CARD_PSWD = 52001,
        CAS_ERR_CARD_INVALID = 52002,
        CAS_ERR_CARD_BLOCK = 52003,
        CAS_ERR_CARD_DISCARD = 52004,
        CAS_ERR_NO_POINTS = 52005,
        CAS_ERR_CARD_FILL = 52006,
        CAS_ERR_CARD_TYPE = 52007,
        CAS_ERR_CARD_SELLED = 52008,
        CAS_ERR_CARD_CANCEL = 52009,
        CAS_ERR_CARD_SELL_CANCEL = 52010,
        CAS_ERR_CARD_CANT_CANCEL = 52011,
        CAS_ERR_ITEM_NOT_FOUND = 52012,
        CAS_ERR_ITEM_AMOUNT_PRICE = 52013,
        CAS_ERR_ITEM_PRICE_CHANGE = 52014,
        /// <summary>
        /// 0xd2f1 is 54001. The band runs to 0xd2fa, which is 54010.
        /// </summary>
        CAS_ERR_CDKEY_INVALID = 0xd2f1,
        CAS_ERR_ACCOUNT_ACTIVED = 0xd2f2,
        CAS_ERR_ACTIVE_FAILED = 0xd2f3,
        /// <summary>
        /// The band skips 0xd2f4, which is 54004, so that value has no name.
        /// </summary>
        CAS_ERR_ACCOUNT_EXIST = 0xd2f5,
        CAS_ERR_ACCOUNT_REG_FAILED = 0xd2f6,
        CAS_ERR_ACCOUNT_NAME_OR_PASS_EMPTY = 0xd2f7,
        CAS_ERR_ACCOUNT_TOO_LONG = 0xd2f8,
        CAS_ERR_ACCOUNT_INVALIDATE = 0xd2f9,
        CAS_ERR_ERR_EMAIL = 0xd2fa
    }
}
