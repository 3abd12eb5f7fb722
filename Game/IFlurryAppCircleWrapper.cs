/// <summary>
/// Flurry AppCircle contract: Init with its config and return a bool, then show banners by hook
/// name and margins.
/// </summary>
public interface IFlurryAppCircleWrapper
{
    bool Init(IFlurryAppCircleConfig config);

    void ShowBanner(string hookname, int leftMargin, int topMargin);
}
