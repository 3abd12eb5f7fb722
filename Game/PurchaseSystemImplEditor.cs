/*
 * Completes purchases in the editor without any store: each request is reported to
 * PurchaseSystemManager as succeeded, and Initialize ignores its key.
 */
#define IAP_V03_SUPPORTED
using UnityEngine;

public class PurchaseSystemImplEditor : IPurchaseSystemWrapper
{

    #region IPurchaseSystemWrapper implementation

    public void Initialize(string appKey)
    {
    }

    public bool _PurchaseItem(string itemName, int quantity)
    {
        Debug.Log("purchasing on editor always succesfull");
        // The item name is passed for both name arguments.
        PurchaseSystemManager.ItemPurchasedSuccess(itemName, itemName, quantity);
        return true;
    }

    #endregion


}
