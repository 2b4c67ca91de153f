/*
 * Converts between 2D vectors and the xz plane: x and z carry over, the 3D result gets y 0, and
 * the 2D form drops y.
 */
using UnityEngine;
using UnityEngine.UI;

public class VectorConvertor
{
    /// <summary>
    /// 三维xz平面向量转换，转换后向量为三维向量
    /// </summary>
    /// <param name="p1"></param>
    /// <param name="p2"></param>
    /// <returns></returns>
    static public Vector3 xzConvert(float p1, float p2)
    {
        return new Vector3(p1, 0, p2);
    }

    internal static Vector2 xzConvert(Vector3 p)
    {
        return new Vector2(p.x, p.z);
    }
}
