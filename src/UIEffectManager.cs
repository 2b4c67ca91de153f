/*
 * Takes named UI effects from UIEffectPool, prepares them under a parent, and hands them to a
 * caller's callback; DestoryEffect returns them to the pool. The short overloads forward to two
 * full versions, which default to no Image target, a render queue offset of 1, a reset mode of 1
 * and one-shot use off. The two full versions perform the same steps and differ only in their
 * callback type. The GetUIEffectDelegate callback also gets back a caller-supplied object. The
 * caller receives the effect only through the callback.
 */
using UnityEngine;
using UnityEngine.UI;
using XLua;

[LuaCallCSharp]
[Hotfix]
public class UIEffectManager : MonoBehaviour
{

	/// <summary>
	/// The extra object is passed back with the effect so that one handler can tell apart the
	/// requests it made.
	/// </summary>
	public delegate void GetUIEffectDelegate(GameObject go, object obj);

	public static void GetUIEffect(string name, GameObjectDelegate cb, Transform parent, bool isMask = false)
	{		
		GetUIEffect(name, cb, parent, null, 1, isMask);
	}

    public static void GetUIEffect(string name, GameObjectDelegate cb, Transform parent, bool isMask,bool isOnlyOnce)
    {
        GetUIEffect(name, cb, parent, null, 1, 1, isMask,isOnlyOnce);
    }

	public static void GetUIEffect(string name, GetUIEffectDelegate cb, Transform parent, bool isMask, object obj)
	{		
		GetUIEffect(name, cb, parent, null, 1, isMask, obj);
	}
    public static void GetUIEffect(string name, GetUIEffectDelegate cb, Transform parent, bool isMask,bool isOnlyOnce, object obj)
    {
        GetUIEffect(name, cb, parent, null, 1, 1, isMask, isOnlyOnce, obj);
    }

	public static void GetUIEffect (string name, GameObjectDelegate cb, Transform parent,Image gra, int renderQoffect,  bool isMask)
	{
       
        GetUIEffect(name, cb, parent, gra, renderQoffect, 1, isMask, false);
    }

    public static void GetUIEffect (string name, GetUIEffectDelegate cb, Transform parent,Image gra, int renderQoffect,  bool isMask, object obj)
	{
		GetUIEffect (name, cb, parent, gra, renderQoffect, 1, isMask, false, obj);
	}
    
	/// <param name="retEnum">0 默认 1 恢复组件状态和粒子 2 只恢复组件状态 3 只恢复粒子.</param>
    /// <param name="isOnlyOnce">是否只是使用一次 </param>
	public static void GetUIEffect(string name, GameObjectDelegate cb, Transform parent,Image gra, int renderQoffect, int retEnum, bool isMask,bool isOnlyOnce=false)
	{
		// The effect reaches cb only inside this callback; if the pool yields null, an error is
		// logged and cb is never called.
		UIEffectPool.Instance.GetPool (name, (GameObject effect) => {
			if (effect != null) {
				// With a null parent the error is logged, but the effect is still prepared and
				// handed to cb without being reparented.
				if (parent != null) {
					effect.transform.SetParent (parent);
				} else {
					LogManager.Instance.LogError("GetUIEffect name = ", name);
				}
				// Scale and position are reset after parenting, so the effect sits at the parent's
				// origin at unit scale whatever state it was pooled in.
				effect.transform.localScale = Vector3.one;
				effect.transform.localPosition = Vector3.zero;
				// Mode 1 runs both resets, 2 runs only ResetNcEffect and 3 runs only ResumeEffect;
				// 0 or any other value skips both.
				if (retEnum == 1) {
					GameTools.ResetNcEffect (effect, false);
					GameTools.ResumeEffect (effect.transform);
				} else if (retEnum == 2) {
					GameTools.ResetNcEffect (effect, false);
				} else if (retEnum == 3) {
					GameTools.ResumeEffect (effect.transform);
				}
				UIDepthBaseOn d = null;
				// UIDepthWithMask is stored as a UIDepthBaseOn, so it derives from that class; a
				// component already on a pooled effect is reused after ReSet instead of being
				// added again.
				if (isMask) {
					d = effect.GetComponent<UIDepthWithMask> ();
					if (d == null) {
						d = effect.AddComponent<UIDepthWithMask> ();
                    } else {
                        d.ReSet();
                    }
				} else {
					d = effect.GetComponent<UIDepthBaseOn> ();
					if (d == null) {
						d = effect.AddComponent<UIDepthBaseOn> ();
                    } else {
                        d.ReSet();
                    }
				}
                // Target and Panel are only assigned when an Image is given; otherwise they keep
                // whatever ReSet or the new component left.
                if (gra != null) {
                    d.Target = gra;
                    d.Panel = gra.canvas;
                }
                // runOnlyOnce and rendererQOffset are set after Init, so Init reads the values
                // those fields held before this call.
                d.Init();
                d.runOnlyOnce = isOnlyOnce;
                d.rendererQOffset = renderQoffect;
				cb (effect);
			} else {
                LogManager.Instance.LogError("GetUIEffect Get Effect Name Is Null", name);
			}
		});
	}
   

	/// <summary>
	/// Same preparation as the GameObjectDelegate version; obj is not read here and is handed to cb
	/// unchanged.
	/// </summary>
	public static void GetUIEffect(string name, GetUIEffectDelegate cb, Transform parent,Image gra, int renderQoffect, int retEnum, bool isMask,bool isOnlyOnce=false, object obj=null)
	{
		UIEffectPool.Instance.GetPool (name, (GameObject effect) => {
			if (effect != null) {
				if (parent != null) {
					effect.transform.SetParent (parent);
				} else {
					LogManager.Instance.LogError("GetUIEffect name = ", name);
				}
				effect.transform.localScale = Vector3.one;
				effect.transform.localPosition = Vector3.zero;
				if (retEnum == 1) {
					GameTools.ResetNcEffect (effect, false);
					GameTools.ResumeEffect (effect.transform);
				} else if (retEnum == 2) {
					GameTools.ResetNcEffect (effect, false);
				} else if (retEnum == 3) {
					GameTools.ResumeEffect (effect.transform);
				}
				UIDepthBaseOn d = null;
				if (isMask) {
					d = effect.GetComponent<UIDepthWithMask> ();
					if (d == null) {
						d = effect.AddComponent<UIDepthWithMask> ();
                    } else {
                        d.ReSet();
                    }
				} else {
					d = effect.GetComponent<UIDepthBaseOn> ();
					if (d == null) {
						d = effect.AddComponent<UIDepthBaseOn> ();
                    } else {
                        d.ReSet();
                    }
				}
                if (gra != null) {
                    d.Target = gra;
                    d.Panel = gra.canvas;
                }
				d.Init ();
                d.runOnlyOnce = isOnlyOnce;
                d.rendererQOffset = renderQoffect;

				cb (effect, obj);
			} else {
				LogManager.Instance.LogError("GetUIEffect Get Effect Name Is Null", name);
			}
		});
	}

	public static void DestoryEffect(GameObject effect){
		// The effect goes back to the pool instead of being destroyed, so a later request may
		// reuse it; this is why the get path resets existing depth components.
		UIEffectPool.Instance.AddPool (effect);
	}
}
