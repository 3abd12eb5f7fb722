/*
 * Sends analytics events on Android. Init gets the current Unity activity through the Java bridge,
 * and each reporting method passes its arguments to a Java method on that activity. Every
 * reporting method returns early when the platform is not Android. It also does nothing when Init
 * never set the activity, so Init must run before any event is reported.
 */
using UnityEngine;


/// <summary>
/// HSAnalyticsSystem.用于分析数据
/// </summary>
public class HSAnalyticsSystemImplAndroid : IHSAnalyticsSystem
{
	/// <summary>
	/// Holds the current activity; it stays null until Init succeeds, and while null every
	/// reporting call does nothing.
	/// </summary>
	AndroidJavaObject _plugin = null;


	public HSAnalyticsSystemImplAndroid ()
	{

	}

	public void Init()
	{


		AndroidJavaClass cls = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		if(cls != null)
		{		
			// Reads UnityPlayer's static currentActivity field; this is the object whose Java
			// methods receive every event.
			_plugin = cls.GetStatic<AndroidJavaObject>("currentActivity");		
		}		
	}


	public void OnUserLogin(int nLevel)
	{
        if (Application.platform != RuntimePlatform.Android)
            return;

		if(_plugin != null)
		{
			_plugin.Call("onUserLogin", nLevel);		
		}
	}

	public void OnUserLogout(int nLevel, int nSecondsOnline)
	{
        if (Application.platform != RuntimePlatform.Android)
            return;

		if(_plugin != null)
		{
			_plugin.Call("onUserLogout", nLevel, nSecondsOnline);		
		}
	}
	
	/// <summary>
	/// 购买物品
	/// </summary>
	/// <param name="strOrderID">订单ID，这里是指支付平台的订单ID，不是游戏订单ID
	/// </param>
	/// <param name="nCashLeft">nCashLeft现金余额</param>
	/// <param name="nCashUsed">nCashUsed所花的现金数量</param>
	public void OnBuyItem(string strOrderID, string strItemID, int nItemNum, int nCashLeft, int nCashUsed)
	{
        if (Application.platform != RuntimePlatform.Android)
            return;

		if(_plugin != null)
		{
			_plugin.Call("onBuyItem", strOrderID, strItemID, nItemNum, nCashLeft, nCashUsed);		
		}
	}

	public void OnBuyItemOK(int nCashAfter, int nCashAdded)
	{
        if (Application.platform != RuntimePlatform.Android)
            return;

		if(_plugin != null)
		{
			_plugin.Call("onBuyItemOK", nCashAfter,nCashAdded);		
		}
	}

	/// <summary>
	/// 增加触发和使用自定义事件
	/// </summary>
	/// <param name="type"> 事件类型</param>
	public void OnUseDefineEvent(HSAnalyticEvent type, string strEventDes)
	{
        if (Application.platform != RuntimePlatform.Android)
            return;

		// Turns the enum into its description string before the plugin check, so the lookup runs
		// even when no plugin is set.
		string strType = HSAnalyticEventDes.GetEventDes(type);
		if(_plugin != null)
		{
			// The Java side receives the description string, not the enum number, together with
			// the caller's detail text.
			_plugin.Call("onSelfDefineEvent", strType, strEventDes);		
		}
	}
}
