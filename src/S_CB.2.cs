using UnityEngine;

/// <summary>
/// 成长 增加 偏移 缩放
/// </summary>
public class S_CB : CameraSerializable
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
    /// Differs from S_CT only in mM, the sign of Pj's first part and the sign of Pk.
    /// </summary>
    public S_CB() {
        mM = 0.5f;
        Pi = "0";
        Pj = "-1,1,0";
        Pk = "100";
        Nl = "0";
        vm = -1;
        vn = -1;
        vo = -1;
    }
}
