/// <summary>
/// Row of the Prestige table: a rank of the ranks list.
/// </summary>
public class Prestige : IDatabaseElement
{
    private int m_level;
    private string m_nameId;

    public int Level
    {
        get { return m_level; }
    }

    public string NameId
    {
        get { return m_nameId; }
    }

    public void SetData(object[] data)
    {
        throw new System.NotImplementedException();
    }
}
