/*
 * Drives a character model in a role selection or creation scene. It restarts animator states by
 * name, spawns effects on the model and records them in mEffect so DestroyEffect can return them
 * to the pool, plays sounds, and forwards weapon and quiver events to a CreateWeaponComponent on
 * the same object. PlayAppearEffect, PlayEffect and PlayLoopEffect clear earlier effects before
 * spawning new ones. The mIsLoop and mOnece flags limit loop effects and one-time sounds until
 * OnDisable resets them.
 */
using UnityEngine;
using System.Collections.Generic;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class CreateRoleAnimator:MonoBehaviour
{
  
    //动画组件
    public Animator mAnimator;           
    //对应动画名称
    public string mRoleName=string.Empty;
    private int mIdleFrame;              //动画计数器
    /// <summary>
    /// When true, the next OnOneceSound plays and then clears it. It starts false, so nothing plays
    /// until OnDisable or the Onece property sets it.
    /// </summary>
    private bool mOnece=false;           //是否是一次性
    //动画状态
    public enum State
    { 
        CreateRole_Choose,
        CreateRole_Create,
    }

    private List<GameObject> mEffect = new List<GameObject>();
    /// <summary>
    /// Chooses which state IdleFrame replays; it defaults to CreateRole_Choose.
    /// </summary>
    private State mState;

    /// <summary>
    /// Callback stored by SetFinishCall and run by FinishCall; a later SetFinishCall replaces it.
    /// </summary>
    private System.Action mFunc;
    public bool Onece
    {
        get
        {
            return mOnece;
        }

        set
        {
            mOnece = value;
        }
    }

    public Transform mEffectTrans;

    /// <summary>
    /// 状态循环播放
    /// </summary>
    private bool mIsLoop=true;
    void Awake()
    {
        mAnimator = GetComponent<Animator>();
        mWeaponCom = GetComponent<CreateWeaponComponent>();

    }
    void OnEnable()
    {

    }
    void OnDisable()
    {
        if (!mOnece)
        {
            mOnece = true;
        }
        if (!mIsLoop)
        {
            mIsLoop = true;
        }
        // Returns spawned effects to the pool when the model is hidden, after resetting both
        // flags.
        DestroyEffect();
    }

    void OnDestroy()
    {
        DestroyEffect();
        mAnimator = null;
    }

    /// <summary>
    ///强制播放
    /// </summary>
    /// <param name="actionName"></param>
    public void ForcePlayAction(string actionName)
    {
        if (actionName == string.Empty)
        {
            return;
        }
        // When the requested state is already current on layer 0, it is restarted from normalized
        // time 0, and Update(0) applies the pose in this frame; otherwise it is played with
        // default arguments.
        if (IsAnimName(actionName))
        {
            mAnimator.Play(actionName, -1, 0);
            mAnimator.Update(0);
        }
        else
        {
            mAnimator.Play(actionName);
        }
    }

    /// <summary>
    /// 检测动画名称
    /// </summary>
    /// <param name="actionName"></param>
    /// <returns></returns>
    public bool IsAnimName(string actionName)
    {
        // Re-fetches the Animator if it is null, for example after OnDestroy cleared it.
        if (mAnimator == null)
        {
            mAnimator = GetComponent<Animator>();
        }
        AnimatorStateInfo info = mAnimator.GetCurrentAnimatorStateInfo(0);
        return info.IsName(actionName);
    }

    /// <summary>
    /// 播放出现过场特效
    /// </summary>
    public void PlayAppearEffect()
    {

        if (mRoleName == string.Empty)
        {
            return;
        }
        DestroyEffect();
        // Each known role name maps to one or two effect ids. Any other name plays nothing, but
        // existing effects have already been destroyed.
        switch (mRoleName)
        {
            case "luoli":
                EffectManager.Instance.PlayEffect(transform.position, 65320208, transform, false, EffectComplete);
                break;
            case "shaonian":
                EffectManager.Instance.PlayEffect(transform.position, 65310108, transform, false, EffectComplete);
                break;
            case "yujie":
                EffectManager.Instance.PlayEffect(transform.position, 65320408, transform, false, EffectComplete);
                break;
            case "zhengtai":
                EffectManager.Instance.PlayEffect(transform.position, 65312001, transform, false, EffectComplete);
                EffectManager.Instance.PlayEffect(transform.position, 65312002, transform, false, EffectComplete);
                break;
        }
    }

    /// <summary>
    /// Passed to EffectManager as the callback for each spawned effect: moves it and all its
    /// descendants to the Player layer and records it so DestroyEffect can pool it.
    /// </summary>
    public void EffectComplete(GameObject go)
    {
        Transform[] trfArr = go.GetComponentsInChildren<Transform>();
        for (int i = 0; i < trfArr.Length; i++)
        {
            trfArr[i].gameObject.layer = LayerMask.NameToLayer("Player");
        }
        mEffect.Add(go);
    }

    /// <summary>
    /// 销毁特效
    /// </summary>
    public void DestroyEffect()
    {
        if (mEffect.Count>0)
        {
            foreach (GameObject go in mEffect)
            {
                PoolManager.Instance.AddPool(go, false);
            }
            mEffect.Clear();
        }    
    }

    /// <summary>
    /// 播放特效
    /// </summary>
    /// <param name="effectStr"></param>
    public void PlayEffect(string effectStr)
    {
        mIsLoop = true;
        DestroyEffect();
        // effectStr is a comma-separated id list, so "101,102" plays two effects; each entry is
        // parsed with GameTools.IntParse.
        string[] effectArr = effectStr.Split(',');
        for (int i = 0; i < effectArr.Length; i++)
        {
            int id = GameTools.IntParse(effectArr[i]);
            PlayEffectById(id, false);
        }
    }

    /// <summary>
    /// 播放长线特效
    /// </summary>
    /// <param name="effectStr"></param>
    public void PlayLongEffect(string effectStr)
    {
        // Unlike PlayEffect, existing effects are kept, so these effects are added alongside them.
        mIsLoop = true;
        string[] effectArr = effectStr.Split(',');
        for (int i = 0; i < effectArr.Length; i++)
        {
            int id = GameTools.IntParse(effectArr[i]);
            PlayEffectById(id, false);
        }
    }

    /// <summary>
    /// 播放循环特效
    /// </summary>
    /// <param name="effectStr"></param>
    public void PlayLoopEffect(string effectStr)
    {
        // After one run this returns early until PlayEffect, PlayLongEffect or OnDisable sets
        // mIsLoop back to true, so repeated calls leave running loop effects alone.
        if (!mIsLoop)
        {
            return;
        }
        mIsLoop = false;
        DestroyEffect();
        string[] effectArr = effectStr.Split(',');
        for (int i = 0; i < effectArr.Length; i++)
        {
            int id = GameTools.IntParse(effectArr[i]);
            PlayEffectById(id, true);
        }
    }

    /// <summary>
    /// 播放特效
    /// </summary>
    /// <param name="effectId"></param>
    /// <param name="loop"></param>
    public void PlayEffectById(int effectId, bool loop)
    {
        EffectManager.Instance.PlayEffect(transform.position, effectId, transform, loop, EffectComplete);
    }


    /// <summary>
    /// 状态播放计数器
    /// </summary>
    public void IdleFrame()
    {
        mIdleFrame++;
        // Acts on every second call: of calls 1 to 4, the state is replayed on calls 2 and 4 only.
        if (mIdleFrame%2==0)
        {
            if (mState==State.CreateRole_Choose)
            {
                //播放人物待机循环动画
                ForcePlayAction("NormalIdle");
            }
            else if (mState==State.CreateRole_Create)
            {
                //播放创建出现动画
                ForcePlayAction("Appear");    
            }
        }
    }

    /// <summary>
    /// 播放动画音乐
    /// </summary>
    /// <param name="sound"></param>
    public void OnAnimatorSound(int sound)
    {
        GameSoundManager.Instance.PlayAudio(sound, null, false, null);
    }

    /// <summary>
    /// 播放一次性动画音乐
    /// </summary>
    /// <param name="sound"></param>
    public void OnOneceSound(int sound)
    {
        if (mOnece)
        {
            GameSoundManager.Instance.PlayAudio(sound, null, false, null);
            mOnece = false;
        }
    }
    /// <summary>
    /// 设置完成后的调用
    /// </summary>
    /// <param name="func"></param>
    public void SetFinishCall(System.Action func)
    {
        mFunc = func;
    }

    /// <summary>
    /// 完成后的调用
    /// </summary>
    public void FinishCall()
    {
        if (mFunc!=null)
        {
            mFunc();
        }
    }

    /// <summary>
    /// 摘取武器事件
    /// </summary>
    /// <param name="param"></param>
    public void OnShowWeaponEvent(string param)
    {
        if (mWeaponCom==null)
        {
            return;
        }
        // Each ShowWeapon call hides every weapon not named in that call, so for "L_WQ_1,R_WQ_1"
        // only R_WQ_1 is left active.
        string[] arr = param.Split(',');
        for (int i = 0; i < arr.Length; i++)
        {
            mWeaponCom.ShowWeapon(arr[i]);
        }
    }

    /// <summary>
    /// 隐藏武器事件
    /// </summary>
    public void OnHideWeaponEvent()
    {
        if (mWeaponCom==null)
        {
            return;
        }
        mWeaponCom.HideAllWeapon();
    }

    /// <summary>
    /// 武器动画
    /// </summary>
    /// <param name="param"></param>
    public void OnWeaponAnimatorEvent(string param)
    {
        if (mWeaponCom==null)
        {
            return;
        }
        string[] arr = param.Split(',');
        // Expects "weaponName,stateName". With fewer than two parts nothing plays, and parts after
        // the second are ignored.
        if (arr.Length<2)
        {
            return;
        }
        mWeaponCom.PlayWeaponAnimator(arr[0],arr[1]);
    }

    /// <summary>
    /// 箭筒动画
    /// </summary>
    /// <param name="action"></param>
    public void OnArrowJZEvent(string action)
    {
        if (mWeaponCom==null)
        {
            return;
        }
        mWeaponCom.ArrowJZEvent(action);
    }

    /// <summary>
    /// Looked up in Awake; it stays null when the object has no CreateWeaponComponent, and every
    /// weapon event then returns early.
    /// </summary>
    public CreateWeaponComponent mWeaponCom;
}
