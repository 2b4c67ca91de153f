/*
 * Shows a frame-time and FPS readout on this object's Text, refreshed about once per second and
 * only while GlobalData.isStatus is true. Start registers the singleton and shows or hides the
 * object from that flag. Update counts frames, and once the interval has passed it writes the
 * label and stores the whole-number FPS in the public field.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class Status : MonoBehaviour
{
    private UnityEngine.UI.Text label;

    private float updateInterval = 1.0f;

    private double lastInterval;

    private int frames = 0;

    public int FPS = 60;

    static Status _instance = null;

    public static Status Instance
    {
        get
        {
            return _instance;
        }
    }

    public void ShowStatus(bool show)
    {
        gameObject.SetActive(show);
    }

    // Use this for initialization
    void Start()
    {
        _instance = this;
        lastInterval = UnityEngine.Time.realtimeSinceStartup;
        frames = 0;
        label = gameObject.GetComponent<Text>();
        if (GlobalData.isStatus)
        {
            Instance.ShowStatus(true);
        }
        else
        {
            Instance.ShowStatus(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (GlobalData.isStatus == false)
        {
            return;
        }

        frames++;

        float timeNow = UnityEngine.Time.realtimeSinceStartup;

        if (timeNow > lastInterval + updateInterval)
        {
            // Example: 45 frames over 0.75 s gives 60 FPS and 16.7 ms. The Max guard keeps the
            // millisecond division finite when FPS is zero.
            float fps = frames / (float)(timeNow - lastInterval);
            float ms = 1000.0f / Mathf.Max(fps, 0.00001f);

            label.text = GameTools.StringBuilder(ms.ToString("f1"), "ms " , fps.ToString("f2") , "FPS");

            FPS = Mathf.FloorToInt(fps);

            frames = 0;
            lastInterval = timeNow;
        }
    }
}
