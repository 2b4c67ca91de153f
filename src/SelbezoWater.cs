/// <summary>
/// The day-and-night scenes' water: it renders and reuses its reflection and refraction as
/// NarutoWater does, and DayNight asks it for them again when the light changes.
/// </summary>
public class SelbezoWater : NarutoWater
{
}
