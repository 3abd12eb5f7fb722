public class WaveDB
{
}
