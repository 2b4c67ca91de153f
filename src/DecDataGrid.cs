using UnityEngine;

/// <summary>
/// A box volume of one decoration grid type; registers itself with DecDataManager, which looks
/// positions up in it.
/// </summary>
public class DecDataGrid : MonoBehaviour
{
    public int mGridType;
    private BoxCollider mCollider;

    public BoxCollider GetCollider()
    {
        return mCollider;
    }

    void Awake()
    {
        mCollider = GetComponent<BoxCollider>();
        DecDataManager.Instance.AddDecDataGrid(this);
    }
}
