/// <summary>
/// The consumables of the match, by type.
/// </summary>
public class ConsumableService
{
    public void AddItemType(ConsumableItem item)
    {
        throw new System.NotImplementedException();
    }

    public int GetCount(ConsumableType type)
    {
        throw new System.NotImplementedException();
    }

    public void UseConsumable(ConsumableType type)
    {
        throw new System.NotImplementedException();
    }
}
