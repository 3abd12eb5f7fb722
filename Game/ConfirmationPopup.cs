using UnityEngine;

/// <summary>
/// Asks a yes or no question. Its buttons send OnYes or OnNo; the answer goes to the target's method
/// as the yes or no parameter, then the popup hides.
/// </summary>
public class ConfirmationPopup : MonoBehaviour
{
    [SerializeField]
    private UILabel m_title;
    [SerializeField]
    private UILabel m_text;
    [SerializeField]
    private UILabel m_yes;
    [SerializeField]
    private UILabel m_no;

    private MonoBehaviour m_target;
    private string m_method;
    private string m_yesParam;
    private string m_noParam;

    void Awake()
    {
        DIContainer.SetConfirmationPopup(this);
    }

    void Start()
    {
        gameObject.SetActiveRecursively(false);
    }

    public void SetCallbacks(MonoBehaviour target, string method, string yesParam, string noParam)
    {
        m_target = target;
        m_method = method;
        m_yesParam = yesParam;
        m_noParam = noParam;
    }

    public void ShowConfirmationPopup(string title, string text, string yes, string no)
    {
        gameObject.SetActiveRecursively(true);
        m_title.text = title;
        m_text.text = text;
        m_yes.text = yes;
        m_no.text = no;
    }

    void OnYes()
    {
        Answer(m_yesParam);
    }

    void OnNo()
    {
        Answer(m_noParam);
    }

    private void Answer(string param)
    {
        if (m_target != null)
        {
            m_target.SendMessage(m_method, param);
        }
        gameObject.SetActiveRecursively(false);
    }
}
