public class PopTheOfferTermsWrapper
{
}
