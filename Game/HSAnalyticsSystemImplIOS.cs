using UnityEngine;
using System.Runtime.InteropServices;

public class HSAnalyticsSystemImplIOS : IHSAnalyticsSystem {
	#if UNITY_IPHONE

	[DllImport("__Internal")]public static extern void _OnUseDefineEvent (string type, string strEventDes);

#endif

	public HSAnalyticsSystemImplIOS ()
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
