/*
 * Keeps the most recently awakened instance as a static singleton and, each time OnUpdate is
 * called from elsewhere, runs every handler subscribed to onExcute.
 */
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class NoneDisplayUpdaterManager : MonoBehaviour
{

    public delegate void ExcuteUpdate();
    public ExcuteUpdate onExcute;



    private static NoneDisplayUpdaterManager _instance = null;

    public static NoneDisplayUpdaterManager Instance
    {
        get { return _instance; }
    }
    // Awake is called when the script instance is being loaded.
    private void Awake()
    {
        _instance = this;

    }



    public void OnUpdate()
    {
        // Skipping when nothing is subscribed avoids invoking a null delegate.
        if (onExcute != null)
            onExcute();

    }
}
