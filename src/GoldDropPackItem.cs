/// <summary>
/// Plain record pairing a byte monster type with its MinNum and MaxNum bounds.
/// </summary>
public class GoldDropPackItem
{
    public byte NpcType;
    public byte MinNum;
    public byte MaxNum;
}
