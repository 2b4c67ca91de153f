/*
 * Turns the GameObject it is attached to into a keyboard-driven player. Awake finds or creates a
 * camera named Main Camera, then adds the role, controller and camera components and a look-at
 * child. Update reads raw axes each frame, turns the role and moves it, or clears the Run flag
 * when idle.
 */
using UnityEngine;
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class EditorScenePlayer : MonoBehaviour
{
    public EditorScenePlayer()
    {
	moveSpeed = 5f;
	mDir = Vector2.zero;
    }

    private void Awake()
    {
	if (mCamera == null)
	{
	    if (GameObject.Find("Main Camera") == null)
	    {
		var gameObject = new GameObject("Main Camera");
		mCamera = gameObject.AddComponent<Camera>();
	    }
	    else
	    {
		mCamera = GameObject.Find("Main Camera").GetComponent<Camera>();
	    }
	}

	mPlayer = gameObject;
	mRoleObject = mPlayer.AddComponent<RoleObject>();
	mRoleObject.Transform = mPlayer.transform;

	var lookAtPoint = new GameObject();
	lookAtPoint.transform.SetParent(mRoleObject.transform);
	lookAtPoint.transform.localPosition = new Vector3(0, 1, 0);
	mRoleObject.LookAtPoint = lookAtPoint.transform;

	// Fetched, not added: Update calls SetBool on it, so an Animator must already be on this
	// object.
	mAnimator = mPlayer.GetComponent<Animator>();
	mCharacterController = mPlayer.AddComponent<CharacterController>();
	mCharacterController.center = new Vector3(0, 1, 0);

	var wowCamera = mCamera.gameObject.AddComponent<WowCamera>();
	wowCamera.Target = mRoleObject.transform;

	mPlayer.AddComponent<CameraManager>();
    }

    //角色控制
    private void Update()
    {
	mDir.x = Input.GetAxisRaw("Horizontal");
	mDir.y = Input.GetAxisRaw("Vertical");
	if (Mathf.Approximately(mDir.x, 0) && Mathf.Approximately(mDir.y, 0))
	{
	    mAnimator.SetBool("Run", false);
	    return;
	}

	// 朝向
	if (!Mathf.Approximately(mDir.x, 0) || !Mathf.Approximately(mDir.y, 0))
	{
	    mRoleObject.RotationXZ(mDir.x, mDir.y);
	}

	// 角度
	var angle = 0f;
	if (!Mathf.Approximately(mDir.x, 0) || !Mathf.Approximately(mDir.y, 0))
	{
	    // Converts the input direction to degrees shifted by 180, e.g. (1,0) gives 180 and (0,1)
	    // gives 270.
	    angle = 180 / Mathf.PI * Mathf.Atan2(mDir.y, mDir.x) + 180f;
	}

	var quaternion = Quaternion.Euler(0, -angle, 0);
	var forward = (-mRoleObject.transform.right);
	var finalDir = quaternion * forward;
	var dir = finalDir.normalized;
	// SimpleMove takes a velocity in units per second and applies gravity itself, so no deltaTime
	// scaling is needed.
	mCharacterController.SimpleMove(dir * moveSpeed);
    }

    private Camera mCamera;
    private GameObject mPlayer;
    private RoleObject mRoleObject;
    private CharacterController mCharacterController;
    private Animator mAnimator;

    public float moveSpeed;
    private Vector2 mDir;
}
