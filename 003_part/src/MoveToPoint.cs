using UnityEngine;

/// <summary>
/// Walks the character to a point.
/// </summary>
public class MoveToPoint : MonoBehaviour
{
    public void SetTarget(Vector3 target)
    {
        throw new System.NotImplementedException();
    }
}
