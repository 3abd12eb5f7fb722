/*
 * Builds a level's scene from code and tells the engine host which builder to run for each level
 * name. RegisterLevels puts the main menu under the menu-system name, and a Build call under the
 * name of every item the database query returns. Build makes the in-match menu, the pause menu
 * with the refill popup it opens, the tutorial popup, the info display and the overlay root in
 * turn, and returns the in-match menu's script. The menus find each other only through the name
 * strings on their buttons.
 */
using ChBgLib.Util;
using UnityEngine;

/// <summary>
/// What a level's scene holds around the play: the in-match menu with its intro and tutorial, the
/// pause menu with the cash display, the refill popup, the info display and the overlays.
/// </summary>
public static class MatchScene
{
    /// <summary>Lists the menu system and every level with the engine's level loading.</summary>
    public static void RegisterLevels()
    {
        EngineHost.Levels[LoadingScreen.MenuSystem] = delegate { MainMenuScene.Build(); };
        foreach (Item level in DIContainer.GetDatabaseService().ExecuteQuery<Item>("SELECT * FROM Items WHERE Type = 14 AND Target = 11"))
        {
            // For levels in the arena progress group, the pause menu's Map button goes to the
            // arena selection; for all other levels it goes to the level selection.
            string map = level.ProgressGroup == MenuLevel.ArenaProgressGroup ? "Menu_ArenaSelection" : "Menu_LevelSelection";
            // map is declared inside the loop, so each delegate keeps its own level's menu name.
            EngineHost.Levels[level.TargetExt] = delegate { Build(map); };
        }
    }

    /// <summary>The level's scene; its pause menu's Map button goes back to the given menu.</summary>
    public static Menu_Game Build(string mapMenu)
    {
        var game = new GameObject("Menu_Game");
        // The object stays inactive while its components are added, so Awake and OnEnable run only
        // at the SetActive(true) below, after the With chains have set the fields.
        game.SetActive(false);
        Animation intro = game.AddComponent<Animation>();
        var introClip = new AnimationClip(1f);
        // The event sits at the clip's end. Stepped by 0.25, the step from 0.75 to 1 reaches the
        // end and stops the clip, and an ending step includes its end time, so IntroDone is sent
        // once.
        introClip.AddEvent(new AnimationEvent { functionName = "IntroDone", time = 1f });
        intro.AddClip(introClip, "Intro");
        game.AddComponent<Menu>().With("m_isStartMenu", true);
        GameObject hud = Layout.Child(game, "HUD");
        Layout.Button(hud, "Btn_Pause", null, MenuCommandType.ChangeMenu, "Menu_GamePaused");
        GameObject continuePanel = Layout.Child(game, "Continue");
        Layout.Button(continuePanel, "Btn_Continue", "gen_btn_continue", MenuCommandType.SendMessage, "Continue_Continue");
        Menu_Game menuGame = game.AddComponent<Menu_Game>()
            .With("m_continueAnim", Layout.Anim(continuePanel, 0.25f, "Continue_Show", "Continue_Hide"))
            .With("m_continueShow", "Continue_Show")
            .With("m_continueHide", "Continue_Hide")
            .With("m_onlyPlaying", new[] { hud })
            .With("m_intro", intro);
        game.AddComponent<FlipDisplay>();
        game.AddComponent<FlipControler>();
        game.SetActive(true);

        // Btn_Pause reaches this menu, and Btn_Resume gets back to the Menu_Game object, only
        // through these name strings, so renaming either side breaks the link.
        Menu paused = Layout.Menu("Menu_GamePaused", false, "Menu_Game", 0.25f);
        paused.gameObject.AddComponent<Menu_GamePaused>();
        Layout.Button(paused.gameObject, "Btn_Resume", "gen_btn_resume", MenuCommandType.ChangeMenu, "Menu_Game");
        Layout.Button(paused.gameObject, "Btn_Refill", null, MenuCommandType.ChangeMenu, "Menu_ResourceRefill");
        Layout.Button(paused.gameObject, "Btn_Map", "gen_btn_map", MenuCommandType.LoadToMenu, mapMenu);
        GameObject cash = Layout.Child(paused.gameObject, "Cash");
        cash.AddComponent<ShowCash>().With("m_cash", Layout.Label(cash, "Amount", null));
        paused.gameObject.SetActive(true);
        BuildRefill();

        var tutorial = new GameObject("Tutorial");
        tutorial.SetActive(false);
        Layout.Anim(tutorial, 0.25f, "Tutorial_Show", "Tutorial_Hide");
        Layout.Label(tutorial, "Text", "tut_txt_helparena1");
        tutorial.AddComponent<ObjectRegestryEntry>();
        tutorial.AddComponent<TutorialPopUp>().With("m_showAnim", "Tutorial_Show").With("m_hideAnim", "Tutorial_Hide");
        tutorial.SetActive(true);

        var info = new GameObject("InGameInfo");
        info.SetActive(false);
        info.AddComponent<InGameInfo>().With("m_levelName", Layout.Label(info, "LevelName", null)).With("m_score", Layout.Label(info, "Score", null));
        info.SetActive(true);

        var uiRoot = new GameObject("UI Root");
        uiRoot.SetActive(false);
        Layout.Overlay(uiRoot, "GuiMenuCash");
        Layout.Overlay(uiRoot, "GuiMenuBadges");
        uiRoot.AddComponent<AndroidBack>().With("m_hideShow", Layout.Overlay(uiRoot, "GuiMenuBack"));
        uiRoot.SetActive(true);
        Layout.ErrorPopup();
        return menuGame;
    }

    /// <summary>The refill popup: each consumable's name, price and count, bought for in-game cash.</summary>
    public static Menu BuildRefill()
    {
        Menu menu = Layout.Menu("Menu_ResourceRefill", false, "Menu_GamePaused", 0.25f);
        GameObject go = menu.gameObject;
        go.AddComponent<Menu_ResourceRefill>().With("m_getCash", Layout.Child(go, "GetCash"));
        foreach (ConsumableType type in new[] { ConsumableType.Revive, ConsumableType.Health, ConsumableType.Grenade })
        {
            // The item id goes into both the TryBuyIap message's parameter and the refill display,
            // so the price shown and the item bought refer to the same item.
            int itemId = type == ConsumableType.Revive ? ConsumableRevive.ItemId : type == ConsumableType.Health ? ConsumableHealth.ItemId : ConsumableGranade.ItemId;
            GameObject button = Layout.Button(go, "Btn_" + type, null, MenuCommandType.SendMessage, "TryBuyIap").With("m_parama", itemId.ToString()).gameObject;
            button.AddComponent<SetRefillDisplay>()
                .With("m_itemId", itemId)
                .With("m_name", Layout.Label(button, "Name", null))
                .With("m_price", Layout.Label(button, "Price", null));
            button.AddComponent<Menu_IngameShop_Update_Current>()
                .With("m_type", type)
                .With("m_count", Layout.Label(button, "Count", null).With("mText", "x"));
        }
        Layout.Button(go, "Btn_Back", "gen_btn_back", MenuCommandType.Back, null);
        go.SetActive(true);
        return menu;
    }
}
