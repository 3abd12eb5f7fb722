using UnityEngine;

/// <summary>
/// Loads the prefab that an item's asset info names.
/// </summary>
public class AssetService
{
    public GameObject Load(string assetInfo)
    {
        throw new System.NotImplementedException();
    }
}
