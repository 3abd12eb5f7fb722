/// <summary>
/// Turns an HSAnalyticEvent into a short description string by casting the enum to int and using it
/// as an index into a private array. The single instance that holds the array is created on the
/// first lookup and reused afterwards.
/// </summary>
public class HSAnalyticEventDes
{
	private HSAnalyticEventDes ()
	{
	}
	
	static HSAnalyticEventDes instance = null;
	public static string GetEventDes(HSAnalyticEvent type)
	{
		if (instance == null) {
			instance = new HSAnalyticEventDes ();
		}
		return instance.sValue		[(int)type];		
	}
	
	private readonly string[] sValue = 	 {
		"GetProp",
		"UseProp",
		"GetCoins",
		"SpentCoins",
		"TryPay",
		"OpenPayUI",
		"GateStart",
		"GateFail",
		"GateTry",
		"MaxLevel"
	};
}
