/// <summary>
/// Kind of an item row, stored as a number in the Items table.
/// </summary>
public enum ItemType
{
    ITEM = 1,
    ARENA_KEY_GENERIC = 2,
}
