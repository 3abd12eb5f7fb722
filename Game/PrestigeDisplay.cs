using ChBgLib.Text;
using UnityEngine;

/// <summary>
/// One rank of the ranks list, marked when the player's prestige has reached it.
/// </summary>
public class PrestigeDisplay : MonoBehaviour
{
    [SerializeField]
    private UILabel m_name;
    [SerializeField]
    private UILabel m_level;
    [SerializeField]
    private GameObject m_reached;

    public void SetData(Prestige rank)
    {
        m_name.text = LocaHelper.Tr(rank.NameId);
        m_level.text = LocaHelper.Tr("Prestige_Level") + " " + rank.Level;
        m_reached.SetActiveRecursively(DIContainer.GetProfileMgr().CurrentProfile.Prestige >= rank.PrestigeRequired);
    }
}
