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
    [DataMember(Name = "realMoney")]
    private float m_realMoneySpent;
    [DataMember(Name = "tracker")]
    private Tracker m_tracker = new Tracker();
    [DataMember(Name = "challanges")]
    private List<ChallangeService.Challange> m_challanges = new List<ChallangeService.Challange>();
    [DataMember(Name = "ranks")]
    private int[] m_ranks = new int[3];
    [DataMember(Name = "scores")]
    private Dictionary<string, int> m_highScores = new Dictionary<string, int>();
    [DataMember(Name = "itemTrackers")]
    private Dictionary<int, Tracker> m_itemTrackers = new Dictionary<int, Tracker>();
    [DataMember(Name = "awarded")]
    private int[] m_awardedChallanges = new int[3];
    [DataMember(Name = "allArenasDone")]
    private bool m_allArenasDone;
    [DataMember(Name = "prestige")]
    private int m_prestige;
    [DataMember(Name = "achievements")]
    private IdStorrage m_achievements = new IdStorrage();

    /// <summary>
    /// The item whose count is the in-game cash.
    /// </summary>
    private const int CashItemId = 1;

    /// <summary>
    /// The level that a new profile can play.
    /// </summary>
    private const string FirstLevel = "Level_01_C1";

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

    /// <summary>
    /// The in-game cash, kept as the count of the cash item in the inventory.
    /// </summary>
    public int ChashIngame
    {
        get { return m_inventory.ItemCount(CashItemId); }
    }

    public float RealMoneySpent
    {
        get { return m_realMoneySpent; }
    }

    /// <summary>
    /// Adds cash, or takes it for a negative amount.
    /// </summary>
    public void AddCashIngame(int amount)
    {
        if (amount > 0)
        {
            m_inventory.AddItem(CashItemId, amount);
        }
        else if (amount < 0)
        {
            m_inventory.RemoveItem(CashItemId, -amount);
        }
    }

    public void AddRealMoneySpent(float amount)
    {
        m_realMoneySpent += amount;
    }

    /// <summary>
    /// Prestige points, earned as rank rewards.
    /// </summary>
    public int Prestige
    {
        get { return m_prestige; }
    }

    /// <summary>
    /// The ids of the achievements reached.
    /// </summary>
    public IdStorrage Achievements
    {
        get { return m_achievements; }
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

    /// <summary>
    /// The tracker of one item; without create, null when the item has none yet.
    /// </summary>
    public Tracker GetItemTracker(int itemId, bool create)
    {
        Tracker tracker;
        if (!m_itemTrackers.TryGetValue(itemId, out tracker) && create)
        {
            tracker = new Tracker();
            m_itemTrackers[itemId] = tracker;
        }
        return tracker;
    }

    /// <summary>
    /// The best score of a completed level (by its name), else 0.
    /// </summary>
    public int GetHighScore(string level)
    {
        int score;
        return level != null && m_highScores.TryGetValue(level, out score) ? score : 0;
    }

    public bool LevelCompleted(string level)
    {
        return level != null && m_highScores.ContainsKey(level);
    }

    /// <summary>
    /// The badges earned on a level: one for each of its Bages thresholds that its high score reaches.
    /// </summary>
    public int GetBages(string level)
    {
        Item item = DIContainer.GetLevelService().GetLevelByName(level);
        BagesDB.BageData bages = item != null ? DIContainer.GetBagesDb().GetBages(item.ItemId) : null;
        if (bages == null || !LevelCompleted(level))
        {
            return 0;
        }
        int score = GetHighScore(level);
        int count = 0;
        foreach (long threshold in new long[] { bages.m_bage1Score, bages.m_bage2Score, bages.m_bage3Score })
        {
            if (score >= threshold)
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// The badges earned on all levels.
    /// </summary>
    public int Bages
    {
        get
        {
            int count = 0;
            foreach (string level in m_highScores.Keys)
            {
                count += GetBages(level);
            }
            return count;
        }
    }

    /// <summary>
    /// How many levels are unlocked.
    /// </summary>
    public int GetLevelCount()
    {
        int count = 0;
        foreach (Item level in DIContainer.GetDatabaseService().ExecuteQuery<Item>("SELECT * FROM Items WHERE Type = 14 AND Target = 11"))
        {
            if (m_inventory.HasItem((int)level.ItemId, 1))
            {
                count++;
            }
        }
        return count;
    }

    public int GetRank(int arena)
    {
        return m_ranks[arena];
    }

    /// <summary>
    /// Counts a challenge of the arena as awarded, and as one more arena mission done.
    /// </summary>
    public void AwardChallange(int arena)
    {
        m_awardedChallanges[arena]++;
        GetTracker().TrackValue((PlayerSaveValueType)PlayerTrack.ChallangesDone, 1f);
    }

    /// <summary>
    /// Every three awarded challenges of an arena raise its rank by one, up to the highest rank, and
    /// give the reward of the rank left behind.
    /// </summary>
    public void UpdateRank()
    {
        for (int arena = 0; arena < m_ranks.Length; arena++)
        {
            while (!MaxLevel(arena) && m_awardedChallanges[arena] >= 3 * (m_ranks[arena] + 1))
            {
                GiveReward(DIContainer.GetRewardService().GetReward((int)GetCurrentRank(arena).RewardId));
                m_ranks[arena]++;
            }
        }
    }

    private void GiveReward(RewardService.Reward reward)
    {
        if (reward == null)
        {
            return;
        }
        switch (reward.Type)
        {
            case RewardType.Item:
                m_inventory.AddItem(reward.ItemId, reward.Count);
                break;
            case RewardType.CashIngame:
                AddCashIngame(reward.Count);
                break;
            case RewardType.Prestige:
                m_prestige += reward.Count;
                break;
        }
    }

    /// <summary>
    /// True when the arena's rank is its highest.
    /// </summary>
    public bool MaxLevel(int arena)
    {
        return RankDB.GetRankArenaAndRank(arena, m_ranks[arena] + 1) == null;
    }

    public Rank GetCurrentRank(int arena)
    {
        return RankDB.GetRankArenaAndRank(arena, m_ranks[arena]);
    }

    /// <summary>
    /// True once, the first time that every arena is at its highest rank.
    /// </summary>
    public bool FirstTimeAllArenasDone()
    {
        if (m_allArenasDone)
        {
            return false;
        }
        for (int arena = 0; arena < m_ranks.Length; arena++)
        {
            if (!MaxLevel(arena))
            {
                return false;
            }
        }
        m_allArenasDone = true;
        return true;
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
        if (m_highScores == null)
        {
            m_highScores = new Dictionary<string, int>();
        }
        if (m_itemTrackers == null)
        {
            m_itemTrackers = new Dictionary<int, Tracker>();
        }
        if (m_awardedChallanges == null)
        {
            m_awardedChallanges = new int[3];
        }
        if (m_achievements == null)
        {
            m_achievements = new IdStorrage();
        }
        // The profile is loaded before DIContainer has made its level service.
        Item first = new LevelService().GetLevelByName(FirstLevel);
        if (first != null)
        {
            m_inventory.EnshureCount((int)first.ItemId, 1, true);
        }
    }
}
