/*
 * Flies a collected item first toward a point near the top of the current camera's view, then onto
 * its target transform, speeding up the whole way. Start sets up the flight once, with a random
 * speed, acceleration, drift and a start delay of up to 1.5 seconds. Update does nothing until
 * that delay passes, then plays a pickup sound once and moves mStep from 1 to 3. The object
 * removes itself only when bDestroyObject is set, either on arrival or when the camera or target
 * is missing.
 */
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class FlyToRole : MonoBehaviour
{
    private float moveSpeed = 0f;
    private Transform self;
    /// <summary>
    /// Shared by all instances and flipped by each setup, so successive items alternate between the
    /// left and right screen points.
    /// </summary>
    private static int split = 0;

    private Transform mTarget;
    public Transform target
    {
        set { mTarget = value; }
        get { return mTarget; }
    }

    private Vector3 mOffset = new Vector3(0f, 0f, 0f);

    private bool bRun;
    public float acceleration = 5f;

    public bool bDestroyObject = false;

    private int mStep = 0;  //1:ViewPoint->mid 2:Mid->Target  3:Target

    private Vector3 targetPos = Vector3.zero;

    private float direct;

    private const float delayTime1 = 1f;

    private float delayTime = delayTime1;

    void Start()
    {
        self = this.transform;
        DelayCall();
    }

    void OnRelease(object[] args)
    {
        if (bDestroyObject == true)
            Destroy(gameObject);
    }

    private void DelayCall()
    {
        OnDelayCall(null);
    }

    private void OnDelayCall(object[] args)
    {
        // A fixed per-frame offset added on top of each steered step and not scaled by time,
        // giving each item a slight drift of its own.
        randomV = new Vector3(Random.Range(-0.1f, 0.1f), 0f, Random.Range(-0.1f, 0.1f));

        acceleration = Random.Range(7f, 10f);
        moveSpeed = Random.Range(6.5f, 9.1f);
        bRun = true;

        if (split == 0)
        {
            direct = 0.1f;
            split = 1;
        }
        else
        {
            split = 0;
            direct = 0.9f;
        }

        if (CameraManager.Instance.mCurrentCamera != null)
        {
            mStep = 1;
            // Viewport x of 0.1 or 0.9, y of 0.9 and a depth of 3 units in front of the camera
            // give a point near the upper left or upper right of the screen.
            targetPos = CameraManager.Instance.mCurrentCamera.ViewportToWorldPoint(new Vector3(direct, 0.9f, 3f));
        }
        else
        {
            // With no camera mStep stays 0, so Update never moves the item.
            if (bDestroyObject == true)
                Destroy(gameObject);
        }

        mCurrentTime = Time.time;

        delayTime = Random.Range(0f, 1.5f);
    }

    void OnDestroy()
    { }

    private float mCurrentTime;
    private bool mPlayedSound;

    private Vector3 randomV;

    // Update is called once per frame
    void Update()
    {
        if (bRun == false)
        {
            return;
        }

        if (Time.time < mCurrentTime + delayTime)
        {
            return;
        }

        if (!mPlayedSound)
        {
            GameSoundManager.Instance.PlayAudio(90400091, transform.position);
            mPlayedSound = true;
        }

        if (target != null)
        {
            if (mStep == 1)
            {
                // Recomputed every frame so the mid point follows the camera as it moves.
                targetPos = CameraManager.Instance.mCurrentCamera.ViewportToWorldPoint(new Vector3(direct, 0.9f, 3f));

                // Speed starts between 6.5 and 9.1 and grows by 7 to 10 per second; for example, 8
                // + 9 × 0.02 gives 8.18 after one 20 ms frame.
                moveSpeed += acceleration*Time.deltaTime;

                self.position += (targetPos + mOffset - self.position).normalized * moveSpeed * Time.deltaTime + randomV;
                if (Vector3.Distance(self.position, targetPos + mOffset) < 0.5f)
                {
                    // Within 0.5 units of the mid point the item slows to 3 and heads for the
                    // target, speeding up again from there.
                    mStep = 2;
                    moveSpeed = 3f;
                }
            }
            else if (mStep == 2)
            {
                moveSpeed += acceleration*Time.deltaTime;

                self.position += (target.position + mOffset - self.position).normalized * moveSpeed * Time.deltaTime + randomV;

                if (Vector3.Distance(self.position, target.position + mOffset) < 0.5f)
                {
                    mStep = 3;
                }
            }
            else if (mStep == 3)
            {
                moveSpeed = 0f;
                // Without bDestroyObject the item stays parked at the target with speed 0, and
                // step 3 repeats every frame.
                if (bDestroyObject == true)
                {
                    // Destroy takes effect at the end of the frame, so target can still be used
                    // for the pickup effect below.
                    Destroy(gameObject);

                    var unit = target.GetComponent<IUnitObject>();

                    if (unit != null)
                    {
                        EffectManager.Instance.PlayCSEffect(unit,
                            ResourcesDefine.mCommonEffectPath + "E_Common_shiqu");
                    }
                }
            }
        }
        else
        {
            if (bDestroyObject == true)
                Destroy(gameObject);
        }
    }
}
