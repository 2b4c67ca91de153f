/*
 * Gives Lua plain values for keyboard, mouse wheel, touch and on-screen joystick input through a
 * singleton set in Awake, and forwards XZ rotation to the current role object.
 */
using UnityEngine;
using XLua;



[LuaCallCSharp]
[Hotfix]
public class InputManager : MonoBehaviour
{
    static InputManager mInstance;
    /// <summary>
    /// Null until Awake runs on an instance in the scene, and a later Awake replaces it.
    /// </summary>
    public static InputManager Instance
    {
        get { return mInstance; }
    }
    void Awake()
    {
        mInstance = this;
    }

    public float GetMouseWheel()
    {
        return Input.GetAxis("Mouse ScrollWheel");
    }
    /// <summary>
    /// GetAxisRaw gives unsmoothed values, unlike the smoothed wheel axis above, so key axes jump
    /// straight between -1, 0 and 1.
    /// </summary>
    public float GetHorizontal()
    {
        return Input.GetAxisRaw("Horizontal");
    }
    public float GetVertical()
    {
        return Input.GetAxisRaw("Vertical");
    }

    public float GetHorizontalJoystick()
    {
        return ETCInput.instance.GetAxis("HorizontalJoystick");
    }

    public float GetVerticalJoystick()
    {
        return ETCInput.instance.GetAxis("VerticalJoystick");
    }

    public void Idle()
    {
        if (UnitObjectManager.Instance.mRoleObject != null)
        {
        }
    }

    public void Run()
    {
        if (UnitObjectManager.Instance.mRoleObject != null)
        {
        }
    }

    public void Rotation(float x, float z)
    {
        // Does nothing while no role object is set.
        if (UnitObjectManager.Instance.mRoleObject != null)
        {
            UnitObjectManager.Instance.mRoleObject.RotationXZ(x, z);
        }

    }
    /// <summary>
    /// Each key getter is true only in the frame the key goes down, so callers must poll every
    /// frame.
    /// </summary>
    public bool GetIDown()
    {
        return Input.GetKeyDown(KeyCode.I);
    }
    public bool GetUDown()
    {
        return Input.GetKeyDown(KeyCode.U);
    }
    public bool GetJDown()//J键 飞机传送
    {
        return Input.GetKeyDown(KeyCode.J);
    }

    public bool GetKDown()//K键 自动兑换
    {
        return Input.GetKeyDown(KeyCode.K);
    }
    public bool GetLDown()//L键 暂停
    {
        return Input.GetKeyDown(KeyCode.L);
    }
    public bool GetNDown()
    {
        return Input.GetKeyDown(KeyCode.N);
    }

    public int GetTouchCount() {
        return Input.touchCount;
    }
}
