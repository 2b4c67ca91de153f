/// <summary>
/// How a panel pops in: not at all, by scaling, or sliding in from one side.
/// </summary>
public enum GUIPopEnum
{
    Enum_None,
    Enum_Scale,
    Enum_L2R,
    Enum_R2L,
    Enum_T2B,
    Enum_B2T,
}
