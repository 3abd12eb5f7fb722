/// <summary>
/// Element type for IDatabaseService's generic ExecuteQuery, which also needs a parameterless
/// constructor; SetData takes an object array.
/// </summary>
public interface IDatabaseElement
{
    void SetData(object[] data);
}
