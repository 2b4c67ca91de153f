using UnityEngine;

/// <summary>
/// One loaded asset bundle: its file, its place in the load order and the bundle itself.
/// </summary>
public class AssetsBundleData
{
    public string name;
    public int depIndex;
    public AssetBundle ab;
}
