// Stand-ins for the store plug-ins (billing) and the offer wall (ads). They answer unpaid: a purchase
// request ends in the failed event, and only a host's or a test's own call can report a success by
// raising an event. The operator store records every call in Calls.
using System;
using System.Collections.Generic;

public class GooglePurchase
{
    public string productId;
    public string purchaseToken;
}

public class GoogleSkuInfo
{
    public string productId;
    public string price;
}

public static class GoogleIAB
{
    public static void init(string publicKey)
    {
    }

    public static void queryInventory(string[] skus)
    {
    }

    public static void purchaseProduct(string sku)
    {
    }

    public static void consumeProduct(string sku)
    {
    }
}

/// <summary>The operator store: billing, code redemption, more games and its exit dialog.</summary>
public static class ThreeIAP
{
    public static readonly List<string> Calls = new List<string>();

    public static void init()
    {
        Calls.Add("init");
    }

    public static void purchaseProduct(string productId)
    {
        Calls.Add("purchaseProduct " + productId);
        if (ThreeIAPManager.purchaseFailedEvent != null)
        {
            ThreeIAPManager.purchaseFailedEvent(productId);
        }
    }

    public static void redemCode()
    {
        Calls.Add("redemCode");
    }

    public static void getMoreGame()
    {
        Calls.Add("getMoreGame");
    }

    public static void exitMore()
    {
        Calls.Add("exitMore");
    }
}

/// <summary>The operator store's events; a host raises them by calling the delegates.</summary>
public static class ThreeIAPManager
{
    public static Action<string> purchaseSuccessfulEvent;
    public static Action<string> purchaseFailedEvent;
    public static Action<string> purchaseReddemCodeEvent;
}

/// <summary>The offer wall (ads): nothing is shown.</summary>
public static class Offers
{
    public enum OffersCornerToDisplayFrom
    {
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }

    public static void activateOffersUI(OffersCornerToDisplayFrom corner)
    {
    }
}
