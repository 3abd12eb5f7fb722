/// <summary>
/// Target kinds; None is declared last, so the zero default is Enemy, not None.
/// </summary>
public enum TargetType
{
    Enemy,
    Player,
    VIP,
    None,
}
