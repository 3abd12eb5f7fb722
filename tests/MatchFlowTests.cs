/*
 * Match scenes are driven through the system loader, the menu manager and simulated time.
 * LoadLevel loads a level and lets half a second pass. PressBack taps Escape and then lets the
 * menus settle. The facts follow the tutorial, intro, pause and continue flows for story levels,
 * arenas and challenges, checking the match state and the active menu at each step.
 */
using System.Threading;
using UnityEngine;
using Xunit;

public class MatchFlowTests : SceneTest
{
    public MatchFlowTests()
    {
        // xUnit creates a new instance for each fact, so the levels are registered again before
        // every fact's scene work.
        MatchScene.RegisterLevels();
    }

    private static void LoadLevel(string level)
    {
        DIContainer.GetSystemLoader().LoadToSystem(level);
        // Half a simulated second gives the loader and the first menu transitions time to finish
        // before the caller asserts.
        EngineHost.Run(0.5f);
    }

    private static void PressBack()
    {
        // The key is held for one Step and released in the next, so key-down and key-up fall in
        // separate frames; the trailing Run lets the menu change settle.
        EngineHost.PressKey(KeyCode.Escape);
        EngineHost.Step();
        EngineHost.ReleaseKey(KeyCode.Escape);
        EngineHost.Step();
        EngineHost.Run(0.5f);
    }

    [Fact]
    public void LevelLoadedThroughTheLoaderRaisesLoadingDoneOnce()
    {
        FreshProfile();
        int done = 0;
        // The handler is removed after the run so it does not stay on the loader and get counted
        // by later facts.
        SimpleDelegate onDone = delegate { done++; };
        SystemLoaderService loader = DIContainer.GetSystemLoader();
        loader.LoadingDone += onDone;
        loader.LoadToSystem("Level_02_C1");
        // IsLoading is true straight after LoadToSystem and false after one Step, so the load
        // completes within the next frame.
        Assert.True(loader.IsLoading);
        EngineHost.Step();
        Assert.False(loader.IsLoading);
        EngineHost.Run(0.5f);
        loader.LoadingDone -= onDone;
        // Exactly one LoadingDone is expected, even with the extra half second of running.
        Assert.Equal(1, done);
        Assert.Equal("Level_02_C1", Application.loadedLevelName);
        Assert.Equal("Level_02_C1", DIContainer.GetMatchService().LevelName);
        Assert.Equal(GameMode.Story, DIContainer.GetMatchService().Mode);
        Assert.Equal("Menu_Game", DIContainer.GetMenuManager().ActiveMenu);
    }

    [Fact]
    public void NewPlayerSeesTheTutorialThenTheIntroThenTheMatchRuns()
    {
        PlayerSave save = FreshProfile();
        LoadLevel("Level_01_C1");
        GameObject tutorial = Active("Tutorial");
        Assert.NotNull(tutorial);
        Assert.Equal(MatchState.StartUp, DIContainer.GetMatchService().State);

        // A real-time wait before clicking; TutorialPopupIgnoresAQuickTap shows that a click made
        // right after the popup appears is ignored.
        Thread.Sleep(850);
        tutorial.SendMessage("OnClick");
        EngineHost.Run(0.5f);
        Assert.Null(Active("Tutorial"));
        // Closing the tutorial moves TutorialStep from 0 to 1, then the intro shows the level
        // name; the state stays StartUp until one more second has run.
        Assert.Equal(1, save.TutorialStep);
        Assert.Equal("Hong Kong I", Active("LevelName").GetComponent<UILabel>().text);
        Assert.Equal(MatchState.StartUp, DIContainer.GetMatchService().State);
        EngineHost.Run(1f);
        Assert.Equal(MatchState.Running, DIContainer.GetMatchService().State);
        Assert.False(DIContainer.GetMatchService().IsPaused());
    }

    [Fact]
    public void PlayerPastTheTutorialGetsTheIntroAtOnce()
    {
        FreshProfile().TutorialStep = 1;
        LoadLevel("Level_01_C1");
        Assert.Null(Active("Tutorial"));
        Assert.True(Active("Menu_Game").GetComponent<Animation>().IsPlaying("Intro"));
        EngineHost.Run(1f);
        Assert.Equal(MatchState.Running, DIContainer.GetMatchService().State);
    }

    [Fact]
    public void MatchPausesWhenItsMenuHidesAndTheBackKeyTogglesPause()
    {
        PlayerSave save = FreshProfile();
        save.TutorialStep = 1;
        // Adds 70 cash so the pause menu's Amount label can be checked.
        save.AddCashIngame(70);
        LoadLevel("Level_01_C1");
        EngineHost.Run(1f);
        MatchService match = DIContainer.GetMatchService();
        Active("Btn_Pause").SendMessage("OnClick");
        EngineHost.Run(0.5f);
        Assert.True(match.IsPaused());
        Assert.Equal("Menu_GamePaused", DIContainer.GetMenuManager().ActiveMenu);
        Assert.Equal("70", Active("Amount").GetComponent<UILabel>().text);

        // The back key toggles pause: the first press resumes, the second pauses again. The third
        // press resumes, and then an application pause forces the pause menu back.
        PressBack();
        Assert.False(match.IsPaused());
        Assert.Equal("Menu_Game", DIContainer.GetMenuManager().ActiveMenu);
        // The cash overlay is gone once the pause menu closes.
        Assert.Null(Active("Cash"));

        PressBack();
        Assert.True(match.IsPaused());
        Assert.Equal("Menu_GamePaused", DIContainer.GetMenuManager().ActiveMenu);

        PressBack();
        EngineHost.ApplicationPause(true);
        EngineHost.Run(0.5f);
        Assert.Equal("Menu_GamePaused", DIContainer.GetMenuManager().ActiveMenu);
        Assert.True(match.IsPaused());
    }

    [Fact]
    public void PauseTakenDuringTheIntroIsNotKeptOnceTheMatchRuns()
    {
        FreshProfile().TutorialStep = 1;
        LoadLevel("Level_01_C1");
        // Pausing and resuming during the intro must not leave the match paused after the intro
        // ends, and the back key must still open the pause menu afterwards.
        Active("Btn_Pause").SendMessage("OnClick");
        EngineHost.Run(0.5f);
        Active("Btn_Resume").SendMessage("OnClick");
        EngineHost.Run(2f);
        Assert.Equal(MatchState.Running, DIContainer.GetMatchService().State);
        Assert.False(DIContainer.GetMatchService().IsPaused());

        PressBack();
        Assert.Equal("Menu_GamePaused", DIContainer.GetMenuManager().ActiveMenu);
    }

    [Fact]
    public void ContinueAfterAStoryLevelShowsTheResultsWithTheWayToTheMap()
    {
        FreshProfile().TutorialStep = 1;
        LoadLevel("Level_01_C1");
        EngineHost.Run(1f);
        // In a story level, Continue leads to Menu_Results, and that menu's Btn_Map opens chapter
        // selection.
        Active("Btn_Continue").SendMessage("OnClick");
        EngineHost.Run(1f);
        Assert.Equal("Menu_Results", DIContainer.GetMenuManager().ActiveMenu);
        Active("Btn_Map").SendMessage("OnClick");
        EngineHost.Run(1f);
        Assert.Equal("Menu_ChapterSelection", DIContainer.GetMenuManager().ActiveMenu);
    }

    [Fact]
    public void MapButtonOfAnArenasPauseMenuLeadsToTheArenaList()
    {
        FreshProfile().TutorialStep = 1;
        LoadLevel("Arena_1");
        EngineHost.Run(1f);
        Active("Btn_Pause").SendMessage("OnClick");
        EngineHost.Run(0.5f);
        // The same Map button in an arena's pause menu leads to the arena list instead.
        Active("Btn_Map").SendMessage("OnClick");
        EngineHost.Run(1f);
        Assert.Equal("Menu_ArenaSelection", DIContainer.GetMenuManager().ActiveMenu);
    }

    [Fact]
    public void ContinueAfterAChallengeMatchReturnsToTheChallenges()
    {
        PlayerSave save = FreshProfile();
        save.TutorialStep = 1;
        // Loading challenge progress first makes the next Arena_1 load start in Challange mode.
        DIContainer.GetChallangeService(0).LoadProgress(0);
        LoadLevel("Arena_1");
        EngineHost.Run(1f);
        Assert.Equal(GameMode.Challange, DIContainer.GetMatchService().Mode);
        Active("Btn_Continue").SendMessage("OnClick");
        EngineHost.Run(1f);
        // Continue goes back to the menu-system level and opens the challenges menu with Btn_Next
        // in place of Btn_Start; the match returns to StartUp.
        Assert.Equal(LoadingScreen.MenuSystem, Application.loadedLevelName);
        Assert.Equal("Menu_Challenges", DIContainer.GetMenuManager().ActiveMenu);
        Assert.Null(Active("Btn_Start"));
        Assert.NotNull(Active("Btn_Next"));
        Assert.False(Menu_Challenges.IsResault);
        Assert.Equal(MatchState.StartUp, DIContainer.GetMatchService().State);
        EngineHost.Run(10f);
    }
}
