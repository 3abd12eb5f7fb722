/// <summary>
/// Implements ITapjoyWrapper with methods that do nothing: Init ignores its app id and secret, and
/// ShowOffers shows nothing.
/// </summary>
public class TapjoyWrapperNullImpl : ITapjoyWrapper
{
	#region ITapjoyWrapper implementation
	
	public TapjoyWrapperNullImpl ()
	{
	}
	
	public void Init (string appId, string appSecret)
	{
		return;
	}


	public void ShowOffers ()
	{
	}
	#endregion
}
