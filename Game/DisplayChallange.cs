using ChBgLib.Text;
using UnityEngine;

/// <summary>
/// Shows one challenge of an arena: its name, what it asks and how far the player is. A met
/// challenge is awarded once, which counts towards the arena's next rank.
/// </summary>
public class DisplayChallange : MonoBehaviour
{
    [SerializeField]
    private UILabel m_name;
    [SerializeField]
    private UILabel m_description;
    [SerializeField]
    private UILabel m_progress;
    [SerializeField]
    private GameObject m_done;
    [SerializeField]
    private Animation m_anim;
    [SerializeField]
    private string m_awardAnim;

    private ChallangeService.Challange m_challange;
    private int m_arena;

    public void SetData(ChallangeService.Challange challange, int arena)
    {
        m_challange = challange;
        m_arena = arena;
        ChallangeService.ChallangeRow row = challange.Row;
        m_name.text = LocaHelper.Tr(row.m_nameId);
        m_description.text = LocaHelper.Tr(row.m_descriptionId);
        float value = DIContainer.GetProfileMgr().CurrentProfile.GetTracker().GetTrack(row.m_trackId).Value - challange.m_startValue;
        m_progress.text = System.Math.Min(value, row.m_targetValue) + " / " + row.m_targetValue;
        m_done.SetActiveRecursively(challange.m_awarded);
    }

    public bool IsSuccess()
    {
        if (m_challange == null)
        {
            return false;
        }
        DIContainer.GetChallangeService(m_arena).Check();
        return m_challange.m_met;
    }

    /// <summary>
    /// Awards the challenge if it is met and not yet awarded; true while it stands awarded.
    /// </summary>
    public bool TryAvard(bool skip)
    {
        if (!IsSuccess())
        {
            return false;
        }
        if (!m_challange.m_awarded)
        {
            m_challange.m_awarded = true;
            DIContainer.GetProfileMgr().CurrentProfile.AwardChallange(m_arena);
            m_done.SetActiveRecursively(true);
            if (!skip && m_anim != null)
            {
                m_anim.Play(m_awardAnim);
            }
        }
        return true;
    }
}
