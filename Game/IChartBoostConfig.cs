/// <summary>
/// Read-only ChartBoost app id and signature, passed to IChartBoostWrapper.StartChartBoost.
/// </summary>
public interface IChartBoostConfig
{
    string AppId { get; }

    string AppSignature { get; }
}
