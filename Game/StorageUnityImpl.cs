/*
 * Maps each storage call directly onto Unity's PlayerPrefs key-value store. Setters and deletes
 * always report true, because PlayerPrefs gives no success result; values reach disk when Save is
 * called or when Unity saves on quit.
 */
using UnityEngine;

/// <summary>
/// Storage service over PlayerPrefs.
/// </summary>
public class StorageUnityImpl : IStorageService
{
    public bool SetInt(string key, int value)
    {
        PlayerPrefs.SetInt(key, value);
        return true;
    }

    public int GetInt(string key)
    {
        // A missing key gives 0, the PlayerPrefs default.
        return PlayerPrefs.GetInt(key);
    }

    /// <summary>
    /// standardValue is returned only when the key is absent.
    /// </summary>
    public int GetInt(string key, int standardValue)
    {
        return PlayerPrefs.GetInt(key, standardValue);
    }

    public bool SetFloat(string key, float value)
    {
        PlayerPrefs.SetFloat(key, value);
        return true;
    }

    public float GetFloat(string key)
    {
        return PlayerPrefs.GetFloat(key);
    }

    public float GetFloat(string key, float standardValue)
    {
        return PlayerPrefs.GetFloat(key, standardValue);
    }

    public bool SetString(string key, string value)
    {
        PlayerPrefs.SetString(key, value);
        return true;
    }

    public string GetString(string key)
    {
        return PlayerPrefs.GetString(key);
    }

    public string GetString(string key, string standardValue)
    {
        return PlayerPrefs.GetString(key, standardValue);
    }

    public bool HasKey(string key)
    {
        return PlayerPrefs.HasKey(key);
    }

    public bool DeleteKey(string key)
    {
        PlayerPrefs.DeleteKey(key);
        return true;
    }

    /// <summary>
    /// Clears every key of the game, not only keys written through this service.
    /// </summary>
    public bool DeleteAll()
    {
        PlayerPrefs.DeleteAll();
        return true;
    }

    /// <summary>
    /// Flushes pending changes; ProfileStringSerializedImpl calls it right after writing the
    /// profile.
    /// </summary>
    public bool Save()
    {
        PlayerPrefs.Save();
        return true;
    }
}
