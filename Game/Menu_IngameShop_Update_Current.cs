/*
 * Every frame, sets the label to its starting text, a space, and the consumable service's count
 * for the configured type: "Medkits" and 3 give "Medkits 3".
 */
using UnityEngine;

public class Menu_IngameShop_Update_Current : MonoBehaviour
{
	[SerializeField]
	private ConsumableType m_type;

	[SerializeField]
	private UILabel m_count;
	private string m_baseText = null;
	
	void Start ()
	{
		m_baseText = m_count.text;
	}

	void Update () 
	{
		m_count.text = m_baseText + " " + DIContainer.GetConsumableService().GetCount(m_type).ToString();
	}
}
