using UnityEngine;

/// <summary>
/// Walks an object along a path.
/// </summary>
public class MoveOnPath : MonoBehaviour
{
    public void SetPath(MovePath path)
    {
        throw new System.NotImplementedException();
    }
}
