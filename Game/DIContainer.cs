/*
 * Holds the game's shared services and scene objects in static fields and hands them out through
 * get and set methods. The static constructor builds the long-lived services in a fixed order:
 * storage and serializer, the player profile, the language choice and its localisation config,
 * then levels, three challenge trackers, rewards and achievements, and last the edition, the store
 * wrapper, a session-start analytics event and three hidden font labels. Scene components register
 * themselves through the internal setters, so their getters return null until that happens. The
 * chosen language is saved in the profile, where SystemLanguage.French stands for Traditional
 * Chinese.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ChBgLib.Text;
using ChBgLib.Util;
using System.Xml.Serialization;
using UnityEngine;

public static class DIContainer
{
    /// <summary>
    /// Set only by the static constructor.
    /// </summary>
    public static UILabel mLabelEn;
    public static UILabel mLabelJT;
    public static UILabel mLabelFT;

    /// <summary>
    /// Raised by IncVIPDeath and cleared only by SetVIPDeathToZero; nothing here caps it.
    /// </summary>
    private static int m_vipDeathCount = 0;

    /// <summary>
    /// Starts empty rather than null. SetFriendScores stores the caller's dictionary itself in
    /// place of this one, and does not merge into it.
    /// </summary>
    private static Dictionary<int, string> m_friendScores = new Dictionary<int, string>();

    private static DialogSystem m_dialogSystem;
    private static DialogDisplay m_dialogDisplay;

    /// <summary>
    /// Snapshot of the level last played, filled by SetLastLevel. Item ids of 0 mean none, and
    /// m_level of -1 means no level. Because this is a struct, GetLastLevel returns a copy, so
    /// changing the returned value leaves the stored one untouched.
    /// </summary>
    public struct LevelWonData
    {
        public int m_itemId;
        public int m_nextLevelId;
        public int m_arenaId;
        public int m_shortcutId;
        public int m_nextChapterId;
        public bool m_newChapter;
        public int m_unlockItemId;
        public int m_level;
        public int m_chapter;
        public int m_nextlevel;
    }
    /// <summary>
    /// The static constructor sets its no-level values. m_chapter, m_nextlevel and m_nextChapterId
    /// start at the struct default of 0.
    /// </summary>
    private static LevelWonData m_lastLevel;
    /// <summary>
    /// Set only through SetLastLevelWon; false until then.
    /// </summary>
    private static bool m_lastLevelWon = false;

    /// <summary>
    /// Scene references from here to m_vip stay null until a scene component registers them through
    /// the matching setter.
    /// </summary>
    private static Camera m_playerCamera;
    private static IInputService m_inputService;
    private static Collider m_levelFloor;
    private static GameObject m_player;
    private static GameObject m_vip;

    /// <summary>
    /// Created by its field initializer, which runs before the static constructor body, so it
    /// already exists while the services below are built.
    /// </summary>
    private static MatchService m_match = new MatchService();
    private static IProfileMgr<PlayerSave> m_profileMgr;
    private static IStorageService m_playerPrefs;
    private static IStringSerializer m_stringSerializer;
    private static IDatabaseService m_databaseService;
    private static WaveDB m_waveDB;
    private static BagesDB m_bagesDB;
    private static ItemDB m_itemDB;
    private static AssetService m_assetService;
    private static SystemLoaderService m_systemLoader;
    private static MenuManager m_menuManager;

    private static ObjectRegestryImpl m_objectRegestry;
    private static AchievementService m_achievementService;
    private static IGamePad m_gamepad;
    private static ShopService m_shop;
    private static LocaConfig m_locaConfig;
    private static ConsumableService m_consumableService;
    /// <summary>
    /// Like the scene references above, the menu and popup fields from here to m_matchStart are
    /// filled only by their setters and are null before that.
    /// </summary>
    private static Menu_Game m_menuGame;
    private static AchievementsPopup m_achievementPopUp;
    private static ShowCash m_showCash;
    private static FreeCashPopup m_freeCashPopup;
    private static CashReceivedPopup m_cashReceivedPopup;
    private static GetCashPopup m_getCashPopup;
    private static ErrorMessagePopup m_errorMessagePopup;
    private static ArenaTutorial m_arenaTutorial;
    private static ConfirmationPopup m_confirmationPopup;
    private static GameTip m_gameTip;
    private static ConfirmationLevel m_confirmationLevel;
    private static ConfirmationArena m_confirmationArena;
    private static ConfirmationArena m_endArena;
    private static LevelService m_levelService;
    private static WaveSpawnControler m_waveSpawnControler;
    /// <summary>
    /// Holds exactly three entries, created and loaded by index 0 to 2 in the static constructor.
    /// </summary>
    private static List<ChallangeService> m_challangeService;
    private static RewardService m_rewardService;
    private static CutsceneController m_cutsceneController;
    private static MatchStart m_matchStart;
    private static ISocialSystemWrapper m_facebookWrapper;
    private static IAnalyticsSystem m_analyticsWrapper;
    private static IHSAnalyticsSystem m_HSAnalyticsWrapper;
    private static IPurchaseSystemWrapper m_purchaseWrapper;
    private static ITapjoyWrapper m_tapjoyWrapper;
    private static ShopCharacter m_shopCharacter;
    private static PopTheOfferTermsWrapper m_EulaWrapper;
    private static BurstlyAdWrapper m_BurstlyAdWrapper;

    public static bool m_startSplash = false;
    public static bool m_canTouch = false;

    /// <summary>
    /// Edition names. game_EDITON starts as EDITON_DEFAULT, and the static constructor replaces it
    /// with the Android activity's answer from ChukongType.
    /// </summary>
    public static string EDITON_DEFAULT = "EDITON_DEFAULT";
    public static string EDITON_CMGC = "EDITON_CMGC";
    public static string EDITON_MM = "EDITON_MM";
    public static string EDITON_EGAME = "EDITON_EGAME";
    public static string EDITON_CU = "EDITON_CU";
    public static string game_EDITON = EDITON_DEFAULT;
    public static bool IsSoundSetted = false;

    /// <summary>
    /// Runs once, on first use of any member of the class. The order matters: the profile must be
    /// loaded before the language check reads it and saved once the language is settled, and
    /// SendSessionStartFlurryEvent also reads the profile.
    /// </summary>
    static DIContainer()
    {
        m_stringSerializer = new StringSerializerMonoTouchImpl();
        m_playerPrefs = new StorageUnityImpl();
        m_databaseService = new SqliteDatabaseServiceAndroidImpl();
        m_profileMgr = new ProfileStringSerializedImpl<PlayerSave>();
        // Loads the saved profile, so the checks below see the last language choice and
        // LastSysLanguage.
        m_profileMgr.LoadCurrentProfile();
        m_waveDB = new WaveDB();
        m_itemDB = new ItemDB();
        m_bagesDB = new BagesDB();
        m_assetService = new AssetService();
        m_systemLoader = new SystemLoaderService();
        m_menuManager = new MenuManager();
        m_objectRegestry = new ObjectRegestryImpl();
        m_shop = new ShopService();

        // The language is worked out again when none has been chosen yet, or when the device
        // language differs from the one recorded on the last run. For example, a profile last run
        // under Chinese on a device now set to English takes this branch. Otherwise the stored
        // choice is reused in the else branch.
        if (GetProfileMgr().CurrentProfile.SysLanguage == SystemLanguage.Unknown ||
            Application.systemLanguage != GetProfileMgr().CurrentProfile.LastSysLanguage)
        {
            // Recorded first, so the next start takes the else branch unless the device language
            // changes again.
            GetProfileMgr().CurrentProfile.LastSysLanguage = Application.systemLanguage;
            // Read from the stored tag by getLanguageType. For example, "zh-TW" on Android gives
            // "TraditionalChinese", which below stores French and loads the ChineseTraditional
            // config.
            string languageType = DIContainer.getLanguageType();

            // A stored language tag decides; without one the device language does. The switch
            // below maps any unrecognised tag to English.
            if (!String.IsNullOrEmpty(PlayerPrefs.GetString("BloodIncLanguageType")))
            {
                switch (languageType)
                {
                    case "SimplifiedChinese":
                        GetProfileMgr().CurrentProfile.SysLanguage = SystemLanguage.Chinese;
                        m_locaConfig = LocaHelper.Init("ChineseSimplified");
                        break;
                    case "TraditionalChinese":
                        // French is the value this class stores for Traditional Chinese. Every
                        // switch here, ToggleLanguage included, reads it back the same way.
                        GetProfileMgr().CurrentProfile.SysLanguage = SystemLanguage.French;
                        m_locaConfig = LocaHelper.Init("ChineseTraditional");
                        break;
                    case "English":
                        GetProfileMgr().CurrentProfile.SysLanguage = SystemLanguage.English;
                        m_locaConfig = LocaHelper.Init("English");
                        break;
                    default:
                        GetProfileMgr().CurrentProfile.SysLanguage = SystemLanguage.English;
                        m_locaConfig = LocaHelper.Init("English");
                        break;
                }
            }
            else
            {
                // Only English, Chinese and French device languages are handled here. Any other
                // device language leaves SysLanguage as it was, and this branch loads no config
                // for it.
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        GetProfileMgr().CurrentProfile.SysLanguage = SystemLanguage.English;
                        m_locaConfig = LocaHelper.Init("English");
                        break;
                    case SystemLanguage.Chinese:
                        GetProfileMgr().CurrentProfile.SysLanguage = SystemLanguage.Chinese;
                        m_locaConfig = LocaHelper.Init("ChineseSimplified");
                        break;
                    case SystemLanguage.French:
                        GetProfileMgr().CurrentProfile.SysLanguage = SystemLanguage.French;
                        m_locaConfig = LocaHelper.Init("ChineseTraditional");
                        break;
                }
            }
        }
        else
        {
            // Reuses the stored choice. A SysLanguage other than these three loads no config here.
            switch (GetProfileMgr().CurrentProfile.SysLanguage)
            {
                case SystemLanguage.English:
                    m_locaConfig = LocaHelper.Init("English");
                    break;
                case SystemLanguage.Chinese:
                    m_locaConfig = LocaHelper.Init("ChineseSimplified");
                    break;
                case SystemLanguage.French:
                    m_locaConfig = LocaHelper.Init("ChineseTraditional");
                    break;
            }
        }

        // Saved even when nothing changed, so that LastSysLanguage and the language choice
        // persist.
        GetProfileMgr().SaveCurrentProfile();
        m_consumableService = new ConsumableService();
        m_levelService = new LevelService();
        m_levelService.LoadLevels();
        m_challangeService = new List<ChallangeService>();
        m_challangeService.Add(new ChallangeService());
        m_challangeService.Add(new ChallangeService());
        m_challangeService.Add(new ChallangeService());
        // Each tracker loads its own progress under its index, 0 to 2. GetChallangeService takes
        // the same index.
        for (int i = 0; i < 3; i++)
        {
            m_challangeService[i].LoadProgress(i);
        }
        m_rewardService = new RewardService();
        m_rewardService.Init();
        SetAchievementService(new AchievementService());
        // No level played yet: ids of 0 and m_level of -1, the same values SetLastLevel writes for
        // null.
        m_lastLevel.m_itemId = 0;
        m_lastLevel.m_nextLevelId = 0;
        m_lastLevel.m_newChapter = false;
        m_lastLevel.m_arenaId = 0;
        m_lastLevel.m_shortcutId = 0;
        m_lastLevel.m_unlockItemId = 0;
        m_lastLevel.m_level = -1;
        SoundHelper.AddSounds();

        // Calls into the Android activity; see ChukongType.
        game_EDITON = ChukongType();
        // Started with the other services, so that the store's answers are heard from the first
        // moment, a redeemed code among them.
        GetPurchaseWrapper();
        // Runs after the profile is loaded, because the event reports the profile's level count,
        // badges and cash.
        SendSessionStartFlurryEvent();

        // Each prefab is instantiated to read its UILabel. The copy is kept, hidden, through level
        // loads, so that the static label stays valid.
        GameObject go = (GameObject)GameObject.Instantiate(Resources.Load("myCustomFontEn"));
        mLabelEn = go.GetComponent<UILabel>();
        GameObject.DontDestroyOnLoad(go);
        go.SetActive(false);

        GameObject go2 = (GameObject)GameObject.Instantiate(Resources.Load("myCustomFontJT"));
        mLabelJT = go2.GetComponent<UILabel>();
        GameObject.DontDestroyOnLoad(go2);
        go2.SetActive(false);

        GameObject go3 = (GameObject)GameObject.Instantiate(Resources.Load("myCustomFontFT"));
        mLabelFT = go3.GetComponent<UILabel>();
        GameObject.DontDestroyOnLoad(go3);
        go3.SetActive(false);
    }

    /**
     * Function to increate the VIP Death count
     * */
    public static void IncVIPDeath()
    {
        m_vipDeathCount++;
    }

    /**
     * Function to get current vip death count
     * */
    public static int GetVIPDeath()
    {
        return m_vipDeathCount;
    }

    /**
     * Function to reset current vip death count
     * */
    public static void SetVIPDeathToZero()
    {
        m_vipDeathCount = 0;
    }

    /// <summary>
    /// Cycles English to Simplified Chinese, then to Traditional Chinese (stored as French), then
    /// back to English, loading the matching config each time. Any other stored language is left as
    /// it is. Every call saves the profile and runs LocaScript.RelocateAll, then returns the
    /// language now stored.
    /// </summary>
    public static SystemLanguage ToggleLanguage()
    {
        switch (GetProfileMgr().CurrentProfile.SysLanguage)
        {
            case SystemLanguage.English:
                GetProfileMgr().CurrentProfile.SysLanguage = SystemLanguage.Chinese;
                m_locaConfig = LocaHelper.Init("ChineseSimplified");
                break;
            case SystemLanguage.Chinese:
                GetProfileMgr().CurrentProfile.SysLanguage = SystemLanguage.French;
                m_locaConfig = LocaHelper.Init("ChineseTraditional");
                break;
            case SystemLanguage.French:
                GetProfileMgr().CurrentProfile.SysLanguage = SystemLanguage.English;
                m_locaConfig = LocaHelper.Init("English");
                break;
        }
        GetProfileMgr().SaveCurrentProfile();

        LocaScript.RelocateAll();
        return GetProfileMgr().CurrentProfile.SysLanguage;
    }

    public static void SetFriendScores(Dictionary<int, string> friendscores)
    {
        m_friendScores = friendscores;
    }

    public static Dictionary<int, string> GetFriendScores()
    {
        return m_friendScores;
    }

    public static void SetDialogSystem(DialogSystem dialogSystem)
    {
        m_dialogSystem = dialogSystem;
    }

    public static DialogSystem GetDialogSystem()
    {
        return m_dialogSystem;
    }

    public static void SetDialogDisplay(DialogDisplay dialogDisplay)
    {
        m_dialogDisplay = dialogDisplay;
    }

    public static DialogDisplay GetDialogDisplay()
    {
        return m_dialogDisplay;
    }

    public static SystemLanguage GetLanguage()
    {
        return GetProfileMgr().CurrentProfile.SysLanguage;
    }

    /// <summary>
    /// Counts sessions in PlayerPrefs under "session_number" starting from 0, so the first launch
    /// reports 1, the next 2, and so on. The event also carries the profile's unlocked level count,
    /// badges, in-game cash and real money spent, all as strings. It goes out through
    /// GetAnalyticsWrapper, which creates the analytics wrapper if needed.
    /// </summary>
    public static void SendSessionStartFlurryEvent()
    {
        Dictionary<string, string> dic = new Dictionary<string, string>();
        int session = PlayerPrefs.GetInt("session_number", 0);
        session++;
        PlayerPrefs.SetInt("session_number", session);
        dic.Add("session_start", session.ToString());
        dic.Add("levels_unlocked", m_profileMgr.CurrentProfile.GetLevelCount().ToString());
        dic.Add("badges_earned", m_profileMgr.CurrentProfile.Bages.ToString());
        dic.Add("coins", m_profileMgr.CurrentProfile.ChashIngame.ToString());
        dic.Add("real_money_spent", m_profileMgr.CurrentProfile.RealMoneySpent.ToString());
        DIContainer.GetAnalyticsWrapper().LogFlurryEvent("session_start_event", dic);
    }

    public static LevelWonData GetLastLevel()
    {
        return m_lastLevel;
    }

    /// <summary>
    /// Copies ids from the played MenuLevel into the snapshot, and null resets it to the no-level
    /// values. Without a next level, only m_nextLevelId and m_newChapter are reset, so m_nextlevel
    /// and m_nextChapterId keep earlier values; an m_nextLevelId of 0 is what shows there is no
    /// next level.
    /// </summary>
    internal static void SetLastLevel(MenuLevel lastLevel)
    {
        if (lastLevel != null)
        {
            m_lastLevel.m_itemId = lastLevel.ItemId;
            m_lastLevel.m_level = lastLevel.LevelNr;
            m_lastLevel.m_chapter = lastLevel.ChapterId;
            if (lastLevel.NextLevel != null)
            {
                m_lastLevel.m_nextlevel = lastLevel.NextLevel.LevelNr;
                m_lastLevel.m_nextLevelId = lastLevel.NextLevel.ItemId;
                // True when the next level lies in another chapter, e.g. a level in chapter 2
                // followed by one in chapter 3.
                m_lastLevel.m_newChapter = lastLevel.ChapterId == lastLevel.NextLevel.ChapterId ? false : true;
                m_lastLevel.m_nextChapterId = lastLevel.NextLevel.ChapterId;
            }
            else
            {
                m_lastLevel.m_nextLevelId = 0;
                m_lastLevel.m_newChapter = false;
            }
            if (lastLevel.Arena != null)
            {
                m_lastLevel.m_arenaId = lastLevel.Arena.ItemId;
            }
            else
            {
                m_lastLevel.m_arenaId = 0;
            }
            if (lastLevel.Shortcut != null)
            {
                m_lastLevel.m_shortcutId = lastLevel.Shortcut.ItemId;
            }
            else
            {
                m_lastLevel.m_shortcutId = 0;
            }
            m_lastLevel.m_unlockItemId = lastLevel.UnlockWeaponItemId;
        }
        else
        {
            // m_itemId, m_chapter, m_nextlevel and m_nextChapterId keep their previous values;
            // m_level of -1 marks the reset.
            m_lastLevel.m_level = -1;
            m_lastLevel.m_nextLevelId = 0;
            m_lastLevel.m_newChapter = false;
            m_lastLevel.m_arenaId = 0;
            m_lastLevel.m_shortcutId = 0;
            m_lastLevel.m_unlockItemId = 0;
        }
    }

    public static bool GetLastLevelWon()
    {
        return m_lastLevelWon;
    }

    internal static void SetLastLevelWon(bool lastLevelWon)
    {
        m_lastLevelWon = lastLevelWon;
    }

    public static Camera GetPlayerCamera()
    {
        return m_playerCamera;
    }

    internal static void SetPlayerCamera(Camera cam)
    {
        m_playerCamera = cam;
    }

    public static IInputService GetInputService()
    {
        return m_inputService;
    }

    internal static void SetInputService(IInputService service)
    {
        m_inputService = service;
    }

    public static Collider GetLevelFloor()
    {
        return m_levelFloor;
    }

    internal static void SetLevelFloor(Collider floor)
    {
        m_levelFloor = floor;
    }

    public static GameObject GetPlayer()
    {
        return m_player;
    }

    internal static void SetPlayer(GameObject player)
    {
        m_player = player;
    }

    public static GameObject GetVip()
    {
        return m_vip;
    }

    internal static void SetVip(GameObject vip)
    {
        m_vip = vip;
    }

    public static MatchService GetMatchService()
    {
        return m_match;
    }

    public static IProfileMgr<PlayerSave> GetProfileMgr()
    {
        return m_profileMgr;
    }

    public static IStorageService GetPlayerPrefsService()
    {
        return m_playerPrefs;
    }

    public static IStringSerializer GetStringSerializer()
    {
        return m_stringSerializer;
    }

    /// <summary>
    /// Opens the connection to "bi_balancing.db" whenever it is not connected, so callers get a
    /// connected service. After DatabaseLiveTimeHandler closes the connection, the next call opens
    /// it again. A null service is returned as is.
    /// </summary>
    public static IDatabaseService GetDatabaseService()
    {
        if (m_databaseService != null && !m_databaseService.IsConnected)
        {
            m_databaseService.Init("bi_balancing.db");
        }
        return m_databaseService;
    }

    public static WaveDB GetWaveDb()
    {
        return m_waveDB;
    }

    public static BagesDB GetBagesDb()
    {
        return m_bagesDB;
    }

    public static ItemDB GetItemDb()
    {
        return m_itemDB;
    }

    public static AssetService GetAssetService()
    {
        return m_assetService;
    }

    public static SystemLoaderService GetSystemLoader()
    {
        return m_systemLoader;
    }

    public static MenuManager GetMenuManager()
    {
        return m_menuManager;
    }

    public static ObjectRegestryImpl GetObjectRegestry()
    {
        return m_objectRegestry;
    }

    public static AchievementService GetAchievementService()
    {
        return m_achievementService;
    }

    internal static void SetAchievementService(AchievementService achievementService)
    {
        m_achievementService = achievementService;
    }

    public static IGamePad GetGamePad()
    {
        return m_gamepad;
    }

    internal static void SetGamePad(IGamePad pad)
    {
        m_gamepad = pad;
    }

    public static ShopService GetShop()
    {
        return m_shop;
    }

    internal static LocaConfig GetLocaConfig()
    {
        return m_locaConfig;
    }

    public static ConsumableService GetConsumableService()
    {
        return m_consumableService;
    }

    public static Menu_Game GetMenuGame()
    {
        return m_menuGame;
    }

    internal static void SetMenuGame(Menu_Game menu)
    {
        m_menuGame = menu;
    }

    public static AchievementsPopup GetAchievementPopup()
    {
        return m_achievementPopUp;
    }

    internal static void SetAchievementPopup(AchievementsPopup popup)
    {
        m_achievementPopUp = popup;
    }

    public static ShowCash GetShowCash()
    {
        return m_showCash;
    }

    public static void SetShowCash(ShowCash showCash)
    {
        m_showCash = showCash;
    }

    public static FreeCashPopup GetFreeCashPopup()
    {
        return m_freeCashPopup;
    }

    internal static void SetFreeCashPopup(FreeCashPopup popup)
    {
        m_freeCashPopup = popup;
    }

    public static CashReceivedPopup GetCashReceivedPopup()
    {
        return m_cashReceivedPopup;
    }

    internal static void SetCashReceivedMessagePopup(CashReceivedPopup popup)
    {
        m_cashReceivedPopup = popup;
    }

    public static GetCashPopup GetGetCashPopup()
    {
        return m_getCashPopup;
    }

    internal static void SetGetCashPopup(GetCashPopup popup)
    {
        m_getCashPopup = popup;
    }

    public static ErrorMessagePopup GetErrorMessagePopup()
    {
        return m_errorMessagePopup;
    }

    internal static void SetErrorMessagePopup(ErrorMessagePopup popup)
    {
        m_errorMessagePopup = popup;
    }

    public static ArenaTutorial GetArenaTutorialPopup()
    {
        return m_arenaTutorial;
    }

    internal static void SetArenaTutorialPopup(ArenaTutorial popup)
    {
        m_arenaTutorial = popup;
    }

    public static ConfirmationPopup GetConfirmationPopup()
    {
        return m_confirmationPopup;
    }

    internal static void SetConfirmationPopup(ConfirmationPopup popup)
    {
        m_confirmationPopup = popup;
    }

    public static GameTip GetGameTipPopup()
    {
        return m_gameTip;
    }

    internal static void SetGameTipPopup(GameTip popup)
    {
        m_gameTip = popup;
    }

    public static ConfirmationLevel GetConfirmationLevel()
    {
        return m_confirmationLevel;
    }

    internal static void SetConfirmationLevel(ConfirmationLevel popup)
    {
        m_confirmationLevel = popup;
    }

    public static ConfirmationArena GetConfirmationArena()
    {
        return m_confirmationArena;
    }

    internal static void SetConfirmationArena(ConfirmationArena popup)
    {
        m_confirmationArena = popup;
    }

    public static ConfirmationArena GetEndArena()
    {
        return m_endArena;
    }

    internal static void SetEndArena(ConfirmationArena menu)
    {
        m_endArena = menu;
    }

    public static LevelService GetLevelService()
    {
        return m_levelService;
    }

    public static WaveSpawnControler GetWaveSpawnControler()
    {
        return m_waveSpawnControler;
    }

    internal static void SetWaveSpawnControler(WaveSpawnControler ctrl)
    {
        m_waveSpawnControler = ctrl;
    }

    /// <summary>
    /// arena indexes the three trackers. Values outside 0 to 2 make the list indexer throw
    /// ArgumentOutOfRangeException.
    /// </summary>
    public static ChallangeService GetChallangeService(int arena)
    {
        return m_challangeService[arena];
    }

    public static RewardService GetRewardService()
    {
        return m_rewardService;
    }

    public static CutsceneController GetCutsceneController()
    {
        return m_cutsceneController;
    }

    internal static void SetCutsceneController(CutsceneController cutscene)
    {
        m_cutsceneController = cutscene;
    }

    public static MatchStart GetMatchStart()
    {
        return m_matchStart;
    }

    internal static void SetMatchStart(MatchStart matchStart)
    {
        m_matchStart = matchStart;
    }

    /// <summary>
    /// When Unity reports no reachability, shows the error popup with localised texts and returns
    /// false; otherwise returns true and shows nothing. The error popup must already be registered
    /// through SetErrorMessagePopup.
    /// </summary>
    public static bool CheckForInternet()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            GetErrorMessagePopup().ShowErrorPopup(LocaHelper.Tr("no_internet_title", "**ERROR!**"),
                 LocaHelper.Tr("no_internet_text", "**No Internet Connection**"),
                 LocaHelper.Tr("shop_buy_error_buttontext", "Ok"), null);

            return false;
        }
        return true;
    }

    /// <summary>
    /// These wrappers are created lazily on first request and then reused. The social wrapper is
    /// started once it is made, so that it hears the plug-in's events.
    /// </summary>
    public static ISocialSystemWrapper GetFacebookWrapper()
    {
        if (m_facebookWrapper == null)
        {
            m_facebookWrapper = new SocialSystemWrapperFacebookAndroidImpl();
            m_facebookWrapper.Initialize();
        }
        return m_facebookWrapper;
    }

    public static IAnalyticsSystem GetAnalyticsWrapper()
    {
        // Created without any Init call, unlike the social and HS analytics wrappers.
        return m_analyticsWrapper ?? (m_analyticsWrapper = new AnalyticsSystemImplAndroid());
    }

    public static IHSAnalyticsSystem GetHSAnalyticsWrapper()
    {
        // Init runs only once, on the call that creates the wrapper.
        if (m_HSAnalyticsWrapper == null)
        {
            m_HSAnalyticsWrapper = new HSAnalyticsSystemImplAndroid();
            m_HSAnalyticsWrapper.Init();
        }
        return m_HSAnalyticsWrapper;
    }

    /// <summary>
    /// The wrapper is started once it is made, so that the store's answers reach the purchase manager.
    /// </summary>
    public static IPurchaseSystemWrapper GetPurchaseWrapper()
    {
        if (m_purchaseWrapper == null)
        {
            m_purchaseWrapper = new PurchaseSystemImplThree();
            m_purchaseWrapper.Initialize(string.Empty);
        }
        return m_purchaseWrapper;
    }

    public static ITapjoyWrapper GetTapjoyWrapper()
    {
        // Always a TapjoyWrapperNullImpl, since nothing here sets the field another way. The ??
        // keeps the first instance for later calls.
        return m_tapjoyWrapper ?? (m_tapjoyWrapper = new TapjoyWrapperNullImpl());
    }

    public static ShopCharacter GetShopCharacter()
    {
        return m_shopCharacter;
    }

    internal static void SetShopCharacter(ShopCharacter shopChar)
    {
        m_shopCharacter = shopChar;
    }

    public static PopTheOfferTermsWrapper GetEULAWrapper()
    {
        return m_EulaWrapper ?? (m_EulaWrapper = new PopTheOfferTermsWrapper());
    }

    public static BurstlyAdWrapper GetBurstlyAdWrapper()
    {
        return m_BurstlyAdWrapper ?? (m_BurstlyAdWrapper = new BurstlyAdWrapper());
    }

    /// <summary>
    /// Asks the current Android activity, reached through UnityPlayer.currentActivity, for its
    /// ChukongType string. A null or empty answer falls back to EDITON_DEFAULT. The static
    /// constructor stores the result in game_EDITON.
    /// </summary>
    public static string ChukongType()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
        string type = currentActivity.Call<string>("ChukongType");
        if (String.IsNullOrEmpty(type))
        {
            type = EDITON_DEFAULT;
        }
        return type;
    }

    /// <summary>
    /// Returns "Simplified" unless the device language is Chinese. In that case it returns the
    /// stored "ChineseLanguageType" value, which PlayerPrefs gives back as an empty string when the
    /// key was never set.
    /// </summary>
    public static string getChineseLanguageType()
    {
        string ChineseLanguageType = "Simplified";
        if (Application.systemLanguage == SystemLanguage.Chinese)
        {
            ChineseLanguageType = PlayerPrefs.GetString("ChineseLanguageType");
        }
        return ChineseLanguageType;
    }

    /// <summary>
    /// Turns the stored "BloodIncLanguageType" tag into "SimplifiedChinese", "TraditionalChinese"
    /// or "English". The tags differ by platform: Android uses "zh-CN" and "zh-TW", and iOS uses
    /// "zh-Hans" and "zh-Hant". Any other tag, and any other platform, gives "English"; for
    /// example, "zh-TW" read on iOS gives "English".
    /// </summary>
    public static string getLanguageType()
    {
        string BloodIncType = PlayerPrefs.GetString("BloodIncLanguageType");
        string languageType = "English";

        if (Application.platform == RuntimePlatform.Android)
        {
            switch (BloodIncType)
            {
                case "zh-CN":
                    languageType = "SimplifiedChinese";
                    break;
                case "zh-TW":
                    languageType = "TraditionalChinese";
                    break;
                case "UK":
                    languageType = "English";
                    break;
                case "US":
                    languageType = "English";
                    break;
                default:
                    languageType = "English";
                    break;
            }
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            switch (BloodIncType)
            {
                case "zh-Hans":
                    languageType = "SimplifiedChinese";
                    break;
                case "zh-Hant":
                    languageType = "TraditionalChinese";
                    break;
                case "en":
                    languageType = "English";
                    break;
                default:
                    languageType = "English";
                    break;
            }
        }

        return languageType;
    }
}
