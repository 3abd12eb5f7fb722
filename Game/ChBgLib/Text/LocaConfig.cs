/*
 * Declares LocaConfig in ChBgLib.Text as a class with no members.
 */
namespace ChBgLib.Text
{
    public class LocaConfig
    {
    }
}
