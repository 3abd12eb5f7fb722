public class BurstlyAdWrapper
{
}
