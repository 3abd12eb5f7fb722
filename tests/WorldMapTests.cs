/*
 * Tests the chapter map, level selection, level nodes, arena list, next-level lookup and
 * inventory. Most use menus built by MainMenuScene on a fresh or hand-made profile. Show steps the
 * engine, switches the active menu and runs half a second. Results are read from the built
 * hierarchy by child paths and from static fields, which the tests reset afterwards.
 */
using ChBgLib.Text;
using UnityEngine;
using Xunit;

public class WorldMapTests : SceneTest
{
    private static void Show(string menu)
    {
        EngineHost.Step();
        DIContainer.GetMenuManager().ActiveMenu = menu;
        EngineHost.Run(0.5f);
    }

    [Fact]
    public void ChapterListFollowsSortPositionAndLocks()
    {
        FreshProfile();
        Menu menu = MainMenuScene.BuildChapterSelection();
        Show("Menu_ChapterSelection");
        Transform grid = menu.transform.FindChild("Grid");
        Assert.Equal(5, grid.childCount);
        // Chapters stack 200 apart downward, so the third sits at y = -400 and is named
        // gen_chapter_3_name.
        for (int i = 0; i < grid.childCount; i++)
        {
            Assert.Equal(LocaHelper.Tr("gen_chapter_" + (i + 1) + "_name"), grid.GetChild(i).FindChild("Name").GetComponent<UILabel>().text);
            Assert.Equal(-200f * i, grid.GetChild(i).localPosition.y);
        }
        // On a fresh profile only the first chapter's command is enabled.
        Assert.True(grid.GetChild(0).GetComponent<MenuCommand>().enabled);
        Assert.False(grid.GetChild(1).GetComponent<MenuCommand>().enabled);
    }

    [Fact]
    public void ChapterOpensItsLevelsOnAPath()
    {
        FreshProfile();
        Menu chapters = MainMenuScene.BuildChapterSelection();
        Menu levels = MainMenuScene.BuildLevelSelection();
        Show("Menu_ChapterSelection");
        chapters.transform.FindChild("Grid").GetChild(0).gameObject.SendMessage("OnClick");
        EngineHost.Run(1f);
        Assert.Equal("Menu_LevelSelection", DIContainer.GetMenuManager().ActiveMenu);
        Assert.Equal("1. Hong Kong", levels.transform.FindChild("Name").GetComponent<UILabel>().text);
        Assert.Equal(LocaHelper.Tr("gen_txt_comic_c1_1"), levels.transform.FindChild("Story").GetComponent<UILabel>().text);
        // The path spline has one point per level, five for five.
        Assert.Equal(5, levels.transform.FindChild("Levels").childCount);
        Assert.Equal(5, levels.transform.FindChild("Path").GetComponent<RageSpline>().GetPointCount());
        Assert.Equal("1", levels.transform.FindChild("Levels").GetChild(0).FindChild("Number").GetComponent<UILabel>().text);
        levels.transform.FindChild("Btn_Back").gameObject.SendMessage("OnClick");
        EngineHost.Run(1f);
        Assert.Equal("Menu_ChapterSelection", DIContainer.GetMenuManager().ActiveMenu);
    }

    [Fact]
    public void LevelNodeShowsLockScoreAndBadges()
    {
        // The only progress in this save is 2600 points on Level_01_C1.
        PlayerSave save = DIContainer.GetStringSerializer().Deserialize<PlayerSave>(
            "{\"scores\":[{\"Key\":\"Level_01_C1\",\"Value\":2600}]}");
        save.EnsureConsistency();
        DIContainer.GetProfileMgr().CurrentProfile = save;
        var open = (GameObject)Object.Instantiate(MainMenuScene.LevelBlueprint(MenuCommandType.ChangeSystem));
        var locked = (GameObject)Object.Instantiate(MainMenuScene.LevelBlueprint(MenuCommandType.ChangeSystem));
        // Level 201 shows as Level_01_C1; 202 has no progress and stays locked.
        open.GetComponent<LevelDisplay>().SetLevel(201);
        locked.GetComponent<LevelDisplay>().SetLevel(202);

        MenuCommand button = open.transform.FindChild("Button").GetComponent<MenuCommand>();
        Assert.True(button.enabled);
        Assert.Equal("Level_01_C1", button.Value);
        // At 2600 points Bage2 is red and Bage3 still black, and the save's Bages total reads 2.
        Assert.Equal("2600", open.transform.FindChild("Score").GetComponent<UILabel>().text);
        Assert.Equal("Lotus_Red", open.transform.FindChild("Bage2").GetComponent<UISprite>().spriteName);
        Assert.Equal("Lotus_Black", open.transform.FindChild("Bage3").GetComponent<UISprite>().spriteName);
        Assert.False(open.transform.FindChild("Lock").gameObject.activeSelf);
        Assert.Equal(2, save.Bages);

        MenuCommand lockedButton = locked.transform.FindChild("Button").GetComponent<MenuCommand>();
        Assert.False(lockedButton.enabled);
        // A locked node's command is disabled and carries an empty value.
        Assert.Equal(string.Empty, lockedButton.Value);
        Assert.True(locked.transform.FindChild("Lock").gameObject.activeSelf);
        Assert.Equal("Lotus_Black", locked.transform.FindChild("Bage1").GetComponent<UISprite>().spriteName);
    }

    [Fact]
    public void NextLevelCrossesTheChaptersEnd()
    {
        LevelService service = DIContainer.GetLevelService();
        // Within a chapter the number steps up; after Level_05_C1 it crosses to Level_01_C2, and
        // Level_05_C5 has no next level.
        Assert.Equal("Level_03_C3", service.GetNextLevel("Level_02_C3").TargetExt);
        Assert.Equal("Level_01_C2", service.GetNextLevel("Level_05_C1").TargetExt);
        Assert.Null(service.GetNextLevel("Level_05_C5"));
    }

    [Fact]
    public void MapScrollsToTheFurthestLevelOrTheWonOne()
    {
        PlayerSave save = FreshProfile();
        Menu chapters = MainMenuScene.BuildChapterSelection();
        UIDraggablePanel panel = chapters.transform.FindChild("Map").GetComponent<UIDraggablePanel>();
        Show("Menu_ChapterSelection");
        // A fresh profile resets to 1; comparisons use 3 decimal places.
        Assert.Equal(1f, panel.relativePositionOnReset.y, 3);

        save.Inventory.AddItem(202, 1);
        save.Inventory.AddItem(203, 1);
        save.Inventory.AddItem(211, 1);
        Show("Menu_ChapterSelection");
        // Worked: with items 202, 203 and 211 held, 1900/2400 + 0.02 = 0.8117.
        Assert.Equal(1900f / 2400f + 0.02f, panel.relativePositionOnReset.y, 3);

        // With a last level set, the target is the midpoint of 2200/2400 and 2100/2400 plus 0.02:
        // (0.9167 + 0.875) / 2 + 0.02 = 0.9158. The shared last level is cleared before asserting.
        DIContainer.SetLastLevel(chapters.transform.FindChild("Map/Chapter1/Level_03_C1").GetComponent<MenuLevel>());
        Show("Menu_ChapterSelection");
        DIContainer.SetLastLevel(null);
        Assert.Equal((2200f / 2400f + 2100f / 2400f) / 2f + 0.02f, panel.relativePositionOnReset.y, 3);
    }

    [Fact]
    public void ArenaListOpensTheChallengesOfAnUnlockedArena()
    {
        FreshProfile().Inventory.AddItem(401, 1);
        Menu arenas = MainMenuScene.BuildArenaSelection();
        Layout.Menu("Menu_Challenges", false, null, 0f).gameObject.SetActive(true);
        Show("Menu_ArenaSelection");
        Transform grid = arenas.transform.FindChild("Grid");
        Assert.Equal(3, grid.childCount);
        // Item 401 opens the first arena; the second of three stays disabled.
        Assert.False(grid.GetChild(1).FindChild("Button").GetComponent<MenuCommand>().enabled);

        grid.GetChild(0).FindChild("Button").gameObject.SendMessage("OnClick");
        EngineHost.Run(0.5f);
        Assert.Equal("Arena_1", Menu_Challenges.TargetLevelName);
        Assert.Equal("Menu_Challenges", DIContainer.GetMenuManager().ActiveMenu);
        // TargetLevelName is static, so it is reset after the check.
        Menu_Challenges.TargetLevelName = string.Empty;
    }

    [Fact]
    public void InventoryCountsItemsAndTracksTheirTotals()
    {
        PlayerSave save = FreshProfile();
        var inventory = new Inventory();
        // 100 plus 50 of item 1 gives 150, and the current profile's TotalCoinsEarned track reads
        // 150 even though this Inventory is a separate instance.
        inventory.AddItem(1, 100);
        inventory.AddItem(1, 50);
        Assert.True(inventory.HasItem(1, 150));
        Assert.Equal(150f, save.GetTracker().GetTrack((int)PlayerSaveValueType.TotalCoinsEarned).Value);

        // Removing all 150 drops item 1 from List() but leaves the earned total at 150.
        inventory.RemoveItem(1, 150);
        Assert.Equal(0, inventory.ItemCount(1));
        Assert.Empty(inventory.List());
        Assert.Equal(150f, save.GetTracker().GetTrack((int)PlayerSaveValueType.TotalCoinsEarned).Value);

        // EnshureCount raises a count to the given minimum and never lowers it: 3 then 1 leaves 3.
        inventory.EnshureCount(124, 3);
        inventory.EnshureCount(124, 1);
        Assert.Equal(3, inventory.ItemCount(124));
    }
}
