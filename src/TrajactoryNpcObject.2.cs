/*
 * Spawns pooled fly effects along short random curves around a hidden anchor. CreateObject passes
 * InstantiateComplete as the callback of two prefab loads. That method parents the object under
 * TreasureController's root, hides it and keeps it in m_Root, which must be set before OnUpdate
 * first spawns. Each OnUpdate call grows a timer. When UtilMath.IsPassTime passes, one pooled
 * effect is tweened through three waypoints and handed back to the pool when the tween completes.
 */
using System;
using ObviLia;
using UnityEngine;
using DG.Tweening;

public class TrajactoryNpcObject
{
    private bool m_bCreateObject = false;
    private GameObject m_Root = null;

    // 速度
    private float m_fSpeed = 0.2f;
    /// <summary>
    /// Added to a random 6 to 14 before the offsets are scaled, so raising it widens every spawn's
    /// spread.
    /// </summary>
    private float m_height = 12.0f;
    private Vector3 m_offsetcenter;

    public void CreateObject()
    {
        ResourceLoader.Instance.LoadPrefabs("prefabs/trajactory_npc",
                                             "",
                                             InstantiateComplete,
                                             "Load",
                                             false,
                                             false,
                                             false,
                                             ignoreResmap: true);

        AssetBundleLoader.Instance.LoadPrefabs("effects/prefabs/t_0002_new_item_flyy",
                                               "",
                                               InstantiateComplete,
                                               "Load");
        
        m_bCreateObject = true;
    }

    public void InstantiateComplete(GameObject obj)
    {
        obj.transform.SetParent(TreasureController.Instance.RootObj.transform);
        obj.transform.localScale = Vector3.one;
        obj.transform.localPosition = Vector3.zero;

        m_Root = obj;

        m_Root.SetActive(false);
    }

    public void DestroyObject()
    {
        if (m_Root != null)
            GameObject.Destroy(m_Root);

        m_Root = null;
    }

    /// <summary>
    /// flytime grows by reduce on each call, and reduce grows by delta: the first call adds
    /// 0.70005, and after a spawn reduce restarts at 0.6 rather than 0.7.
    /// </summary>
    float reduce = 0.7f,delta = 0.00005f ,flytime  = 0.0f;
    private Vector3 m_offsetPos;
    public void OnUpdate()
    {
        if (UtilMath.IsPassTime(0, (flytime += (reduce += delta)), 0.2f))
        {
            flytime = 0.0f;
            reduce = 0.6f;

            GameObject obj = GameObjectPool.Instance.CreateObject("effects/prefabs/t_0002_new_item_flyy", 4.0f);

            m_offsetPos = new Vector3(UnityEngine.Random.Range(0.0f, 2.0f) - 1.0f,
                                    UnityEngine.Random.Range(0.0f, 1.2f) - 0.6f,
                                    0.0f);

            var pos = m_Root.transform.position;
            var height = UnityEngine.Random.Range(0.0f, 8.0f) + 6.0f;
            // Far waypoint is the offset scaled by half of (m_height + height); with offset x 0.5
            // and height 8 that is 0.5 × 20 × 0.5 = 5 units from m_Root.
            var nextpos = new Vector3(pos.x + m_offsetPos.x * (m_height + height) * 0.5f,
                              pos.y + m_offsetPos.y * (m_height + height) * 0.5f,
                              pos.z + m_offsetPos.z * (m_height + height) * 0.5f);

            // Random bend normalized to length 2.5; only its x and z are added to the first
            // waypoint, so its y never shifts the path.
            m_offsetcenter = new Vector3(UnityEngine.Random.Range(0.0f, 4.0f) - 2.0f,
                                         UnityEngine.Random.Range(0.0f, 3.0f) - 1.0f,
                                         0.0f).normalized * 2.5f;
            
            var path = new Vector3[] {
                            new Vector3(pos.x + m_offsetPos.x * (m_height + height) * 0.4f + m_offsetcenter.x,
                                        pos.y + m_offsetPos.y * (m_height + height) * 0.4f,
                                        pos.z + m_offsetPos.z * (m_height + height) * 0.4f + m_offsetcenter.z),
                            nextpos,
                            new Vector3(nextpos.x + UnityEngine.Random.Range(0.0f, 0.5f),
                                        pos.y,
                                        nextpos.z + UnityEngine.Random.Range(0.0f, 1.5f)),
                        
                        };

            // m_fSpeed is the tween duration, so each flight covers the whole curve in 0.2
            // seconds.
            var tween = obj.transform.DOPath(path, m_fSpeed, PathType.CatmullRom).OnUpdate(() =>
            {
            });

            tween.SetEase(Ease.InOutQuad);

            // Gives the effect back to the pool under the same key it was taken with.
            tween.OnComplete(() => {
                GameObjectPool.Instance.DeleteObject("effects/prefabs/t_0002_new_item_flyy", obj);
            });

            tween.SetAutoKill(true);
            tween.Play();

            obj.SetActive(true);
        }
    }
}
