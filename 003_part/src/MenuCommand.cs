using UnityEngine;

/// <summary>
/// A button that carries out its menu command when clicked.
/// </summary>
public class MenuCommand : MonoBehaviour
{
    [SerializeField]
    private MenuCommandType m_type;
    [SerializeField]
    private string m_value;
    [SerializeField]
    private string m_parama;

    /// <summary>
    /// While set, no command button reacts.
    /// </summary>
    public static bool Locked { get; set; }

    public string Value
    {
        get { return m_value; }
        set { m_value = value; }
    }

    public string Parama
    {
        get { return m_parama; }
        set { m_parama = value; }
    }

    void OnClick()
    {
        throw new System.NotImplementedException();
    }
}
