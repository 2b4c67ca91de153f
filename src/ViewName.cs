/// <summary>
/// Names of the panels that C# opens by constant.
/// </summary>
public static class ViewName
{
    public const string LoginPanel = "LoginPanel";
    public const string LoginRolePanel = "LoginRolePanel";
    public const string LoadingPanel = "LoadingPanel";
    public const string ItemPromptPanel = "ItemPromptPanel";
    public const string MaskPanel = "MaskPanel";
}
