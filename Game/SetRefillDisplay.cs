/*
 * On Start, fills a refill offer's labels from the item database. The name label gets the
 * translated name id, unless the translation is empty. The price label gets the in-game price.
 */
using UnityEngine;
using System;

public class SetRefillDisplay : MonoBehaviour {

	[SerializeField]
	private int m_itemId;

	[SerializeField]
	private UILabel m_name;

	[SerializeField]
	private UILabel m_price;
		
	// Use this for initialization
	void Start ()
	{
		Item item = DIContainer.GetItemDb().GetItem(m_itemId);

		String value = ChBgLib.Text.LocaHelper.Tr(item.NameId, string.Empty);
		if(value != string.Empty)
		{
			m_name.text = value;
		}
		m_price.text = item.PriceIngame.ToString();
	}
}
