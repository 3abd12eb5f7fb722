/*
 * Shows the cash display while this menu is open and handles buy requests by item id. TryBuyIap
 * routes items with no store identifier to the in-game shop, and sends the others to analytics
 * plus a one-unit store purchase.
 */
using UnityEngine;
using ChBgLib.Text;

public class Menu_ResourceRefill : MonoBehaviour
{
	[SerializeField] GameObject m_getCash;
	
	// Use this for initialization
	void Start ()
	{

	}
	
	void MenuShow()
	{
		BloodIncGUIUtil.StaticShowCash();
		m_getCash.transform.position = new Vector3(0f,0f,0f);
	}

	public void MenuBeginHide() {
		BloodIncGUIUtil.StaticHideCash();
	}
	
	public void TryBuyIap(string ident)
	{
		// int.Parse throws on a non-numeric ident.
		int intIdent = int.Parse(ident);
		Item item = DIContainer.GetItemDb().GetItem(intIdent);
		if(string.IsNullOrEmpty(item.StoreIdent))
		{
			TryBuy(ident);
		}
		else
		{
			Debug.Log(item.NameId);
			
			// The analytics payload has the form "itemNameId|" followed by the item's NameId.
			string defineEvent = "itemNameId|" + item.NameId;

			DIContainer.GetHSAnalyticsWrapper().OnUseDefineEvent(HSAnalyticEvent.EVENT_TRY_PAY, defineEvent);
			DIContainer.GetPurchaseWrapper()._PurchaseItem(item.StoreIdent, 1);
		}
	}
	
	void TryBuy(string ident)
	{
		int intIdent = int.Parse(ident);
			
        // A failed purchase shows the error popup only while the match is paused; otherwise it
        // fails silently.
        if (DIContainer.GetShop().TryBuy(intIdent, DIContainer.GetProfileMgr().CurrentProfile))
        {
        }
        else if(DIContainer.GetMatchService().IsPaused())
        {
			DIContainer.GetErrorMessagePopup().ShowErrorPopup(LocaHelper.Tr("shop_buy_error_caption", "Warning!"), 
															  LocaHelper.Tr("shop_buy_error_text", "You have not enougth cash."), 
															  LocaHelper.Tr("shop_buy_error_buttontext", "Ok"),
															  null);
        }
        
	}
}
