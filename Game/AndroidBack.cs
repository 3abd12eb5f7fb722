/*
 * Handles the back key for the game screen. When the menu is open, a key release navigates back;
 * otherwise it toggles pause while a match is running. It does nothing while the shared lock is
 * set.
 */
using UnityEngine;

public class AndroidBack : MonoBehaviour
{
    [SerializeField]
    private HideShowDisplay m_hideShow;
    [SerializeField]
    private GameObject m_target;
    /// <summary>
    /// Static, so it is shared by every instance; while true, Update returns before reading input.
    /// </summary>
    public static bool m_lock = false;

    void Update()
    {
        if (m_lock)
        {
            return;
        }

        // GetKeyUp is true only on the frame of release, so one press acts once; with no
        // m_hideShow assigned the key is ignored.
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            if (m_hideShow != null)
            {
                if (m_hideShow.m_open)
                {
                    DIContainer.GetMenuManager().NavigateBack();
                }
                else
                {
                    // Only pause if game is runnning
                    if (DIContainer.GetMatchService().State == MatchState.StartUp)
                    {
                        return;
                    }
                    else if (DIContainer.GetMatchService().State == MatchState.Running)
                    {
                        // An unpaused match opens the pause menu, while a paused one hides the
                        // cash display and returns to the game menu.
                        if (!DIContainer.GetMatchService().IsPaused())
                        {
                            DIContainer.GetMenuManager().ActiveMenu = "Menu_GamePaused";
                        }
                        else
                        {
                            DIContainer.GetShowCash().Hide();
                            DIContainer.GetMenuManager().ActiveMenu = "Menu_Game";
                        }
                    }

                }
            }
        }
    }
}
