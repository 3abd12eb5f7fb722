/*
 * Builds the first scene in code: each builder creates one menu through Layout, adds its buttons
 * and labels, sets the menu component's fields by name with With and activates the menu last.
 * Build makes the background and main menu, calls every other builder, then adds the shared
 * overlays and popups and returns the main menu. Menus refer to each other only through name
 * strings, and list entries come from free-standing blueprint objects made while
 * EngineHost.BuildingPrefab is set.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// What the first scene holds: the background, the main menu, the options and credits menus, the
/// chapter list on the world map, the level and arena lists, the challenges, the results, ranks and
/// achievements, the cash store, the overlays with the back key handler, and the popups.
/// </summary>
public static class MainMenuScene
{
    public static Menu Build()
    {
        // The background is a menu of its own flagged with m_isBackground; the main menu below
        // asks for it through m_requireBackground and m_requireBackgroundAnim.
        Menu background = Layout.Menu("Menu_Background", false, null, 0f).With("m_isBackground", true);
        Animation backgroundAnim = background.GetComponent<Animation>();
        var intro = new AnimationClip(0.5f);
        // The event sits at 0.5 s, the end of the 0.5 s intro clip, so a method named BeginIdle on
        // the background object is called as the intro finishes.
        intro.AddEvent(new AnimationEvent { functionName = "BeginIdle", time = 0.5f });
        backgroundAnim.AddClip(intro, "Background_Intro");
        backgroundAnim.AddClip(new AnimationClip(2f), "Background_Idle");
        // These clip names must stay equal to the names registered with AddClip above.
        background.gameObject.AddComponent<Background>()
            .With("m_animTarget", backgroundAnim)
            .With("m_introAnim", "Background_Intro")
            .With("m_idleAnim", "Background_Idle")
            .With("m_renderer", new MeshRenderer[0]);
        background.gameObject.SetActive(true);

        // Only the main menu passes true as the second Layout.Menu argument.
        Menu main = Layout.Menu("Menu_Main", true, null, 0.25f).With("m_requireBackground", true).With("m_requireBackgroundAnim", true);
        GameObject go = main.gameObject;
        // Each ChangeMenu value must equal a name given to Layout.Menu by a builder below, because
        // MenuCommand assigns it to ActiveMenu on click.
        Layout.Button(go, "Btn_Play", "gen_btn_play", MenuCommandType.ChangeMenu, "Menu_ChapterSelection");
        Layout.Button(go, "Btn_Arena", "gen_btn_arena", MenuCommandType.ChangeMenu, "Menu_ArenaSelection");
        Layout.Button(go, "Btn_Achievements", "gen_btn_achievements", MenuCommandType.ChangeMenu, "Menu_Achievements");
        Layout.Button(go, "Btn_Ranks", null, MenuCommandType.ChangeMenu, "Menu_Ranks");
        Layout.Button(go, "Btn_GetCash", "gen_btn_getcash", MenuCommandType.ChangeMenu, "Menu_GetCash");
        Layout.Button(go, "Btn_Options", null, MenuCommandType.ChangeMenu, "Menu_Options");
        // MoreGames and Ope are plain children with a label each; MenuMainInit receives them,
        // further children and the share label by field name.
        GameObject moreGames = Layout.Child(go, "MoreGames");
        Layout.Label(moreGames, "Label", "mm_btn_moregames");
        GameObject ope = Layout.Child(go, "Ope");
        Layout.Label(ope, "Label", "my_about_button");
        // With takes field names as strings, which have to match the component's fields exactly,
        // as m_type, m_value and m_parama do on MenuCommand.
        go.AddComponent<MenuMainInit>()
            .With("m_FBButton", Layout.Child(go, "Btn_Facebook"))
            .With("m_moreGames", moreGames)
            .With("btn_moreGames", Layout.Child(go, "Btn_MoreGames"))
            .With("m_ope", ope)
            .With("mULable", Layout.Label(go, "Lbl_Share", null));
        go.SetActive(true);

        BuildOptions();

        BuildCredits();
        // Reads chapters and levels from the database; called before the database service's Init,
        // the query fails inside Query, is logged, and the map is built without chapters.
        BuildChapterSelection();
        BuildLevelSelection();
        BuildArenaSelection();
        // True because this copy belongs to the menu scene; the value ends up in Menu_Challenges'
        // m_menu.
        BuildChallenges(true);
        BuildResults();
        BuildRanks();
        BuildAchievements();
        BuildGetCash();

        var uiRoot = new GameObject("UI Root");
        // Kept inactive while the overlays and AndroidBack are added, so their Awake and OnEnable
        // run only at SetActive(true), after every field is set.
        uiRoot.SetActive(false);
        // These three names are the ones BloodIncGUIUtil looks up in the object registry to show
        // or hide the cash, badges and back overlays.
        Layout.Overlay(uiRoot, "GuiMenuCash");
        Layout.Overlay(uiRoot, "GuiMenuBadges");
        HideShowDisplay back = Layout.Overlay(uiRoot, "GuiMenuBack");
        // The shared back button uses the Back command, which calls NavigateBack on the menu
        // manager.
        Layout.Button(back.gameObject, "Btn_Back", "gen_btn_back", MenuCommandType.Back, null);
        uiRoot.AddComponent<AndroidBack>().With("m_hideShow", back);
        uiRoot.SetActive(true);

        Layout.Confirmation();
        Layout.ErrorPopup();
        var dialog = new GameObject("Dialog");
        // Same pattern as the UI root: inactive while DialogDisplay is wired, activated
        // afterwards.
        dialog.SetActive(false);
        dialog.AddComponent<DialogDisplay>().With("m_text", Layout.Label(dialog, "Text", null));
        dialog.SetActive(true);
        // The other builders' return values are dropped; those menus are reached by name.
        return main;
    }

    /// <summary>The options: reset, control toggles, language, credits and the version.</summary>
    public static Menu BuildOptions()
    {
        Menu menu = Layout.Menu("Menu_Options", false, "Menu_Main", 0.25f);
        GameObject go = menu.gameObject;
        Layout.Button(go, "Btn_Language", "mo_btn_language", MenuCommandType.SendMessage, "ToggleLanguage");
        Layout.Label(go, "Lbl_Language", "my_language_text");
        Layout.Button(go, "Btn_Reset", "mo_btn_resetgame", MenuCommandType.SendMessage, "ResetGame");
        MenuCommand flip = Layout.Button(go, "Btn_Flip", null, MenuCommandType.SendMessage, "ToggleFlipControls");
        MenuCommand dpad = Layout.Button(go, "Btn_Dpad", null, MenuCommandType.SendMessage, "ToggleStaticDpad");
        Layout.Button(go, "Btn_Credits", "mo_btn_credits", MenuCommandType.ChangeMenu, "Menu_Credits");
        Layout.Button(go, "Btn_Back", "gen_btn_back", MenuCommandType.Back, null);
        go.AddComponent<Menu_Options>()
            .With("m_labelFlipControls", flip.GetComponent<UILabel>())
            .With("m_labelStaticDpad", dpad.GetComponent<UILabel>())
            .With("m_iconFlipControls", Layout.Child(flip.gameObject, "Icon").AddComponent<UISprite>())
            .With("m_iconStaticDpad", Layout.Child(dpad.gameObject, "Icon").AddComponent<UISprite>())
            .With("m_version", Layout.Label(go, "Lbl_Version", null));
        go.SetActive(true);
        return menu;
    }

    /// <summary>One challenge panel of the challenges menu.</summary>
    private static DisplayChallange Quest(GameObject parent, string name)
    {
        GameObject go = Layout.Child(parent, name);
        // m_awardAnim below repeats Arena_QuestCleared, one of these clip names, and m_anim is the
        // Animation on this same object, so the names here and there must stay in step.
        Layout.Anim(go, 0.2f, "Arena_QuestEnter", "Arena_QuestCleared_Reset", "Arena_QuestLeave", "Arena_QuestCleared");
        return go.AddComponent<DisplayChallange>()
            .With("m_name", Layout.Label(go, "Name", null))
            .With("m_description", Layout.Label(go, "Description", null))
            .With("m_progress", Layout.Label(go, "Progress", null))
            .With("m_done", Layout.Child(go, "Done"))
            .With("m_anim", go.GetComponent<Animation>())
            .With("m_awardAnim", "Arena_QuestCleared");
    }

    /// <summary>
    /// The challenges of an arena with the player's rank and next reward; inMenu is false where the
    /// menu shows a match's results.
    /// </summary>
    public static Menu BuildChallenges(bool inMenu)
    {
        Menu menu = Layout.Menu("Menu_Challenges", false, "Menu_ArenaSelection", 0.25f);
        GameObject go = menu.gameObject;
        Layout.Anim(go, 0.25f, "Menu_Challenges_Leave");
        // Three panels in a fixed order; m_questInfo below holds their Animation components in the
        // same order, so index 1 is Quest2's.
        var quests = new[] { Quest(go, "Quest1"), Quest(go, "Quest2"), Quest(go, "Quest3") };
        GameObject reward = Layout.Child(go, "Reward");
        Layout.Anim(reward, 0.2f, "Arena_RewardLeave", "Arena_RewardEnter");
        // StartArena and NextBtnPressed are sent upwards from the buttons with RequireReceiver, so
        // a component on the button or a parent must define them or Unity logs an error.
        MenuCommand start = Layout.Button(go, "Btn_Start", "gen_btn_play", MenuCommandType.SendMessage, "StartArena");
        MenuCommand next = Layout.Button(go, "Btn_Next", "gen_btn_continue", MenuCommandType.SendMessage, "NextBtnPressed");
        Layout.Anim(next.gameObject, 0.2f, "Enter");
        next.gameObject.AddComponent<ChallengesResNextBtn>().With("m_menu", go);
        // Added before Menu_Challenges, so the GetComponent<MenuLevel> call that fills m_level
        // finds it; the other order would pass null.
        go.AddComponent<MenuLevel>();
        // The three hide lists reuse the same two buttons: Start alone, both, and Next alone.
        go.AddComponent<Menu_Challenges>()
            .With("m_challanges", quests)
            .With("m_questInfo", System.Array.ConvertAll(quests, q => q.GetComponent<Animation>()))
            .With("m_unlockInfo", Layout.Anim(Layout.Child(go, "UnlockInfo"), 0.2f, "Arena_NewRank"))
            .With("m_reward", reward.GetComponent<Animation>())
            .With("m_hideResault", new[] { start.gameObject })
            .With("m_hideView", new[] { start.gameObject, next.gameObject })
            .With("m_hideStart", new[] { next.gameObject })
            .With("m_currentRankTitle", Layout.Label(go, "RankTitle", null))
            .With("m_currentRankIcon", Layout.Child(go, "RankIcon").AddComponent<UISprite>())
            .With("m_currentLevel", Layout.Label(go, "RankLevel", null))
            .With("m_rewardIcon", Layout.Child(reward, "Icon").AddComponent<UISprite>())
            .With("m_rewardText", Layout.Label(reward, "Count", null))
            .With("m_noRewardText", Layout.Label(reward, "Max", null))
            .With("m_level", go.GetComponent<MenuLevel>())
            .With("m_menu", inMenu)
            .With("m_animNextBtn", next.GetComponent<Animation>())
            .With("m_arenaName", Layout.Label(go, "ArenaName", null));
        go.SetActive(true);
        return menu;
    }

    /// <summary>The results after a match, with the way on to the map.</summary>
    public static Menu BuildResults()
    {
        // Unlike the other submenus it passes no menu name as third argument, and its only button
        // leads to the chapter map.
        Menu menu = Layout.Menu("Menu_Results", false, null, 0.25f);
        Layout.Button(menu.gameObject, "Btn_Map", "gen_btn_map", MenuCommandType.ChangeMenu, "Menu_ChapterSelection");
        menu.gameObject.SetActive(true);
        return menu;
    }

    /// <summary>The cash packs of the store, and a med kit for in-game cash.</summary>
    public static Menu BuildGetCash()
    {
        Menu menu = Layout.Menu("Menu_GetCash", false, "Menu_Main", 0.25f);
        GameObject go = menu.gameObject;
        // Messages from the buttons below travel up to this menu object, which carries
        // Menu_GetCashPopup.
        go.AddComponent<Menu_GetCashPopup>();
        // One button per pack number: for 302 the loop makes Btn_Pack302, sends TryBuyIap with
        // "302" and sets m_itemId to 302, so name, message argument and item id always agree.
        for (int pack = 301; pack <= 304; pack++)
        {
            GameObject button = Layout.Button(go, "Btn_Pack" + pack, null, MenuCommandType.SendMessage, "TryBuyIap").With("m_parama", pack.ToString()).gameObject;
            button.AddComponent<SetRefillCashDisplay>()
                .With("m_itemId", pack)
                .With("m_name", Layout.Label(button, "Name", null))
                .With("m_price", Layout.Label(button, "Price", null).With("mText", "¥"));
        }
        // Same TryBuyIap message, with its own fixed argument instead of a loop value.
        Layout.Button(go, "Btn_Health", null, MenuCommandType.SendMessage, "TryBuyIap").With("m_parama", "123");
        Layout.Button(go, "Btn_Back", "gen_btn_back", MenuCommandType.Back, null);
        go.SetActive(true);
        return menu;
    }

    /// <summary>The list of prestige ranks.</summary>
    public static Menu BuildRanks()
    {
        // The blueprint is made only while BuildingPrefab is set and is a free-standing object,
        // not a child of the menu; it reaches Menu_Ranks as m_blueprint.
        EngineHost.BuildingPrefab = true;
        var blueprint = new GameObject("Rank");
        blueprint.AddComponent<PrestigeDisplay>()
            .With("m_name", Layout.Label(blueprint, "Name", null))
            .With("m_level", Layout.Label(blueprint, "Level", null))
            .With("m_reached", Layout.Child(blueprint, "Reached"));
        blueprint.AddComponent<UIDragObject>();
        blueprint.AddComponent<UIDragPanelContents>();
        EngineHost.BuildingPrefab = false;

        Menu menu = Layout.Menu("Menu_Ranks", false, "Menu_Main", 0.25f);
        GameObject grid = Layout.Child(menu.gameObject, "Grid");
        // The grid carries both the draggable panel and the sorted UIGrid that Menu_Ranks gets as
        // m_list.
        grid.AddComponent<UIDraggablePanel>();
        menu.gameObject.AddComponent<Menu_Ranks>()
            .With("m_blueprint", blueprint)
            .With("m_list", grid.AddComponent<UIGrid>().With("sorted", true));
        menu.gameObject.SetActive(true);
        return menu;
    }

    /// <summary>The achievements by category, with the reached ones marked.</summary>
    public static Menu BuildAchievements()
    {
        // Two blueprints, one for category headers and one for entries, both made inside the
        // BuildingPrefab bracket before the menu exists.
        EngineHost.BuildingPrefab = true;
        var category = new GameObject("Category");
        category.AddComponent<AchievementCategoryDisplay>().With("m_name", Layout.Label(category, "Name", null));
        category.AddComponent<UIDragObject>();
        var achievement = new GameObject("Achievement");
        achievement.AddComponent<AchievementDisplay>()
            .With("m_name", Layout.Label(achievement, "Name", null))
            .With("m_description", Layout.Label(achievement, "Description", null))
            .With("m_done", Layout.Child(achievement, "Done"));
        achievement.AddComponent<UIDragObject>();
        EngineHost.BuildingPrefab = false;

        Menu menu = Layout.Menu("Menu_Achievements", false, "Menu_Main", 0.25f);
        menu.gameObject.AddComponent<Menu_Achievements>()
            .With("m_blueprintCategory", category)
            .With("m_blueprintAcivement", achievement)
            .With("m_list", Layout.Child(menu.gameObject, "Grid").AddComponent<UIGrid>().With("sorted", true));
        menu.gameObject.SetActive(true);
        return menu;
    }

    /// <summary>A level node of the level and arena lists, whose button carries out the given command.</summary>
    public static GameObject LevelBlueprint(MenuCommandType buttonType)
    {
        // Shared by the level and arena lists; buttonType sets what a click on a copy does,
        // ChangeSystem for levels and SendMessage for arenas.
        EngineHost.BuildingPrefab = true;
        var go = new GameObject("Level");
        // The button starts with a null value; with ChangeSystem, MenuCommand hands that value to
        // LoadToSystem on click, and its public Value setter is the way to fill it in.
        MenuCommand button = Layout.Button(go, "Button", null, buttonType, null);
        var bages = new UISprite[3];
        // Badge names count from one: i = 0 gives Bage1, i = 2 gives Bage3.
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

    /// <summary>
    /// The world map that scrolls with the chapter list: a node per chapter with its first level, and
    /// the level nodes up the map from level 1 at the bottom, each chained to the next.
    /// </summary>
    private static void BuildMap(GameObject parent)
    {
        GameObject map = Layout.Child(parent, "Map");
        map.AddComponent<MapPosition>().With("m_draggablePanel", map.AddComponent<UIDraggablePanel>());
        MenuLevel previous = null;
        int row = 0;
        // Chapters come in SortPosition order, and row counts levels across all chapters, so the
        // map is one column in that order.
        foreach (LevelService.Chapter chapter in DIContainer.GetDatabaseService().ExecuteQuery<LevelService.Chapter>("SELECT * FROM Chapters ORDER BY SortPosition ASC"))
        {
            // A chapter without levels gets m_levelsPerChapter 0 and never a first level.
            GameObject node = Layout.Child(map, "Chapter" + chapter.ChapterId);
            var levels = new List<Item>(DIContainer.GetLevelService().ListChapterLevel(chapter));
            ChapterItemDisplay display = node.AddComponent<ChapterItemDisplay>().With("m_levelsPerChapter", levels.Count);
            foreach (Item level in levels)
            {
                // The node is named after TargetExt, the same string the NextLevel command loads
                // as a system.
                GameObject levelNode = Layout.Child(node, level.TargetExt);
                // World position, so the spacing ignores where the map and chapter nodes sit; with
                // 3 levels in chapter 1 and 2 in chapter 2, y runs 0, 100, 200, then 300, 400.
                levelNode.transform.position = new Vector3(0f, 100f * row++, 0f);
                MenuLevel menuLevel = levelNode.AddComponent<MenuLevel>()
                    .With("m_itemId", (int)level.ItemId).With("m_levelNr", level.Level).With("m_chapterId", (int)chapter.ChapterId);
                // m_firstLevel is set while FirstLevel is still null, which is at the first level
                // of each chapter.
                if (display.FirstLevel == null)
                {
                    display.With("m_firstLevel", menuLevel);
                }
                // previous is not reset per chapter, so the last level of one chapter links to the
                // first level of the next.
                if (previous != null)
                {
                    previous.With("m_nextLevel", menuLevel);
                }
                previous = menuLevel;
            }
        }
    }

    /// <summary>The chapter list on the world map; a chapter opens its level list.</summary>
    public static Menu BuildChapterSelection()
    {
        EngineHost.BuildingPrefab = true;
        var blueprint = new GameObject("Chapter");
        blueprint.AddComponent<ChapterItemDisplay>()
            .With("m_name", Layout.Label(blueprint, "Name", null))
            .With("m_description", Layout.Label(blueprint, "Description", null));
        // Every chapter copy opens Menu_LevelSelection, the name BuildLevelSelection gives its
        // menu.
        blueprint.AddComponent<MenuCommand>().With("m_type", MenuCommandType.ChangeMenu).With("m_value", "Menu_LevelSelection");
        blueprint.AddComponent<UIDragPanelContents>();
        EngineHost.BuildingPrefab = false;

        Menu menu = Layout.Menu("Menu_ChapterSelection", false, "Menu_Main", 0.25f);
        GameObject grid = Layout.Child(menu.gameObject, "Grid");
        grid.AddComponent<UIDraggablePanel>();
        menu.gameObject.AddComponent<Menu_ChapterSelection>()
            .With("m_chapterRoot", grid.AddComponent<UIGrid>())
            .With("m_chapterBlueprint", blueprint);
        // The map goes under this menu, beside the chapter grid.
        BuildMap(menu.gameObject);
        Layout.Button(menu.gameObject, "Btn_Back", "gen_btn_back", MenuCommandType.Back, null);
        menu.gameObject.SetActive(true);
        return menu;
    }

    /// <summary>The levels of the chosen chapter on their path.</summary>
    public static Menu BuildLevelSelection()
    {
        Menu menu = Layout.Menu("Menu_LevelSelection", false, "Menu_ChapterSelection", 0.25f);
        GameObject go = menu.gameObject;
        // Level copies use ChangeSystem, so a click loads the system named by that copy's button
        // value.
        go.AddComponent<Menu_LevelSelection>()
            .With("m_name", Layout.Label(go, "Name", null))
            .With("m_description", Layout.Label(go, "Description", null))
            .With("m_story", Layout.Label(go, "Story", null))
            .With("m_levelRoot", Layout.Child(go, "Levels").transform)
            .With("m_levelBlueprint", LevelBlueprint(MenuCommandType.ChangeSystem))
            .With("m_path", Layout.Child(go, "Path").AddComponent<RageSpline>());
        Layout.Button(go, "Btn_Back", "gen_btn_back", MenuCommandType.Back, null);
        go.SetActive(true);
        return menu;
    }

    /// <summary>The arena list; an unlocked arena opens its challenges.</summary>
    public static Menu BuildArenaSelection()
    {
        Menu menu = Layout.Menu("Menu_ArenaSelection", false, "Menu_Main", 0.25f);
        GameObject grid = Layout.Child(menu.gameObject, "Grid");
        // Arena copies use SendMessage, so their clicks send a message named by the button value
        // instead of loading a system.
        menu.gameObject.AddComponent<Menu_ArenaSelection>()
            .With("m_arenaRoot", grid.AddComponent<UIGrid>())
            .With("m_arenaBlueprint", LevelBlueprint(MenuCommandType.SendMessage));
        Layout.Button(menu.gameObject, "Btn_Back", "gen_btn_back", MenuCommandType.Back, null);
        menu.gameObject.SetActive(true);
        return menu;
    }

    /// <summary>The credits menu: its text and the legal links that the edition offers.</summary>
    public static Menu BuildCredits()
    {
        Menu credits = Layout.Menu("Menu_Credits", false, "Menu_Options", 0.25f);
        GameObject go = credits.gameObject;
        go.AddComponent<LinkToFEM>();
        // Every legal button sends OnButton; only the argument, PRIVACY, TERMS, EULA, BA or FEM,
        // tells them apart.
        GameObject policy = Layout.Button(go, "Btn_Privacy", "gen_btn_privacy", MenuCommandType.SendMessage, "OnButton").With("m_parama", "PRIVACY").gameObject;
        // The privacy button object fills both m_Policy and m_Policy_text.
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
