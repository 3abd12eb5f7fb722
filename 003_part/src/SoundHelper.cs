/// <summary>
/// Adds the game's sounds to the sound manager.
/// </summary>
public static class SoundHelper
{
    public static void AddSounds()
    {
        throw new System.NotImplementedException();
    }
}
