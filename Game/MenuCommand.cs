/*
 * Handles the OnClick message by dispatching on the serialized command type, with m_value as menu,
 * scene, system, message name or URL and m_parama used only as the SendMessage argument. The
 * static Locked flag blocks every button at once, and a disabled component ignores clicks too.
 * Services are fetched from DIContainer at click time, not cached.
 */
using UnityEngine;

/// <summary>
/// A button that carries out its menu command when clicked, unless it is disabled or all buttons
/// are locked.
/// </summary>
public class MenuCommand : MonoBehaviour
{
    [SerializeField]
    private MenuCommandType m_type;
    [SerializeField]
    private string m_value;
    [SerializeField]
    private string m_parama;

    /// <summary>
    /// While set, no command button reacts.
    /// </summary>
    public static bool Locked { get; set; }

    public string Value
    {
        get { return m_value; }
        set { m_value = value; }
    }

    public string Parama
    {
        get { return m_parama; }
        set { m_parama = value; }
    }

    void OnClick()
    {
        // Checked first, so a locked or disabled button never reaches any service.
        if (Locked || !enabled)
        {
            return;
        }
        switch (m_type)
        {
            case MenuCommandType.ChangeMenu:
                DIContainer.GetMenuManager().ActiveMenu = m_value;
                break;
            case MenuCommandType.Back:
                DIContainer.GetMenuManager().NavigateBack();
                break;
            case MenuCommandType.LoadScene:
                Application.LoadLevel(m_value);
                break;
            case MenuCommandType.ChangeSystem:
                DIContainer.GetSystemLoader().LoadToSystem(m_value);
                break;
            case MenuCommandType.SendMessage:
                // RequireReceiver makes Unity log an error when neither this object nor a parent
                // has a method of that name.
                SendMessageUpwards(m_value, m_parama, SendMessageOptions.RequireReceiver);
                break;
            case MenuCommandType.NextLevel:
                Item next = DIContainer.GetLevelService().GetNextLevel(DIContainer.GetMatchService().LevelName);
                // With no next level (null) the click does nothing.
                if (next != null)
                {
                    DIContainer.GetSystemLoader().LoadToSystem(next.TargetExt);
                }
                break;
            case MenuCommandType.Retry:
                DIContainer.GetSystemLoader().LoadToSystem(DIContainer.GetMatchService().LevelName);
                break;
            case MenuCommandType.LoadToMenu:
            // Both types share one loading-screen call, with m_value naming the menu.
            case MenuCommandType.ChangeToMap:
                DIContainer.GetSystemLoader().LoadingScreen.LoadToMenu(m_value);
                break;
            case MenuCommandType.OpenURL:
                Application.OpenURL(m_value);
                break;
            default:
                // Types without a case only log a warning.
                Debug.LogWarning("No native " + m_type + " on this device");
                break;
        }
    }
}
