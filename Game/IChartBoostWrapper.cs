/// <summary>
/// ChartBoost ad contract: start with an IChartBoostConfig, then show interstitials or the
/// more-games view.
/// </summary>
public interface IChartBoostWrapper
{
    void StartChartBoost(IChartBoostConfig config);

    void ShowInterstitial();

    void ShowInterstitialWithLocation(string locationIdentifier);

    void ShowMoreGame();
}
