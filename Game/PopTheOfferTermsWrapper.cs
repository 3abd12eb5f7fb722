/// <summary>
/// Declares a public type that holds no members, state or behaviour.
/// </summary>
public class PopTheOfferTermsWrapper
{
}
