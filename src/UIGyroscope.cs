/*
 * Moves its transform in local X/Y to follow changes in device gravity. Start turns on the
 * gyroscope. Each frame, Update reads gravity x and y, clamps them to [-1, 1] and takes the change
 * since the previous frame. It scales that change so a tilt of sectionX spans the whole maxX−minX
 * range, then adds or subtracts it and clamps the result into [min, max].
 */
using UnityEngine;

public class UIGyroscope : MonoBehaviour
{
    public bool isReverseX;
    public bool isReverseY;
    public float maxX;
    public float minX;
    public float maxY;
    public float minY;
    public float sectionX = 0.3f;
    public float sectionY = 0.3f;
    /// <summary>
    /// Starts at zero, so on the first frame the delta is the full current reading.
    /// </summary>
    private Vector3 lastAttitude = Vector3.zero;

    float meanX;
    float meanY;


    // Use this for initialization
    void Start()
    {
        Input.gyro.enabled = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (transform == null)
        {
            return;
        }
        var attitude = new Vector3(Input.gyro.gravity.x, Input.gyro.gravity.y, 0);
        attitude.x = Tool(attitude.x, 1, -1);
        attitude.y = Tool(attitude.y, 1, -1);

        var tmpX = transform.localPosition.x;
        var tmpY = transform.localPosition.y;

        var deltaX = attitude.x - lastAttitude.x;
        if (sectionX != 0)
        {
            // Example: with maxX=100, minX=-100 and sectionX=0.3, meanX is about 666.7, so a
            // gravity change of 0.03 moves the transform 20 units. When sectionX is 0, meanX keeps
            // its previous value, which starts at 0 and means no movement.
            meanX = (maxX - minX) / sectionX;
        }
        var deltaPX = deltaX * meanX;
        if (isReverseX)
        {
            tmpX = Tool(transform.localPosition.x + deltaPX, maxX, minX);
        }
        else
        {
            // By default the position moves against the tilt change; isReverseX flips the sign.
            tmpX = Tool(transform.localPosition.x - deltaPX, maxX, minX);

        }

        var deltaY = attitude.y - lastAttitude.y;
        if (sectionY != 0)
        {
            meanY = (maxY - minY) / sectionY;
        }
        var deltaPY = deltaY * meanY;

        if (isReverseY)
        {
            tmpY = Tool(transform.localPosition.y + deltaPY, maxY, minY);
        }
        else
        {
            tmpY = Tool(transform.localPosition.y - deltaPY, maxY, minY);

        }

        transform.localPosition = new Vector3(tmpX, tmpY, transform.localPosition.z);

        // The clamped reading is stored so the next frame measures only its own change.
        lastAttitude = attitude;
    }

    /// <summary>
    /// Clamps origin into [min, max]. For example, Tool(1.2, 1, -1) returns 1.
    /// </summary>
    float Tool(float origin, float max, float min)
    {
        var tmp = origin;
        if (tmp >= max)
        {
            tmp = max;
        }
        else if (tmp <= min)
        {
            tmp = min;
        }
        return tmp;
    }
}
