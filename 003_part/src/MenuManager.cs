/// <summary>
/// Knows the loaded menus and which one is shown.
/// </summary>
public class MenuManager
{
    public void RegisterMenu(Menu menu)
    {
        throw new System.NotImplementedException();
    }

    public void UnRegisterMenu(Menu menu)
    {
        throw new System.NotImplementedException();
    }

    public string ActiveMenu
    {
        get { throw new System.NotImplementedException(); }
        set { throw new System.NotImplementedException(); }
    }

    public void NavigateBack()
    {
        throw new System.NotImplementedException();
    }

    public void SetTargetMenu(string menu)
    {
        throw new System.NotImplementedException();
    }
}
