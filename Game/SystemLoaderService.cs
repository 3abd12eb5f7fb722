using UnityEngine;

/// <summary>
/// Loads a level or the menu system through the engine's level loading and tells when it is done.
/// Loading a game level gets the match ready for it, and loading the menu system ends it; the menu
/// shown after a load is the menu manager's target menu, else the start menu.
/// </summary>
public class SystemLoaderService
{
    public event SimpleDelegate LoadingDone;

    private readonly LoadingScreen m_loadingScreen = new LoadingScreen();
    private AsyncOperation m_loading;

    public bool IsLoading
    {
        get { return m_loading != null && !m_loading.isDone; }
    }

    public LoadingScreen LoadingScreen
    {
        get { return m_loadingScreen; }
    }

    public void LoadToSystem(string name)
    {
        Item level = DIContainer.GetLevelService().GetLevelByName(name);
        if (level != null)
        {
            DIContainer.GetMatchService().PrepareLevel(name, level.ProgressGroup == MenuLevel.ArenaProgressGroup ? GameMode.Challange : GameMode.Story);
        }
        else if (name == LoadingScreen.MenuSystem)
        {
            DIContainer.GetMatchService().EndMatch();
        }
        AsyncOperation loading = Application.LoadLevelAsync(name);
        m_loading = loading;
        loading.completed += delegate
        {
            if (LoadingDone != null)
            {
                LoadingDone();
            }
        };
    }
}
