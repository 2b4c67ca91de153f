/*
 * Ids for messages sent from the server, in two ranges. The normal range has SERVER_MSG_BEGIN at
 * 100 and SERVER_MSG_END at 199, and the named messages fill 101 to 147 with no gaps. The CP range
 * has SERVER_CP_MSG_BEGIN at 200 and SERVER_CP_MSG_END at 299, and only 201 to 207 are named. Some
 * values are written in decimal and others in hex, but they make one unbroken sequence.
 */
namespace BrilaNo
{
    public enum GlobalServerMsg
    {
        /// <summary>
        /// This marker is 100, one below SERVER_LOGIN_SUCCEED (0x65, which is 101).
        /// </summary>
        SERVER_MSG_BEGIN = 100,
        SERVER_LOGIN_SUCCEED = 0x65,
        SERVER_PROPERTY_TABLE = 0x66,
        SERVER_RECORD_TABLE = 0x67,
        SERVER_ENTRY_SCENE = 0x68,
        SERVER_EXIT_SCENE = 0x69,
        SERVER_ADD_OBJECT = 0x6a,
        SERVER_REMOVE_OBJECT = 0x6b,
        SERVER_SCENE_PROPERTY = 0x6c,
        SERVER_OBJECT_PROPERTY = 0x6d,
        SERVER_CREATE_VIEW = 0x6e,
        SERVER_DELETE_VIEW = 0x6f,
        SERVER_VIEW_PROPERTY = 0x70,
        SERVER_VIEW_ADD = 0x71,
        SERVER_VIEW_REMOVE = 0x72,
        SERVER_VIEW_CHANGE = 0x73,
        SERVER_RECORD_ADDROW = 0x74,
        SERVER_RECORD_DELROW = 0x75,
        SERVER_RECORD_GRID = 0x76,
        SERVER_RECORD_CLEAR = 0x77,
        /// <summary>
        /// The decimal 120 is 0x78, so it fits between 0x77 and 0x79. The same holds for 130 (0x82)
        /// and 140 (0x8c) below.
        /// </summary>
        SERVER_SPEECH = 120,
        SERVER_SYSTEM_INFO = 0x79,
        SERVER_MENU = 0x7a,
        SERVER_CLEAR_MENU = 0x7b,
        SERVER_CUSTOM = 0x7c,
        SERVER_LOCATION = 0x7d,
        SERVER_MOVING = 0x7e,
        SERVER_ALL_DEST = 0x7f,
        SERVER_WARNING = 0x80,
        SERVER_FROM_GMCC = 0x81,
        SERVER_ALL_PROP = 130,
        SERVER_ADD_MORE_OBJECT = 0x83,
        SERVER_REMOVE_MORE_OBJECT = 0x84,
        SERVER_SERVER_INFO = 0x85,
        SERVER_SET_VERIFY = 0x86,
        SERVER_SET_ENCODE = 0x87,
        SERVER_ERROR_CODE = 0x88,
        SERVER_WORLD_INFO = 0x89,
        SERVER_IDLE = 0x8a,
        SERVER_QUEUE = 0x8b,
        SERVER_TERMINATE = 140,
        SERVER_LINK_TO = 0x8d,
        SERVER_UNLINK = 0x8e,
        SERVER_LINK_MOVE = 0x8f,
        SERVER_CREATE_BLKING = 0x90,
        SERVER_ROLE_TRANSFERED = 0x91,
        SERVER_LOGIN_STRING = 0x92,
        SERVER_SET_QR = 0x93,
        /// <summary>
        /// 0xc7 is 199, so 148 to 198 are not used by any named normal message.
        /// </summary>
        SERVER_MSG_END = 0xc7,
        /// <summary>
        /// The CP range starts at 200, right after the normal range's END marker.
        /// </summary>
        SERVER_CP_MSG_BEGIN = 200,
        /// <summary>
        /// Each CP member has the same name as a normal message with CP added, but its value is not
        /// that message's value plus a fixed offset.
        /// </summary>
        SERVER_CP_ADD_OBJECT = 0xc9,
        SERVER_CP_RECORD_ADDROW = 0xca,
        SERVER_CP_VIEW_ADD = 0xcb,
        SERVER_CP_CUSTOM = 0xcc,
        SERVER_CP_ALL_DEST = 0xcd,
        SERVER_CP_ALL_PROP = 0xce,
        SERVER_CP_ADD_MORE_OBJECT = 0xcf,
        /// <summary>
        /// 0x12b is 299, which leaves 208 to 298 without a name.
        /// </summary>
        SERVER_CP_MSG_END = 0x12b,
    }
}
