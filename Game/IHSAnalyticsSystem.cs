/*
 * Analytics contract with Android, iOS and do-nothing implementations. Init comes first, followed
 * by login, logout, purchase and custom-event reports; a custom event names an HSAnalyticEvent
 * plus a description.
 */
using UnityEngine;

/// <summary>
/// HSAnalyticsSystem.用于分析数据
/// </summary>
public interface IHSAnalyticsSystem
{
    void Init();


	void OnUserLogin (int nLevel);

	void OnUserLogout (int nLevel, int nSecondsOnline);
	
	void OnBuyItem (string strOrderID, string strItemID, int nItemNum, int nCashLeft, int nCashUsed);

	void OnBuyItemOK (int nCashAfter, int nCashAdded);

	void OnUseDefineEvent (HSAnalyticEvent type, string strEventDes);
}
