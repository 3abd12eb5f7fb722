using UnityEngine;

/// <summary>
/// What the first scene holds: the main menu, the options menu, the back overlay with the back key
/// handler, and the confirmation popup.
/// </summary>
public static class MainMenuScene
{
    public static Menu Build()
    {
        Menu main = Layout.Menu("Menu_Main", true, null, 0.25f);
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
        Layout.Button(options.gameObject, "Btn_Back", "gen_btn_back", MenuCommandType.Back, null);
        options.gameObject.SetActive(true);

        var uiRoot = new GameObject("UI Root");
        uiRoot.SetActive(false);
        GameObject back = Layout.Child(uiRoot, "GuiMenuBack");
        uiRoot.AddComponent<AndroidBack>().With("m_hideShow", back.AddComponent<HideShowDisplay>());
        uiRoot.SetActive(true);

        Layout.Confirmation();
        return main;
    }
}
