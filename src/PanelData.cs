/// <summary>
/// What GUIManager keeps about a panel: its name, layer and pop animation.
/// </summary>
public class PanelData
{
    public string viewName;
    public GUILayerDepth layer;
    public GUIPopEnum popType = GUIPopEnum.Enum_None;

    public PanelData(string viewName, GUILayerDepth layer)
    {
        this.viewName = viewName;
        this.layer = layer;
    }
}
