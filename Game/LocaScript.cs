using System.Collections.Generic;
using ChBgLib.Text;
using UnityEngine;

/// <summary>
/// Shows the text of its key on the label beside it, again whenever the language changes.
/// </summary>
public class LocaScript : MonoBehaviour
{
    private static readonly List<LocaScript> m_all = new List<LocaScript>();

    [SerializeField]
    private string m_key;

    void Awake()
    {
        m_all.Add(this);
    }

    void OnDestroy()
    {
        m_all.Remove(this);
    }

    void Start()
    {
        Relocate();
    }

    private void Relocate()
    {
        UILabel label = GetComponent<UILabel>();
        if (label != null)
        {
            label.text = LocaHelper.Tr(m_key);
        }
    }

    public static void RelocateAll()
    {
        foreach (LocaScript script in m_all.ToArray())
        {
            script.Relocate();
        }
    }
}
