/// <summary>
/// Shows and hides the cash, badges and back overlays.
/// </summary>
public static class BloodIncGUIUtil
{
    public static void StaticShowCash()
    {
        throw new System.NotImplementedException();
    }

    public static void StaticHideCash()
    {
        throw new System.NotImplementedException();
    }

    public static void StaticHideBadges()
    {
        throw new System.NotImplementedException();
    }

    public static void StaticShowBack()
    {
        throw new System.NotImplementedException();
    }

    public static void StaticHideBack()
    {
        throw new System.NotImplementedException();
    }
}
