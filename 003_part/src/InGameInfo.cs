using UnityEngine;

/// <summary>
/// The in-match info display.
/// </summary>
public class InGameInfo : MonoBehaviour
{
    public static InGameInfo instance;

    public void DoReset()
    {
        throw new System.NotImplementedException();
    }
}
