/*
 * Moves a skill-stick thumb to follow a drag, limiting it to a circle of radius mRange, and passes
 * the last vector to OnSkillJoyStickUp on release. Start hooks the drag component's release
 * callback, and LateUpdate recomputes the vector each frame while the stick is pressed.
 */
using UnityEngine;
using UnityEngine.UI;
using Vectrosity;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class SkillJoyStick : MonoBehaviour
{
    public delegate void SkillJoyStickUp(Vector2 vec);
    public SkillJoyStickUp OnSkillJoyStickUp;

	public RectTransform mThunb;

	UGUIDragComponent mDragComponent;

	public float mRange = 100f;
    Vector2 mVec = Vector2.zero;
	// Use this for initialization
	void Start()
	{
		mDragComponent = GetComponent<UGUIDragComponent>();
		mDragComponent.onDragUp = OnDragUp;
	}

	/// <summary>
	/// mVec keeps its last value after release until the next press updates it.
	/// </summary>
	public void OnDragUp()
	{
        if (OnSkillJoyStickUp != null)
        {
            OnSkillJoyStickUp(mVec);
        }
	}

    void LateUpdate()
    {
        if (mDragComponent == null)
            return;
        if (!mDragComponent.Pressed)
            return;
        var ret = mDragComponent.LocalPosition;
        var range = Mathf.Sqrt(ret.x * ret.x + ret.y * ret.y);
        if (range <= mRange)
        {
            if (mThunb != null)
            {
                mThunb.anchoredPosition = ret;
            }
            mVec = ret;
        }
        else
        {
            //根据ret，计算显示的坐标
            if (ret.x == 0)//除数不能为零
            {
                mVec.x = 0;
                mVec.y = ret.y;
                mThunb.anchoredPosition = mVec;
                return;
            }
            // The point is scaled onto the circle along the same slope, and the sign comes back
            // from ret.x because the root is positive; for example (-300, 400) gives k = -4/3, x =
            // -60 and y = 80, a length of 100.
            var k = ret.y/ret.x;
            var x = mRange / Mathf.Sqrt(1 + k * k);//移动的x
            if(ret.x < 0)
            {
                x *= -1;
            }
            var y = k * x;//移动的y
            mVec.x = x;
            mVec.y = y;
            mThunb.anchoredPosition = mVec;
        }
    }
}
