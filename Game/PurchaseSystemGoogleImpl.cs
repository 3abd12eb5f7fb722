/*
 * Connects Google in-app billing to PurchaseSystemManager. Initialize stores the public key,
 * builds the product list and starts billing. The billing-supported event sets a flag and queries
 * the inventory for those products. A successful purchase is reported to the manager with its
 * purchase token as the receipt and a quantity of 1. The product is then consumed so it can be
 * bought again. Purchases are refused until the billing-supported event has arrived.
 */
#define IAP_V03_SUPPORTED

using UnityEngine;

public class PurchaseSystemGoogleImpl : IPurchaseSystemWrapper
{
   
    public string m_publicAppKey;
    private bool m_billingSupported = false;

    private string[] productIdentifiers = null;

    public PurchaseSystemGoogleImpl()
    {
    }

    #region IPurchaseSystemWrapper implementation

    public void Initialize(string appKey)
    {
        // A null key leaves the product list and key unset and billing unstarted.
        if (appKey == null)
        {
            return;
        }

        m_publicAppKey = appKey;
        productIdentifiers = GetProductIdentifiers();
        GoogleIAB.init(m_publicAppKey);
    }


    void IABGoogleManager_PurchaseItemSuccess(GooglePurchase purchase)
    {
        PurchaseSystemManager.ItemPurchasedSuccess(purchase.productId, purchase.purchaseToken, 1);

        GoogleIAB.consumeProduct(purchase.productId);
    }

    void IABGoogleManager_billingSupportedEvent()
    {
		Debug.Log("billing is supported on this device!");
        m_billingSupported = true;
		Debug.Log("billing supported event positive. try restoring transactions");
        GoogleIAB.queryInventory(productIdentifiers);
    }

    /// <summary>
    /// Returns false without querying when there is no network; otherwise it starts an inventory
    /// query and returns true.
    /// </summary>
    public bool _RestoreCompletedTransactions()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            return false;
        }
        else
        {
            GoogleIAB.queryInventory(productIdentifiers);
            Debug.Log("send restore purchases successfully");
            return true;
        }
    }

    void IABGoogleManager_billingNotSupportedEvent(string answer)
    {
        Debug.LogWarning("billing is not supported on this device answer from playstore: " + answer);
        m_billingSupported = false;
    }


    public bool _PurchaseItem(string itemName, int quantity)
    {
        if (!m_billingSupported)
        {
            // A refused purchase retries billing setup; the caller must try again once the
            // supported event arrives.
            Debug.LogWarning("purchase not possible. billing not supported or event not received yet. trying to reinitialize");
            GoogleIAB.init(m_publicAppKey);
            return false;
        }

        if (string.IsNullOrEmpty(itemName))
        {
            Debug.LogWarning("string empty");
            return false;
        }

        GoogleIAB.purchaseProduct(itemName);
        return true;
    }

    #endregion

    public void IABGoogleManager_queryInventoryFailedEvent(string error)
    {
		Debug.Log("Query Inventory failed: " + error);
    }

    string[] GetProductIdentifiers()
    {
        string[] skus = {
			// Coins
			"com.zalrizo.bloodstroke.iap_ingamecashoption1_name",
			"com.zalrizo.bloodstroke.iap_ingamecashoption2_name",
			"com.zalrizo.bloodstroke.iap_ingamecashoption3_name",
			"com.zalrizo.bloodstroke.iap_ingamecashoption4_name",
			"com.zalrizo.bloodstroke.iap_ingamecashoption5_name",
			"com.zalrizo.bloodstroke.iap_ingamecashoption6_name",
			null,
			null,
			null
		};
        return skus;
    }
}
