/// <summary>
/// Buys items with in-game cash.
/// </summary>
public class ShopService
{
    /// <summary>
    /// With enough cash, takes the item's in-game price, adds one of the item to the inventory and
    /// saves; with too little, buys nothing and returns false.
    /// </summary>
    public bool TryBuy(int itemId, PlayerSave profile)
    {
        Item item = DIContainer.GetItemDb().GetItem(itemId);
        if (item == null || profile.ChashIngame < item.PriceIngame)
        {
            return false;
        }
        profile.AddCashIngame(-item.PriceIngame);
        profile.Inventory.AddItem(itemId, 1);
        DIContainer.GetProfileMgr().SaveCurrentProfile();
        return true;
    }
}
