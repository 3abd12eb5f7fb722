/// <summary>
/// Values that the profile's tracker keeps.
/// </summary>
public enum PlayerSaveValueType
{
    ConsumablesHPUsed,
    ConsumablesReviveUsed,
    ItemsEarned,
    TotalCoinsEarned,
    TotalGemsEarned,
    TotalMeleeSkinsUnlocked,
    TotalMeleeUnlocked,
    TotalRangedSkinsUnlocked,
    TotalRangedUnlocked,
    TotalRoomsUnlocked,
}
