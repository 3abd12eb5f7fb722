using System.Collections.Generic;

/// <summary>
/// Database service over SQLite.
/// </summary>
public class SqliteDatabaseServiceAndroidImpl : IDatabaseService
{
    public bool Init(string dbFilename)
    {
        throw new System.NotImplementedException();
    }

    public List<object[]> ExecuteQuery(string sql)
    {
        throw new System.NotImplementedException();
    }

    public List<T> ExecuteQuery<T>(string sql) where T : IDatabaseElement, new()
    {
        throw new System.NotImplementedException();
    }

    public void ExecuteNonQuery(string sql)
    {
        throw new System.NotImplementedException();
    }

    public void CloseConnection()
    {
        throw new System.NotImplementedException();
    }

    public bool IsConnected
    {
        get { throw new System.NotImplementedException(); }
    }

    public string DatabaseName
    {
        get { throw new System.NotImplementedException(); }
    }
}
