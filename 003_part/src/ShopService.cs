/// <summary>
/// Buys items with in-game cash.
/// </summary>
public class ShopService
{
    public bool TryBuy(int itemId, PlayerSave profile)
    {
        throw new System.NotImplementedException();
    }
}
