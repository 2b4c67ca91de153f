using UnityEngine;

/// <summary>
/// 成长 增加 缩放
/// </summary>
public class S_CC : CameraSerializable
{
  /// <summary>
    /// 缩放
    /// </summary>
    public bool mScale = true;

    /// <summary>
    /// Same values as S_CB except Pj's first part and Pk of 0.
    /// </summary>
    public S_CC() {
        mM = 0.5f;
        Pi = "0";
        Pj = "1,1,0";
        Pk = "0";
        Nl = "0";
        vm = -1;
        vn = -1;
        vo = -1;
    }
}
