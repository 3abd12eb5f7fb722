using UnityEngine;

/// <summary>
/// The cash display of the pause menu.
/// </summary>
public class ShowCash : MonoBehaviour
{
    public void Show()
    {
        throw new System.NotImplementedException();
    }

    public void Hide()
    {
        throw new System.NotImplementedException();
    }
}
