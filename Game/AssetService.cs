using UnityEngine;

/// <summary>
/// Loads the prefab that an item's asset info names from the resources.
/// </summary>
public class AssetService
{
    public GameObject Load(string assetInfo)
    {
        GameObject prefab = Resources.Load(assetInfo) as GameObject;
        if (prefab == null)
        {
            Debug.LogError("No asset " + assetInfo);
        }
        return prefab;
    }
}
