using UnityEngine;

/// <summary>
/// A third-person camera that orbits its Target: dragging with the right mouse button turns it,
/// the wheel moves it nearer or further, and it looks at the target from distance away.
/// </summary>
public class WowCamera : MonoBehaviour
{
    public Transform Target;
    public float distance = 8f;
    public float minDistance = 2f;
    public float maxDistance = 20f;
    public float height = 1.5f;
    public float xSpeed = 200f;
    public float ySpeed = 200f;
    public float zoomSpeed = 5f;
    public float minPitch = -20f;
    public float maxPitch = 80f;

    private float mYaw;
    private float mPitch = 20f;

    void LateUpdate()
    {
        if (Target == null)
            return;
        if (Input.GetMouseButton(1))
        {
            mYaw += Input.GetAxis("Mouse X") * xSpeed * Time.deltaTime;
            mPitch = Mathf.Clamp(mPitch - Input.GetAxis("Mouse Y") * ySpeed * Time.deltaTime, minPitch, maxPitch);
        }
        distance = Mathf.Clamp(distance - Input.GetAxis("Mouse ScrollWheel") * zoomSpeed, minDistance, maxDistance);

        Quaternion rotation = Quaternion.Euler(mPitch, mYaw, 0f);
        Vector3 focus = Target.position + Vector3.up * height;
        transform.position = focus - rotation * Vector3.forward * distance;
        transform.rotation = rotation;
    }
}
