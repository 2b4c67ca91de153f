using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class Parabola : MonoBehaviour
{
    private Transform mTrans;

    public float time = 3f;
    public Vector3 pointA;
    public Vector3 pointB;

    public float g = -5;
    private Vector3 speed;
    private Vector3 Gravity;

    public float stopDistance = 0.2f;
    private float dTime = 0;

	void Start () {

        mTrans = transform;
        transform.position = pointA;
        // Vertical speed is chosen so the y of vt + ½gt² lands on pointB.y at time. For example,
        // with equal heights, time 3 and g -5, vy = 7.5.
        speed = new Vector3((pointB.x - pointA.x) / time, (pointB.y - pointA.y) / time - 0.5f * g * time, (pointB.z - pointA.z) / time);
        Gravity = Vector3.zero;
    }
	
	void FixedUpdate () {

        Gravity.y = g * (dTime += Time.fixedDeltaTime);
        transform.Translate(speed * Time.fixedDeltaTime);
        transform.Translate(Gravity * Time.fixedDeltaTime);
    }

    void Update () {
        // Disabling stops FixedUpdate as well, so the flight ends at the first frame near pointB, or
        // at or below pointB's height once the flight time has elapsed.
        if (Vector3.Distance(mTrans.position, pointB) < stopDistance || (dTime >= time && mTrans.position.y <= pointB.y))
        {
            enabled = false;
        }
    }
}
