/*
 * Numeric ids for player and weapon statistic tracks. Many members have explicit values that leave
 * gaps, and each unassigned member continues counting from the member before it.
 */
using UnityEngine;

enum PlayerTrack
{
   Kills,
   KillsBoss,
   KillsSniper,
   KillsShieldBearers,
   KillsAggro,

   KillsWithMelee = 10,
   KillsWithRanged,
   /// <summary>
   /// Twelve is skipped: KillsWithRanged is eleven, then ShotsFired is fourteen, and the two Vip
   /// entries after it are fifteen and sixteen, with ScoreBest at seventeen.
   /// </summary>
   KillsWithGrenada = 13,
   ShotsFired,
   
   VipChallangeTimeBest,
   VipLowersDamageTakenPerLevel,

   ScoreBest,

   LevelComplitedChapter1 = 20,
   LevelComplitedChapter2,
   LevelComplitedChapter3,
   LevelComplitedChapter4,
   LevelComplitedChapter5,
   LevelComplitedChapter6,

   BagesComplitedChapter1 = 26,
   BagesComplitedChapter2,
   BagesComplitedChapter3,
   BagesComplitedChapter4,
   BagesComplitedChapter5,

   ChallangesDone = 31,
   ArenasUnlocked,
   Prestige = 35,

   JadeDragonPerLevelCollected = 36,
   JadeDragonBest,

   VipResurected = 40,
   VipHealth,

   //Trackable Values
   IngameMonneyCollectedPerLevelBest = 50,
   ChashBought,

   MeleeWeaponUpgrades = 55,
   MeleeWeaponUpgradesBest,
   RangedWeaponUpgrades,
   RangedWeaponUpgradesBest,
   VipUpgrades,
   MaiUpgrades,
   /// <summary>
   /// The upgrade counters run from 55 to 60 and end with MaiUpgrades; social ids restart at 70, so
   /// RealMoneySpent is 72.
   /// </summary>
   BraggesOnFacebook = 70,
   BraggesOnTwitter,
   RealMoneySpent,
};

public enum WeaponTrack
{
    Kills,
    Unlocked = 30,
    ShopCategoryVisited = 80
}
