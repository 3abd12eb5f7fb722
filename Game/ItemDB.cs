/*
 * Looks up Item rows by id, store identifier, category, or category plus sort position. Each
 * lookup builds a SQL string and runs it through the database service from DIContainer. Static
 * helpers translate between ItemTarget values, item ids and weapon types. The standard swords and
 * rifles are resolved from fixed tables, while every other target goes through GetItem.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ItemDB
{
    /// <summary>
    /// Ids of zero or below return null without a query, as does a missing database service.
    /// Exactly one matching row yields the item; zero or several rows log an error and return null.
    /// </summary>
    public Item GetItem(long itemId)
    {
        if (itemId <= 0)
        {
            return null;
        }

        String query = "SELECT * FROM Items WHERE ItemId=" + itemId;
        IDatabaseService dbservice = DIContainer.GetDatabaseService();

        if (dbservice == null)
        {
            Debug.LogWarning("Item DB befor db init. ItemId = '" + itemId + "'");
            return null;
        }

        List<Item> result = dbservice.ExecuteQuery<Item>(query);

        if (result.Count == 1)
        {
            return result[0];
        }

        Debug.LogError("Cannot load Item " + itemId + " !");
        return null;
    }
	
	public Item GetItemByStoreIdent(String storeIdent)
    {                    
        // Single quotes are doubled so the identifier stays inside the SQL literal, and a null
        // identifier is queried as an empty string. The result follows the same one-row rule as
        // GetItem.
        String query = "SELECT * FROM Items WHERE StoreIdent='" + (storeIdent ?? String.Empty).Replace("'", "''") + "'";
        IDatabaseService dbservice = DIContainer.GetDatabaseService();

        if (dbservice == null)
        {
            Debug.LogWarning("Item DB befor db init. StoreIdent = '" + storeIdent + "'");
            return null;
        }

        List<Item> result = dbservice.ExecuteQuery<Item>(query);

        if (result.Count == 1)
        {
            return result[0];
        }

        Debug.LogError("Cannot load Item " + storeIdent + " !");
        return null;
    }
	
	/// <summary>
	/// Returns every matching row with no count check, so an empty category gives an empty list;
	/// null means only that the service is missing.
	/// </summary>
	public List<Item> GetItemByCategory(int category)
    {                    
        String query = "SELECT * FROM Items WHERE CategoryId='" + category + "'";
        IDatabaseService dbservice = DIContainer.GetDatabaseService();

        if (dbservice == null)
        {
            Debug.LogWarning("Item DB befor db init. CategoryId = '" + category + "'");
            return null;
        }

        return dbservice.ExecuteQuery<Item>(query);
    }

    /// <summary>
    /// Same as GetItemByCategory with an extra SortPosition filter; any number of rows may come
    /// back.
    /// </summary>
    public List<Item> GetItemByCategoryAndSortPosition(int category, int sortPosition)
    {
        String query = "SELECT * FROM Items WHERE CategoryId='" + category + "' AND SortPosition='" + sortPosition + "'";
        IDatabaseService dbservice = DIContainer.GetDatabaseService();

        if (dbservice == null)
        {
            Debug.LogWarning("Item DB befor db init. CategoryId = '" + category + "' AND SortPosition='" + sortPosition + "'");
            return null;
        }

        return dbservice.ExecuteQuery<Item>(query);
    }

    #region Static Helper Methods

    /// <summary>
    /// Fixed table from target to item id, e.g. RifleB gives 10 and ShieldA gives 197; every other
    /// target falls back to 3.
    /// </summary>
    public static int GetItemId(ItemTarget target)
    {
        switch (target)
        {
            case ItemTarget.SwordA: return 5;
            case ItemTarget.SwordB: return 6;
            case ItemTarget.SwordC: return 7;
            case ItemTarget.SwordD: return 8;
            case ItemTarget.RifleA: return 9;
            case ItemTarget.RifleB: return 10;
            case ItemTarget.RifleC: return 11;
            case ItemTarget.RifleD: return 12;
            case ItemTarget.ShieldA: return 197;
            case ItemTarget.ShieldB: return 198;
            case ItemTarget.ShieldC: return 199;
        }

        return 3;
    }

    /// <summary>
    /// Ids 5 to 12 map straight back to the swords and rifles, e.g. 9 gives RifleA. Shield ids and
    /// any other id go through the database instead.
    /// </summary>
    public static ItemTarget GetItemTarget(long itemId)
    {
        //
        // Standard Weapons
        //
        switch (itemId)
        {
            case 5: return ItemTarget.SwordA;
            case 6: return ItemTarget.SwordB;
            case 7: return ItemTarget.SwordC;
            case 8: return ItemTarget.SwordD;
            case 9: return ItemTarget.RifleA;
            case 10: return ItemTarget.RifleB;
            case 11: return ItemTarget.RifleC;
            case 12: return ItemTarget.RifleD;
        }

        //
        // Others
        //
        ItemDB db = DIContainer.GetItemDb();
        // Any id that is missing from the database, or that cannot be loaded, ends as NoItem.
        if (db != null)
        {
            Item item = db.GetItem(itemId);
            if (item != null)
            {
                return item.Target;
            }
        }

        return ItemTarget.NoItem;
    }

    /// <summary>
    /// Swords are melee, rifles ranged and shields heavy; every other target, including NoItem, is
    /// NoWeapon.
    /// </summary>
    public static WeaponType GetWeaponType(ItemTarget target)
    {
        switch(target)
        {
            case ItemTarget.SwordA:
            case ItemTarget.SwordB:
            case ItemTarget.SwordC:
            case ItemTarget.SwordD: return WeaponType.Melee;

            case ItemTarget.RifleA:
            case ItemTarget.RifleB:
            case ItemTarget.RifleC:
            case ItemTarget.RifleD: return WeaponType.Ranged;
            case ItemTarget.ShieldA :
            case ItemTarget.ShieldB :
            case ItemTarget.ShieldC: return WeaponType.Heavy;
                
        }

        return WeaponType.NoWeapon;
    }

    #endregion

}
