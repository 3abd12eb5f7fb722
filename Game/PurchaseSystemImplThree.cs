/*
 * Routes a store plugin's purchase and redeem-code events to PurchaseSystemManager. Initialize
 * adds the handlers without removing earlier ones, so each extra call adds another set of handlers
 * and repeats the reports. Purchases are sent straight to the plugin; only empty names are
 * refused.
 */
using UnityEngine;


public class PurchaseSystemImplThree : IPurchaseSystemWrapper
{
	public string m_publicAppKey;

	#region IPurchaseSystemWrapper implementation
	static PurchaseSystemImplThree ()
	{
	}

	public void Initialize (string appKey)
	{
		ThreeIAP.init ();
		ThreeIAPManager.purchaseSuccessfulEvent += IABGoogleManager_PurchaseItemSuccess;
		// Failures go straight to PurchaseFail, which raises PurchaseFailed and shows the error
		// popup.
		ThreeIAPManager.purchaseFailedEvent += PurchaseSystemManager.PurchaseFail;
		ThreeIAPManager.purchaseReddemCodeEvent += purchaseReddemCodeEvent;
	}

	void IABGoogleManager_PurchaseItemSuccess(string itemId)
	{
		PurchaseSystemManager.ItemPurchasedSuccess(itemId);
	}

	void purchaseReddemCodeEvent (string itemId)
	{
		Debug.Log("purchaseReddemCodeEvent ItemPurchasedSuccess");
		PurchaseSystemManager.ItemPurchasedSuccess(itemId);
	}

		
		
	public bool _PurchaseItem (string itemName, int quantity)
	{
		if(string.IsNullOrEmpty(itemName)){
			Debug.LogWarning("string empty");
			return false;
		}
		ThreeIAP.purchaseProduct(itemName);
		return true;
	}
	#endregion
}
