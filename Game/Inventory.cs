/*
 * Keeps the player's item counts as a serialized list of OwnedItem entries, plus a dictionary
 * index by item id, and bumps a version counter on changes. Every lookup goes through Lookup,
 * which rebuilds the index whenever it is missing or its size differs from the list. Adding items,
 * or raising a count through EnshureCount, also updates the profile's progress trackers, which may
 * query the item database to count owned items per target.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

[DataContract]
public class Inventory
{
	[DataMember(Name = "l")]
	private List<OwnedItem> m_itemStorrage = new List<OwnedItem>();
	/// <summary>
	/// Not a data member, so it is not serialized; Lookup builds it lazily.
	/// </summary>
	private Dictionary<int, OwnedItem> m_itemLookup = null;
	/// <summary>
	/// Not a data member, so the version is not saved with the list.
	/// </summary>
	private ulong m_version = 1;

	public ulong Version
	{
		get
		{
			return m_version;
		}
		set
		{
			m_version = value;
		}
	}

	[DataContract]
	public class OwnedItem
	{
		[DataMember(Name = "id")]
		public int m_itemId = 0;
		[DataMember(Name = "c")]
		public int m_count = 0;

		/// <summary>
		/// Back-reference set by CreateItem and RebuildLookup. The Count setter dereferences it, so
		/// setting Count on an entry that neither has touched throws.
		/// </summary>
		public Inventory m_inventroy = null;

		public OwnedItem()
		{

		}

		public int ItemId
		{
			get
			{
				return m_itemId;
			}
		}

		public int Count
		{
			get
			{
				return m_count;
			}

			set
			{
				m_inventroy.m_version ++;
				this.m_count = value;
			}
		}


	}

	/// <summary>
	/// Rebuilds the index from the list and points each entry back at this inventory.
	/// Dictionary.Add throws if two stored entries share an item id.
	/// </summary>
	private void RebuildLookup()
	{
		if(m_itemLookup == null)
		{
			m_itemLookup = new Dictionary<int, OwnedItem>(m_itemStorrage.Count);
		}
		else
		{
			m_itemLookup.Clear();
		}

		foreach(var item in m_itemStorrage)
		{
			m_itemLookup.Add(item.m_itemId, item);
			item.m_inventroy = this;
		}
	}
	private OwnedItem CreateItem(int id)
	{
		OwnedItem item = new OwnedItem();
		item.m_itemId = id;
		item.m_inventroy = this;
		m_itemLookup.Add(id, item);
		m_itemStorrage.Add(item);
		return item;
	}
	/// <summary>
	/// Returns the entry for id. When create is true and none exists, it makes an empty one with
	/// count 0; otherwise it returns null.
	/// </summary>
	private OwnedItem Lookup(int id, bool create)
	{
		// A null index, as after loading, or a size mismatch with the list triggers a rebuild. For
		// example, 3 loaded entries against an empty index cause one.
		if(m_itemLookup == null || m_itemLookup.Count != m_itemStorrage.Count)
		{
			RebuildLookup();
		}
		OwnedItem item = null;
		if(m_itemLookup.TryGetValue(id, out item))
		{
			return item;
		}
		else if(create)
		{
			return CreateItem(id);
		}else{
			return null;
		}
	}

	/// <summary>
	/// Removes the entry from both the list and the index, so their sizes stay equal and Lookup
	/// does not rebuild.
	/// </summary>
	private void CleanItem(OwnedItem item)
	{
		m_version++;
		m_itemStorrage.Remove(item);
		m_itemLookup.Remove(item.m_itemId);
	}


	/// <summary>
	/// The tracker receives the new total, not the amount added: adding 5 to a count of 3 reports
	/// 8.
	/// </summary>
	public void AddItem(int id, int count)
	{
		m_version ++;
		OwnedItem item = Lookup(id, true);
		item.m_count += count;
		UpdateTracker(item);
	}

	/// <summary>
	/// Chooses the tracker update by the item's target. Currency targets report the total count.
	/// The SINGLE_ targets report per-item earnings and recount the distinct owned entries of that
	/// target. A generic arena key whose TargetExt starts with "Arena" adds one unlocked room.
	/// </summary>
	private void UpdateTracker(OwnedItem item)
	{		
		var hackStore = false;
		var itemTarget = ItemDB.GetItemTarget(item.m_itemId);
		switch(itemTarget)
		{
		case ItemTarget.SOFT_CURRENCY:
			DIContainer.GetProfileMgr().CurrentProfile.GetTracker().TrackValue(PlayerSaveValueType.TotalCoinsEarned, item.m_count);
			break;
		case ItemTarget.HARD_CURRENCY:
			DIContainer.GetProfileMgr().CurrentProfile.GetTracker().TrackValue(PlayerSaveValueType.TotalGemsEarned, item.m_count);
			break;
		case ItemTarget.SINGLE_PLAYER:
		case ItemTarget.SINGLE_FURNITURE:
		case ItemTarget.SINGLE_CLOTH:
		case ItemTarget.SINGLE_ROOM:
		case ItemTarget.SINGLE_WALL:
		case ItemTarget.SINGLE_FLOOR:
		case ItemTarget.SINGLE_MELEE_WEAPON:
		case ItemTarget.SINGLE_RANGED_WEAPON:
			hackStore = true; //use ItemStore not Recource store for hack sum to be tracable!
			break;
		case ItemTarget.WEAPONKEY:
			Item itm = DIContainer.GetItemDb().GetItem(item.m_itemId);
			if(itm.Type == ItemType.ARENA_KEY_GENERIC && itm.TargetExt.StartsWith("Arena"))
			{
				DIContainer.GetProfileMgr().CurrentProfile.GetTracker().TrackValue(PlayerSaveValueType.TotalRoomsUnlocked, 1f);
			}
			break;
		}
		if(hackStore)
		{
			PlayerSave prof = DIContainer.GetProfileMgr().CurrentProfile;
			prof.GetItemTracker(item.m_itemId, true).TrackValue(PlayerSaveValueType.ItemsEarned, item.m_count);
			
			IDatabaseService db = DIContainer.GetDatabaseService();
			ItemDB idb = DIContainer.GetItemDb();
			if(db != null && idb != null)
			{
				Item trItem = idb.GetItem(item.m_itemId);
				WeaponType wt = ItemDB.GetWeaponType(itemTarget);
				int uniqeInTarget = 0;
				// Counts every item of the same target whose type is not ITEM and that the
				// inventory holds at least once. For example, owning 2 of 4 such skins gives 2.
				String sql = "SELECT * FROM Items WHERE Type != '" + ((int)ItemType.ITEM) + "' AND Target = '" + ((int)itemTarget) + "'";
				foreach(Item itmInGroup in db.ExecuteQuery<Item>(sql))
				{
					if(HasItem((int)itmInGroup.ItemId, 1))
					{
						uniqeInTarget ++;
					}
				}
				
				// The distinct count goes to the melee or ranged total according to the weapon
				// type. The matching skin total also receives item.m_count when the item's type is
				// not ITEM.
				if(wt == WeaponType.Melee)
				{
					prof.GetTracker().TrackValue(PlayerSaveValueType.TotalMeleeUnlocked, uniqeInTarget);
					if(trItem.Type != ItemType.ITEM)
					{
						prof.GetTracker().TrackValue(PlayerSaveValueType.TotalMeleeSkinsUnlocked, item.m_count);
					}
				}
				if(wt == WeaponType.Ranged)
				{
					prof.GetTracker().TrackValue(PlayerSaveValueType.TotalRangedUnlocked, uniqeInTarget);
					if(trItem.Type != ItemType.ITEM)
					{
						prof.GetTracker().TrackValue(PlayerSaveValueType.TotalRangedSkinsUnlocked, item.m_count);
					}
				}
			}
		}
	}

	/// <summary>
	/// Removes count units and does not touch the trackers. Removing a positive count of an id with
	/// no entry creates an entry, drives its count negative, and then deletes it at once.
	/// </summary>
	public void RemoveItem(int id, int count)
	{
		m_version ++;
		// An entry that drops to zero or below is deleted.
		OwnedItem item = Lookup(id, true);
		item.m_count -= count;
		if(item.m_count <= 0)
		{
			CleanItem(item);
		}
	}

	/// <summary>
	/// An id with no entry counts as not held, so HasItem(id, 0) is false for it.
	/// </summary>
	public bool HasItem(int id, int count)
	{
		OwnedItem item = Lookup(id, false);
		if(item == null)
		{
			return false;
		}
		return item.m_count >= count;
	}


	public int ItemCount(int id)
	{
		OwnedItem item = Lookup(id, false);
		if(item == null)
		{
			return 0;
		}
		return item.m_count;
	}

	/// <summary>
	/// Raises a count to at least the given value and never lowers it: a count of 2 with a target
	/// of 5 becomes 5, while 7 stays 7. An entry is created even when no raise happens.
	/// </summary>
	public void EnshureCount(int id, int count, bool ignoreTracker = false)
	{
		OwnedItem item = Lookup(id, true);
		if(item.m_count < count)
		{
			m_version ++;
			item.m_count = count;
			if(!ignoreTracker)
			{
				UpdateTracker(item);
			}
		}
	}

	/// <summary>
	/// Yields the live entries. Changing the inventory during the enumeration makes the list
	/// enumerator throw.
	/// </summary>
	public IEnumerable<OwnedItem> List()
	{
		foreach(var item in m_itemStorrage)
		{
			yield return item;
		}
	}
}
