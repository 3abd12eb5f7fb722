using ChBgLib.Text;
using UnityEngine;

/// <summary>
/// Shows a story dialog step by step; the texts are "mr_txt_dialog_" + the dialog's name + "_step" +
/// the step. A click moves to the next step; after the last one the dialog calls back.
/// </summary>
public class DialogDisplay : MonoBehaviour
{
    [SerializeField]
    private UILabel m_text;

    private SimpleDelegate m_callback;
    private string m_dialogName;
    private bool m_hideOnEnd;
    private int m_step;

    void Awake()
    {
        DIContainer.SetDialogDisplay(this);
    }

    void Start()
    {
        if (m_callback == null)
        {
            gameObject.SetActiveRecursively(false);
        }
    }

    public void ShowBeginDialog(SimpleDelegate callback, string dialogName, bool hideOnEnd)
    {
        m_callback = callback;
        m_dialogName = dialogName.ToLower();
        m_hideOnEnd = hideOnEnd;
        m_step = 0;
        gameObject.SetActiveRecursively(true);
        NextStep();
    }

    void OnClick()
    {
        NextStep();
    }

    private void NextStep()
    {
        m_step++;
        string key = "mr_txt_dialog_" + m_dialogName + "_step" + m_step;
        string text = LocaHelper.Tr(key, null);
        if (text != null)
        {
            m_text.text = text;
            return;
        }
        if (m_hideOnEnd)
        {
            gameObject.SetActiveRecursively(false);
        }
        SimpleDelegate callback = m_callback;
        m_callback = null;
        if (callback != null)
        {
            callback();
        }
    }
}
