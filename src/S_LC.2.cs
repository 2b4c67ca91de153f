using UnityEngine;

/// <summary>
/// 上下震动 偏移 缩放
/// </summary>
public class S_LC : CameraSerializable
{
    /// <summary>
    /// 偏移
    /// </summary>
    public bool mOffset = true;

  /// <summary>
    /// 缩放
    /// </summary>
    public bool mScale = true;

    /// <summary>
    /// Matches S_LB except mM of 4 and the -1 moved to Pj's second part.
    /// </summary>
    public S_LC() {
        mM = 4f;
        Pi = "2.0";
        Pj = "0,-1,0";
        Pk = "100";
        Nl = "0";
        vm = -1;
        vn = -1;
        vo = -1;
    }
}
