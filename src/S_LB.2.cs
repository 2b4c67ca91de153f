using UnityEngine;

/// <summary>
/// 左右震动 偏移 缩放 
/// </summary>
public class S_LB : CameraSerializable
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
    /// Same as S_LC except mM (2 against 4) and which part of Pj is nonzero.
    /// </summary>
    public S_LB() {
        mM = 2f;
        Pi = "2.0";
        Pj = "-1,0,0";
        Pk = "100";
        Nl = "0";
        vm = -1;
        vn = -1;
        vo = -1;
    }
}
