using UnityEngine;

/// <summary>
/// Shows the text of its key on the label beside it.
/// </summary>
public class LocaScript : MonoBehaviour
{
    [SerializeField]
    private string m_key;

    public static void RelocateAll()
    {
        throw new System.NotImplementedException();
    }
}
