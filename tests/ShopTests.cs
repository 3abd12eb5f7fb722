/*
 * Drives the in-game shop through its built scenes. Each test builds the cash or refill menu,
 * presses a button by sending OnClick, then reads the profile's cash and inventory and the error
 * popup's label. Store calls land in ThreeIAP.Calls, and store answers are raised by invoking
 * ThreeIAPManager and PurchaseSystemManager events by hand. Static state such as the SKU list and
 * event handlers is cleared inside the test that sets it. Redeem is not a fact: a fact starts it
 * by name through TestHost.RunFresh and checks the line it prints.
 */
using System;
using System.Collections.Generic;
using ChBgLib.Text;
using UnityEngine;
using Xunit;

public class ShopTests : SceneTest
{
    /// <summary>
    /// Builds the cash menu and the error popup and steps once before switching the active menu. It
    /// then runs half a second, so callers get a shown menu to press.
    /// </summary>
    private static Menu ShowGetCash()
    {
        Menu menu = MainMenuScene.BuildGetCash();
        Layout.ErrorPopup();
        EngineHost.Step();
        DIContainer.GetMenuManager().ActiveMenu = "Menu_GetCash";
        EngineHost.Run(0.5f);
        return menu;
    }

    /// <summary>
    /// Returns null while the popup is hidden, so Assert.Null(PopupText()) means no message is
    /// showing, not that the label is empty.
    /// </summary>
    private static string PopupText()
    {
        GameObject popup = DIContainer.GetErrorMessagePopup().gameObject;
        return popup.activeSelf ? popup.transform.FindChild("Text").GetComponent<UILabel>().text : null;
    }

    /// <summary>
    /// Runs in a fresh process of an operator edition: before any pack is pressed, the credits'
    /// Privacy button asks the store to redeem a code, and the store answers with the code's pack.
    /// </summary>
    public static void Redeem()
    {
        // The edition comes from the bridge's answer for ChukongType and is set before the scene
        // is built.
        AndroidJavaObject.Answers["ChukongType"] = "EDITON_EGAME";
        MainMenuScene.Build();
        EngineHost.Run(1f);
        DIContainer.GetMenuManager().ActiveMenu = "Menu_Credits";
        EngineHost.Run(1f);
        Active("Btn_Privacy").SendMessage("OnClick");
        // If nothing subscribed to the redeem event, nothing is raised and the printed cash stays
        // unchanged, so the fact fails on its match instead of throwing.
        if (ThreeIAPManager.purchaseReddemCodeEvent != null)
        {
            ThreeIAPManager.purchaseReddemCodeEvent("302");
        }
        // The fact looks for "redemCode cash 5000", so redemCode must be the last recorded call
        // and the cash must end at 5000.
        Console.WriteLine(string.Join(",", ThreeIAP.Calls) + " cash " + DIContainer.GetProfileMgr().CurrentProfile.ChashIngame);
    }

    [Fact]
    public void RedeemedCodeBeforeAnyPackAddsItsCash()
    {
        // Class and method go in as strings, so renaming Redeem or ShopTests must be matched here.
        Assert.Contains("redemCode cash 5000", TestHost.RunFresh("ShopTests", "Redeem", TestHost.NewDataFolder()));
    }

    [Fact]
    public void BuyingWithInGameCashTakesThePriceOrShowsTheWarning()
    {
        // Worked case: 250 cash at a price of 200 leaves 50 and one item 123. The second press
        // finds 50 < 200, so nothing changes and the buy-error text shows.
        PlayerSave save = FreshProfile();
        save.AddCashIngame(250);
        Menu menu = ShowGetCash();
        menu.transform.FindChild("Btn_Health").gameObject.SendMessage("OnClick");
        Assert.Equal(50, save.ChashIngame);
        Assert.Equal(1, save.Inventory.ItemCount(123));
        Assert.Null(PopupText());

        menu.transform.FindChild("Btn_Health").gameObject.SendMessage("OnClick");
        Assert.Equal(50, save.ChashIngame);
        Assert.Equal(1, save.Inventory.ItemCount(123));
        Assert.Equal(LocaHelper.Tr("shop_buy_error_text"), PopupText());

        // Reloading checks that the purchase was saved, not only held in memory.
        DIContainer.GetProfileMgr().LoadCurrentProfile();
        Assert.Equal(1, DIContainer.GetProfileMgr().CurrentProfile.Inventory.ItemCount(123));
    }

    [Fact]
    public void StoreAnswersUnpaidAndOnlyAReportedSuccessAddsThePacksCash()
    {
        PlayerSave save = FreshProfile();
        Menu menu = ShowGetCash();
        int failed = 0;
        System.Action onFailed = delegate { failed++; };
        // PurchaseFailed is static, so the handler is removed right after the click or it would
        // keep counting in later tests.
        PurchaseSystemManager.PurchaseFailed += onFailed;
        menu.transform.FindChild("Btn_Pack301").gameObject.SendMessage("OnClick");
        PurchaseSystemManager.PurchaseFailed -= onFailed;
        Assert.Equal(1, failed);
        Assert.Contains("purchaseProduct 301", ThreeIAP.Calls);
        Assert.Equal(LocaHelper.Tr("buy_failed"), PopupText());
        Assert.Equal(0, save.ChashIngame);

        // Success is reported for 302, not the pressed 301, and the cash that arrives, 5000,
        // follows the reported pack.
        ThreeIAPManager.purchaseSuccessfulEvent("302");
        Assert.Equal(5000, save.ChashIngame);
        Assert.Equal(LocaHelper.Tr("buy_success"), PopupText());
        DIContainer.GetProfileMgr().LoadCurrentProfile();
        Assert.Equal(5000, DIContainer.GetProfileMgr().CurrentProfile.ChashIngame);
    }

    [Fact]
    public void RefillLabelsShowNamePriceAndCount()
    {
        FreshProfile().Inventory.AddItem(123, 2);
        Menu refill = MatchScene.BuildRefill();
        Menu getCash = MainMenuScene.BuildGetCash();
        Layout.ErrorPopup();
        // m_SkuList is static, so it is cleared here and at the end.
        PurchaseSystemManager.m_SkuList.Clear();
        // Only 302 gets a store price; 301, absent from this answer, is still expected to show ¥
        // 6.00.
        PurchaseSystemManager.SkuDataReceived(new List<GooglePurchase>(), new List<GoogleSkuInfo> { new GoogleSkuInfo { productId = "302", price = "¥ 12.00" } });
        EngineHost.Step();
        DIContainer.GetMenuManager().ActiveMenu = "Menu_ResourceRefill";
        EngineHost.Run(0.5f);
        Transform health = refill.transform.FindChild("Btn_Health");
        Assert.Equal(LocaHelper.Tr("item_Health_name"), health.FindChild("Name").GetComponent<UILabel>().text);
        Assert.Equal("200", health.FindChild("Price").GetComponent<UILabel>().text);
        Assert.Equal("x 2", health.FindChild("Count").GetComponent<UILabel>().text);
        Assert.Equal("x 0", refill.transform.FindChild("Btn_Revive/Count").GetComponent<UILabel>().text);
        // With revive count 0, an unpaused press shows no popup, while the same press during a
        // pause shows the buy-error text.
        refill.transform.FindChild("Btn_Revive").gameObject.SendMessage("OnClick");
        Assert.Null(PopupText());
        DIContainer.GetMatchService().SetPause(true);
        refill.transform.FindChild("Btn_Revive").gameObject.SendMessage("OnClick");
        DIContainer.GetMatchService().SetPause(false);
        Assert.Equal(LocaHelper.Tr("shop_buy_error_text"), PopupText());

        DIContainer.GetMenuManager().ActiveMenu = "Menu_GetCash";
        EngineHost.Run(1f);
        Transform pack = getCash.transform.FindChild("Btn_Pack301");
        // "{0:n}" follows the current culture, so the expected name is formatted the same way.
        Assert.Equal(string.Format("{0:n}", 2500f), pack.FindChild("Name").GetComponent<UILabel>().text);
        Assert.Equal("¥ 6.00", pack.FindChild("Price").GetComponent<UILabel>().text);
        Assert.Equal("¥ 12.00", getCash.transform.FindChild("Btn_Pack302/Price").GetComponent<UILabel>().text);
        PurchaseSystemManager.m_SkuList.Clear();
    }

    [Fact]
    public void ShopItemReadersSortAndFindTheHighestSubCategory()
    {
        List<ShopItem> consumables = ShopItemDB.GetShopItemNewCategory(1);
        Assert.Equal(new long[] { 124, 123, 122 }, consumables.ConvertAll(i => i.OldItemId));
        Assert.Equal(new long[] { 301, 302 }, ShopItemDB.GetShopItemNewCategoryAndSub(2, 0).ConvertAll(i => i.OldItemId));
        Assert.Equal(2, ShopItemDB.GetMaxSubForNewCategory(2));
        // Category 2's highest sub-category is 2; category 0 gives -1.
        Assert.Equal(-1, ShopItemDB.GetMaxSubForNewCategory(0));
        Assert.Equal(5, ShopItemDB.GetShopItem(124).OldCategoryId);
        List<CategoryInfo> categories = DIContainer.GetDatabaseService().ExecuteQuery<CategoryInfo>("SELECT * FROM Categories ORDER BY SortPosition");
        Assert.Equal(new[] { "Icon_Consumables", "Icon_Consumables_Big" }, categories[0].AssetInfo);
        Assert.Equal(LocaHelper.Tr("shop_cat_BuyCash_name"), LocaHelper.Tr(categories[1].NameId));
    }
}
