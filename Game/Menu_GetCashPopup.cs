/*
 * Shows the cash overlay while this popup is visible and hides it again when the popup begins to
 * hide. TryBuyIap parses the identifier as an item id: items without a StoreIdent are bought with
 * in-game cash through TryBuy, and the rest go to the purchase wrapper with an analytics event
 * logged.
 */
using UnityEngine;
using ChBgLib.Text;


public class Menu_GetCashPopup : MonoBehaviour 
{

	void Start () 
	{
       
	}
	
	private void MenuShow ()
	{
		BloodIncGUIUtil.StaticShowCash();
    }
	public void MenuBeginHide()
	{
		BloodIncGUIUtil.StaticHideCash();
	}

	public void TryBuyIap(string ident)
	{
		Debug.Log("TryBuyIap  "+ident);
	    // int.Parse throws a FormatException if the identifier isn't numeric.
	    int id = int.Parse(ident);
        Item item=   DIContainer.GetItemDb().GetItem(id);
	    if(string.IsNullOrEmpty(item.StoreIdent))
	    {
			TryBuy(ident);
           return;
        }
		Debug.Log(item.NameId);
        DIContainer.GetPurchaseWrapper()._PurchaseItem(ident, 1);
        string actKey = "itemNameId|" + item.NameId;
        DIContainer.GetHSAnalyticsWrapper().OnUseDefineEvent(HSAnalyticEvent.EVENT_TRY_PAY, actKey);


	}
	private bool TryBuy(string ident)
	{
		int id = int.Parse(ident);
        bool bought = false;
		// When the shop refuses the purchase, an error popup is shown and false is returned.
		if (DIContainer.GetShop().TryBuy(id, DIContainer.GetProfileMgr().CurrentProfile))
		{
            bought = true;
		}
		else
		{
			DIContainer.GetErrorMessagePopup().ShowErrorPopup(
                LocaHelper.Tr("shop_buy_error_caption", "Warning!"),
                LocaHelper.Tr("shop_buy_error_text", "You have not enougth cash."),
                LocaHelper.Tr("shop_buy_error_buttontext", "Ok"),
                null);
		}
        return bought;
	}
	
}
