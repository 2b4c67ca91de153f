using UnityEngine;

/// <summary>
/// Switches its children as levels of detail by the main camera's distance: child 0 nearer than
/// distances[0], child 1 up to distances[1], and so on. Off (lodEnabled false), it leaves them.
/// </summary>
public class LODDistSwitcher : MonoBehaviour
{
    public bool lodEnabled = true;
    public float[] distances = new float[0];

    private int mLevel = -1;

    void Update()
    {
        if (!lodEnabled || transform.childCount == 0)
            return;
        Camera cam = Camera.main;
        if (cam == null)
            return;
        float dist = Vector3.Distance(cam.transform.position, transform.position);
        int level = 0;
        while (level < distances.Length && dist >= distances[level])
            level++;
        level = Mathf.Min(level, transform.childCount - 1);
        if (level == mLevel)
            return;
        mLevel = level;
        for (int i = 0; i < transform.childCount; i++)
            transform.GetChild(i).gameObject.SetActive(i == level);
    }
}
