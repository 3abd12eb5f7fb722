/*
 * When the pause menu is shown, it asks the cash display to appear.
 */
using UnityEngine;

public class Menu_GamePaused : MonoBehaviour
{

    public void MenuShow()
    {
		DIContainer.GetShowCash().Show();
    }
}
