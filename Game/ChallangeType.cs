/// <summary>
/// Names the three challenge services by the arena index that DIContainer.GetChallangeService takes.
/// </summary>
public static class ChallangeType
{
    public const int Yearly = 0;
    public const int Daily = 1;
    public const int Hourly = 2;
}
