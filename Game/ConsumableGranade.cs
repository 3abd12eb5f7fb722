/*
 * Grenade consumable. It can be used only when the AttackBase on the same object reports Fire from
 * its probe. Using it triggers that attack and sends two analytics events tagged with the current
 * level name.
 */
using UnityEngine;

public class ConsumableGranade : ConsumableItem
{
	/// <summary>
	/// Inventory id that the base class counts and spends for this consumable.
	/// </summary>
	public static int ItemId = 124;

	public override int GetItemId ()
	{
		return ConsumableGranade.ItemId;
	}

	public override ConsumableType Type
	{
		get
		{
			return ConsumableType.Grenade;
		}
	}

	protected override bool CanUse()
	{
		if(this.GetComponent<AttackBase>().ProbeAttack() == FireResault.Fire)
		{
			return true;
		}
		else 
		{
			return false;
		}
	}
	
	protected override void Execute ()
	{
		this.GetComponent<AttackBase>().Attack();
		var parameter = new System.Collections.Generic.Dictionary<string, string>();
		parameter.Add("level",DIContainer.GetMatchService().LevelName);
		
		DIContainer.GetAnalyticsWrapper().LogFlurryEvent("granade_used", parameter);


		var defineString = "itemName|granade,level|" + DIContainer.GetMatchService().LevelName;
		DIContainer.GetHSAnalyticsWrapper().OnUseDefineEvent(HSAnalyticEvent.EVENT_USE_PROP, defineString);
	}
}
