using UnityEngine;

/// <summary>
/// Storage service over PlayerPrefs.
/// </summary>
public class StorageUnityImpl : IStorageService
{
    public bool SetInt(string key, int value)
    {
        throw new System.NotImplementedException();
    }

    public int GetInt(string key)
    {
        throw new System.NotImplementedException();
    }

    public int GetInt(string key, int standardValue)
    {
        throw new System.NotImplementedException();
    }

    public bool SetFloat(string key, float value)
    {
        throw new System.NotImplementedException();
    }

    public float GetFloat(string key)
    {
        throw new System.NotImplementedException();
    }

    public float GetFloat(string key, float standardValue)
    {
        throw new System.NotImplementedException();
    }

    public bool SetString(string key, string value)
    {
        throw new System.NotImplementedException();
    }

    public string GetString(string key)
    {
        throw new System.NotImplementedException();
    }

    public string GetString(string key, string standardValue)
    {
        throw new System.NotImplementedException();
    }

    public bool HasKey(string key)
    {
        throw new System.NotImplementedException();
    }

    public bool DeleteKey(string key)
    {
        throw new System.NotImplementedException();
    }

    public bool DeleteAll()
    {
        throw new System.NotImplementedException();
    }

    public bool Save()
    {
        throw new System.NotImplementedException();
    }
}
