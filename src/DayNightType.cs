/// <summary>
/// Day or night state, with an explicit zero meaning neither.
/// </summary>
public enum DayNightType
{
    DayNightType_None 	= 0,
    DayNightType_Day  	= 1,
    DayNightType_Night = 2,
}
