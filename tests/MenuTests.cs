/*
 * Covers the start program and the main menu. StartWithInputs runs Program.Main with a fixed list
 * of inputs in a separate process, and the fact checks the output each input produced. The other
 * facts build the main menu scene and check which menu is shown first, switching and going back
 * through commands, the exit confirmation on the back key, and going back while the back overlay
 * is open.
 */
using ChBgLib.Text;
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
    private static void PressBack()
    {
        EngineHost.PressKey(KeyCode.Escape);
        EngineHost.Step();
        EngineHost.ReleaseKey(KeyCode.Escape);
        EngineHost.Step();
    }

    /// <summary>Runs in a fresh process: the start program with the player's inputs.</summary>
    public static void StartWithInputs()
    {
        // The inputs are carried out in this order; "Nothing" matches no active object, and "back"
        // presses the back key.
        Program.Main(new[] { "Btn_Play", "Chapter(Clone):1", "Level(Clone)/Button:1", "Tutorial", "Nothing", "back", "Btn_Map" });
    }

    [Fact]
    public void StartProgramCarriesOutTheInputsInTurn()
    {
        // Splitting on the "> " prompt gives 8 pieces for 7 inputs: piece 0 is the output before
        // the first prompt, and piece i is the output after input i.
        string[] steps = TestHost.RunFresh("MenuTests", "StartWithInputs", TestHost.NewDataFolder()).Split("> ");
        Assert.Equal(8, steps.Length);
        Assert.Contains("Active menu: Menu_ChapterSelection", steps[1]);
        Assert.Contains("Active menu: Menu_LevelSelection", steps[2]);
        Assert.Contains("LevelName: Hong Kong I", steps[4]);
        Assert.Contains("Nothing active is named Nothing.", steps[5]);
        Assert.Contains("Active menu: Menu_GamePaused", steps[6]);
        Assert.Contains("Active menu: Menu_LevelSelection", steps[7]);
    }

    [Fact]
    public void MainMenuIsShownFirstWithTheEditionsPanelAndText()
    {
        Menu main = MainMenuScene.Build();
        EngineHost.Run(1f);
        Assert.Equal("Menu_Main", DIContainer.GetMenuManager().ActiveMenu);
        Assert.True(main.gameObject.activeInHierarchy);
        Assert.Null(Active("Menu_Options"));
        Assert.True(Active("Menu_Background").GetComponent<Animation>().IsPlaying("Background_Idle"));
        Transform ope = main.transform.FindChild("Ope");
        Assert.False(ope.gameObject.activeSelf);
        Assert.Equal(LocaHelper.Tr("my_share_text"), main.transform.FindChild("Lbl_Share").GetComponent<UILabel>().text);

        // The edition query is answered with EDITON_EGAME for one Step only. Removing the answer
        // afterwards keeps later facts on the default edition, which shows the Ope panel and
        // switches Lbl_Share to the help text.
        AndroidJavaObject.Answers["ChukongType"] = DIContainer.EDITON_EGAME;
        EngineHost.Step();
        AndroidJavaObject.Answers.Remove("ChukongType");
        Assert.True(ope.gameObject.activeSelf);
        Assert.Equal(LocaHelper.Tr("my_help_text"), main.transform.FindChild("Lbl_Share").GetComponent<UILabel>().text);
    }

    [Fact]
    public void CommandSwitchesMenusAndNavigateBackReturns()
    {
        Menu main = MainMenuScene.Build();
        EngineHost.Run(1f);
        main.transform.FindChild("Btn_Options").gameObject.SendMessage("OnClick");
        EngineHost.Run(1f);
        Assert.Equal("Menu_Options", DIContainer.GetMenuManager().ActiveMenu);
        Assert.NotNull(Active("Menu_Options"));
        Assert.False(main.gameObject.activeSelf);

        // NavigateBack returns to the previous menu, reactivating Menu_Main and removing
        // Menu_Options.
        DIContainer.GetMenuManager().NavigateBack();
        EngineHost.Run(1f);
        Assert.Equal("Menu_Main", DIContainer.GetMenuManager().ActiveMenu);
        Assert.True(main.gameObject.activeSelf);
        Assert.Null(Active("Menu_Options"));
    }

    [Fact]
    public void BackKeyOnTheMainMenuAsksToExit()
    {
        MainMenuScene.Build();
        EngineHost.Run(1f);
        PressBack();
        GameObject popup = Active("ConfirmationPopup");
        Assert.NotNull(popup);
        Assert.Equal(LocaHelper.Tr("exit_title"), popup.transform.FindChild("Title").GetComponent<UILabel>().text);

        // No hides the popup and leaves QuitRequested false, so a second back press shows the same
        // popup again.
        popup.transform.FindChild("Btn_No").gameObject.SendMessage("OnClick");
        EngineHost.Run(0.5f);
        Assert.False(popup.activeSelf);
        Assert.False(Application.QuitRequested);
        Assert.Equal("Menu_Main", DIContainer.GetMenuManager().ActiveMenu);

        PressBack();
        Assert.True(popup.activeSelf);
        popup.transform.FindChild("Btn_Yes").gameObject.SendMessage("OnClick");
        EngineHost.Run(0.5f);
        Assert.True(Application.QuitRequested);
        // QuitRequested is static, so it is reset to keep later facts from seeing a quit.
        Application.QuitRequested = false;
    }

    [Fact]
    public void BackKeyNavigatesBackWhileTheBackOverlayIsOpen()
    {
        MainMenuScene.Build();
        EngineHost.Run(1f);
        // Switches menus by setting ActiveMenu directly; with the back overlay open, the back key
        // must still navigate back to Menu_Main.
        DIContainer.GetMenuManager().ActiveMenu = "Menu_Options";
        EngineHost.Run(1f);
        BloodIncGUIUtil.StaticShowBack();
        PressBack();
        EngineHost.Run(1f);
        Assert.Equal("Menu_Main", DIContainer.GetMenuManager().ActiveMenu);
    }
}
