using UnityEngine;

/// <summary>
/// What a level's scene holds around the play: the refill popup with its consumables.
/// </summary>
public static class MatchScene
{
    /// <summary>The refill popup: each consumable's name, price and count, bought for in-game cash.</summary>
    public static Menu BuildRefill()
    {
        Menu menu = Layout.Menu("Menu_ResourceRefill", false, "Menu_GamePaused", 0.25f);
        GameObject go = menu.gameObject;
        go.AddComponent<Menu_ResourceRefill>().With("m_getCash", Layout.Child(go, "GetCash"));
        foreach (ConsumableType type in new[] { ConsumableType.Revive, ConsumableType.Health, ConsumableType.Grenade })
        {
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
