/// <summary>
/// Row of the Prestige table: a rank of the ranks list and the prestige points it needs.
/// </summary>
public class Prestige : IDatabaseElement
{
    private int m_level;
    private string m_nameId;
    private int m_prestigeRequired;

    public int Level
    {
        get { return m_level; }
    }

    public string NameId
    {
        get { return m_nameId; }
    }

    public int PrestigeRequired
    {
        get { return m_prestigeRequired; }
    }

    public void SetData(object[] data)
    {
        m_level = System.Convert.ToInt32(data[1]);
        m_nameId = System.Convert.ToString(data[2]);
        m_prestigeRequired = System.Convert.ToInt32(data[3]);
    }
}
