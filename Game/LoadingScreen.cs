/// <summary>
/// Loads the menu system and opens a menu in it.
/// </summary>
public class LoadingScreen
{
    /// <summary>
    /// The level that holds the menus.
    /// </summary>
    public const string MenuSystem = "GameStart";

    public void LoadToMenu(string menu)
    {
        DIContainer.GetMenuManager().SetTargetMenu(menu);
        DIContainer.GetSystemLoader().LoadToSystem(MenuSystem);
    }
}
