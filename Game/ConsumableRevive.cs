/*
 * Revive consumable. On use it tells the match service to revive and starts a coroutine that keeps
 * the object's Health invincible for m_protectionTime seconds. It also adds one to the profile's
 * revive counter and logs analytics events. It has no readiness check of its own, so the base
 * CanUse allows it whenever one is in stock.
 */
using UnityEngine;
using System.Collections;

public class ConsumableRevive : ConsumableItem 
{
	public static int ItemId = 122;

	[SerializeField]
	private float m_protectionTime;

	public override int GetItemId ()
	{
		return ConsumableRevive.ItemId;
	}

	public override ConsumableType Type
	{
		get
		{
			return ConsumableType.Revive;
		}
	}

	protected override void Execute ()
	{
		base.Execute ();
		DIContainer.GetMatchService().VipRevive(true);
		this.StartCoroutine (Protect ());
		DIContainer.GetProfileMgr().CurrentProfile.GetTracker().TrackValue(PlayerSaveValueType.ConsumablesReviveUsed, 1f);

		var parameter = new System.Collections.Generic.Dictionary<string, string>();
		parameter.Add("level",DIContainer.GetMatchService().LevelName);
		
		DIContainer.GetAnalyticsWrapper().LogFlurryEvent("revive_used", parameter);

		var defineString = "itemName|revive,level|" + DIContainer.GetMatchService().LevelName;
		DIContainer.GetHSAnalyticsWrapper().OnUseDefineEvent(HSAnalyticEvent.EVENT_USE_PROP, defineString);
	}

	/// <summary>
	/// Needs a Health component on the same object. With m_protectionTime of 3, invincibility ends
	/// 3 seconds later, unless the coroutine is stopped before then.
	/// </summary>
	private IEnumerator Protect()
	{
		Health hp = this.GetComponent<Health>();
		hp.IsInvincible = true;
		yield return new WaitForSeconds(m_protectionTime);
		hp.IsInvincible = false;
	}
}
