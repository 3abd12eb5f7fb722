/*
 * Consumables, player input and spawners are checked on objects built in code. Vip and Player
 * build their components while inactive, so values set with With are in place before activation.
 * Count finds clones by name. The facts check how med kits, revives and grenades change the
 * inventory, health and trackers, how axis input moves and fires, and the timing of the three
 * spawners.
 */
using UnityEngine;
using Xunit;

public class PlayTests : SceneTest
{
    /// <summary>The VIP, hurt, carrying the med kit and the revive.</summary>
    private static GameObject Vip(float health)
    {
        var vip = new GameObject("VIP");
        // Set up while inactive so that m_health of 30 and m_protectionTime of 2 seconds are in
        // place before the components activate.
        vip.SetActive(false);
        vip.AddComponent<Health>().With("m_health", health);
        vip.AddComponent<ConsumableHealth>().With("m_health", 30f);
        vip.AddComponent<ConsumableRevive>().With("m_protectionTime", 2f);
        vip.SetActive(true);
        return vip;
    }

    /// <summary>The player with locomotion, input, a weapon and grenades.</summary>
    private static GameObject Player(Transform target)
    {
        // An object created while BuildingPrefab is true serves as the projectile template, and
        // shots appear as "Projectile(Clone)" copies.
        EngineHost.BuildingPrefab = true;
        var projectile = new GameObject("Projectile");
        EngineHost.BuildingPrefab = false;
        var player = new GameObject("Player");
        player.SetActive(false);
        player.AddComponent<Locomotion>();
        // With returns the component so calls chain; the grenade attack aims at the given target.
        AttackBase grenade = player.AddComponent<AttackBase>().With("m_projectile", projectile).With("m_target", target);
        player.AddComponent<ConsumableGranade>();
        player.AddComponent<CombatControler>().With("m_weapon", grenade);
        player.AddComponent<MoveToPoint>();
        player.AddComponent<InputServiceImplComponent>();
        player.SetActive(true);
        return player;
    }

    private static int Count(string name)
    {
        int count = 0;
        foreach (Transform t in Object.FindObjectsOfType(typeof(Transform)))
        {
            // Only exact name matches count, so the templates are left out.
            count += t.name == name ? 1 : 0;
        }
        return count;
    }

    [Fact]
    public void MedKitHealsTheHurtVipOnlyBelowFullHealth()
    {
        PlayerSave save = FreshProfile();
        // With two packs and the VIP at 40, one use heals 30: 40 + 30 = 70 of 100 gives 0.7. One
        // pack is left, the tracker reads 1 and VipHeals goes up by one.
        save.Inventory.AddItem(ConsumableHealth.ItemId, 2);
        GameObject vip = Vip(40f);
        EngineHost.Step();
        int heals = DIContainer.GetMatchService().VipHeals;
        DIContainer.GetConsumableService().UseConsumable(ConsumableType.Health);
        Assert.Equal(0.7f, vip.GetComponent<Health>().HealthNormalized, 3);
        Assert.Equal(1, save.Inventory.ItemCount(ConsumableHealth.ItemId));
        Assert.Equal(1f, save.GetTracker().GetTrack((int)PlayerSaveValueType.ConsumablesHPUsed).Value);
        Assert.Equal(heals + 1, DIContainer.GetMatchService().VipHeals);
        // Reloading the profile shows that the lower pack count was saved.
        DIContainer.GetProfileMgr().LoadCurrentProfile();
        Assert.Equal(1, DIContainer.GetProfileMgr().CurrentProfile.Inventory.ItemCount(ConsumableHealth.ItemId));

        save = FreshProfile();
        save.Inventory.AddItem(ConsumableHealth.ItemId, 1);
        // At full health the pack is not taken.
        vip.GetComponent<Health>().ApplyHeal(100f, Vector3.zero);
        DIContainer.GetConsumableService().UseConsumable(ConsumableType.Health);
        Assert.Equal(1, save.Inventory.ItemCount(ConsumableHealth.ItemId));
    }

    [Fact]
    public void WithoutAPackInStockNothingIsTaken()
    {
        PlayerSave save = FreshProfile();
        GameObject vip = Vip(40f);
        EngineHost.Step();
        DIContainer.GetConsumableService().UseConsumable(ConsumableType.Health);
        // With no pack in stock, health stays at 0.4.
        Assert.Equal(0.4f, vip.GetComponent<Health>().HealthNormalized, 3);
        Assert.Equal(0, save.Inventory.ItemCount(ConsumableHealth.ItemId));
    }

    [Fact]
    public void ReviveMakesTheVipInvincibleForItsProtectionTime()
    {
        PlayerSave save = FreshProfile();
        save.Inventory.AddItem(ConsumableRevive.ItemId, 1);
        // A revive at zero health counts one VIP death, uses the pack and gives 2 seconds of
        // invincibility: it is still on at 1.5 s and off by 2.1 s.
        GameObject vip = Vip(0f);
        EngineHost.Step();
        int deaths = DIContainer.GetVIPDeath();
        DIContainer.GetConsumableService().UseConsumable(ConsumableType.Revive);
        Health health = vip.GetComponent<Health>();
        Assert.True(health.IsInvincible);
        Assert.Equal(deaths + 1, DIContainer.GetVIPDeath());
        Assert.Equal(0, save.Inventory.ItemCount(ConsumableRevive.ItemId));
        EngineHost.Run(1.5f);
        Assert.True(health.IsInvincible);
        EngineHost.Run(0.6f);
        Assert.False(health.IsInvincible);
    }

    [Fact]
    public void GrenadeIsThrownOnlyWhenTheAttackCanFire()
    {
        PlayerSave save = FreshProfile();
        save.Inventory.AddItem(ConsumableGranade.ItemId, 3);
        var enemy = new GameObject("Enemy");
        enemy.transform.position = new Vector3(50f, 0f, 0f);
        Player(enemy.transform);
        EngineHost.Step();
        IInputService input = DIContainer.GetInputService();
        input.TryUseConsumable(ConsumableType.Grenade);
        // With the enemy at x = 50 the attack cannot fire, so no grenade is used.
        Assert.Equal(3, save.Inventory.ItemCount(ConsumableGranade.ItemId));

        enemy.transform.position = new Vector3(5f, 0f, 0f);
        // At x = 5 one grenade is thrown and one projectile clone appears; an immediate third try
        // takes nothing because the attack cannot fire again yet.
        input.TryUseConsumable(ConsumableType.Grenade);
        Assert.Equal(2, save.Inventory.ItemCount(ConsumableGranade.ItemId));
        Assert.Equal(1, Count("Projectile(Clone)"));
        input.TryUseConsumable(ConsumableType.Grenade);
        Assert.Equal(2, save.Inventory.ItemCount(ConsumableGranade.ItemId));
    }

    [Fact]
    public void InputSteersThePlayerStopsItAndShoots()
    {
        FreshProfile();
        var enemy = new GameObject("Enemy");
        GameObject player = Player(enemy.transform);
        EngineHost.Step();
        EngineHost.SetAxis("JoyX", 1f);
        EngineHost.Run(1f);
        EngineHost.SetAxis("JoyX", 0f);
        EngineHost.Step();
        float x = player.transform.position.x;
        // Full JoyX for one simulated second moves the player to about x = 5 (checked to zero
        // decimals); after release the speed is 0 and the position stays put.
        Assert.Equal(5f, x, 0);
        Assert.Equal(0f, Locomotion.Get(player).SpeedNormalized);
        EngineHost.Run(0.5f);
        Assert.Equal(x, player.transform.position.x);

        // Holding Fire2 for a single Step fires exactly one projectile.
        EngineHost.SetAxis("Fire2", 1f);
        EngineHost.Step();
        EngineHost.SetAxis("Fire2", 0f);
        Assert.Equal(1, Count("Projectile(Clone)"));
    }

    [Fact]
    public void ActionSpawnSpawnsOnItsDelayOntoItsPath()
    {
        EngineHost.BuildingPrefab = true;
        var walker = new GameObject("Walker");
        walker.AddComponent<MoveOnPath>().With("m_speed", 10f);
        EngineHost.BuildingPrefab = false;
        var path = new GameObject("Path");
        path.AddComponent<MovePath>();
        Layout.Child(path, "Waypoint").transform.position = new Vector3(0f, 0f, 3f);
        var spawner = new GameObject("Spawner");
        spawner.SetActive(false);
        // The first walker appears within 0.5 s and, at speed 10, has reached the waypoint at z =
        // 3. The second appears by 1.1 s, after the 1-second delay.
        spawner.AddComponent<ActionSpawn>().With("m_spawningObject", walker).With("m_spawnDelay", 1f).With("m_path", path.GetComponent<MovePath>());
        spawner.SetActive(true);
        EngineHost.Run(0.5f);
        Assert.Equal(1, Count("Walker(Clone)"));
        Assert.Equal(3f, Active("Walker(Clone)").transform.position.z, 3);
        EngineHost.Run(0.6f);
        Assert.Equal(2, Count("Walker(Clone)"));
    }

    [Fact]
    public void WatchedSpawnRespawnsAfterItsInstanceIsDestroyed()
    {
        EngineHost.BuildingPrefab = true;
        var crate = new GameObject("Crate");
        EngineHost.BuildingPrefab = false;
        var spawner = new GameObject("Spawner");
        spawner.SetActive(false);
        spawner.AddComponent<WatchedSpawn>().With("m_spawningObject", crate).With("m_respawnDelay", 1f);
        spawner.SetActive(true);
        EngineHost.Step();
        GameObject first = Active("Crate(Clone)");
        // After the clone is destroyed, none exists at 0.5 s and a new one exists by 1.5 s, after
        // the 1-second respawn delay.
        Object.Destroy(first);
        EngineHost.Run(0.5f);
        Assert.Equal(0, Count("Crate(Clone)"));
        EngineHost.Run(1f);
        Assert.Equal(1, Count("Crate(Clone)"));
    }

    [Fact]
    public void SpawnItemShowsItsItemAndReplacesIt()
    {
        var spawner = new GameObject("Spawner");
        spawner.SetActive(false);
        SpawnItem spawn = spawner.AddComponent<SpawnItem>().With("m_itemId", ConsumableHealth.ItemId);
        spawner.SetActive(true);
        EngineHost.Step();
        Assert.Equal("Pickup_Health(Clone)", spawner.transform.GetChild(0).name);
        // SetItemId replaces the pickup child rather than adding one, so childCount stays 1.
        spawn.SetItemId(ConsumableGranade.ItemId);
        Assert.Equal(1, spawner.transform.childCount);
        Assert.Equal("Pickup_Granade(Clone)", spawner.transform.GetChild(0).name);
    }
}
