// Stands in for the Tencent TP2 anti-cheat SDK (Tp2Sdk). No protection service is reached: the
// user login is kept so that it can be read back.
public static class Tp2Sdk
{
    public static int AccountType { get; private set; }
    public static int WorldId { get; private set; }
    public static string OpenId { get; private set; }
    public static string RoleId { get; private set; }

    public static void Tp2UserLogin(int accountType, int worldId, string openId, string roleId)
    {
        AccountType = accountType;
        WorldId = worldId;
        OpenId = openId;
        RoleId = roleId;
    }
}
