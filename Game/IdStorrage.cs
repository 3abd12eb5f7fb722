/*
 * Serializable set of int ids, stored as a list under the data member name "l". EnshureId adds an
 * id only when it is absent, so ids added through it never repeat. ClearId removes an id if
 * present.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Runtime.Serialization;

[DataContract]
public class IdStorrage 
{
	[DataMember(Name = "l")]
	private List<int> m_ids = new List<int>();

	public IdStorrage ()
	{
	}

	public bool HasId(int id)
	{
		return m_ids.Contains(id);
	}

	public void EnshureId(int id)
	{
		Debug.Log("IdStorrage.EnshureId " + id);
		if(!m_ids.Contains(id))
		{
			m_ids.Add(id);
			Debug.Log("IdStorrage.Count " + m_ids.Count);
		}
	}

	public void ClearId(int id)
	{
		if(m_ids.Contains(id))
		{
			m_ids.Remove(id);
		}
	}
}
