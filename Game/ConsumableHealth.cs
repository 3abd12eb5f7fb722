/*
 * Medkit consumable that heals the Health component on the same object by m_health. It can be used
 * only while health is below full. On use it plays a heal sound, applies the heal, adds one to the
 * profile's medkit counter, notifies the match service and logs analytics events.
 */
using UnityEngine;

public class ConsumableHealth : ConsumableItem 
{
	public static int ItemId = 123;

	[SerializeField]
	private float m_health;
	private Health m_healthComp = null;

	/// <summary>
	/// Caches the Health component after base registration. CanUse and Execute both dereference it,
	/// so the object needs a Health component.
	/// </summary>
	protected override void Start ()
	{
		base.Start ();

		m_healthComp = this.GetComponent<Health>();
	}

	public override int GetItemId ()
	{
		return ConsumableHealth.ItemId;
	}

	public override ConsumableType Type
	{
		get
		{
			return ConsumableType.Health;
		}
	}

	protected override void Execute ()
	{
		SoundManager.Instance.PlaySound("sfx_heal");
		m_healthComp.ApplyHeal(m_health, Vector3.zero);


		var parameter = new System.Collections.Generic.Dictionary<string, string>();
		parameter.Add("level",DIContainer.GetMatchService().LevelName);
		DIContainer.GetProfileMgr().CurrentProfile.GetTracker().TrackValue(PlayerSaveValueType.ConsumablesHPUsed, 1f);
		DIContainer.GetMatchService().VipHealth();

		DIContainer.GetAnalyticsWrapper().LogFlurryEvent("medkit_used", parameter);
		
		var defineString = "itemName|medkit,level|" + DIContainer.GetMatchService().LevelName;
		DIContainer.GetHSAnalyticsWrapper().OnUseDefineEvent(HSAnalyticEvent.EVENT_USE_PROP, defineString);
	}

	protected override bool CanUse()
	{
		// A HealthNormalized of 1 means full, so at full health TryUse returns before the
		// inventory is touched.
		return m_healthComp.HealthNormalized < 1f;
	}
}
