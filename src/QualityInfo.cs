using UnityEngine;
using XLua;


/// <summary>
/// 品质信息
/// </summary>
[Hotfix]
[LuaCallCSharp(GenFlag.No)]
public class QualityInfo
{
    /// <summary>
    /// One graphics preset. Each field is a setting applied when that quality level is chosen.
    /// </summary>
    public string mQualityName;                 //质量名称
    public int mQualityType;                    //质量类型
    public bool mPostEffect;                    //是否进行效果后处理
    public bool mCameraBloom;                   //是否开启场景光
    public bool mCameraDepth;                   //相机强度
    public bool mCameraColorGrading;            //摄影机色彩分级
    public float mCameraFar;                    //相机远裁剪平面的距离
    public bool mCameraMSAA;                    //是否开启多重采样抗锯齿
    /// <summary>
    /// Upper bound on rendering width.
    /// </summary>
    public float mMaxScreenWidth;               //最大屏幕宽度
    public bool mShadowOcclusion;               //遮挡效果
    public bool mSelfShadow;                    //自身阴影
    /// <summary>
    /// Highest LOD level allowed under this preset.
    /// </summary>
    public int mMaxLOD;                         //最大质量等级
    public bool mCurveFog;                      //远距离围墙特效清除
}
