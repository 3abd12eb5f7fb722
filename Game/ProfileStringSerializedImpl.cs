/*
 * Persists one profile under a fixed storage key. Saving stamps the profile with the serializer's
 * unique name, serializes it and flushes storage; loading compares the stored stamp with the
 * current serializer's name and deserializes only on a match. SaveCurrentProfile saves whatever
 * CurrentProfile holds, so it relies on an earlier load or assignment.
 */
using UnityEngine;

/// <summary>
/// Keeps the player profile as a serialized string in the storage service. A stored profile written
/// by another serializer is not read; a new profile starts instead.
/// </summary>
public class ProfileStringSerializedImpl<T> : IProfileMgr<T>
    where T : ISerializedPlayerProfile, new()
{
    private const string ProfileKey = "PlayerProfile";
    private const string ParserVersionPropertyName = "parserVersion";

    public bool SaveProfile(T player)
    {
        IStringSerializer serializer = DIContainer.GetStringSerializer();
        IStorageService storage = DIContainer.GetPlayerPrefsService();
        try
        {
            player.SetParserVersionPropertyValue(serializer.GetSerializerUniqueName());
            // Short-circuits: when SetString reports failure, Save is skipped and false is
            // returned.
            return storage.SetString(ProfileKey, serializer.Serialize(player)) && storage.Save();
        }
        catch (System.Exception e)
        {
            Debug.LogError("Saving the profile failed: " + e.Message);
            return false;
        }
    }

    public bool SaveCurrentProfile()
    {
        return SaveProfile(CurrentProfile);
    }

    public bool LoadCurrentProfile()
    {
        IStringSerializer serializer = DIContainer.GetStringSerializer();
        IStorageService storage = DIContainer.GetPlayerPrefsService();
        bool loaded = false;
        // A fresh profile first, so a missing key or a version mismatch still leaves a usable
        // CurrentProfile.
        CurrentProfile = new T();
        if (storage.HasKey(ProfileKey))
        {
            string json = storage.GetString(ProfileKey);
            // A stored string with a missing or different version is left in storage, unread and
            // not deleted.
            if (serializer.GetParserVersionFromJsonString(json, ParserVersionPropertyName) == serializer.GetSerializerUniqueName())
            {
                CurrentProfile = serializer.Deserialize<T>(json);
                loaded = true;
            }
            else
            {
                Debug.LogWarning("Stored profile has another parser version; starting a new one.");
            }
        }
        // Runs on loaded and new profiles alike; the result only tells whether stored data was
        // used.
        CurrentProfile.EnsureConsistency();
        return loaded;
    }

    public T CurrentProfile { get; set; }
}
