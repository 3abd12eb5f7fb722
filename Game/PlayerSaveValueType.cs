/// <summary>
/// Values that the profile's tracker keeps. They share the tracker's ids with PlayerTrack: a revive
/// and a med kit used count on PlayerTrack.VipResurected and PlayerTrack.VipHealth.
/// </summary>
public enum PlayerSaveValueType
{
    ConsumablesReviveUsed = 40,
    ConsumablesHPUsed = 41,
    ItemsEarned = 100,
    TotalCoinsEarned,
    TotalGemsEarned,
    TotalMeleeSkinsUnlocked,
    TotalMeleeUnlocked,
    TotalRangedSkinsUnlocked,
    TotalRangedUnlocked,
    TotalRoomsUnlocked,
}
