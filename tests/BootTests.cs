/*
 * Boot behaviour is checked by running Boot in a separate process for each scenario and matching
 * the lines it prints. The facts pass settings for platform, device language and stored
 * preferences, plus a data folder. Saved state, such as the profile and the session counter,
 * carries over only when the same folder is passed again. The remaining facts run in-process on
 * the scene host: they cycle the profile language and check that a label and the logo sprite
 * follow, and they check the fallback for missing translation keys.
 */
using System;
using ChBgLib.Text;
using UnityEngine;
using Xunit;

public class BootTests : SceneTest
{
    /// <summary>Runs in a fresh process: boots, prints what it found, then changes the profile.</summary>
    public static void Boot()
    {
        // The printed lines are the only way results get back to the facts, so their exact wording
        // has to stay in step with the Assert.Contains strings below.
        PlayerSave save = DIContainer.GetProfileMgr().CurrentProfile;
        Console.WriteLine(save.SysLanguage + " " + LocaHelper.Tr("yes_button"));
        Console.WriteLine("music muted " + save.m_MusicMute);
        Console.WriteLine("challanges " + DIContainer.GetChallangeService(2).Challanges.Count);
        Console.WriteLine("edition " + DIContainer.game_EDITON);
        // Searches the recorded Android Java calls for the session-start event sent to the
        // analytics agent class; true means startup reported the session.
        bool sent = AndroidJavaObject.Calls.Exists(c => c.ClassName == "com.flurry.android.FlurryAgent" && "session_start_event".Equals(c.Args[0]));
        Console.WriteLine("session " + PlayerPrefs.GetInt("session_number", 0) + " sent " + sent);
        // Registers an empty body for GameStart so that LoadLevel can succeed; the Step lets the
        // load happen before the font references are checked.
        EngineHost.Levels["GameStart"] = delegate { };
        Application.LoadLevel("GameStart");
        EngineHost.Step();
        Console.WriteLine("fonts kept " + (DIContainer.mLabelEn != null && DIContainer.mLabelJT != null && DIContainer.mLabelFT != null));
        // Muting and saving here is what the second run in ProfileIsSavedAndFoundOnTheNextBoot
        // reads back as "music muted True".
        save.m_MusicMute = true;
        DIContainer.GetProfileMgr().SaveCurrentProfile();
    }

    [Fact]
    public void StoredLanguageTagPicksTraditionalChineseOnAndroid()
    {
        // The stored zh-TW tag outranks the English device language. The fact expects the profile
        // to report French while the text comes from the traditional Chinese table, where
        // yes_button is 是的.
        string output = TestHost.RunFresh("BootTests", "Boot", TestHost.NewDataFolder(),
            "platform=Android", "language=English", "pref:BloodIncLanguageType=zh-TW");
        Assert.Contains("French 是的", output);
        Assert.Contains("challanges 3", output);
        Assert.Contains("edition EDITON_DEFAULT", output);
        Assert.Contains("fonts kept True", output);
    }

    [Fact]
    public void WithoutStoredTagTheDeviceLanguageDecides()
    {
        // With no stored tag, device language Chinese selects the simplified table, where
        // yes_button is 是.
        string output = TestHost.RunFresh("BootTests", "Boot", TestHost.NewDataFolder(), "language=Chinese");
        Assert.Contains("Chinese 是", output);
    }

    [Fact]
    public void ProfileIsSavedAndFoundOnTheNextBoot()
    {
        // Both runs share one folder, so the session counter goes from 1 to 2 and the mute flag
        // written by the first Boot is read by the second.
        string folder = TestHost.NewDataFolder();
        string first = TestHost.RunFresh("BootTests", "Boot", folder, "language=Chinese");
        Assert.Contains("music muted False", first);
        Assert.Contains("session 1 sent True", first);
        string second = TestHost.RunFresh("BootTests", "Boot", folder, "language=Chinese");
        Assert.Contains("music muted True", second);
        Assert.Contains("session 2 sent True", second);
        Assert.Contains("Chinese 是", second);
    }

    [Fact]
    public void ToggleLanguageCyclesAndRelabels()
    {
        // The root starts inactive so that the components are fully set up before their activation
        // hooks run on SetActive(true).
        var root = new GameObject("Menu_Options");
        root.SetActive(false);
        var label = root.AddComponent<UILabel>();
        root.AddComponent<LocaScript>().With("m_key", "yes_button");
        var logo = root.AddComponent<UISprite>();
        root.AddComponent<Logo>().logoSprite = logo;
        // Starting from French, the asserts pin the cycle order to English, then Chinese, then
        // French, then English again.
        DIContainer.GetProfileMgr().CurrentProfile.SysLanguage = SystemLanguage.French;
        Assert.Equal(SystemLanguage.English, DIContainer.ToggleLanguage());
        root.SetActive(true);
        EngineHost.Step();
        Assert.Equal("Yes", label.text);
        Assert.Equal("Logo_en", logo.spriteName);

        Assert.Equal(SystemLanguage.Chinese, DIContainer.ToggleLanguage());
        // The label text changes as soon as the language is toggled, but the logo sprite changes
        // only after the next Step.
        Assert.Equal("是", label.text);
        EngineHost.Step();
        Assert.Equal("logo_CN", logo.spriteName);
        Assert.False(DIContainer.GetProfileMgr().CurrentProfile.LanguageChanged);

        Assert.Equal(SystemLanguage.French, DIContainer.ToggleLanguage());
        Assert.Equal("是的", label.text);
        Assert.Equal(SystemLanguage.English, DIContainer.ToggleLanguage());
        Assert.Equal("Yes", label.text);
    }

    [Fact]
    public void MissingKeyGivesTheKeyOrTheDefault()
    {
        // A missing key returns the key itself, unless a default is supplied.
        Assert.Equal("no_such_key", LocaHelper.Tr("no_such_key"));
        Assert.Equal("Ok", LocaHelper.Tr("no_such_key", "Ok"));
    }
}
