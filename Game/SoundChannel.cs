/// <summary>
/// Select Channel Music or Sound
/// </summary>
public enum SoundChannel
{
    /// <summary>
    /// Background music
    /// </summary>
    Music,
    /// <summary>
    /// Some sound
    /// </summary>
    Sound
}
