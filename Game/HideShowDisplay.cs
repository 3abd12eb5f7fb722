using UnityEngine;

/// <summary>
/// An overlay (cash, badges, back button) that is shown or hidden; m_open tells which.
/// </summary>
public class HideShowDisplay : MonoBehaviour
{
    public bool m_open;

    /// <summary>
    /// An overlay that does not start open is hidden as the scene starts.
    /// </summary>
    void Start()
    {
        if (!m_open)
        {
            gameObject.SetActiveRecursively(false);
        }
    }

    public void Show()
    {
        m_open = true;
        gameObject.SetActiveRecursively(true);
    }

    public void Hide()
    {
        m_open = false;
        gameObject.SetActiveRecursively(false);
    }
}
