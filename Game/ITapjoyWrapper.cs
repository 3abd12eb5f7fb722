/// <summary>
/// Tapjoy offers contract: Init with an app id and secret, then ShowOffers.
/// </summary>
public interface ITapjoyWrapper
{
    void Init(string appId, string appSecret);

    void ShowOffers();
}
