/// <summary>
/// Weather kinds: none is 0, rain is 1, snow is 2.
/// </summary>
public enum WEATHER_TYPE
{
    WEATHER_TYPE_NONE = 0,
    WEATHER_TYPE_RAIN = 1,
    WEATHER_TYPE_SNOW = 2,
}
