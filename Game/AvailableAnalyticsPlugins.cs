/// <summary>
/// Analytics plugin choices; None is zero, so it is the enum's default value.
/// </summary>
public enum AvailableAnalyticsPlugins
{
	None = 0,
	Flurry,
}
