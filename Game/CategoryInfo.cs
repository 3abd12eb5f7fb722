/*
 * Holds one category row read from the database and exposes its columns through read-only
 * properties. SetData fills every field from a positional object array, so the column order is
 * fixed: id, asset info, sort position, equip item id, display type, name id, then target item id.
 */
using UnityEngine;
using System;

public class CategoryInfo : IDatabaseElement {
	// members
	private long m_categoryId;
	private string [] m_assetInfo;
	private int m_sortPosition;
	private int m_equipItemId;
	private int m_displayType;
	private string m_nameId;
	private long m_targetItemId;
	
	// constructor
	public CategoryInfo() {}
	
	#region setter and getter
	public long CategoryId
	{
		get 
		{
			return m_categoryId;
		}
	}
	
	public string[] AssetInfo
	{
		get 
		{
			return m_assetInfo;
		}
	}
	
	public int SortPosition
	{
		get 
		{
			return m_sortPosition;
		}
	}
	
	public int EquipItemId
	{
		get 
		{
			return m_equipItemId;
		}
	}
	
	public int DisplayType
	{
		get 
		{
			return m_displayType;
		}
	}
	
	public string NameId
	{
		get 
		{
			return m_nameId;
		}
	}
	
	public long TargetItemId
	{
		get 
		{
			return m_targetItemId;
		}
	}
	#endregion
	
	//setter
	public void SetData(object [] data)
	{
		m_categoryId 	= Convert.ToInt64(data[0]);
		// Asset info is stored as one semicolon-separated string, so "a;b" becomes {"a", "b"}. A
		// null or empty column gives a one-element array holding an empty string.
		m_assetInfo		= Convert.ToString(data[1]).Split(new char [] {';'});
		m_sortPosition	= Convert.ToInt32(data[2]);
		m_equipItemId	= Convert.ToInt32(data[3]);
		m_displayType	= Convert.ToInt32(data[4]);
		m_nameId		= Convert.ToString(data[5]);
		m_targetItemId  = Convert.ToInt64(data[6]);
	}
}
