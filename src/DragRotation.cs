/*
 * Rotates the object to follow a pointer that drags around its screen position. It plays a sound
 * at most once per drag, once the z angle moves 30 degrees or more from a stored angle. The clip
 * is loaded asynchronously in Awake, and until it arrives no sound plays.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using XLua;

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class DragRotation : MonoBehaviour,IBeginDragHandler,IDragHandler,IEndDragHandler
{
	AudioClip audioClip;
    void Awake()
	{
        rota_a = (int)Math.Abs(transform.rotation.eulerAngles.z);
		if(audioClip == null)
		{
			IResManager.Instance.LoadAsset (GameTools.StringBuilder(ResourcesDefine.mUINewSoundPath, "UI_YiNian_03"), new LoadComplete(LoadVideoComplete),null,".ogg",true);	
		}
	}
	void LoadVideoComplete(UnityEngine.Object o,System.Object obj)
	{
		if (o == null) 
		{
			return;
		}
		audioClip = o as AudioClip;
	}

    void Update()
    {
    }

    void OnEnable()
    {
    }

    void OnDisable()
    {
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        startPost = false;
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        startPost = false;
    }

    public void OnDrag(PointerEventData eventData)
    {
        SetDraggedRotation(eventData);
    }

    private void SetDraggedRotation(PointerEventData eventData)
    {
        // Both offsets run from the pointer to the object's screen position, one now and one a
        // frame's delta earlier, and the rotation between them is applied to the object.
        var a = RectTransformUtility.WorldToScreenPoint(eventData.pressEventCamera, transform.position);
        var curPos = a - eventData.position;
        var lastPos = curPos - eventData.delta;
        transform.rotation *= Quaternion.FromToRotation(curPos, lastPos);
        // Integer division by 30 gives 0 until the angle is at least 30 away from rota_a. For
        // example, 47 against 10 gives 1, and rota_a then resets.
        var tempi = (int)Math.Abs(transform.rotation.eulerAngles.z - rota_a) / 30;
        if (tempi >= 1)
        {
            rota_a = (int)Math.Abs(transform.rotation.eulerAngles.z);

            // startPost limits the sound to once per drag, because both the begin-drag and
            // end-drag handlers reset it.
            if (startPost == false)
            {
                startPost = true;
				if(audioClip != null)
				{
					UGUITool.PlaySound (audioClip, 1, 1);
				}            
            }
        }
    }


    private int rota_a;
    private bool startPost;
}
