/*
 * Keeps a SWGUVDynamicLine stretched between bones of two named scene objects and destroys its own
 * GameObject DestroyTime seconds after Start. Each frame it retries GameObject.Find for whichever
 * end is still missing. Once both ends are found, it assigns only the line endpoints that are
 * still null, so endpoints set elsewhere are kept.
 */
using UnityEngine;
using System.Collections;

public class CGDanymicLine : MonoBehaviour
{
    private Transform CGGOStartTrans;
    private Transform CGGOEndTrans;
    private SWGUVDynamicLine line;

    /// <summary>
    /// Exact object names passed to GameObject.Find; the "(Clone)" suffix is the name Unity gives
    /// instantiated copies.
    /// </summary>
    private string CGGOStartName = "66042002(Clone)";
    private string CGGOEndName = "66043002(Clone)";

    /// <summary>
    /// Child paths searched under each found object with Transform.Find.
    /// </summary>
    public string CGGOStartTransName = "Bip001 L Hand";
    public string CGGOEndTransName = "Bip001 Spine";

    public float DestroyTime = 3f;

    void Start()
    {
        line = GetComponent<SWGUVDynamicLine>();
        StartCoroutine(DelayDestroy()); 
    }

    IEnumerator DelayDestroy()
    { 
        // The countdown starts in Start, whether or not the endpoints have been found by then.
        yield return new WaitForSeconds(DestroyTime); 
        GameObject.Destroy(gameObject); 
    }

    void Update()
    {
        FindTrans();
        // Endpoints are assigned only once both bones exist, so the line never gets just one end.
        if (CGGOStartTrans != null && CGGOEndTrans != null)
        {
            if (line.start == null)
            {
                line.start = CGGOStartTrans;
            }
            if (line.end == null)
            {
                line.end = CGGOEndTrans;
            }
        }
    }
    void FindTrans()
    {
        // Each end is searched only while its cached transform is null, so the costly scene search
        // stops once the end is found.
        if (CGGOStartTrans == null)
        {
            GameObject goStart = GameObject.Find(CGGOStartName);
            if (goStart != null)
            {
                CGGOStartTrans = goStart.transform.Find(CGGOStartTransName);
            }
        }
        if (CGGOEndTrans == null)
        {
            GameObject goEnd = GameObject.Find(CGGOEndName);
            if (goEnd != null)
            {
                CGGOEndTrans = goEnd.transform.Find(CGGOEndTransName);
            }
        }
    }
}
