/// <summary>
/// Enums that sort skills by resource cost, function, hit reaction, hurt tier, area shape, source,
/// target scope and type. Lua can read each one through LuaCallCSharp with GenFlag.No.
/// </summary>
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public enum SkillConsumeType
{
    SkillConsumeType_Unknown = 0,
    SkillConsumeType_HP = 1,
    SkillConsumeType_MP = 2,
    SkillConsumeType_ANG = 3,
    SkillConsumeType_ENG = 4,
    SkillConsumeType_CUS = 5,
    /// <summary>
    /// AP is 9, so 6 to 8 have no name. Max is 10, one past AP.
    /// </summary>
    SkillConsumeType_AP = 9,
    SkillConsumeType_Max = 10,
}

[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public enum SkillFuncType
{
    /// <summary>
    /// This enum has no zero member, so its default value has no name.
    /// </summary>
    SkillFuncType_Normal = 1,
    SkillFuncType_Specail2 = 2,
}

[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public enum SkillHitType
{
    SkillHitType_Unknown = 0,
    SkillHitType_Hit = 1,
    SkillHitType_Fly = 2,
    SkillHitType_Max = 3,
}

[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public enum SkillHurtType
{
    SkillHurtType_Unknown = 0,
    SkillHurtType_1 = 1,
    SkillHurtType_2 = 2,
    SkillHurtType_3 = 3,
    SkillHurtType_4 = 4,
    SkillHurtType_5 = 5,
    SkillHurtType_6 = 6,
}

[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public enum SkillRangeType
{
    /// <summary>
    /// Unknown is -1, so default(SkillRangeType) is Single (0), not Unknown.
    /// </summary>
    SkillRangeType_Unknown = -1,
    SkillRangeType_Single = 0,
    SkillRangeType_Rect = 10,
    SkillRangeType_CircleTarget = 1,
    SkillRangeType_CircleHit = 2,
    SkillRangeType_Sector = 3,
    SkillRangeType_CircleForward = 4,
    SkillRangeType_CircleGround = 5,
    SkillRangeType_CircleBall = 6,
    SkillRangeType_EnemyForward = 7,
    SkillRangeType_EnemyBack = 8,
    SkillRangeType_MyForward = 9,
    SkillRangeType_Max = 10,
}

[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public enum SkillSrcType
{
    /// <summary>
    /// Here too Unknown is -1, so the default value is SkillSrcType_0.
    /// </summary>
    SkillSrcType_Unknown = -1,
    SkillSrcType_0 = 0,
    SkillSrcType_1 = 1,
    SkillSrcType_2 = 2,
}

[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public enum SkillTargetType
{
    /// <summary>
    /// Unknown is 0 here, so it is the default. Max (6) sits one past EnemyMulti.
    /// </summary>
    SkillTargetType_Unknown = 0,
    SkillTargetType_Self = 1,
    SkillTargetType_TeamSingle = 2,
    SkillTargetType_EnemySingle = 3,
    SkillTargetType_TeamMulti = 4,
    SkillTargetType_EnemyMulti = 5,
    SkillTargetType_Max = 6,
}

[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public enum SkillType
{
    /// <summary>
    /// The values run from 1 to 6 with no zero member.
    /// </summary>
    SkillType_1 = 1,
    SkillType_2 = 2,
    SkillType_3 = 3,
    SkillType_4 = 4,
    SkillType_5 = 5,
    SkillType_6 = 6,
}
