/*
 * Shifts every child renderer's sorting order by the change in layer index, applying a requested
 * change only once Start has collected the renderers.
 */
using UnityEngine;


public class LayerSortingOrder : MonoBehaviour {

    private Renderer[] renderers;

    private bool mInited = false;

    private int currLayerIndex = 0;
    private int lastLayerIndex = 0;

	// Use this for initialization
    void Start()
    {
        this.renderers = this.GetComponentsInChildren<Renderer>();

        mInited = true;

        if (currLayerIndex > 0)
        {
            UpdateOrder();
        }
	}
	
    public void ChangeLayerSortingOrder(int index)
    {
        lastLayerIndex = currLayerIndex;
        this.currLayerIndex = index;

        if (mInited)
        {
            UpdateOrder();
        }
    }

    void UpdateOrder()
    {
        foreach (var r in renderers)
        {
            // Only the difference is applied: going from index 2 to 5 adds 3 to each renderer's
            // current order, which keeps their relative offsets.
            r.sortingOrder += currLayerIndex - lastLayerIndex;
        }
    }
}
