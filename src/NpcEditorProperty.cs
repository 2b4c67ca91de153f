/*
 * Captures the object's world position and yaw as a UnitProperty and renders them as
 * comma-separated text for editing.
 */
using UnityEngine;

public class NpcEditorProperty : MonoBehaviour
{
    public long ownerID;
    void Start()
    {

    }

    public UnitProperty GetData()
    {
        UnitProperty unit = new UnitProperty();

        unit.position = transform.position;

        // Only yaw is kept; pitch and roll are dropped.
        unit.angle = transform.eulerAngles.y;

        return unit;
    }

    public string GetPosString()
    {
        var unit = GetData();

        // Two-decimal rounding: 1.236 becomes 123.6, rounds to 124, then 1.24.
        unit.position.x = Mathf.Round(unit.position.x * 100) / 100;
        unit.position.y = Mathf.Round(unit.position.y * 100) / 100;
        unit.position.z = Mathf.Round(unit.position.z * 100) / 100;

        unit.angle = Mathf.RoundToInt(unit.angle);

        return GameTools.StringBuilder(unit.position.x, ",", unit.position.y, ",", unit.position.z, ",", unit.angle);
    }
}
