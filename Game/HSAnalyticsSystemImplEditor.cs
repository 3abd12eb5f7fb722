/*
 * IHSAnalyticsSystem that does nothing: every method, Init included, has an empty body, so calls
 * through the interface are accepted and dropped without any platform plugin.
 */
using UnityEngine;  
  
public class HSAnalyticsSystemImplEditor : IHSAnalyticsSystem
{
    public HSAnalyticsSystemImplEditor ()
	{
		
	}

	public void Init()
	{
		
	}
	
	public void OnUserLogin(int nLevel)
	{
		
	}

	public void OnUserLogout(int nLevel, int nSecondsOnline)
	{
		
	}
	
	public void OnBuyItem(string strOrderID, string strItemID, int nItemNum, int nCashLeft, int nCashUsed)
	{
		
	}

	public void OnBuyItemOK(int nCashAfter, int nCashAdded)
	{
		
	}

	public void OnUseDefineEvent(HSAnalyticEvent type, string strEventDes)
	{
		
	}
}
