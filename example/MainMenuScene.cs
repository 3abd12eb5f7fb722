using UnityEngine;

/// <summary>
/// What the first scene holds: the background, the main menu, the options and credits menus, the
/// chapter, level and arena lists, the overlays with the back key handler, and the popups.
/// </summary>
public static class MainMenuScene
{
    public static Menu Build()
    {
        Menu background = Layout.Menu("Menu_Background", false, null, 0f).With("m_isBackground", true);
        Animation backgroundAnim = background.GetComponent<Animation>();
        var intro = new AnimationClip(0.5f);
        intro.AddEvent(new AnimationEvent { functionName = "BeginIdle", time = 0.5f });
        backgroundAnim.AddClip(intro, "Background_Intro");
        backgroundAnim.AddClip(new AnimationClip(2f), "Background_Idle");
        background.gameObject.AddComponent<Background>()
            .With("m_animTarget", backgroundAnim)
            .With("m_introAnim", "Background_Intro")
            .With("m_idleAnim", "Background_Idle")
            .With("m_renderer", new MeshRenderer[0]);
        background.gameObject.SetActive(true);

        Menu main = Layout.Menu("Menu_Main", true, null, 0.25f).With("m_requireBackground", true).With("m_requireBackgroundAnim", true);
        GameObject go = main.gameObject;
        Layout.Button(go, "Btn_Play", "gen_btn_play", MenuCommandType.ChangeMenu, "Menu_ChapterSelection");
        Layout.Button(go, "Btn_Arena", "gen_btn_arena", MenuCommandType.ChangeMenu, "Menu_ArenaSelection");
        Layout.Button(go, "Btn_Achievements", "gen_btn_achievements", MenuCommandType.ChangeMenu, "Menu_Achievements");
        Layout.Button(go, "Btn_Options", null, MenuCommandType.ChangeMenu, "Menu_Options");
        GameObject moreGames = Layout.Child(go, "MoreGames");
        Layout.Label(moreGames, "Label", "mm_btn_moregames");
        GameObject ope = Layout.Child(go, "Ope");
        Layout.Label(ope, "Label", "my_about_button");
        go.AddComponent<MenuMainInit>()
            .With("m_FBButton", Layout.Child(go, "Btn_Facebook"))
            .With("m_moreGames", moreGames)
            .With("btn_moreGames", Layout.Child(go, "Btn_MoreGames"))
            .With("m_ope", ope)
            .With("mULable", Layout.Label(go, "Lbl_Share", null));
        go.SetActive(true);

        Menu options = Layout.Menu("Menu_Options", false, "Menu_Main", 0.25f);
        Layout.Label(options.gameObject, "Lbl_Language", "mo_btn_language");
        Layout.Button(options.gameObject, "Btn_Credits", "mo_btn_credits", MenuCommandType.ChangeMenu, "Menu_Credits");
        Layout.Button(options.gameObject, "Btn_Back", "gen_btn_back", MenuCommandType.Back, null);
        options.gameObject.SetActive(true);

        BuildCredits();
        BuildChapterSelection();
        BuildLevelSelection();
        BuildArenaSelection();

        var uiRoot = new GameObject("UI Root");
        uiRoot.SetActive(false);
        Layout.Overlay(uiRoot, "GuiMenuCash");
        Layout.Overlay(uiRoot, "GuiMenuBadges");
        HideShowDisplay back = Layout.Overlay(uiRoot, "GuiMenuBack");
        Layout.Button(back.gameObject, "Btn_Back", "gen_btn_back", MenuCommandType.Back, null);
        uiRoot.AddComponent<AndroidBack>().With("m_hideShow", back);
        uiRoot.SetActive(true);

        Layout.Confirmation();
        Layout.ErrorPopup();
        return main;
    }

    /// <summary>A level node of the level and arena lists, whose button carries out the given command.</summary>
    public static GameObject LevelBlueprint(MenuCommandType buttonType)
    {
        EngineHost.BuildingPrefab = true;
        var go = new GameObject("Level");
        MenuCommand button = Layout.Button(go, "Button", null, buttonType, null);
        var bages = new UISprite[3];
        for (int i = 0; i < bages.Length; i++)
        {
            bages[i] = Layout.Child(go, "Bage" + (i + 1)).AddComponent<UISprite>();
        }
        go.AddComponent<LevelDisplay>()
            .With("m_progressDisplay", Layout.Label(go, "Number", null))
            .With("m_button", button)
            .With("m_icon", Layout.Child(go, "Icon").AddComponent<UISprite>())
            .With("m_highScore", Layout.Label(go, "Score", null))
            .With("m_bages", bages)
            .With("m_locked", new[] { Layout.Child(go, "Lock") })
            .With("m_unlocked", new[] { Layout.Child(go, "Open") })
            .With("m_worldmap", true);
        go.AddComponent<UIDragPanelContents>();
        EngineHost.BuildingPrefab = false;
        return go;
    }

    /// <summary>The chapter list; a chapter opens its level list.</summary>
    public static Menu BuildChapterSelection()
    {
        EngineHost.BuildingPrefab = true;
        var blueprint = new GameObject("Chapter");
        blueprint.AddComponent<ChapterItemDisplay>()
            .With("m_name", Layout.Label(blueprint, "Name", null))
            .With("m_description", Layout.Label(blueprint, "Description", null));
        blueprint.AddComponent<MenuCommand>().With("m_type", MenuCommandType.ChangeMenu).With("m_value", "Menu_LevelSelection");
        blueprint.AddComponent<UIDragPanelContents>();
        EngineHost.BuildingPrefab = false;

        Menu menu = Layout.Menu("Menu_ChapterSelection", false, "Menu_Main", 0.25f);
        GameObject grid = Layout.Child(menu.gameObject, "Grid");
        grid.AddComponent<UIDraggablePanel>();
        menu.gameObject.AddComponent<Menu_ChapterSelection>()
            .With("m_chapterRoot", grid.AddComponent<UIGrid>())
            .With("m_chapterBlueprint", blueprint);
        menu.gameObject.SetActive(true);
        return menu;
    }

    /// <summary>The levels of the chosen chapter on their path.</summary>
    public static Menu BuildLevelSelection()
    {
        Menu menu = Layout.Menu("Menu_LevelSelection", false, "Menu_ChapterSelection", 0.25f);
        GameObject go = menu.gameObject;
        go.AddComponent<Menu_LevelSelection>()
            .With("m_name", Layout.Label(go, "Name", null))
            .With("m_description", Layout.Label(go, "Description", null))
            .With("m_story", Layout.Label(go, "Story", null))
            .With("m_levelRoot", Layout.Child(go, "Levels").transform)
            .With("m_levelBlueprint", LevelBlueprint(MenuCommandType.ChangeSystem))
            .With("m_path", Layout.Child(go, "Path").AddComponent<RageSpline>());
        go.SetActive(true);
        return menu;
    }

    /// <summary>The arena list; an unlocked arena opens its challenges.</summary>
    public static Menu BuildArenaSelection()
    {
        Menu menu = Layout.Menu("Menu_ArenaSelection", false, "Menu_Main", 0.25f);
        GameObject grid = Layout.Child(menu.gameObject, "Grid");
        menu.gameObject.AddComponent<Menu_ArenaSelection>()
            .With("m_arenaRoot", grid.AddComponent<UIGrid>())
            .With("m_arenaBlueprint", LevelBlueprint(MenuCommandType.SendMessage));
        menu.gameObject.SetActive(true);
        return menu;
    }

    /// <summary>The credits menu: its text and the legal links that the edition offers.</summary>
    public static Menu BuildCredits()
    {
        Menu credits = Layout.Menu("Menu_Credits", false, "Menu_Options", 0.25f);
        GameObject go = credits.gameObject;
        go.AddComponent<LinkToFEM>();
        GameObject policy = Layout.Button(go, "Btn_Privacy", "gen_btn_privacy", MenuCommandType.SendMessage, "OnButton").With("m_parama", "PRIVACY").gameObject;
        go.AddComponent<Menu_Credits_Ope>()
            .With("m_TermsofService", Layout.Button(go, "Btn_Terms", "gen_btn_service", MenuCommandType.SendMessage, "OnButton").With("m_parama", "TERMS").gameObject)
            .With("m_Content_text", Layout.Label(go, "Lbl_Content", null).gameObject)
            .With("m_Policy", policy)
            .With("m_Policy_text", policy)
            .With("m_Eula", Layout.Button(go, "Btn_Eula", "gen_txt_eula", MenuCommandType.SendMessage, "OnButton").With("m_parama", "EULA").gameObject)
            .With("m_BA", Layout.Button(go, "Btn_BA", null, MenuCommandType.SendMessage, "OnButton").With("m_parama", "BA").gameObject)
            .With("m_FEM", Layout.Button(go, "Btn_FEM", "mo_btn_fareastmovement", MenuCommandType.SendMessage, "OnButton").With("m_parama", "FEM").gameObject);
        go.SetActive(true);
        return credits;
    }
}
