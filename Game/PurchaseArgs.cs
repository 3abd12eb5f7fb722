/// <summary>
/// Holds the item name, receipt and quantity of a completed purchase; passed to
/// PurchaseSystemManager.ItemPurchased listeners.
/// </summary>
public class PurchaseArgs
{
    public string m_PurchasedItem;
    public string m_TransactionReceipt;
    public int m_Quantity;

    public PurchaseArgs(string purchaseItemName, string purchaseItemReceipt, int purchaseItemQuantity)
    {
        m_PurchasedItem = purchaseItemName;
        m_TransactionReceipt = purchaseItemReceipt;
        m_Quantity = purchaseItemQuantity;
    }
}
