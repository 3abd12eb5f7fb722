/// <summary>
/// Loads the menu system and opens a menu in it.
/// </summary>
public class LoadingScreen
{
    public void LoadToMenu(string menu)
    {
        throw new System.NotImplementedException();
    }
}
