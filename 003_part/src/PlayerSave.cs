using System.Collections.Generic;
using System.Runtime.Serialization;
using UnityEngine;

/// <summary>
/// The player's profile: settings, inventory, tracked values, scores, ranks and cash.
/// </summary>
[DataContract]
public class PlayerSave : ISerializedPlayerProfile
{
    [DataMember(Name = "parserVersion")]
    private string m_parserVersion;
    [DataMember(Name = "sysLanguage")]
    private SystemLanguage m_sysLanguage = SystemLanguage.Unknown;
    [DataMember(Name = "lastSysLanguage")]
    private SystemLanguage m_lastSysLanguage = SystemLanguage.Unknown;
    private bool m_languageChanged;
    [DataMember(Name = "inventory")]
    private Inventory m_inventory = new Inventory();
    [DataMember(Name = "flipControls")]
    private bool m_flipControls;
    [DataMember(Name = "staticDpad")]
    private bool m_staticDpad;
    [DataMember(Name = "tutorialStep")]
    private int m_tutorialStep;
    [DataMember(Name = "cash")]
    private int m_chashIngame;
    [DataMember(Name = "realMoney")]
    private float m_realMoneySpent;
    [DataMember(Name = "tracker")]
    private Tracker m_tracker = new Tracker();
    [DataMember(Name = "challanges")]
    private List<ChallangeService.Challange> m_challanges = new List<ChallangeService.Challange>();
    [DataMember(Name = "ranks")]
    private int[] m_ranks = new int[3];

    [DataMember(Name = "musicMute")]
    public bool m_MusicMute;
    [DataMember(Name = "soundMute")]
    public bool m_SoundMute;
    [DataMember(Name = "eulaShown")]
    public bool m_EULAShowen;
    [DataMember(Name = "invited")]
    public List<string> m_InvitedUsers = new List<string>();

    public SystemLanguage SysLanguage
    {
        get { return m_sysLanguage; }
        set
        {
            if (m_sysLanguage != value)
            {
                m_languageChanged = true;
            }
            m_sysLanguage = value;
        }
    }

    public SystemLanguage LastSysLanguage
    {
        get { return m_lastSysLanguage; }
        set { m_lastSysLanguage = value; }
    }

    /// <summary>
    /// Set when SysLanguage changes; whoever shows the change clears it.
    /// </summary>
    public bool LanguageChanged
    {
        get { return m_languageChanged; }
        set { m_languageChanged = value; }
    }

    public Inventory Inventory
    {
        get { return m_inventory; }
    }

    public bool FlipControls
    {
        get { return m_flipControls; }
        set { m_flipControls = value; }
    }

    public bool StaticDpad
    {
        get { return m_staticDpad; }
        set { m_staticDpad = value; }
    }

    public int TutorialStep
    {
        get { return m_tutorialStep; }
        set { m_tutorialStep = value; }
    }

    public int ChashIngame
    {
        get { return m_chashIngame; }
    }

    public float RealMoneySpent
    {
        get { return m_realMoneySpent; }
    }

    public void AddCashIngame(int amount)
    {
        throw new System.NotImplementedException();
    }

    public void AddRealMoneySpent(float amount)
    {
        throw new System.NotImplementedException();
    }

    public Tracker GetTracker()
    {
        return m_tracker;
    }

    /// <summary>
    /// The current challenges of all arenas.
    /// </summary>
    public List<ChallangeService.Challange> Challanges
    {
        get { return m_challanges; }
    }

    public Tracker GetItemTracker(int itemId, bool create)
    {
        throw new System.NotImplementedException();
    }

    public int GetHighScore(string level)
    {
        throw new System.NotImplementedException();
    }

    public bool LevelCompleted(string level)
    {
        throw new System.NotImplementedException();
    }

    public int GetBages(string level)
    {
        throw new System.NotImplementedException();
    }

    public int Bages
    {
        get { throw new System.NotImplementedException(); }
    }

    public int GetLevelCount()
    {
        throw new System.NotImplementedException();
    }

    public int GetRank(int arena)
    {
        return m_ranks[arena];
    }

    public void UpdateRank()
    {
        throw new System.NotImplementedException();
    }

    public bool MaxLevel(int arena)
    {
        throw new System.NotImplementedException();
    }

    public Rank GetCurrentRank(int arena)
    {
        throw new System.NotImplementedException();
    }

    public bool FirstTimeAllArenasDone()
    {
        throw new System.NotImplementedException();
    }

    public void SetParserVersionPropertyValue(string value)
    {
        m_parserVersion = value;
    }

    public void EnsureConsistency()
    {
        if (m_inventory == null)
        {
            m_inventory = new Inventory();
        }
        if (m_InvitedUsers == null)
        {
            m_InvitedUsers = new List<string>();
        }
        if (m_tracker == null)
        {
            m_tracker = new Tracker();
        }
        if (m_challanges == null)
        {
            m_challanges = new List<ChallangeService.Challange>();
        }
        if (m_ranks == null)
        {
            m_ranks = new int[3];
        }
    }
}
