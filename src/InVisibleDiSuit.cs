/*
 * Stretches this object's X scale at start by how much wider the screen's aspect is than a
 * 1280x720 reference, leaving Y and Z at 1.
 */
using UnityEngine;
using XLua;

/// <summary>
/// 安卓屏幕适配
/// </summary>
public class InVisibleDiSuit : MonoBehaviour
{
    int mStandW = 1280;
    int mStandH = 720;

    // Use this for initialization
    void Start()
    {
        float mLongSide = Mathf.Max(Screen.width, Screen.height);//取长边
        float mShortSide = Mathf.Min(Screen.width, Screen.height);//取短边
        float mCoefficientLongSide = mLongSide / mStandW;//长边系数
        float mCoefficientShortSide = mShortSide / mStandH;//短边系数
        // For 2560x1080: 2560/1280 = 2 and 1080/720 = 1.5, so X scale is 2/1.5 ≈ 1.33; a 16:9
        // screen gives 1.
        float mCoefficient = mCoefficientLongSide / mCoefficientShortSide;
        transform.localScale = new Vector3(mCoefficient, 1, 1);

    }


}
