// Stand-in for the spline drawing plug-in: it holds the path's points; nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

public class RageSpline : MonoBehaviour
{
    private readonly List<Vector3> m_points = new List<Vector3>();

    public void ClearPoints()
    {
        m_points.Clear();
    }

    public void AddPointWorldSpace(int index, Vector3 position, Vector3 tangent)
    {
        m_points.Insert(index, position);
    }

    public int GetPointCount()
    {
        return m_points.Count;
    }

    public void RefreshMesh()
    {
    }
}
