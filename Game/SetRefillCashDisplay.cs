/*
 * On Start, fills a refill offer's labels from the item database. The name label gets the item's
 * Value formatted with "n". The price label gets the store's SKU price when PurchaseSystemManager
 * knows the store id; otherwise it gets the label's original text plus the real price and ".00".
 */
using UnityEngine;
using System;

public class SetRefillCashDisplay : MonoBehaviour {
	
	[SerializeField]
	private int m_itemId;
	
	[SerializeField]
	private UILabel m_name;
	
	[SerializeField]
	private UILabel m_price;
	
	public string yuan = string.Empty;
	
	// Use this for initialization
	void Start ()
	{
		Item item = DIContainer.GetItemDb().GetItem(m_itemId);
		
		String value = String.Format("{0:n}", item.Value);
		if(value != string.Empty)
		{
			m_name.text = value;
		}
		yuan = m_price.text;
		GoogleSkuInfo skuInfo = PurchaseSystemManager.GetSku(item.StoreIdent);
		if(skuInfo == null)
		{
			m_price.text = yuan + " " + (float)item.PriceReal + ".00";
		}
		else
		{
			m_price.text = skuInfo.price;
		}
	}
	
	/// <summary>
	/// For 0.99 this computes (0.99 + 0.01) * 6, about 6, and formats it with float ToString.
	/// </summary>
	public virtual string getPriceInChinese(float price){
		return ((price+0.01f)*6).ToString();
	}
}
