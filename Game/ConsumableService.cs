using System.Collections.Generic;

/// <summary>
/// The consumables of the match, by type: how many the player has, and using one.
/// </summary>
public class ConsumableService
{
    private readonly Dictionary<ConsumableType, ConsumableItem> m_items = new Dictionary<ConsumableType, ConsumableItem>();

    /// <summary>
    /// The consumable of its type that the player's character carries in the match.
    /// </summary>
    public void AddItemType(ConsumableItem item)
    {
        m_items[item.Type] = item;
    }

    /// <summary>
    /// How many consumables of the type the player has.
    /// </summary>
    public int GetCount(ConsumableType type)
    {
        return DIContainer.GetProfileMgr().CurrentProfile.Inventory.ItemCount(ItemIdOf(type));
    }

    private static int ItemIdOf(ConsumableType type)
    {
        switch (type)
        {
            case ConsumableType.Revive:
                return ConsumableRevive.ItemId;
            case ConsumableType.Health:
                return ConsumableHealth.ItemId;
            case ConsumableType.Grenade:
                return ConsumableGranade.ItemId;
            default:
                return 0;
        }
    }

    /// <summary>
    /// Tries to use the carried consumable of the type; without one nothing happens.
    /// </summary>
    public void UseConsumable(ConsumableType type)
    {
        ConsumableItem item;
        if (m_items.TryGetValue(type, out item) && item != null)
        {
            item.TryUse();
        }
    }
}
