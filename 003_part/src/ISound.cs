public interface ISound
{
}
