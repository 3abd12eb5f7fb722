/// <summary>
/// Implementation of a storage/ saving service - handles the saving of simple values like int, string and float inside PlayerPrefs or such.
/// </summary>
using System;

/// <summary>
/// Every Set and Delete method returns false on failure instead of throwing.
/// </summary>
public interface IStorageService
{
    /// <summary>
    /// Sets the Integer to a specific value
    /// </summary>
    /// <args name="key">The key to store the value at</args>
    /// <args name="value">The value to store</args>
    /// <returns>true if succeeded, false if not</returns>
    bool SetInt(string key, int value);

    /// <summary>
    /// Gets the Integer from stored key
    /// </summary>
    /// <args name="key">The key to lookup</args>
    /// <returns>The stored value</returns>
    int GetInt(string key);

    /// <summary>
    /// Gets the Integer from stored key
    /// </summary>
    /// <args name="key">The key to lookup</args>
    /// <args name="standardValue">Standard value to return if not found</args>
    /// <returns>The stored value</returns>
    int GetInt(string key, int standardValue);

    /// <summary>
    /// Sets the Float to a specific value
    /// </summary>
    /// <args name="key">The key to store the value at</args>
    /// <args name="value">The value to store</args>
    /// <returns>true if succeeded, false if not</returns>
    bool SetFloat(string key, float value);

    /// <summary>
    /// Gets the Float from stored key
    /// </summary>
    /// <args name="key">The key to lookup</args>
    /// <returns>The stored value</returns>
    float GetFloat(string key);
    /// <summary>
    /// Gets the Float from stored key
    /// </summary>
    /// <args name="key">The key to lookup</args>
    /// <args name="standardValue">Standard value to return if not found</args>
    /// <returns>The stored value</returns>
    float GetFloat(string key, float standardValue);

    /// <summary>
    /// Sets the String to a specific value
    /// </summary>
    /// <args name="key">The key to store the value at</args>
    /// <args name="value">The value to store</args>
    /// <returns>true if succeeded, false if not</returns>
    bool SetString(string key, string value);

    /// <summary>
    /// Gets the String from stored key
    /// </summary>
    /// <args name="key">The key to lookup</args>
    /// <returns>The stored value</returns>
    string GetString(string key);
    /// <summary>
    /// Gets the String from stored key
    /// </summary>
    /// <args name="key">The key to lookup</args>
    /// <args name="standardValue">Standard value to return if not found</args>
    /// <returns>The stored value</returns>
    string GetString(string key, string standardValue);

    /// <summary>
    /// Checks whether key is stored
    /// </summary>
    /// <args name="key">The key to look for</args>
    /// <returns>true if key is stored, false if not</returns>
    bool HasKey(string key);

    /// <summary>
    /// Deletes key
    /// </summary>
    /// <args name="key">The key to delete</args>
    /// <returns>true if succeeded, false if not</returns>
    bool DeleteKey(string key);

    /// <summary>
    /// Deletes all stored keys
    /// </summary>
    /// <returns>true if succeeded, false if not</returns>
    bool DeleteAll();

    /// <summary>
    /// Saves changes
    /// </summary>
    /// <returns>true if succeeded. false if not</returns>
    bool Save();
}
