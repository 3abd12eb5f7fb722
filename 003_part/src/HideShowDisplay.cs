using UnityEngine;

/// <summary>
/// An overlay that slides in and out.
/// </summary>
public class HideShowDisplay : MonoBehaviour
{
    public bool m_open;

    public void Show()
    {
        throw new System.NotImplementedException();
    }

    public void Hide()
    {
        throw new System.NotImplementedException();
    }
}
