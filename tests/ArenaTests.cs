using System;
using ChBgLib.Text;
using UnityEngine;
using Xunit;

public class ArenaTests : SceneTest
{
    /// <summary>Runs in a fresh process: prints arena 0's challenges, then uses a med kit's worth of tracking.</summary>
    public static void Challanges()
    {
        PlayerSave save = DIContainer.GetProfileMgr().CurrentProfile;
        foreach (ChallangeService.Challange c in DIContainer.GetChallangeService(0).Challanges)
        {
            // Each printed line is the challenge's name id followed by its met flag; the first
            // fact compares these lines exactly.
            Console.WriteLine(c.Row.m_nameId + " met " + c.m_met);
        }
        // The tracking comes after the printing, so this run's output still shows the state it
        // booted with; the effect only shows up in the next run.
        save.GetTracker().TrackValue(PlayerSaveValueType.ConsumablesHPUsed, 1f);
        DIContainer.GetChallangeService(0).Check();
        // The next fresh process sees the met flag only through the profile saved here.
        DIContainer.GetProfileMgr().SaveCurrentProfile();
    }

    [Fact]
    public void ChallengesOfANewProfileAreKeptAfterASaveAndBoot()
    {
        // Both runs use this folder, so the second run boots from the profile that the first one
        // saved.
        string folder = TestHost.NewDataFolder();
        string first = TestHost.RunFresh("ArenaTests", "Challanges", folder);
        // Carriage returns are stripped so the comparison holds whatever line ending Console
        // writes.
        Assert.Equal("chal_health_name met False\nchal_revive_desc met False\nchal_health_round_name met False\n", first.Replace("\r", ""));
        string second = TestHost.RunFresh("ArenaTests", "Challanges", folder);
        // Only chal_health_name has turned met, from the single HP consumable the first run
        // tracked; the revive and round challenges stay unmet.
        Assert.Equal("chal_health_name met True\nchal_revive_desc met False\nchal_health_round_name met False\n", second.Replace("\r", ""));
    }

    /// <summary>
    /// Builds the challenges menu and lets one frame pass before the target arena is set and the
    /// menu is made active, then runs ten seconds of frames so the menu has finished showing when
    /// the caller inspects it.
    /// </summary>
    private static Menu ShowArena(string arena)
    {
        Menu menu = MainMenuScene.BuildChallenges(true);
        EngineHost.Step();
        Menu_Challenges.TargetLevelName = arena;
        DIContainer.GetMenuManager().ActiveMenu = "Menu_Challenges";
        EngineHost.Run(10f);
        return menu;
    }

    /// <summary>
    /// Loads challenge progress for arenas 0, 1 and 2 after creating the fresh profile, so every
    /// challenge service works from that new profile.
    /// </summary>
    private static PlayerSave NewArenaProfile()
    {
        PlayerSave save = FreshProfile();
        for (int arena = 0; arena < 3; arena++)
        {
            DIContainer.GetChallangeService(arena).LoadProgress(arena);
        }
        return save;
    }

    [Fact]
    public void MetChallengeIsAwardedOnce()
    {
        PlayerSave save = NewArenaProfile();
        save.GetTracker().TrackValue(PlayerSaveValueType.ConsumablesHPUsed, 1f);
        Menu menu = ShowArena("Arena_1");
        Assert.Equal(LocaHelper.Tr("text_arena01"), menu.transform.FindChild("ArenaName").GetComponent<UILabel>().text);
        // One HP consumable is enough for the first quest, which therefore shows Done and "1 / 1";
        // the second quest stays open.
        Assert.True(menu.transform.FindChild("Quest1/Done").gameObject.activeSelf);
        Assert.False(menu.transform.FindChild("Quest2/Done").gameObject.activeSelf);
        Assert.Equal("1 / 1", menu.transform.FindChild("Quest1/Progress").GetComponent<UILabel>().text);

        // The menu is opened twice more, ten seconds each, to show that a met challenge is awarded
        // only once: the rank stays 0 and ChallangesDone stays at 1.
        DIContainer.GetMenuManager().ActiveMenu = "Menu_Challenges";
        EngineHost.Run(10f);
        DIContainer.GetMenuManager().ActiveMenu = "Menu_Challenges";
        EngineHost.Run(10f);
        save.UpdateRank();
        Assert.Equal(0, save.GetRank(0));
        Assert.Equal(1f, save.GetTracker().GetTrack((int)PlayerTrack.ChallangesDone).Value);
        Assert.False(MenuCommand.Locked);

        // Registers an empty loader for Arena_1, so the level load that Btn_Start starts can
        // finish without building a level.
        EngineHost.Levels["Arena_1"] = delegate { };
        menu.transform.FindChild("Btn_Start").gameObject.SendMessage("OnClick");
        // One frame lets the requested load happen before the level name and match mode are
        // checked.
        EngineHost.Step();
        Assert.Equal("Arena_1", Application.loadedLevelName);
        Assert.Equal(GameMode.Challange, DIContainer.GetMatchService().Mode);
        // Starting the arena clears the target level name.
        Assert.Equal(string.Empty, Menu_Challenges.TargetLevelName);
    }

    [Fact]
    public void NextAfterAllArenasAreDoneTellsTheEndDialogFirst()
    {
        // Every arena is at rank 5 with 15 awarded, the profile state this fact uses for all
        // arenas being done.
        PlayerSave save = DIContainer.GetStringSerializer().Deserialize<PlayerSave>("{\"ranks\":[5,5,5],\"awarded\":[15,15,15]}");
        save.EnsureConsistency();
        DIContainer.GetProfileMgr().CurrentProfile = save;
        MainMenuScene.Build();
        EngineHost.Run(1f);
        // The menu opens in its results mode for Arena_3, the mode in which Btn_Next is pressed
        // below.
        Menu_Challenges.IsResault = true;
        Menu_Challenges.TargetLevelName = "Arena_3";
        DIContainer.GetMenuManager().ActiveMenu = "Menu_Challenges";
        EngineHost.Run(10f);
        // The cash display is shown first, so the fact can see the end dialog hide it and the
        // dialog's closing bring it back.
        BloodIncGUIUtil.StaticShowCash();

        Active("Btn_Next").SendMessage("OnClick");
        GameObject dialog = Active("Dialog");
        Assert.Equal(LocaHelper.Tr("mr_txt_dialog_arena_end_step1"), dialog.transform.FindChild("Text").GetComponent<UILabel>().text);
        Assert.Null(Active("GuiMenuCash"));
        // The dialog starts on step1; four clicks page through it until it closes.
        for (int i = 0; i < 4; i++)
        {
            dialog.SendMessage("OnClick");
        }
        EngineHost.Run(1f);
        Assert.False(dialog.activeSelf);
        Assert.NotNull(Active("GuiMenuCash"));
        Assert.Equal("Menu_Results", DIContainer.GetMenuManager().ActiveMenu);
        // Once the end dialog has run, FirstTimeAllArenasDone is false, so the dialog is not
        // offered a second time.
        Assert.False(save.FirstTimeAllArenasDone());
    }

    [Fact]
    public void ThreeAwardedChallengesRaiseTheRankGiveItsRewardAndRenewTheSet()
    {
        PlayerSave save = NewArenaProfile();
        // Two HP consumables and one revive meet the whole first set of three challenges.
        save.GetTracker().TrackValue(PlayerSaveValueType.ConsumablesHPUsed, 2f);
        save.GetTracker().TrackValue(PlayerSaveValueType.ConsumablesReviveUsed, 1f);
        Menu menu = ShowArena("Arena_1");
        // Three awarded challenges raise the rank of arena 0 from 0 to 1 and pay 100 cash, and the
        // quest list is renewed: Quest1 is now the melee kill challenge and is not yet done.
        Assert.Equal(1, save.GetRank(0));
        Assert.Equal(100, save.ChashIngame);
        Assert.Equal(LocaHelper.Tr("chal_Kills_Melee_1_name"), menu.transform.FindChild("Quest1/Name").GetComponent<UILabel>().text);
        Assert.False(menu.transform.FindChild("Quest1/Done").gameObject.activeSelf);
        Assert.Equal(LocaHelper.Tr("rank_beginner"), menu.transform.FindChild("RankTitle").GetComponent<UILabel>().text);
        Assert.Equal("1", menu.transform.FindChild("RankLevel").GetComponent<UILabel>().text);
        Assert.Equal("+3", menu.transform.FindChild("Reward/Count").GetComponent<UILabel>().text);
        Menu_Challenges.TargetLevelName = string.Empty;
    }

    [Fact]
    public void ArenaWithoutARewardIconStillShowsItsRankAndButtons()
    {
        NewArenaProfile();
        Menu menu = MainMenuScene.BuildChallenges(true);
        // The reward icon reference is cleared before the first frame, so every frame the menu
        // runs happens without it.
        EngineHost.SetField(menu.GetComponent<Menu_Challenges>(), "m_rewardIcon", null);
        EngineHost.Step();
        Menu_Challenges.TargetLevelName = "Arena_1";
        DIContainer.GetMenuManager().ActiveMenu = "Menu_Challenges";
        EngineHost.Run(10f);
        Assert.StartsWith("+", menu.transform.FindChild("Reward/Count").GetComponent<UILabel>().text);
        Assert.False(menu.transform.FindChild("Btn_Next").gameObject.activeSelf);
        Menu_Challenges.TargetLevelName = string.Empty;
    }

    [Fact]
    public void TheHighestRankShowsNoReward()
    {
        // Arena 1 is at rank 5 with 15 awarded, which MaxLevel reports as the top rank; arena 0 is
        // still at 0.
        PlayerSave save = DIContainer.GetStringSerializer().Deserialize<PlayerSave>("{\"ranks\":[0,5,0],\"awarded\":[0,15,0]}");
        save.EnsureConsistency();
        DIContainer.GetProfileMgr().CurrentProfile = save;
        DIContainer.GetChallangeService(1).LoadProgress(1);
        Assert.True(save.MaxLevel(1));
        Assert.False(save.MaxLevel(0));
        Menu menu = ShowArena("Arena_2");
        // At the top rank the reward area shows the max text instead of a reward, its icon is
        // disabled, and the rank icon uses the Rank_Tiger sprite.
        Assert.Equal(LocaHelper.Tr("gen_text_max", "MAX"), menu.transform.FindChild("Reward/Max").GetComponent<UILabel>().text);
        Assert.False(menu.transform.FindChild("Reward/Icon").GetComponent<UISprite>().enabled);
        Assert.Equal("Rank_Tiger", menu.transform.FindChild("RankIcon").GetComponent<UISprite>().spriteName);
        Menu_Challenges.TargetLevelName = string.Empty;
    }

    [Fact]
    public void RanksAreListedByThePrestigeTheyNeed()
    {
        FreshProfile();
        Menu menu = MainMenuScene.BuildRanks();
        EngineHost.Step();
        DIContainer.GetMenuManager().ActiveMenu = "Menu_Ranks";
        EngineHost.Run(0.5f);
        Transform grid = menu.transform.FindChild("Grid");
        // Seven ranks are listed; each entry's name starts with its 1-based place padded to three
        // digits and an underscore, for example 1 gives "001_".
        Assert.Equal(7, grid.childCount);
        for (int i = 0; i < grid.childCount; i++)
        {
            Assert.StartsWith((i + 1).ToString("000") + "_", grid.GetChild(i).name);
        }
        Assert.Equal(LocaHelper.Tr("rank_soldier"), grid.GetChild(0).FindChild("Name").GetComponent<UILabel>().text);
        // On a fresh profile only the first rank, the soldier rank, is marked reached.
        Assert.True(grid.GetChild(0).FindChild("Reached").gameObject.activeSelf);
        Assert.False(grid.GetChild(1).FindChild("Reached").gameObject.activeSelf);
    }

    [Fact]
    public void ReachedAchievementIsListedAsDone()
    {
        // 600 cash is more than the 500 named in the first achievement's id, so that achievement
        // counts as reached.
        FreshProfile().AddCashIngame(600);
        Menu menu = MainMenuScene.BuildAchievements();
        EngineHost.Step();
        DIContainer.GetMenuManager().ActiveMenu = "Menu_Achievements";
        EngineHost.Run(0.5f);
        Transform grid = menu.transform.FindChild("Grid");
        // Grid child 0 is the category header; the achievements themselves start at child 1.
        Assert.Equal(LocaHelper.Tr("ach_cat_general_name"), grid.GetChild(0).FindChild("Name").GetComponent<UILabel>().text);
        Assert.Equal(LocaHelper.Tr("ach_Collect_500_Dollars_from_any_arena_name"), grid.GetChild(1).FindChild("Name").GetComponent<UILabel>().text);
        Assert.True(grid.GetChild(1).FindChild("Done").gameObject.activeSelf);
        Assert.False(grid.GetChild(2).FindChild("Done").gameObject.activeSelf);
        Assert.True(DIContainer.GetProfileMgr().CurrentProfile.Achievements.HasId(1));
    }

    [Fact]
    public void OptionsResetKeepsMuteAndLanguage()
    {
        MainMenuScene.Build();
        PlayerSave old = FreshProfile();
        // Mute and both language values are set so the fact can check that the reset keeps them,
        // and the cash so it can check that the reset clears it.
        old.m_MusicMute = true;
        old.SysLanguage = SystemLanguage.Chinese;
        old.LastSysLanguage = SystemLanguage.English;
        old.AddCashIngame(500);
        EngineHost.Run(1f);
        DIContainer.GetMenuManager().ActiveMenu = "Menu_Options";
        EngineHost.Run(1f);
        Active("Btn_Reset").SendMessage("OnClick");
        Active("Btn_Yes").SendMessage("OnClick");

        // The profile is reloaded from storage, so the assertions check what the reset saved
        // rather than what is in memory.
        DIContainer.GetProfileMgr().LoadCurrentProfile();
        PlayerSave save = DIContainer.GetProfileMgr().CurrentProfile;
        // A different instance shows that the reset replaced the profile instead of editing the
        // old one.
        Assert.NotSame(old, save);
        Assert.True(save.m_MusicMute);
        Assert.Equal(SystemLanguage.Chinese, save.SysLanguage);
        Assert.Equal(SystemLanguage.English, save.LastSysLanguage);
        Assert.Equal(0, save.ChashIngame);
        // The new profile starts over with defaults: arena 2 has three challenges and the
        // inventory holds one of item 201.
        Assert.Equal(3, DIContainer.GetChallangeService(2).Challanges.Count);
        Assert.True(save.Inventory.HasItem(201, 1));
    }

    [Fact]
    public void OptionTogglesAreSaved()
    {
        MainMenuScene.Build();
        FreshProfile();
        EngineHost.Run(1f);
        DIContainer.GetMenuManager().ActiveMenu = "Menu_Options";
        EngineHost.Run(1f);
        Assert.Equal("Version: " + Version.FullVersionString, Active("Lbl_Version").GetComponent<UILabel>().text);
        Active("Btn_Flip").SendMessage("OnClick");
        Active("Btn_Dpad").SendMessage("OnClick");
        // The button label is "Flip CTRL" followed by the current flag, so after one click it
        // reads "Flip CTRLTrue".
        Assert.Equal("Flip CTRLTrue", Active("Btn_Flip").GetComponent<UILabel>().text);
        Assert.False(Active("Btn_Flip").transform.FindChild("Icon").GetComponent<UISprite>().enabled);

        // Reloading from storage shows that both toggles were saved as soon as they were clicked.
        DIContainer.GetProfileMgr().LoadCurrentProfile();
        Assert.True(DIContainer.GetProfileMgr().CurrentProfile.FlipControls);
        Assert.True(DIContainer.GetProfileMgr().CurrentProfile.StaticDpad);
    }
}
