/*
 * Provides a static StopMusic hook whose body does nothing.
 */
using ChBgLib.Text;

public class ExternalFunctions
{
    public static void StopMusic()
    {
    }
}
