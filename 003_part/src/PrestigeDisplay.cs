using UnityEngine;

/// <summary>
/// One rank of the ranks list.
/// </summary>
public class PrestigeDisplay : MonoBehaviour
{
    public void SetData(Prestige rank)
    {
        throw new System.NotImplementedException();
    }
}
