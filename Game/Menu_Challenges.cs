/*
 * Drives the arena challenge screen: it fills one DisplayChallange per challenge of the current
 * arena, picks one of three layouts (result, start or plain view), then starts a coroutine that
 * awards the challenges one by one with pauses between them. When exactly three come back as
 * successes, it updates and saves the profile's rank, plays rank and reward animations, renews the
 * challenge set and refills the displays. The static m_skip, m_timeBeweenChecks and
 * checkingInstance are shared with ShortCutCheck, which can collapse the remaining waits of a
 * running check, while m_checkRunning keeps a second check from starting on top of one in
 * progress.
 */
using System.Collections;

using UnityEngine;

public class Menu_Challenges : MonoBehaviour
{
    [SerializeField]
    private DisplayChallange[] m_challanges;
    [SerializeField]
    private Animation[] m_questInfo;
    [SerializeField]
    private Animation m_unlockInfo;
    [SerializeField]
    private Animation m_reward;
    [SerializeField]
    private GameObject[] m_hideResault;
    [SerializeField]
    private GameObject[] m_hideView;
    [SerializeField]
    private GameObject[] m_hideStart;
    [SerializeField]
    private UILabel m_currentRankTitle;
    [SerializeField]
    private UISprite m_currentRankIcon;
    [SerializeField]
    private UILabel m_currentLevel;
    [SerializeField]
    private UISprite m_rewardIcon;
    [SerializeField]
    private UILabel m_rewardText;
    [SerializeField]
    private UILabel m_noRewardText;

    [SerializeField]
    private MenuLevel m_level;
    /// <summary>
    /// True for the menu view: achievements stay on, the show-time success count and rank save are
    /// skipped, and MenuCommand is locked while a check runs.
    /// </summary>
    [SerializeField]
    private bool m_menu;
    /// <summary>
    /// Arena index from m_level; -1 makes UpdateRank return early and MenuShow leave the displays
    /// unfilled.
    /// </summary>
    private int m_arena;

    [SerializeField]
    private Animation m_animNextBtn;
    [SerializeField]
    private UILabel m_arenaName;
	[SerializeField]
	private static float m_timeBeweenChecks = 0.8f;

    /// <summary>
    /// Set by the in-game menu before returning here after a challenge match; MenuShow reads it
    /// once and clears it.
    /// </summary>
    public static bool IsResault
    {
        get;
        set;
    }

    /// <summary>
    /// A non-empty value selects the start layout in MenuShow; StartArena loads it and clears it.
    /// </summary>
    public static string TargetLevelName
    {
        get;
        set;
    }

    private void Awake()
    {
        m_arena = m_level.Level();
        TargetLevelName = string.Empty;
        m_checkRunning = false;
    }

    public void MenuShow()
    {
        if (m_animNextBtn != null)
            m_animNextBtn.Play("Enter");

        if (!m_menu)
        {
            DIContainer.GetAchievementService().CheckEnabled = false;
        }

        m_checkRunning = false;
        gameObject.SetActiveRecursively(true);

        m_arena = m_level.Level();

        if (m_arenaName != null)
        {
            // The key is built from the one-based arena number, so arena 0 looks up
            // "text_arena01".
            m_arenaName.text = ChBgLib.Text.LocaHelper.Tr("text_arena0" + (m_arena + 1), "? Arena Name?");
        }

        // Read once here and cleared, because the layout choice below depends on the value at show
        // time and a later visit is no result.
        bool isResault = IsResault;
        IsResault = false;

        int counter = 0;

        // With a negative arena, the displays keep whatever data they held before.
        if (m_arena >= 0)
        {
            foreach (var challange in DIContainer.GetChallangeService(m_arena).Challanges)
            {
                m_challanges[counter].SetData(challange, m_arena);
                ++counter;
            }
        }

        // Counts displays that already report success; with three or more, the set is renewed and
        // saved at show time, before the award coroutine runs.
        if (!m_menu)
        {
            int counterFullFill = 0;
            foreach (var challange in m_challanges)
            {
                if (challange.IsSuccess())
                {
                    ++counterFullFill;
                }
                ++counter;
            }

            if (counterFullFill >= 3)
            {
                DIContainer.GetChallangeService(m_level.Level()).RenewChallanges();
                DIContainer.GetProfileMgr().SaveCurrentProfile();
            }

            // The rank is recomputed and saved on every non-menu show, so UpdateRank below reads
            // current values.
            var save = DIContainer.GetProfileMgr().CurrentProfile;
            save.UpdateRank();
			DIContainer.GetProfileMgr().SaveCurrentProfile();
        }
        UpdateRank();

        // A result takes priority over a start target; the plain view layout is used only when
        // neither applies.
        if (isResault)
        {
            foreach (var item in m_hideResault)
            {
                item.SetActiveRecursively(false);
            }

            BloodIncGUIUtil.StaticHideBack();
        }
        else if (TargetLevelName != string.Empty)
        {
            foreach (var item in m_hideStart)
            {
                item.SetActiveRecursively(false);
            }

            BloodIncGUIUtil.StaticShowBack();
        }
        else
        {
            foreach (var item in m_hideView)
            {
                item.SetActiveRecursively(false);
            }

            BloodIncGUIUtil.StaticShowBack();
        }

		StartCoroutine(CheckChallanges());
	}

	static bool m_checkSkipAgain = false;
	bool m_checkRunning = false;
	static bool m_skip = false;
	/// <summary>
	/// The instance whose running check ShortCutCheck may shorten; it is set when a check starts.
	/// </summary>
	static Menu_Challenges checkingInstance;

	/// <summary>
	/// Acts only while the registered instance is mid-check: it sets m_skip so the remaining waits
	/// and animations are passed over, and zeroes the shared pause; the check restores both when it
	/// finishes.
	/// </summary>
	static public void ShortCutCheck()
	{
		if (checkingInstance.m_checkRunning)
		{
			m_skip = true;
			m_timeBeweenChecks = 0.0f;
		}
	}

	/// <summary>
	/// Returns at once if a check is already running. Otherwise it waits 0.5 s, calls TryAvard on
	/// each display with a pause after each, and when exactly three report success runs the rank
	/// step. Every wait and animation is guarded by m_skip, so after ShortCutCheck the rest
	/// finishes without further waits.
	/// </summary>
	public IEnumerator CheckChallanges()
	{
		int counter = 0;
		int countMissionSuccess = 0;
		
		if (!m_checkRunning)
		{
			if (m_menu)
				MenuCommand.Locked = true;

			// Kept locally so the static can be restored after ShortCutCheck has zeroed it.
			float timeBeweenChecks = m_timeBeweenChecks;
			
			m_checkRunning = true;
			checkingInstance = this;
			if (!m_skip)
			{
				yield return new WaitForSeconds(0.5f);
			}
			
			foreach (var display in m_challanges)
			{
				if (display.TryAvard(m_skip))
				{
					++countMissionSuccess;
					Debug.Log("countMissionSuccess: " + countMissionSuccess);
				}
				
				if (!m_skip)
				{
					// Reads the static rather than the local copy, so a shortcut taken mid-loop
					// takes effect on the next step.
					yield return new WaitForSeconds(m_timeBeweenChecks);
				}
				++counter;
			}
			
			if (!m_skip)
			{
				yield return new WaitForSeconds(m_timeBeweenChecks);
			}
			
			// Any count other than three skips the rank step entirely and goes straight to
			// cleanup.
			if (countMissionSuccess == 3)
			{
				if (m_reward != null && !m_skip)
					m_reward.Play("Arena_RewardLeave");
				
				if (!m_skip)
				{
					yield return new WaitForSeconds(m_timeBeweenChecks);
				}
				
				var save = DIContainer.GetProfileMgr().CurrentProfile;
				// Read before UpdateRank so a change can be detected; for example, rank 2 before
				// and 3 after plays Arena_NewRank and, below max level, Arena_RewardEnter.
				var rankFrom = save.GetRank(m_arena);
				save.UpdateRank();
				DIContainer.GetProfileMgr().SaveCurrentProfile();
				
				if (!m_skip)
				{
					// While skipping, the rank labels are not refreshed here.
					UpdateRank();
				}
				
				// Max level also enters this branch without a rank change, so a maxed arena still
				// renews its challenges.
				if (rankFrom != save.GetRank(m_arena) || save.MaxLevel(m_arena))
				{
					if (!save.MaxLevel(m_arena) && m_reward != null && !m_skip)
						m_reward.Play("Arena_RewardEnter");
					
					if (m_unlockInfo != null && rankFrom != save.GetRank(m_arena) && !m_skip)
						m_unlockInfo.Play("Arena_NewRank");
					
					if (!m_skip)
					{
						yield return new WaitForSeconds(m_timeBeweenChecks);
					}
					
					if (save.MaxLevel(m_arena))
					{
						if (m_noRewardText != null)
						{
							m_noRewardText.text =  ChBgLib.Text.LocaHelper.Tr("gen_text_max","MAX");
							m_noRewardText.enabled = true;
						}
						
						if (m_rewardText != null)
							m_rewardText.enabled = false;

						if (m_rewardIcon != null)
							m_rewardIcon.enabled = false;
					}
					
					// Renewed and saved before the list is read back, so the displays below
					// receive the new set.
					DIContainer.GetChallangeService(m_level.Level()).RenewChallanges();
					DIContainer.GetProfileMgr().SaveCurrentProfile();
					
					var challanges = DIContainer.GetChallangeService(m_level.Level()).Challanges;
					counter = 0;
					if (!m_skip)
					{
						foreach (var item in challanges)
						{
							m_questInfo[counter].Play("Arena_QuestEnter");
							++counter;
						}
					}
					
					if (!m_skip)
					{
						yield return new WaitForSeconds(m_timeBeweenChecks);
					}
					
					counter = 0;
					if (!m_skip)
					{
						foreach (var item in challanges)
						{
							m_questInfo[counter].Play("Arena_QuestCleared_Reset");
							++counter;
						}
					}
					
					if (!m_skip)
					{
						// The short pause separates the reset animation from the data swap below.
						yield return new WaitForSeconds(0.1f);
					}
					
					counter = 0;
					foreach (var challange in challanges)
					{
						// SetData runs even when skipping, so the displays end up showing the
						// renewed challenges.
						m_challanges[counter].SetData(challange, m_arena);
						++counter;
					}
					
					counter = 0;
					if (!m_skip)
					{
						foreach (var item in challanges)
						{
							m_questInfo[counter].Play("Arena_QuestLeave");
							++counter;
						}
					}
					
					if (!m_skip)
					{
						yield return new WaitForSeconds(m_timeBeweenChecks);
					}
				}
			}
			
			// Shared state is reset here; MenuCommand.Locked is cleared even when m_menu was false
			// and it was never set.
			m_skip = false;
			m_timeBeweenChecks = timeBeweenChecks;
			m_checkRunning = false;

			if (m_checkSkipAgain)
			{
				m_checkSkipAgain = false;
				CheckSkip();
			}

			MenuCommand.Locked = false;
		}
	}
	/// <summary>
	/// Polls at the shared pause until no check is running, unlocks MenuCommand, then repeats the
	/// rank step. It counts successes with IsSuccess instead of TryAvard, so it only reads the
	/// displays' current state and awards nothing new.
	/// </summary>
	public IEnumerator CheckSkip()
	{
		int counter = 0;
		int countMissionSuccess = 0;
		
		while (m_checkRunning)
		{
			yield return new WaitForSeconds(m_timeBeweenChecks);
		}

		if (!m_checkRunning)
		{
			MenuCommand.Locked = false;
			
			float timeBeweenChecks = m_timeBeweenChecks;
			
			m_checkRunning = true;
			checkingInstance = this;


			foreach (var display in m_challanges)
			{
				if (display.IsSuccess())
				{
					++countMissionSuccess;
					Debug.Log("countMissionSuccess: " + countMissionSuccess);
				}

				++counter;
			}

			if (!m_skip)
			{
				yield return new WaitForSeconds(m_timeBeweenChecks);
			}

			if (countMissionSuccess == 3)
			{
				if (m_reward != null && !m_skip)
					m_reward.Play("Arena_RewardLeave");
				
				if (!m_skip)
				{
					yield return new WaitForSeconds(m_timeBeweenChecks);
				}
				
				var save = DIContainer.GetProfileMgr().CurrentProfile;
				var rankFrom = save.GetRank(m_arena);
				save.UpdateRank();
				DIContainer.GetProfileMgr().SaveCurrentProfile();
				
				if (!m_skip)
				{
					UpdateRank();
				}
				
				if (rankFrom != save.GetRank(m_arena) || save.MaxLevel(m_arena))
				{
					if (!save.MaxLevel(m_arena) && m_reward != null && !m_skip)
						m_reward.Play("Arena_RewardEnter");
					
					if (m_unlockInfo != null && rankFrom != save.GetRank(m_arena) && !m_skip)
						m_unlockInfo.Play("Arena_NewRank");
					
					if (!m_skip)
					{
						yield return new WaitForSeconds(m_timeBeweenChecks);
					}
					
					if (save.MaxLevel(m_arena))
					{
						if (m_noRewardText != null)
						{
							m_noRewardText.text =  ChBgLib.Text.LocaHelper.Tr("gen_text_max","MAX");
							m_noRewardText.enabled = true;
						}
						
						if (m_rewardText != null)
							m_rewardText.enabled = false;
						
						if (m_rewardIcon != null)
							m_rewardIcon.enabled = false;
					}
					
					DIContainer.GetChallangeService(m_level.Level()).RenewChallanges();
					DIContainer.GetProfileMgr().SaveCurrentProfile();
					
					var challanges = DIContainer.GetChallangeService(m_level.Level()).Challanges;
					counter = 0;
					if (!m_skip)
					{
						foreach (var item in challanges)
						{
							m_questInfo[counter].Play("Arena_QuestEnter");
							++counter;
						}
					}
					
					if (!m_skip)
					{
						yield return new WaitForSeconds(m_timeBeweenChecks);
					}
					
					counter = 0;
					if (!m_skip)
					{
						foreach (var item in challanges)
						{
							m_questInfo[counter].Play("Arena_QuestCleared_Reset");
							++counter;
						}
					}
					
					if (!m_skip)
					{
						yield return new WaitForSeconds(0.1f);
					}
					
					counter = 0;
					foreach (var challange in challanges)
					{
						m_challanges[counter].SetData(challange, m_arena);
						++counter;
					}
					
					counter = 0;
					if (!m_skip)
					{
						foreach (var item in challanges)
						{
							m_questInfo[counter].Play("Arena_QuestLeave");
							++counter;
						}
					}
					
					if (!m_skip)
					{
						yield return new WaitForSeconds(m_timeBeweenChecks);
					}
				}
			}
			
			m_skip = false;
			m_timeBeweenChecks = timeBeweenChecks;
			m_checkRunning = false;
			
			if (m_checkSkipAgain)
			{
				m_checkSkipAgain = false;
				CheckSkip();
			}
			
			MenuCommand.Locked = false;
		}
		else
		{
			m_checkSkipAgain = true;
		}
	}
    
    /// <summary>
    /// Refreshes the rank title, icon, level number and reward area from the current profile; it
    /// only reads, so callers update and save the rank first.
    /// </summary>
    private void UpdateRank()
    {
        if (m_arena == -1)
        {
            return;
        }

        var save = DIContainer.GetProfileMgr().CurrentProfile;

        var rank = save.GetCurrentRank(m_arena);

        if (rank.RankName != string.Empty)
        {
            m_currentRankTitle.text = ChBgLib.Text.LocaHelper.Tr(rank.RankName);
        }
        else
        {
            m_currentRankTitle.text = string.Empty;
        }

        // Arena 1 gets the tiger icon, arena 2 the dragon, and arena 0 or any other index the
        // dove.
        switch (m_arena)
        {
            default:
                m_currentRankIcon.spriteName = "Rank_Dove";
                break;
            case 1:
                m_currentRankIcon.spriteName = "Rank_Tiger";
                break;
            case 2:
                m_currentRankIcon.spriteName = "Rank_Dragon";
                break;
        }
        // Resizes the sprite to match the newly chosen image.
        m_currentRankIcon.MakePixelPerfect();

        if (m_currentLevel != null)
        {
            // Rank 0 leaves the label empty instead of showing "0"; rank 4 shows "4".
            if (save.GetRank(m_arena) != 0)
                m_currentLevel.text = save.GetRank(m_arena).ToString("0");
            else
                m_currentLevel.text = string.Empty;
        }

        if (save.MaxLevel(m_arena))
        {
            if (m_noRewardText != null)
            {
                m_noRewardText.text = ChBgLib.Text.LocaHelper.Tr("gen_text_max", "MAX");
                m_noRewardText.enabled = true;
            }

            if (m_rewardText != null)
                m_rewardText.enabled = false;

            if (m_rewardIcon != null)
                m_rewardIcon.enabled = false;
        }
        else
        {
            if (m_noRewardText != null)
            {
                m_noRewardText.text = string.Empty;
                m_noRewardText.enabled = false;
            }

            if (m_rewardText != null)
                m_rewardText.enabled = true;

            if (m_rewardIcon != null)
                m_rewardIcon.enabled = true;

            var reward = DIContainer.GetRewardService().GetReward((int)rank.RewardId);

            // Runs only below max level, where the reward is shown.
            if (m_rewardIcon != null)
                m_rewardIcon.spriteName = reward.AssetInfo;

            // A reward with Count 5 shows as "+5".
            if (m_rewardText != null)
                m_rewardText.text = "+" + reward.Count.ToString();
        }
    }

    /// <summary>
    /// Clearing the target after loading keeps a later show from choosing the start layout again.
    /// </summary>
    private void StartArena()
    {
        DIContainer.GetSystemLoader().LoadToSystem(TargetLevelName);
        TargetLevelName = string.Empty;
    }
}
