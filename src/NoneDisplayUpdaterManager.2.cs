/*
 * Sends one update per call to every handler subscribed to onExcute, passing Time.smoothDeltaTime;
 * something else must call OnUpdate each frame.
 */
using UnityEngine;
using DG.Tweening;
using DG.Tweening.Core;

public class NoneDisplayUpdaterManager : SingletonBase<NoneDisplayUpdaterManager>
{
    public delegate void ExcuteUpdate(float deltaTime);

    public ExcuteUpdate onExcute;

 
    public void OnUpdate()
    {
        float deltaTime = Time.smoothDeltaTime;

        if (onExcute != null)
        {
            onExcute(deltaTime);
        }
    }
}
