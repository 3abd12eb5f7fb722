/*
 * Base class for consumables. Each instance registers with the consumable service on Start. TryUse
 * checks CanUse, then, if the current profile holds at least one item, runs Execute, removes one
 * item and saves the profile. Subclasses supply the item id, type, readiness check and effect.
 */
using UnityEngine;

public class ConsumableItem : MonoBehaviour
{
	/// <summary>
	/// Counts refill prompts. It rises to at most 1, when the item is missing.
	/// </summary>
	private int m_refillShowenCount = 0;
	// Use this for initialization
	protected virtual void Start ()
	{
		DIContainer.GetConsumableService().AddItemType(this);
	}

	public virtual int GetItemId ()
	{
		// each derived class should overwrite this to identify the item
		return 0;
	}

	public int GetCount ()
	{ 
		return DIContainer.GetProfileMgr().CurrentProfile.Inventory.ItemCount(this.GetItemId());
	}

	public virtual ConsumableType Type
	{
		get
		{
			return ConsumableType.Grenade;
		}
	}

	/// <summary>
	/// Execute runs before the item is removed, so an exception thrown in Execute leaves the count
	/// unchanged and the profile unsaved.
	/// </summary>
	public void TryUse()
	{
		if(!CanUse())
		{
			Debug.Log("Can Use " + Type.ToString() + " Consuable not ready");
			return;
		}

		Inventory store = DIContainer.GetProfileMgr().CurrentProfile.Inventory;
		var item = this.GetItemId();
		if(store.HasItem(item, 1))
		{
			Debug.Log(this.ToString() + " has " + item);
			this.Execute();
			store.RemoveItem(item, 1);

			DIContainer.GetProfileMgr().SaveCurrentProfile();
		}
		else if(m_refillShowenCount < 1)
		{
			m_refillShowenCount ++;
		}
		Debug.Log(this.ToString() + " no " + item);
	}

	protected virtual bool CanUse()
	{
		return true;
	}
	
	protected virtual void Execute ()
	{

	}
}
