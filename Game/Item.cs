/*
 * Holds one row of the item table with its pricing, display and targeting columns, each exposed
 * through a read-only property. It is filled either by the array constructor or by SetData.
 * SetData reads fifteen columns strictly by position, so the query's column order must match the
 * field order.
 */
using System;


public class Item : IDatabaseElement
{
	private long m_ItemId;
	private ItemType m_Type;
	private ItemTarget m_Target;
	private int m_PriceIngame;
	private decimal m_PriceReal;
	private string m_StoreIdent;
	private string m_AssetInfo;
	private float m_Value;
	private int m_CategoryId;
	private int m_SortPosition;
	private string m_DescriptionId;
	private string m_NameId;
	private int m_Level;
	private int m_ProgressGroup;
	private string m_TargetExt;

	public Item()
	{
	
	}

	/// <summary>
	/// Same as default construction followed by SetData. values needs at least fifteen elements, or
	/// SetData throws IndexOutOfRangeException.
	/// </summary>
	public Item (object [] values)
	{
		this.SetData(values);
	}

	public long ItemId
	{
		get
		{
			return m_ItemId;	
		}
	}
	
	
	public ItemType Type
	{
		get
		{
			return m_Type;	
		}
	}
	
	public ItemTarget Target
	{
		get
		{
			return m_Target;	
		}
	}
	
	public int PriceIngame
	{
		get
		{
			return m_PriceIngame;	
		}
	}
	
	public decimal PriceReal
	{
		get
		{
			return m_PriceReal;
		}
	}
	
	public string StoreIdent
	{
		get
		{
			return m_StoreIdent;	
		}
	}
	
	public string AssetInfo
	{
		get
		{
			return m_AssetInfo;	
		}
	}
	
	public float Value
	{
		get
		{
			return m_Value;
		}
	}

	public int CategoryId
	{
		get
		{
			return m_CategoryId;
		}
	}

	public int SortPosition
	{
		get
		{
			return m_SortPosition;
		}
	}


	public string DescriptionId
	{
		get
		{
			return m_DescriptionId;	
		}
	}

	public string NameId
	{
		get
		{
			return m_NameId;	
		}
	}

	public int Level
	{
		get
		{
			return m_Level;	
		}
	}

	public int ProgressGroup
	{
		get
		{
			return m_ProgressGroup;	
		}
	}
	
	public string TargetExt
	{
		get
		{
			return m_TargetExt;
		}
	}

	public void SetData(object [] data)
	{
		int idx = 0;
		m_ItemId 				= System.Convert.ToInt64  (data[idx++]);
		// Type and target are stored as integers and cast to the enums without a range check, so
		// an unknown number becomes an unnamed enum value.
		m_Type					= (ItemType)System.Convert.ToInt32(data[idx++]);
		m_Target				= (ItemTarget)System.Convert.ToInt32(data[idx++]);
		m_PriceIngame			= System.Convert.ToInt32  (data[idx++]);
		// This is an unboxing cast, not a conversion, so the column must already hold a boxed
		// decimal. A boxed double or int here throws InvalidCastException.
		m_PriceReal				= (decimal)data[idx++];
		m_StoreIdent			= System.Convert.ToString (data[idx++]);
		m_AssetInfo				= System.Convert.ToString (data[idx++]);
		m_Value					= System.Convert.ToSingle (data[idx++]);
		m_CategoryId			= System.Convert.ToInt32  (data[idx++]);
		m_SortPosition			= System.Convert.ToInt32  (data[idx++]);
		m_DescriptionId			= System.Convert.ToString (data[idx++]);
		m_NameId				= System.Convert.ToString (data[idx++]);
		m_Level					= System.Convert.ToInt32  (data[idx++]);
		m_ProgressGroup			= System.Convert.ToInt32  (data[idx++]);
		m_TargetExt				= System.Convert.ToString (data[idx++]);
	}
}
