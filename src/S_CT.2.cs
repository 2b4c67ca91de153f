using UnityEngine;

/// <summary>
/// 成长 减小 偏移 缩放
/// </summary>
public class S_CT : CameraSerializable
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
    /// Mirrors S_CB in Pj's first part and Pk's sign, with mM at 0.
    /// </summary>
    public S_CT() {
        mM = 0f;
        Pi = "0";
        Pj = "1,1,0";
        Pk = "-100";
        Nl = "0";
        vm = -1;
        vn = -1;
        vo = -1;
    }
}
