/*
 * Scene name constants; Main, FB, Function and Other act as prefixes matched with StartsWith,
 * while Login matches exactly.
 */
using XLua;

[Hotfix]
[LuaCallCSharp]
public class SceneDefine
{
    public const string Scene_Login = "10630006";

    public const string Scene_NewPlayer = "10610000";

    public const string Scene_Main = "1060";

    public const string Scene_FB = "1061";

    public const string Scene_Loading = "Empty";

    public const string Scene_Function = "1062";

    public const string Scene_Other = "1063";

}
