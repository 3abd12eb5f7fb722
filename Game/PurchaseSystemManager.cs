/*
 * Central static hub for purchase results from the store wrappers. Success credits the item's
 * value as in-game cash, saves the profile, raises ItemPurchased and logs analytics events.
 * Failure raises PurchaseFailed and may show a localized popup. SkuDataReceived credits every
 * purchase returned by an inventory query. It then replaces the cached product details, which
 * GetSku searches.
 */
#define IAP_V03_SUPPORTED
using System;
using System.Collections.Generic;
using UnityEngine;

public class PurchaseSystemManager
{
    internal static event Action<PurchaseArgs> ItemPurchased;
    internal static event Action PurchaseFailed;

    internal static List<GoogleSkuInfo> m_SkuList = new List<GoogleSkuInfo>();
  

	/// <summary>
	/// Linear search of the cached product details; returns null when the id is unknown or no
	/// inventory has arrived yet.
	/// </summary>
	public static GoogleSkuInfo GetSku(string ident)
    {
        foreach (var sku in m_SkuList)
        {
            if(sku.productId == ident)
            {
                return sku;
            }
        }
        return null;
    }

    public static void Initialize(string publicAppKey)
    {
    }

    public static bool PurchaseItem(string itemName, int quantity)
    {
        return false;
    }

    public static bool PurchaseItem(string itemName)
    {
        return PurchaseItem(itemName, 1);
    }

    /// <summary>
    /// A cancellation raises the same PurchaseFailed event as a failure, but shows no popup.
    /// </summary>
    internal static void PurchaseCanceled(string obj)
    {
        Debug.Log(string.Format("purchase canceled. param: {0}", obj));

        if (PurchaseFailed != null)
        {
            PurchaseFailed.Invoke();
        }


    }

    internal static void PurchaseFail(string obj)
    {
        Debug.Log(string.Format("purchase failed. param : {0}", obj));




        if (PurchaseFailed != null)
        {
            PurchaseFailed.Invoke();
        }

        DIContainer.GetErrorMessagePopup().ShowErrorPopup(ChBgLib.Text.LocaHelper.Tr("buy_result", "**ERROR!**"),
        ChBgLib.Text.LocaHelper.Tr("buy_failed", "**buy failed*"),
        ChBgLib.Text.LocaHelper.Tr("yes_button", "Ok"),
        null);

    }

    /// <summary>
    /// One-argument form used by the plugin events: empty receipt, quantity 1, and a success popup
    /// after crediting.
    /// </summary>
    internal static void ItemPurchasedSuccess(string itemName)
    {
        ItemPurchasedSuccess(itemName, string.Empty, 1);

        DIContainer.GetErrorMessagePopup().ShowErrorPopup(ChBgLib.Text.LocaHelper.Tr("buy_result", "**buy result!**"),
    ChBgLib.Text.LocaHelper.Tr("buy_success", "**buy success*"),
    ChBgLib.Text.LocaHelper.Tr("yes_button", "Ok"),
    null);
    }

    internal static void ItemPurchasedSuccess(string itemName, string receipt, int quantity)
    {





        Debug.Log(string.Format("purchase successful: {0} : {1} quant: {2}", itemName, receipt, quantity));

        if (ItemPurchased != null)
        {
            ItemPurchased.Invoke(new PurchaseArgs(itemName, receipt, quantity));
        }

        int coins_added = 0;
        float real_money_spend_added = 0f;

        // The item name must parse as an integer item id, because Int32.Parse throws otherwise.
        // The item's Value is the number of coins credited.
        int itemId = Int32.Parse(itemName);
        Item item = DIContainer.GetItemDb().GetItem(itemId);

        coins_added = System.Convert.ToInt32(item.Value);

        DIContainer.GetProfileMgr().CurrentProfile.AddCashIngame(coins_added);
        DIContainer.GetProfileMgr().CurrentProfile.AddRealMoneySpent(real_money_spend_added);

        DIContainer.GetProfileMgr().SaveCurrentProfile();
        string strEvent = string.Empty;
        // real_money_spend_added is always 0, so this block runs only while the profile's total
        // real money spent is still zero.
        if (DIContainer.GetProfileMgr().CurrentProfile.RealMoneySpent == 0f)
        {
            Dictionary<string, string> profileDataDict = new Dictionary<string, string>();
           int sessionCount = PlayerPrefs.GetInt("session_number", 0);
           profileDataDict.Add("session_number", sessionCount.ToString());
           profileDataDict.Add("unlocked_levels", DIContainer.GetProfileMgr().CurrentProfile.GetLevelCount().ToString());
           profileDataDict.Add("badged", DIContainer.GetProfileMgr().CurrentProfile.Bages.ToString());
            profileDataDict.Add("coins", DIContainer.GetProfileMgr().CurrentProfile.ChashIngame.ToString());
            profileDataDict.Add("money_spent", real_money_spend_added.ToString());
            DIContainer.GetAnalyticsWrapper().LogFlurryEvent("item_bought", profileDataDict);

            //打点
            strEvent = "CoinsNum|" + coins_added;
            DIContainer.GetHSAnalyticsWrapper().OnUseDefineEvent(HSAnalyticEvent.EVENT_GET_CONIS, strEvent);
            DIContainer.GetHSAnalyticsWrapper().OnBuyItemOK(0, (int)((item.PriceReal * 100)));
        }
  

        // Logged for every credited purchase, with the quantity passed in.
        strEvent = "ItemID|" + itemName + ",Amount|" + quantity;
        DIContainer.GetHSAnalyticsWrapper().OnUseDefineEvent(HSAnalyticEvent.EVENT_GET_PROP, strEvent);
    }

    public static void SkuDataReceived(List<GooglePurchase> purchaseList, List<GoogleSkuInfo> skuList)
    {
        
        Debug.Log("Query Inventory succeded");
		// Each purchase returned by the inventory query is credited with quantity 1 before the
		// product cache is replaced.
		foreach (var purchase in purchaseList)
        {
            Debug.Log("GooglePurchase: " + purchase.ToString());
            ItemPurchasedSuccess(purchase.productId, purchase.purchaseToken, 1);
        }

        m_SkuList.Clear();
        m_SkuList.AddRange(skuList);
    }



}
