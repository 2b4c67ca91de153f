/*
 * Holds a ShadowOcclusionDynamic reference on a component that also runs in edit mode.
 */
using UnityEngine;

[ExecuteInEditMode]
public class DiskMark : MonoBehaviour
{
    //圆盘魔法阵的底面标记
    public ShadowOcclusionDynamic disk;
}
