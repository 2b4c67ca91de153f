/*
 * Swings this transform to the side of a target and then in front of it, always looking at a pivot
 * above the target. OnEnable fixes the pivot, a side point and a front point from the target's
 * pose at that moment. Update eases toward the side point, then toward the front point, then stops
 * until the component is enabled again.
 */
using UnityEngine;
using XLua;

[LuaCallCSharp(GenFlag.No)]
[Hotfix(HotfixFlag.Stateless)]
public class AroundToFront : MonoBehaviour
{
    public Transform target;
    public float aroundSpeed = 50f;
    public float moveSpeed = 1.8f;
    public float distance = 4f;
    public Vector3 offset = new Vector3(0f, 1f, 0f);
    private Vector3 dest;
    private Vector3 right;
    private int index;
    private bool running;
    private Vector3 tempOffset;

    void Awake()
    {
        // Keeps the inspector offset so that each OnEnable adds the target position to it afresh
        // instead of to the previous sum.
        tempOffset = offset;
    }

    void Start()
    {
    }

    void OnEnable()
    {
        running = true;
        index = 1;
        if (target == null)
        {
            target = UnitObjectManager.Instance.mRoleObject.transform;
        }
        offset = tempOffset + target.position;
        Vector3 forward = target.forward.normalized;
        // Example: with the target at the origin facing +z, offset (0,1,0) and distance 4, the
        // pivot is (0,1,0), the front point (0,1,4) and the side point (4,1,0).
        dest = offset + forward * distance;
        right = offset + target.right * distance;
    }

    void Update()
    {
        if (!running || target == null)
        {
            return;
        }
        transform.LookAt(offset);
        if (index == 1)
        {
            transform.position = Vector3.Lerp(transform.position, right, 0.4f);
            if (Vector3.Distance(transform.position, right) < 0.5f)
            {
                index = 2;
            }
        }
        else
        {
            transform.position = Vector3.Lerp(transform.position, dest, 0.1f);
            if (Vector3.Distance(transform.position, dest) < 0.05f)
            {
                running = false;
                index = 0;
            }
        }
    }
}
