/// <summary>
/// Loads levels and systems and tells when loading is done.
/// </summary>
public class SystemLoaderService
{
    public event SimpleDelegate LoadingDone;

    public bool IsLoading
    {
        get { throw new System.NotImplementedException(); }
    }

    public LoadingScreen LoadingScreen
    {
        get { throw new System.NotImplementedException(); }
    }

    public void LoadToSystem(string name)
    {
        throw new System.NotImplementedException();
    }
}
