/// <summary>
/// What an item row applies to, stored as a number in the Items table. 11 is the level target that
/// LevelService's queries name, so no other target takes it.
/// </summary>
public enum ItemTarget
{
    NoItem = 0,
    SwordA = 1,
    SwordB = 2,
    SwordC = 3,
    SwordD = 4,
    RifleA = 5,
    RifleB = 6,
    RifleC = 7,
    RifleD = 8,
    ShieldA = 9,
    ShieldB = 10,
    ShieldC = 12,
    SOFT_CURRENCY = 20,
    HARD_CURRENCY = 21,
    SINGLE_PLAYER = 30,
    SINGLE_FURNITURE = 31,
    SINGLE_CLOTH = 32,
    SINGLE_ROOM = 33,
    SINGLE_WALL = 34,
    SINGLE_FLOOR = 35,
    SINGLE_MELEE_WEAPON = 36,
    SINGLE_RANGED_WEAPON = 37,
    WEAPONKEY = 40,
}
