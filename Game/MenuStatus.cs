/// <summary>
/// Menu status values; Dissabled is zero and therefore the default.
/// </summary>
public enum MenuStatus
{
    Dissabled,
    Enabled,
    Changing
}
