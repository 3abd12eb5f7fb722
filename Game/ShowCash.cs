using UnityEngine;

/// <summary>
/// The cash display of the pause menu, showing the profile's cash.
/// </summary>
public class ShowCash : MonoBehaviour
{
    [SerializeField]
    private UILabel m_cash;

    void Awake()
    {
        DIContainer.SetShowCash(this);
    }

    public void Show()
    {
        gameObject.SetActiveRecursively(true);
        if (m_cash != null)
        {
            m_cash.text = DIContainer.GetProfileMgr().CurrentProfile.ChashIngame.ToString();
        }
    }

    public void Hide()
    {
        gameObject.SetActiveRecursively(false);
    }
}
