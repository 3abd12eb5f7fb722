/*
 * Finds a named overlay in the object registry and calls Show or Hide on its HideShowDisplay. Each
 * public method wraps SetOverlay with a fixed name, the same names MainMenuScene gives the
 * overlays it builds.
 */
using UnityEngine;

/// <summary>
/// Shows and hides the cash, badges and back overlays, found by name in the object registry.
/// </summary>
public static class BloodIncGUIUtil
{
    private static void SetOverlay(string name, bool show)
    {
        GameObject overlay = DIContainer.GetObjectRegestry().GetObjectAndCast<GameObject>(name);
        // A null lookup does nothing, so calls made before the overlays exist have no effect.
        if (overlay != null)
        {
            HideShowDisplay display = overlay.GetComponent<HideShowDisplay>();
            if (show)
            {
                display.Show();
            }
            else
            {
                display.Hide();
            }
        }
    }

    public static void StaticShowCash()
    {
        SetOverlay("GuiMenuCash", true);
    }

    public static void StaticHideCash()
    {
        SetOverlay("GuiMenuCash", false);
    }

    public static void StaticHideBadges()
    {
        SetOverlay("GuiMenuBadges", false);
    }

    public static void StaticShowBack()
    {
        SetOverlay("GuiMenuBack", true);
    }

    public static void StaticHideBack()
    {
        SetOverlay("GuiMenuBack", false);
    }
}
