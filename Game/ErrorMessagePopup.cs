using UnityEngine;

/// <summary>
/// Shows a message with one button. The button sends OnClose, which hides the popup and then calls
/// the callback when one was given.
/// </summary>
public class ErrorMessagePopup : MonoBehaviour
{
    [SerializeField]
    private UILabel m_caption;
    [SerializeField]
    private UILabel m_text;
    [SerializeField]
    private UILabel m_button;

    private SimpleDelegate m_callback;

    void Awake()
    {
        DIContainer.SetErrorMessagePopup(this);
    }

    void Start()
    {
        gameObject.SetActiveRecursively(false);
    }

    public void ShowErrorPopup(string caption, string text, string button, SimpleDelegate callback)
    {
        m_callback = callback;
        gameObject.SetActiveRecursively(true);
        m_caption.text = caption;
        m_text.text = text;
        m_button.text = button;
    }

    void OnClose()
    {
        gameObject.SetActiveRecursively(false);
        SimpleDelegate callback = m_callback;
        m_callback = null;
        if (callback != null)
        {
            callback();
        }
    }
}
