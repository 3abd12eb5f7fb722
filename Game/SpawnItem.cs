/*
 * Places one item's model under this transform. At start it uses the serialized id; SetItemId or
 * SetItem replace the current model by destroying it and spawning the new one. The prefab comes
 * from the asset service through the item's AssetInfo.
 */
using UnityEngine;

public class SpawnItem : MonoBehaviour
{
    [SerializeField]
    private int m_itemId;

    private GameObject m_spawnedObject;

    void Start()
    {
        Spawn(m_itemId);
    }

    public void SetItemId(int id)
    {
        m_itemId = id;

        if (m_spawnedObject != null)
        {
            DeSpawn();
        }
        Spawn(m_itemId);
    }

    public void SetItem(Item item)
    {
        m_itemId = System.Convert.ToInt32(item.ItemId);

        if (m_spawnedObject != null)
        {
            DeSpawn();
        }

        Spawn(item);
    }

    /// <summary>
    /// An id of 0 means nothing to spawn. The lookup reads m_itemId, not id; both callers in this
    /// class pass m_itemId or set it first.
    /// </summary>
    void Spawn(long id)
    {
        if (id == 0)
        {
            // Nothing to be spawned
            return;
        }

        if (m_spawnedObject != null)
        {
            return;
        }

        Item item = DIContainer.GetItemDb().GetItem(m_itemId);
        Spawn(item);
    }

    /// <summary>
    /// Does nothing while a model exists, so the setters DeSpawn first; the instance is parented to
    /// this transform so it moves with it.
    /// </summary>
    void Spawn(Item item)
    {
        if (m_spawnedObject != null)
        {
            return;
        }

        GameObject prefab = DIContainer.GetAssetService().Load(item.AssetInfo);
        Transform t = transform;

        m_spawnedObject = Instantiate(prefab, t.position, t.rotation) as GameObject;
        m_spawnedObject.transform.parent = t;
    }

    void DeSpawn()
    {
        // DestroyImmediate removes the object at once rather than at frame end, so the following
        // Spawn starts from an empty slot.
        DestroyImmediate(m_spawnedObject);
        m_spawnedObject = null;
    }

}
