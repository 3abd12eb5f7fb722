/// <summary>
/// Menu command kinds; Back is fixed at two, so ChangeMenu is zero, no member has value one, and
/// later members count up from three.
/// </summary>
public enum MenuCommandType
{
    ChangeMenu,
    Back = 2,
    LoadScene,
    ChangeSystem,
    SendMessage,
    NextLevel,
    Retry,
    LoadToMenu,
    OpenURL,
    OpenLeaderboardNative,
    OpenAchivementNative,
	ChangeToMap
}
