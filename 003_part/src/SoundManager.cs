/// <summary>
/// Plays the game's sounds on the music and sound channels.
/// </summary>
public class SoundManager
{
    public static SoundManager Instance
    {
        get { throw new System.NotImplementedException(); }
    }

    public ISound PlaySound(string name)
    {
        throw new System.NotImplementedException();
    }

    public void Mute(bool mute, SoundChannel channel)
    {
        throw new System.NotImplementedException();
    }
}
