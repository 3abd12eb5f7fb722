/*
 * Popups, overlays and credits are checked on hand-built scene objects. The error popup shows its
 * texts, and its close button calls back once. Overlays are shown and hidden by name through
 * static helpers. The credits buttons follow the profile language and the edition. The tutorial
 * popup needs a real-time wait before a tap counts. A database closed by its handler reopens on
 * the next query.
 */
using System.Threading;
using ChBgLib.Text;
using ChBgLib.Util;
using UnityEngine;
using Xunit;

public class PopupTests : SceneTest
{
    [Fact]
    public void ErrorPopupShowsItsTextsAndCallsBackOnClose()
    {
        ErrorMessagePopup popup = Layout.ErrorPopup();
        // After the first Step the popup is hidden; ShowErrorPopup called through DIContainer
        // reaches this same popup.
        EngineHost.Step();
        Assert.False(popup.gameObject.activeSelf);
        int calls = 0;
        DIContainer.GetErrorMessagePopup().ShowErrorPopup("Warning!", "No cash.", "Ok", delegate { calls++; });
        Assert.True(popup.gameObject.activeSelf);
        Assert.Equal("No cash.", popup.transform.FindChild("Text").GetComponent<UILabel>().text);
        Assert.Equal("Ok", popup.transform.FindChild("Btn_Close").GetComponent<UILabel>().text);

        popup.transform.FindChild("Btn_Close").gameObject.SendMessage("OnClick");
        Assert.False(popup.gameObject.activeSelf);
        Assert.Equal(1, calls);

        // A null callback must not stop Btn_Close from hiding the popup.
        popup.ShowErrorPopup("a", "b", "c", null);
        popup.transform.FindChild("Btn_Close").gameObject.SendMessage("OnClick");
        Assert.False(popup.gameObject.activeSelf);
    }

    [Fact]
    public void OverlaysAreHiddenAndShownByName()
    {
        var root = new GameObject("UI Root");
        HideShowDisplay cash = Layout.Overlay(root, "GuiMenuCash");
        HideShowDisplay badges = Layout.Overlay(root, "GuiMenuBadges");
        // Setting m_open before the first Step makes badges start visible and cash start hidden.
        badges.m_open = true;
        EngineHost.Step();
        Assert.False(cash.gameObject.activeSelf);
        Assert.True(badges.gameObject.activeSelf);

        BloodIncGUIUtil.StaticShowCash();
        Assert.True(cash.m_open && cash.gameObject.activeSelf);
        BloodIncGUIUtil.StaticHideBadges();
        Assert.False(badges.gameObject.activeSelf);
        // The registry still returns the overlay by name while it is hidden.
        Assert.Same(badges.gameObject, DIContainer.GetObjectRegestry().GetObject("GuiMenuBadges"));
        BloodIncGUIUtil.StaticHideCash();
        Assert.False(cash.m_open);
        BloodIncGUIUtil.StaticShowBack();
    }

    [Theory]
    [InlineData(SystemLanguage.French, "http://tos.publisher.example/legalapp/mobileeula/US/fr/OTHER/")]
    [InlineData(SystemLanguage.Chinese, "http://tos.publisher.example/legalapp/mobileeula/US/ch/OTHER/")]
    [InlineData(SystemLanguage.German, null)]
    public void LegalLinksFollowTheProfileLanguage(SystemLanguage language, string url)
    {
        Menu credits = MainMenuScene.BuildCredits();
        EngineHost.Step();
        DIContainer.GetProfileMgr().CurrentProfile.SysLanguage = language;
        // OpenedUrls is static and is cleared for each row. French and Chinese open a
        // language-specific legal link, while German opens nothing, so null is expected.
        Application.OpenedUrls.Clear();
        credits.gameObject.SetActiveRecursively(true);
        credits.transform.FindChild("Btn_Eula").gameObject.SendMessage("OnClick");
        Assert.Equal(url, Application.OpenedUrls.Count > 0 ? Application.OpenedUrls[0] : null);
    }

    [Fact]
    public void OtherEditionsSwitchTheCreditsTextOrRedeemACode()
    {
        Menu credits = MainMenuScene.BuildCredits();
        string edition = DIContainer.game_EDITON;
        // game_EDITON is static, so it is restored in finally even when an assert fails.
        DIContainer.game_EDITON = DIContainer.EDITON_EGAME;
        try
        {
            EngineHost.Step();
            DIContainer.GetMenuManager().ActiveMenu = "Menu_Credits";
            EngineHost.Run(0.5f);
            UILabel content = credits.transform.FindChild("Lbl_Content").GetComponent<UILabel>();
            Assert.True(credits.transform.FindChild("Btn_Eula").gameObject.activeSelf);
            Assert.False(credits.transform.FindChild("Btn_FEM").gameObject.activeSelf);

            // In this edition, Eula and Terms swap the Lbl_Content text instead of opening links,
            // and Privacy sends a redemCode call.
            credits.transform.FindChild("Btn_Eula").gameObject.SendMessage("OnClick");
            EngineHost.Step();
            Assert.Equal(LocaHelper.Tr("my_telecom_text"), content.text);
            credits.transform.FindChild("Btn_Terms").gameObject.SendMessage("OnClick");
            EngineHost.Step();
            Assert.Equal(LocaHelper.Tr("my_about_text"), content.text);

            credits.transform.FindChild("Btn_Privacy").gameObject.SendMessage("OnClick");
            Assert.Contains("redemCode", ThreeIAP.Calls);
        }
        finally
        {
            DIContainer.game_EDITON = edition;
        }
    }

    [Fact]
    public void TutorialPopupIgnoresAQuickTapAndCallsBackOnceAfterHiding()
    {
        var go = new GameObject("Tutorial");
        go.SetActive(false);
        Animation anim = go.AddComponent<Animation>();
        anim.AddClip(new AnimationClip(0.2f), "Tutorial_Show");
        anim.AddClip(new AnimationClip(0.2f), "Tutorial_Hide");
        // ObjectRegestryEntry makes the popup findable by name; the popup hides itself on the
        // first Step.
        go.AddComponent<ObjectRegestryEntry>();
        TutorialPopUp popup = go.AddComponent<TutorialPopUp>().With("m_showAnim", "Tutorial_Show").With("m_hideAnim", "Tutorial_Hide");
        go.SetActive(true);
        EngineHost.Step();
        Assert.False(go.activeSelf);

        int calls = 0;
        DIContainer.GetObjectRegestry().GetObjectAndCast<GameObject>("Tutorial").GetComponent<TutorialPopUp>().Show(delegate { calls++; });
        // A click right after Show is ignored. After an 850 ms real wait a click starts the 0.2 s
        // hide: the popup is still visible at 0.1 s and gone by 0.3 s, with one callback.
        go.SendMessage("OnClick");
        EngineHost.Run(0.5f);
        Assert.True(go.activeSelf);

        Thread.Sleep(850);
        go.SendMessage("OnClick");
        EngineHost.Run(0.1f);
        Assert.True(go.activeSelf);
        EngineHost.Run(0.2f);
        Assert.False(go.activeSelf);
        Assert.Equal(1, calls);
        // Show(null) closes with no callback, so the count stays the same.
        popup.Show(null);
        Thread.Sleep(850);
        go.SendMessage("OnClick");
        EngineHost.Run(0.5f);
        Assert.Equal(1, calls);

        // A callback that shows the popup again keeps it visible after the first close; the second
        // close runs the inner callback, making the count 2.
        popup.Show(delegate { popup.Show(delegate { calls++; }); });
        Thread.Sleep(850);
        go.SendMessage("OnClick");
        EngineHost.Run(0.5f);
        Assert.True(go.activeSelf);
        Thread.Sleep(850);
        go.SendMessage("OnClick");
        EngineHost.Run(0.5f);
        Assert.Equal(2, calls);
    }

    [Fact]
    public void DatabaseClosedWithItsHandlerReopensOnNextUse()
    {
        IDatabaseService db = DIContainer.GetDatabaseService();
        Assert.True(db.IsConnected);
        var go = new GameObject("Level");
        go.AddComponent<destroythis>();
        go.AddComponent<DatabaseLiveTimeHandler>();
        EngineHost.Step();
        // On the first Step, destroythis removes the object, and DatabaseLiveTimeHandler closes
        // the connection; Unity's bool conversion of a destroyed object is false. The next
        // ExecuteQuery reopens the connection.
        Assert.False(go);
        Assert.False(db.IsConnected);
        Assert.NotEmpty(DIContainer.GetDatabaseService().ExecuteQuery("SELECT * FROM Rewards"));
        Assert.True(db.IsConnected);
    }
}
