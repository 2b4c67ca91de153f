/*
 * Keeps two reusable pools for blood-number HUD pieces: Image objects cloned from a prefab, and
 * HUDImageNumber components on UI-layer GameObjects built in code. The constructor creates both
 * pools. Init stores the prefab and gives each pool its create, status and destroy callbacks, so
 * Init must run before the first Get call. The public Get and Free methods each wrap one pool
 * call, and UnInit releases both pools.
 */
using UnityEngine;
using UnityEngine.UI;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class HUDNumPool
{
    //伤害数字对象缓存池
    private ObjectPool<Image> mNumImagePool;
    private ObjectPool<HUDImageNumber> mNumValuePool;

    /// <summary>
    /// Set by Init. GetNumImageInstance clones it and expects the clone's root to be a GameObject
    /// that carries an Image.
    /// </summary>
    private Object mBloodNum;

    public HUDNumPool()
    {
        mNumImagePool = new ObjectPool<Image>();
        mNumValuePool = new ObjectPool<HUDImageNumber>();
    }

    public void Init(Object prefab)
    {
        mBloodNum = prefab;
        // Each pool receives three callbacks: building a new object, switching an object's state
        // as it enters or leaves the pool, and destroying an object.
        mNumImagePool.OnCreateNewObject = GetNumImageInstance;
        mNumImagePool.OnUseObjectStatus = GetNumImageStatus;
        mNumImagePool.OnDestroyObject = DestroyNumImageObject;

        mNumValuePool.OnCreateNewObject = GetNumValueInstance;
        mNumValuePool.OnUseObjectStatus = GetNumValueStatus;
        mNumValuePool.OnDestroyObject = DestroyNumValueObject;
    }

    /// <summary>
    /// 释放缓存池
    /// </summary>
    public void UnInit()
    {
        mNumImagePool.Release();
        mNumValuePool.Release();
    }

    /// <summary>
    /// 获取血量数字
    /// </summary>
    /// <returns></returns>
    public Image GetBloodNum()
    {
        return mNumImagePool.GetCacheInstance();
    }

    /// <summary>
    /// 回收血量HUD
    /// </summary>
    /// <param name="bn"></param>
    public void FreeBloodNum(HUDImageNumber bn)
    {
        mNumValuePool.FreeCacheInstance(bn);
    }

    /// <summary>
    /// 获取血量HUD
    /// </summary>
    /// <returns></returns>
    public HUDImageNumber GetHudBlood()
    {
        return mNumValuePool.GetCacheInstance();
    }

    /// <summary>
    /// 回收血量数字
    /// </summary>
    /// <param name="bn"></param>
    public void FreeNumImage(Image bn)
    {
        mNumImagePool.FreeCacheInstance(bn);
    }

    //===============ObjectPool方法=============================
    private Image GetNumImageInstance()
    {
        // The 'as' cast yields null if the prefab is not a GameObject. DontDestroyOnLoad keeps the
        // clone alive across scene loads, so a pooled number survives a scene change.
        GameObject gobj = Object.Instantiate(mBloodNum) as GameObject;
        gobj.gameObject.layer = LayerMask.NameToLayer("UI");
        Object.DontDestroyOnLoad(gobj);
        return gobj.GetComponent<Image>();
    }

    /// <summary>
    /// When the flag is true the object is shown. Otherwise it is parked at -9999 on each local
    /// axis and deactivated, so a pooled number stays off screen and hidden.
    /// </summary>
    private void GetNumImageStatus(Image bloodnum, bool outThePool)
    {
        if (outThePool)
        {
            bloodnum.gameObject.SetActive(true);
        }
        else
        {
            bloodnum.transform.localPosition = new Vector3(-9999, -9999, -9999);
            bloodnum.gameObject.SetActive(false);
        }
    }

    private void DestroyNumImageObject(Image hud)
    {
        Object.Destroy(hud.gameObject);
    }

    //===============HUDImageNumber方法=============================
    private HUDImageNumber GetNumValueInstance()
    {
        // The object is built entirely in code: a RectTransform for UI layout and a CanvasGroup,
        // then HUDImageNumber is added last and that component is returned.
        GameObject gobj = new GameObject();
        gobj.gameObject.layer = LayerMask.NameToLayer("UI");
        gobj.AddComponent<RectTransform>();
        gobj.AddComponent<CanvasGroup>();
        Object.DontDestroyOnLoad(gobj);
        return gobj.AddComponent<HUDImageNumber>();
    }

    /// <summary>
    /// Follows the same show, or park and hide, rule as GetNumImageStatus, applied to the
    /// HUDImageNumber's GameObject.
    /// </summary>
    private void GetNumValueStatus(HUDImageNumber bloodnum, bool outThePool)
    {
        if (outThePool)
        {
            bloodnum.gameObject.SetActive(true);
        }
        else
        {
            bloodnum.transform.localPosition = new Vector3(-9999, -9999, -9999);
            bloodnum.gameObject.SetActive(false);
        }
    }

    private void DestroyNumValueObject(HUDImageNumber hud)
    {
        Object.Destroy(hud.gameObject);
    }
}
