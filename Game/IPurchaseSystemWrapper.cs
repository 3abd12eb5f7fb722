/// <summary>
/// Purchase contract: initialize with an app key, then request an item quantity and get a bool
/// back.
/// </summary>
public interface IPurchaseSystemWrapper
{
    void Initialize(string appKey);

    bool _PurchaseItem(string itemName, int quantity);
}
