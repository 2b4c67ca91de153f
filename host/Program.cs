// The start. Unity is not to be had, so this does the host's part and no more: it builds the first
// scene as Unity would load it (the Launch object with Updater, and the UIRoot hierarchy the managers
// look up, and the login and game scenes' objects when those scenes load), then runs the engine stand-in's frame
// loop until the game quits, or for --frames N frames. --stand-ins first starts the server stand-ins
// on the ports the assets' Config.json names (account 8781, status 8782) and 8783/8784 (game, gateway).
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static int Main(string[] args)
    {
        int frames = 0;
        for (int i = 0; i < args.Length; i++)
            if (args[i] == "--frames" && i + 1 < args.Length) frames = int.Parse(args[++i]);
            else if (args[i] == "--stand-ins") StartStandIns();

        // The resource server is on this machine: the setting that PluginsManager reads.
        if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("GAME_RES_SERVER")))
            Environment.SetEnvironmentVariable("GAME_RES_SERVER", "http://127.0.0.1:8780/");
        UnityEngine.SceneManagement.SceneManager.sceneLoaded += (scene, mode) => Console.WriteLine("host: scene loaded: " + scene.name);
        FirstScene.Load();
        int ran = EngineLoop.Run(frames);
        Console.WriteLine("host: ran " + ran + " frames");
        return 0;
    }

    // The game server puts the role in a scene the scene table holds (the guide scene).
    public static GameServerStandIns.StandIns StartStandIns()
    {
        GameServerStandIns.StandIns standIns = GameServerStandIns.StandIns.Start(8783, 8784, 8781, 8782);
        standIns.Game.SceneId = 10610000;
        standIns.Game.SceneResource = SceneDefine.Scene_NewPlayer;
        return standIns;
    }
}

// The first scene: what Unity would load before any script runs.
public static class FirstScene
{
    public static GameObject Load()
    {
        UnityEngine.SceneManagement.SceneManager.sceneLoaded -= OnSceneLoaded;
        UnityEngine.SceneManagement.SceneManager.sceneLoaded += OnSceneLoaded;
        GameObject uiRoot = new GameObject("UIRoot", typeof(RectTransform));
        GameObject canvasExtend = Child(uiRoot, "CanvasExtend");
        canvasExtend.AddComponent<Canvas>();
        GameObject info = Child(canvasExtend, "ResConnectInfo");
        GameObject content = Child(info, "content");
        GameObject cc = Child(content, "CC");
        foreach (string dialog in new[] { "NetError", "ResLoad" })
        {
            GameObject d = Child(cc, dialog);
            foreach (string t in new[] { "Title", "Text1", "Text2", "Text3", "SizeText" }) Label(d, t);
            foreach (string b in new[] { "OK", "Cancel" }) Label(Child(d, b), "Text");
        }
        GameObject cb = Child(content, "CB");
        GameObject loading = Child(cb, "Loading");
        Label(loading, "Text");
        Label(loading, "Text1");
        Child(loading, "Slider").AddComponent<Slider>();
        Label(Child(cb, "ConnectingText"), "Text");
        Child(canvasExtend, "HUD").AddComponent<Canvas>();
        // A UI camera looks at the canvases from in front of their plane, one unit a pixel.
        Camera uiCamera = Child(uiRoot, "UICamera").AddComponent<Camera>();
        uiCamera.transform.localPosition = new Vector3(0f, 0f, -100f);
        uiCamera.orthographic = true;
        uiCamera.orthographicSize = Screen.height / 2f;
        Child(canvasExtend, "HUDNum").AddComponent<Canvas>();

        GameObject launch = new GameObject("Launch");
        launch.AddComponent<Updater>();
        return launch;
    }

    // Each scene but the loading one: its object with DayNight and SceneLoaded (whose "SceneLoaded"
    // listener opens the delayed panels). The login scene: the role and camera nodes and the LoginLoaded
    // script that fills them, and the FPS label (once). A game scene: on its SceneLoaded object the
    // CurveFog and its weather (the rain box with its particles, off until it rains, and the snow), and
    // its ground (a box whose top is y = 0), there when SceneLoaded.Start switches gravity on, before
    // GameSceneManager loads the scene's colliders.
    static void OnSceneLoaded(UnityEngine.SceneManagement.Scene scene, UnityEngine.SceneManagement.LoadSceneMode mode)
    {
        if (scene.name == SceneDefine.Scene_Loading) return;
        GameObject loaded = new GameObject("SceneLoaded", typeof(DayNight), typeof(SceneLoaded));
        if (scene.name != SceneDefine.Scene_Login)
        {
            loaded.AddComponent<CurveFog>();
            GameObject rain = new GameObject("BoxRain");
            rain.SetActive(false);
            new GameObject("Rain", typeof(ParticleSystem), typeof(ParticleSystemRenderer)).transform.SetParent(rain.transform, false);
            rain.AddComponent<BoxRain>().enabled = false;
            rain.transform.SetParent(loaded.transform, false);
            rain.SetActive(true);
            new GameObject("SnowEffect", typeof(SnowEffect)).transform.SetParent(loaded.transform, false);
            BoxCollider ground = new GameObject("Ground").AddComponent<BoxCollider>();
            ground.size = new Vector3(1000f, 1f, 1000f);
            ground.center = new Vector3(0f, -0.5f, 0f);
            return;
        }
        // The FPS label, kept under the UIRoot, starts after the web config has set whether it shows.
        GameObject canvasExtend = GameObject.Find("UIRoot").transform.Find("CanvasExtend").gameObject;
        if (canvasExtend.transform.Find("Status") == null)
        {
            GameObject status = Child(canvasExtend, "Status");
            status.AddComponent<Text>();
            status.AddComponent<Status>();
        }
        GameObject root = new GameObject("Root");
        Child(root, "Role911");
        Child(root, "Camera911");
        root.AddComponent<LoginLoaded>();
    }

    static GameObject Child(GameObject parent, string name)
    {
        GameObject go = new GameObject(name, typeof(RectTransform));
        go.transform.SetParent(parent.transform, false);
        return go;
    }

    static void Label(GameObject parent, string name)
    {
        Child(parent, name).AddComponent<Text>();
    }
}
