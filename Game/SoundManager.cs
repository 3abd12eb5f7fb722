using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays the game's sounds on the music and sound channels. The engine stand-in has no audio, so a
/// sound that plays is only handed back as an ISound.
/// </summary>
public class SoundManager
{
    private class Sound : ISound
    {
    }

    private static readonly SoundManager m_instance = new SoundManager();

    private readonly Dictionary<string, SoundChannel> m_sounds = new Dictionary<string, SoundChannel>();
    private readonly HashSet<SoundChannel> m_muted = new HashSet<SoundChannel>();

    public static SoundManager Instance
    {
        get { return m_instance; }
    }

    public void AddSound(string name, SoundChannel channel)
    {
        m_sounds[name] = channel;
    }

    /// <summary>
    /// Plays a known sound; an unknown sound or one on a muted channel gives null.
    /// </summary>
    public ISound PlaySound(string name)
    {
        SoundChannel channel;
        if (!m_sounds.TryGetValue(name, out channel))
        {
            Debug.LogWarning("Unknown sound " + name);
            return null;
        }
        return m_muted.Contains(channel) ? null : new Sound();
    }

    public void Mute(bool mute, SoundChannel channel)
    {
        if (mute)
        {
            m_muted.Add(channel);
        }
        else
        {
            m_muted.Remove(channel);
        }
    }
}
