/// <summary>
/// Adds the game's sounds to the sound manager.
/// </summary>
public static class SoundHelper
{
    public static void AddSounds()
    {
        SoundManager.Instance.AddSound("sfx_heal", SoundChannel.Sound);
    }
}
