/*
 * A component with one public flag, mIsCD, which ShowCDImage overwrites and the Lua wrapper also
 * reads and writes directly.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using XLua;

public class UGUITweenFill : MonoBehaviour
{
    public bool mIsCD = false;
        
    public void ShowCDImage(bool showCd)
    { 
        mIsCD = showCd;          
    }
        
    public void Play(float showValue, float duration=2)
    {              
        
    }
    public void Stop()
    {
     
    }
}
