/*
 * Reads shop entries from the ShopItems table, each linking an old item and category to a new
 * category, subcategory and sort value. ShopItem copies six row values by position. ShopItemDB's
 * static methods query by id, by new category, or by new category and subcategory, sorting lists
 * by Sorting. GetMaxSubForNewCategory scans a category for its highest subcategory. Every method
 * returns null, or -1, when the database service from DIContainer is missing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ShopItem : IDatabaseElement
{
    private long m_ShopItemId, m_OldItemId, m_OldCategoryId, m_NewCategoryId, m_Sorting, m_SubCategory;
    
    public ShopItem() { }

    /// <summary>
    /// Fills the fields straight from a row, as the parameterless constructor followed by SetData
    /// would.
    /// </summary>
    public ShopItem(object[] values)
    {
        SetData(values);
    }

    public long ShopItemId
    {
        get { return m_ShopItemId; }
    }
    public long OldItemId
    {
        get { return m_OldItemId; }
    }
    public long OldCategoryId
    {
        get { return m_OldCategoryId; }
    }
    public long NewCategoryId
    {
        get { return m_NewCategoryId; }
    }
    public long Sorting
    {
        get { return m_Sorting; }
    }
    public long SubCategory
    {
        get { return m_SubCategory; }
    }

    
    #region IDatabaseElement Members

    public void SetData(object[] data)
    {
        // i advances after each read, so the columns map in order 0 to 5; a row with fewer than
        // six values throws IndexOutOfRangeException.
        int i = 0;

        m_ShopItemId = Convert.ToInt64(data[i++]);
        m_OldItemId = Convert.ToInt64(data[i++]);
        m_OldCategoryId = Convert.ToInt64(data[i++]);
        m_NewCategoryId = Convert.ToInt64(data[i++]);
        m_Sorting = Convert.ToInt64(data[i++]);
        m_SubCategory = Convert.ToInt64(data[i++]);
    }

    #endregion
}

public class ShopItemDB
{
    public static ShopItem GetShopItem(long shopItemId)
    {
        if (shopItemId <= 0)
        {
            return null;
        }

        // The shop item id is matched against the ItemId column; exactly one row must match, as in
        // the other single lookups.
        String query = "SELECT * FROM ShopItems WHERE ItemId=" + shopItemId;
        IDatabaseService dbservice = DIContainer.GetDatabaseService();

        if (dbservice == null)
        {
            Debug.LogWarning("ShopItem DB befor db init. shopItemId = '" + shopItemId + "'");
            return null;
        }

        List<ShopItem> result = dbservice.ExecuteQuery<ShopItem>(query);

        if (result.Count == 1)
        {
            return result[0];
        }

        Debug.LogError("Cannot load ShopItem " + shopItemId + " !");
        return null;
    }

    /// <summary>
    /// Ids of zero or below return null. Rows are sorted ascending by Sorting, e.g. Sorting values
    /// 3, 1, 2 come back as 1, 2, 3. List.Sort is not stable, so entries with equal Sorting values
    /// have no fixed order.
    /// </summary>
    public static List<ShopItem> GetShopItemNewCategory(long categoryId)
    {
        if (categoryId <= 0)
        {
            return null;
        }

        String query = "SELECT * FROM ShopItems WHERE NewCategoryId=" + categoryId;
       
        IDatabaseService dbservice = DIContainer.GetDatabaseService();

        if (dbservice == null)
        {
            Debug.LogWarning("ShopItem DB befor db init. ItemId = '" + categoryId + "'");
            return null;
        }

        List<ShopItem> result = dbservice.ExecuteQuery<ShopItem>(query);

        if (result == null)
        {
            return null;
        }

        result.Sort(delegate(ShopItem si1, ShopItem si2)
        {
            return si1.Sorting.CompareTo(si2.Sorting);
        });

        return result;
    }

    /// <summary>
    /// Zero is allowed for both category and subcategory, unlike GetShopItemNewCategory; the result
    /// is sorted the same way.
    /// </summary>
    public static List<ShopItem> GetShopItemNewCategoryAndSub(long categoryId, long sub)
    {
        if (categoryId < 0 || sub < 0)
        {
            return null;
        }

        String query = "SELECT * FROM ShopItems WHERE NewCategoryId=" + categoryId + " AND SubCategory=" + sub;
        IDatabaseService dbservice = DIContainer.GetDatabaseService();

        if (dbservice == null)
        {
            Debug.LogWarning("ShopItem DB befor db init. categoryId = '" + categoryId + "'");
            return null;
        }

        List<ShopItem> result = dbservice.ExecuteQuery<ShopItem>(query);
        if (result == null)
        {
            return null;
        }

        result.Sort(delegate(ShopItem si1, ShopItem si2)
        {
            return si1.Sorting.CompareTo(si2.Sorting);
        });

        return result;
    }

    /// <summary>
    /// Returns the highest SubCategory in the category, e.g. rows with 0, 2 and 1 give 2. It
    /// returns -1 for a non-positive id, a missing service, a null result, or a category with no
    /// rows.
    /// </summary>
    public static int GetMaxSubForNewCategory(long categoryId)
    {
        if (categoryId <= 0)
        {
            return -1;
        }

        String query = "SELECT * FROM ShopItems WHERE NewCategoryId=" + categoryId;

        IDatabaseService dbservice = DIContainer.GetDatabaseService();

        if (dbservice == null)
        {
            Debug.LogWarning("ShopItem DB befor db init. categoryId = '" + categoryId + "'");
            return -1;
        }

        List<ShopItem> result = dbservice.ExecuteQuery<ShopItem>(query);
        int maxSub = -1;
        if (result == null)
        {
            return -1;
        }

        foreach (ShopItem shopItem in result)
        {
            if (shopItem.SubCategory > maxSub)
            {
                maxSub = (int)shopItem.SubCategory;
            }
        }

        Debug.LogError("Cannot load categoryId " + categoryId + " !");
        return maxSub;
    }
}
