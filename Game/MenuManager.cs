using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Knows the loaded menus and which one is shown. Menus register themselves as they start; the start
/// menu, or the target menu set before a load, is shown and the others are hidden.
/// </summary>
public class MenuManager
{
    private readonly Dictionary<string, Menu> m_menus = new Dictionary<string, Menu>();
    private Menu m_active;
    private Menu m_background;
    private string m_targetMenu;

    public void RegisterMenu(Menu menu)
    {
        m_menus[menu.name] = menu;
        if (menu.IsBackground)
        {
            m_background = menu;
            ShowBackground(m_active);
        }
        else if (menu.name == m_targetMenu || (menu.IsStartMenu && string.IsNullOrEmpty(m_targetMenu)))
        {
            m_targetMenu = null;
            ActiveMenu = menu.name;
        }
        else if (menu != m_active)
        {
            menu.gameObject.SetActiveRecursively(false);
        }
    }

    public void UnRegisterMenu(Menu menu)
    {
        if (m_menus.ContainsKey(menu.name) && m_menus[menu.name] == menu)
        {
            m_menus.Remove(menu.name);
        }
        if (m_active == menu)
        {
            m_active = null;
        }
        if (m_background == menu)
        {
            m_background = null;
        }
    }

    /// <summary>
    /// The shown menu. Setting it hides the shown menu, then shows the new one.
    /// </summary>
    public string ActiveMenu
    {
        get { return m_active != null ? m_active.name : null; }
        set
        {
            Menu next;
            if (!m_menus.TryGetValue(value, out next))
            {
                Debug.LogError("Unknown menu " + value);
                return;
            }
            Menu previous = m_active;
            m_active = next;
            if (previous != null && previous != next && previous.gameObject.activeSelf)
            {
                previous.Hide(delegate { ShowMenu(next); });
            }
            else
            {
                ShowMenu(next);
            }
        }
    }

    private void ShowMenu(Menu menu)
    {
        if (m_active != menu)
        {
            return;
        }
        ShowBackground(menu);
        menu.Show();
    }

    /// <summary>
    /// Shows the background menu when the menu requires it, else hides it.
    /// </summary>
    private void ShowBackground(Menu menu)
    {
        if (m_background == null)
        {
            return;
        }
        bool show = menu != null && menu.RequireBackground;
        Background background = m_background.GetComponent<Background>();
        if (background != null)
        {
            background.UseAnim = show && menu.RequireBackgroundAnim;
            background.SetVisible(show);
        }
        else
        {
            m_background.gameObject.SetActiveRecursively(show);
        }
    }

    public void NavigateBack()
    {
        if (m_active != null && !string.IsNullOrEmpty(m_active.BackMenu))
        {
            ActiveMenu = m_active.BackMenu;
        }
    }

    /// <summary>
    /// The menu to show once the next loaded menus register, in place of the start menu.
    /// </summary>
    public void SetTargetMenu(string menu)
    {
        m_targetMenu = menu;
    }
}
