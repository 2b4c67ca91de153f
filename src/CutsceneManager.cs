/*
 * Plays a cutscene prefab on request: Play loads it asynchronously by path, and the load callback
 * instantiates it, binds the player's model to the actor group named "Role" and starts it.
 */
using UnityEngine;
using Slate;


[XLua.LuaCallCSharp]
[XLua.Hotfix]
public class CutsceneManager : MonoBehaviour
{
    public GameObject cube2;
    private Cutscene mCutscene;

    private RoleObject mRoleObject;

    private static CutsceneManager _Instance = null;
    public static CutsceneManager Instance
    {
        get
        {
            return _Instance;
        }
    }

    void Awake()
    {
        _Instance = this;
    }

    public void Play(string path)
    {
        if (string.IsNullOrEmpty(path))
            return;
        // The player role is looked up once and reused for every later cutscene.
        if (mRoleObject == null)
        {
            mRoleObject = UnitObjectManager.Instance.mRoleObject;
        }
        IResManager.Instance.LoadAsset(path, LoadCutsceneComplete,null,".prefab", true);
    }

    private void LoadCutsceneComplete(Object o,object obj)
    {
        // Each failed step returns without playing anything.
        if (o == null)
            return;
        GameObject go = Object.Instantiate(o) as GameObject;
        if (go == null)
            return;

        mCutscene = go.GetComponent<Cutscene>();
        if (mCutscene == null)
            return;
        mCutscene.SetGroupActorOfName("Role", mRoleObject.ModelObject);
        mCutscene.Play();
    }
}
