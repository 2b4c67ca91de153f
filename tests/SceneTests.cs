using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SceneTests
{
    [Fact]
    public void HUDManagerLoadsThePrefabsAndAPlateComesFromThePoolWithItsChildren()
    {
        EngineLoop.Reset();
        GlobalData.LoadSync = true;
        // The UIRoot nodes the HUD code looks up; the plates are parented under the HUD canvas.
        GameObject uiRoot = new GameObject("UIRoot", typeof(RectTransform));
        GameObject extend = new GameObject("CanvasExtend", typeof(RectTransform), typeof(Canvas));
        extend.transform.SetParent(uiRoot.transform, false);
        GameObject hudRoot = new GameObject("HUD", typeof(RectTransform), typeof(Canvas));
        hudRoot.transform.SetParent(extend.transform, false);
        new GameObject("HUDNum", typeof(RectTransform), typeof(Canvas)).transform.SetParent(extend.transform, false);
        new GameObject("UICamera", typeof(Camera)).transform.SetParent(uiRoot.transform, false);
        GameObject main = new GameObject("Main");
        main.AddComponent<ClientEventManager>();
        main.AddComponent<IResManager>();
        main.AddComponent<LoadingManager>();
        new GameData().Init();
        HUDManager hud = main.AddComponent<HUDManager>();

        bool loaded = false;
        hud.LoadHUDPrefabs(() => loaded = true);
        EngineLoop.Tick();
        Assert.True(loaded);

        // The scene's Init preloads every kind of plate: each finds the children its script looks up.
        hud.PreloadHUD();
        HUD plate = hud.GetHUD().GetCacheHUD(HUDManager.HUDType.ITEM);
        Assert.Same(hudRoot.transform, plate.transform.parent);
        plate.InitHUD(new GameObject("Drop").transform, "StandInItem", 2, HUDManager.HUDType.ITEM);
        Assert.Contains(">StandInItem</color>", plate.transform.Find("Name").GetComponent<Text>().text);
        // The floating numbers' digits come from the ImageNum prefab.
        Assert.NotNull(hud.GetHudNum().GetBloodNum().GetComponent<UGUISpriteName>());
    }
}
