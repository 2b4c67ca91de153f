/// <summary>
/// Two enums: entry ids 1 to 6 plus 99 for any other source, and the kinds of position sync.
/// </summary>
public enum Tp2Entry
    {
        ENTRY_ID_QZONE = 1,
        ENTRY_ID_MM = 2,
        ENTRT_ID_FACEBOOK = 3,
        ENTRY_ID_TWITTER = 4,
        ENTRY_ID_LINE = 5,
        ENTRY_ID_WHATSAPP = 6,
        ENTRY_ID_OTHERS = 99,
    }

public enum SyncPositionType
    {
        /// <summary>
        /// MIN (0) and MAX (8) mark the bounds, and the real kinds are 1 to 7.
        /// </summary>
        POS_TYPE_MIN = 0,
        POS_TYPE_TEAM = 1,
        POS_TYPE_GROUP_PK = 2,
        POS_TYPE_GUILD_DRINK = 3,
        POS_TYPE_GUILD_TOWER = 4,
        POS_TYPE_WORLD_BOSS = 5,
        POS_TYPE_CONVOY_LORD_WORLD_EVENT = 6,
        POS_TYPE_CONVOY_LORD_RIDE_LORD = 7,
        POS_TYPE_MAX = 8,
    }
