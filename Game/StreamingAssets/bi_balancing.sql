-- Balancing data of the game. The database bi_balancing.db is built from this file.

CREATE TABLE Items (ItemId INTEGER, Type INTEGER, Target INTEGER, PriceIngame INTEGER, PriceReal DECIMAL, StoreIdent TEXT, AssetInfo TEXT, Value REAL, CategoryId INTEGER, SortPosition INTEGER, DescriptionId TEXT, NameId TEXT, Level INTEGER, ProgressGroup INTEGER, TargetExt TEXT);

INSERT INTO Items VALUES
  (1, 1, 20, 0, 0, '', 'Pickup_Cash', 1.0, 0, 0, 'my_cash_text', 'my_cash_text', 0, 0, 'Cash'),
  (201, 14, 11, 0, 0, '', 'Icon_Level', 0.0, 0, 1, 'item_Level_01_C1_desc', 'item_Level_01_C1_name', 1, 101, 'Level_01_C1'),
  (202, 14, 11, 0, 0, '', 'Icon_Level', 0.0, 0, 2, 'item_Level_02_C1_desc', 'item_Level_02_C1_name', 2, 101, 'Level_02_C1'),
  (203, 14, 11, 0, 0, '', 'Icon_Level', 0.0, 0, 3, 'item_Level_03_C1_desc', 'item_Level_03_C1_name', 3, 101, 'Level_03_C1'),
  (204, 14, 11, 0, 0, '', 'Icon_Level', 0.0, 0, 4, 'item_Level_04_C1_desc', 'item_Level_04_C1_name', 4, 101, 'Level_04_C1'),
  (205, 14, 11, 0, 0, '', 'Icon_Level', 0.0, 0, 5, 'item_Level_05_C1_desc', 'item_Level_05_C1_name', 5, 101, 'Level_05_C1'),
  (211, 14, 11, 0, 0, '', 'Icon_Level', 0.0, 0, 1, 'item_Level_01_C2_desc', 'item_Level_01_C2_name', 1, 102, 'Level_01_C2'),
  (212, 14, 11, 0, 0, '', 'Icon_Level', 0.0, 0, 2, 'item_Level_02_C2_desc', 'item_Level_02_C2_name', 2, 102, 'Level_02_C2'),
  (213, 14, 11, 0, 0, '', 'Icon_Level', 0.0, 0, 3, 'item_Level_03_C2_desc', 'item_Level_03_C2_name', 3, 102, 'Level_03_C2'),
  (214, 14, 11, 0, 0, '', 'Icon_Level', 0.0, 0, 4, 'item_Level_04_C2_desc', 'item_Level_04_C2_name', 4, 102, 'Level_04_C2'),
  (215, 14, 11, 0, 0, '', 'Icon_Level', 0.0, 0, 5, 'item_Level_05_C2_desc', 'item_Level_05_C2_name', 5, 102, 'Level_05_C2'),
  (221, 14, 11, 0, 0, '', 'Icon_Level', 0.0, 0, 1, 'item_Level_01_C3_desc', 'item_Level_01_C3_name', 1, 103, 'Level_01_C3'),
  (222, 14, 11, 0, 0, '', 'Icon_Level', 0.0, 0, 2, 'item_Level_02_C3_desc', 'item_Level_02_C3_name', 2, 103, 'Level_02_C3'),
  (223, 14, 11, 0, 0, '', 'Icon_Level', 0.0, 0, 3, 'item_Level_03_C3_desc', 'item_Level_03_C3_name', 3, 103, 'Level_03_C3'),
  (224, 14, 11, 0, 0, '', 'Icon_Level', 0.0, 0, 4, 'item_Level_04_C3_desc', 'item_Level_04_C3_name', 4, 103, 'Level_04_C3'),
  (225, 14, 11, 0, 0, '', 'Icon_Level', 0.0, 0, 5, 'item_Level_05_C3_desc', 'item_Level_05_C3_name', 5, 103, 'Level_05_C3'),
  (231, 14, 11, 0, 0, '', 'Icon_Level', 0.0, 0, 1, 'item_Level_01_C4_desc', 'item_Level_01_C4_name', 1, 104, 'Level_01_C4'),
  (232, 14, 11, 0, 0, '', 'Icon_Level', 0.0, 0, 2, 'item_Level_02_C4_desc', 'item_Level_02_C4_name', 2, 104, 'Level_02_C4'),
  (233, 14, 11, 0, 0, '', 'Icon_Level', 0.0, 0, 3, 'item_Level_03_C4_desc', 'item_Level_03_C4_name', 3, 104, 'Level_03_C4'),
  (234, 14, 11, 0, 0, '', 'Icon_Level', 0.0, 0, 4, 'item_Level_04_C4_desc', 'item_Level_04_C4_name', 4, 104, 'Level_04_C4'),
  (235, 14, 11, 0, 0, '', 'Icon_Level', 0.0, 0, 5, 'item_Level_05_C4_desc', 'item_Level_05_C4_name', 5, 104, 'Level_05_C4'),
  (241, 14, 11, 0, 0, '', 'Icon_Level', 0.0, 0, 1, 'item_Level_01_C5_desc', 'item_Level_01_C5_name', 1, 105, 'Level_01_C5'),
  (242, 14, 11, 0, 0, '', 'Icon_Level', 0.0, 0, 2, 'item_Level_02_C5_desc', 'item_Level_02_C5_name', 2, 105, 'Level_02_C5'),
  (243, 14, 11, 0, 0, '', 'Icon_Level', 0.0, 0, 3, 'item_Level_03_C5_desc', 'item_Level_03_C5_name', 3, 105, 'Level_03_C5'),
  (244, 14, 11, 0, 0, '', 'Icon_Level', 0.0, 0, 4, 'item_Level_04_C5_desc', 'item_Level_04_C5_name', 4, 105, 'Level_04_C5'),
  (245, 14, 11, 0, 0, '', 'Icon_Level', 0.0, 0, 5, 'item_Level_05_C5_desc', 'item_Level_05_C5_name', 5, 105, 'Level_05_C5'),
  (122, 1, 0, 300, 0, '', 'Pickup_Revive', 1.0, 5, 1, 'item_Revive_desc', 'item_Revive_name', 0, 0, 'Revive'),
  (123, 1, 0, 200, 0, '', 'Pickup_Health', 1.0, 5, 2, 'item_Health_desc', 'item_Health_name', 0, 0, 'Health'),
  (124, 1, 0, 150, 0, '', 'Pickup_Granade', 1.0, 5, 3, 'item_Granade_desc', 'item_Granade_name', 0, 0, 'Granade'),
  (301, 1, 0, 0, 6, '301', 'Icon_CashPack_1', 2500.0, 6, 1, 'item_Iap_ingameCashoption1_desc', 'item_Iap_ingameCashoption1_name', 0, 0, 'CashPack_1'),
  (302, 1, 0, 0, 12, '302', 'Icon_CashPack_2', 5000.0, 6, 2, 'item_Iap_ingameCashoption2_desc', 'item_Iap_ingameCashoption2_name', 0, 0, 'CashPack_2'),
  (303, 1, 0, 0, 25, '303', 'Icon_CashPack_3', 10000.0, 6, 3, 'item_Iap_ingameCashoption3_desc', 'item_Iap_ingameCashoption3_name', 0, 0, 'CashPack_3'),
  (304, 1, 0, 0, 50, '304', 'Icon_CashPack_4', 25000.0, 6, 4, 'item_Iap_ingameCashoption4_desc', 'item_Iap_ingameCashoption4_name', 0, 0, 'CashPack_4'),
  (401, 14, 11, 0, 0, '', 'Icon_Arena_1', 0.0, 0, 1, 'item_Arena_1_desc', 'item_Arena_1_name', 1, 410, 'Arena_1'),
  (402, 14, 11, 0, 0, '', 'Icon_Arena_2', 0.0, 0, 2, 'item_Arena_2_desc', 'item_Arena_2_name', 2, 410, 'Arena_2'),
  (403, 14, 11, 0, 0, '', 'Icon_Arena_3', 0.0, 0, 3, 'item_Arena_3_desc', 'item_Arena_3_name', 3, 410, 'Arena_3');

CREATE TABLE ShopItems (ShopItemId INTEGER, ItemId INTEGER, OldCategoryId INTEGER, NewCategoryId INTEGER, Sorting INTEGER, SubCategory INTEGER);

INSERT INTO ShopItems VALUES
  (1, 123, 5, 1, 2, 0),
  (2, 124, 5, 1, 1, 0),
  (3, 122, 5, 1, 3, 1),
  (4, 302, 6, 2, 2, 0),
  (5, 301, 6, 2, 1, 0),
  (6, 303, 6, 2, 3, 1),
  (7, 304, 6, 2, 4, 2);

CREATE TABLE Categories (CategoryId INTEGER, AssetInfo TEXT, SortPosition INTEGER, EquipItemId INTEGER, DisplayType INTEGER, NameId TEXT, TargetItemId INTEGER);

INSERT INTO Categories VALUES
  (1, 'Icon_Consumables;Icon_Consumables_Big', 1, 0, 0, 'shop_cat_Consumables_name', 0),
  (2, 'Icon_BuyCash', 2, 0, 1, 'shop_cat_BuyCash_name', 0);

CREATE TABLE Chapters (ChapterId INTEGER, NameId TEXT, DescriptionId TEXT, AssetInfo TEXT, SortPosition INTEGER, ProgressGroup INTEGER, StoryId TEXT);

INSERT INTO Chapters VALUES
  (1, 'gen_chapter_1_name', 'gen_chapter_1_desc', 'Chapter_1', 1, 101, 'gen_txt_comic_c1_1'),
  (2, 'gen_chapter_2_name', 'gen_chapter_2_desc', 'Chapter_2', 2, 102, 'gen_txt_comic_c2_1'),
  (3, 'gen_chapter_3_name', 'gen_chapter_3_desc', 'Chapter_3', 3, 103, 'gen_txt_comic_c3_1'),
  (4, 'gen_chapter_4_name', 'gen_chapter_4_desc', 'Chapter_4', 4, 104, 'gen_txt_comic_c4_1'),
  (5, 'gen_chapter_5_name', 'gen_chapter_5_desc', 'Chapter_5', 5, 105, 'gen_txt_comic_c5_1');

CREATE TABLE Bages (Id INTEGER, LevelId INTEGER, Bage1Score INTEGER, Bage2Score INTEGER, Bage3Score INTEGER);

INSERT INTO Bages VALUES
  (201, 201, 1000, 2500, 5000),
  (202, 202, 1000, 2500, 5000),
  (203, 203, 1000, 2500, 5000),
  (204, 204, 1000, 2500, 5000),
  (205, 205, 1000, 2500, 5000),
  (211, 211, 2000, 5000, 10000),
  (212, 212, 2000, 5000, 10000),
  (213, 213, 2000, 5000, 10000),
  (214, 214, 2000, 5000, 10000),
  (215, 215, 2000, 5000, 10000),
  (221, 221, 3000, 7500, 15000),
  (222, 222, 3000, 7500, 15000),
  (223, 223, 3000, 7500, 15000),
  (224, 224, 3000, 7500, 15000),
  (225, 225, 3000, 7500, 15000),
  (231, 231, 4000, 10000, 20000),
  (232, 232, 4000, 10000, 20000),
  (233, 233, 4000, 10000, 20000),
  (234, 234, 4000, 10000, 20000),
  (235, 235, 4000, 10000, 20000),
  (241, 241, 5000, 12500, 25000),
  (242, 242, 5000, 12500, 25000),
  (243, 243, 5000, 12500, 25000),
  (244, 244, 5000, 12500, 25000),
  (245, 245, 5000, 12500, 25000);

CREATE TABLE Prestige (PrestigeId INTEGER, Level INTEGER, NameId TEXT, PrestigeRequired INTEGER);

INSERT INTO Prestige VALUES
  (4, 4, 'rank_champion', 600),
  (5, 5, 'rank_legend', 1000),
  (6, 6, 'rank_immortal', 1500),
  (7, 7, 'rank_god', 2100),
  (1, 1, 'rank_soldier', 0),
  (2, 2, 'rank_warrior', 100),
  (3, 3, 'rank_hero', 300);

CREATE TABLE AchievementCategory (AchievementCategoryId INTEGER, NameId TEXT, SortPosition INTEGER);

INSERT INTO AchievementCategory VALUES
  (1, 'ach_cat_general_name', 1),
  (2, 'ach_cat_story_name', 2),
  (3, 'ach_cat_challenge_name', 3);

CREATE TABLE Achievements (AchievementId INTEGER, AchievementCategoryId INTEGER, NameId TEXT, DescriptionId TEXT, TrackId INTEGER, TargetValue REAL, AchievementType INTEGER, SortPosition INTEGER);

INSERT INTO Achievements VALUES
  (1, 1, 'ach_Collect_500_Dollars_from_any_arena_name', 'ach_Collect_500_Dollars_from_any_arena_desc', 101, 500.0, 1, 1),
  (2, 1, 'ach_Collect_1000_Dollars_from_any_arena_name', 'ach_Collect_1000_Dollars_from_any_arena_desc', 101, 1000.0, 1, 2),
  (3, 1, 'ach_Collect_5000_Dollars_from_any_arena_name', 'ach_Collect_5000_Dollars_from_any_arena_desc', 101, 5000.0, 1, 3),
  (4, 1, 'ach_Collect_25000_Dollars_from_any_arena_name', 'ach_Collect_25000_Dollars_from_any_arena_desc', 101, 25000.0, 1, 4),
  (5, 1, 'ach_Resurrection_revive_the_VIP_once_name', 'ach_Resurrection_revive_the_VIP_once_desc', 40, 1.0, 1, 5),
  (6, 1, 'ach_Enemies_killed_total_100_name', 'ach_Enemies_killed_total_100_desc', 0, 100.0, 1, 6),
  (7, 1, 'ach_Unlock_all_arenas_name', 'ach_Unlock_all_arenas_desc', 107, 3.0, 1, 7),
  (8, 2, 'ach_Complete_Chapter_1_name', 'ach_Complete_Chapter_1_desc', 20, 5.0, 1, 1),
  (9, 2, 'ach_Complete_Chapter_2_name', 'ach_Complete_Chapter_2_desc', 21, 5.0, 1, 2),
  (10, 2, 'ach_Complete_Chapter_3_name', 'ach_Complete_Chapter_3_desc', 22, 5.0, 1, 3),
  (11, 2, 'ach_Complete_Chapter_4_name', 'ach_Complete_Chapter_4_desc', 23, 5.0, 1, 4),
  (12, 2, 'ach_Complete_Chapter_5_name', 'ach_Complete_Chapter_5_desc', 24, 5.0, 1, 5),
  (13, 3, 'ach_Complete_10_challenge_mode_mission_name', 'ach_Complete_10_challenge_mode_mission_desc', 31, 10.0, 1, 1),
  (14, 3, 'ach_Complete_100_challenge_mode_mission_name', 'ach_Complete_100_challenge_mode_mission_desc', 31, 100.0, 1, 2);

CREATE TABLE Challanges (ChallangeId INTEGER, NameId TEXT, DescriptionId TEXT, TrackId INTEGER, TargetValue REAL);

INSERT INTO Challanges VALUES
  (1, 'chal_health_name', 'chal_health_desc', 41, 1.0),
  (2, 'chal_revive_desc', 'chal_revive_desc', 40, 1.0),
  (3, 'chal_health_round_name', 'chal_health_round_desc', 41, 2.0),
  (10, 'chal_Kills_Melee_1_name', 'chal_Kills_Melee_1_desc', 10, 10.0),
  (11, 'chal_Kills_Melee_2_name', 'chal_Kills_Melee_2_desc', 10, 20.0),
  (12, 'chal_Kills_Melee_3_name', 'chal_Kills_Melee_3_desc', 10, 30.0),
  (13, 'chal_Kills_Melee_4_name', 'chal_Kills_Melee_4_desc', 10, 40.0),
  (14, 'chal_Kills_Melee_5_name', 'chal_Kills_Melee_5_desc', 10, 50.0),
  (15, 'chal_Kills_Melee_6_name', 'chal_Kills_Melee_6_desc', 10, 60.0),
  (16, 'chal_Kills_Ranged_1_name', 'chal_Kills_Ranged_1_desc', 11, 10.0),
  (17, 'chal_Kills_Ranged_2_name', 'chal_Kills_Ranged_2_desc', 11, 20.0),
  (18, 'chal_Kills_Ranged_3_name', 'chal_Kills_Ranged_3_desc', 11, 30.0),
  (19, 'chal_Kills_Ranged_4_name', 'chal_Kills_Ranged_4_desc', 11, 40.0),
  (20, 'chal_Kills_Ranged_5_name', 'chal_Kills_Ranged_5_desc', 11, 50.0),
  (21, 'chal_Kills_Ranged_6_name', 'chal_Kills_Ranged_6_desc', 11, 60.0),
  (22, 'chal_Score_1_name', 'chal_Score_1_desc', 17, 1000.0),
  (23, 'chal_Score_2_name', 'chal_Score_2_desc', 17, 2000.0),
  (24, 'chal_Score_3_name', 'chal_Score_3_desc', 17, 3000.0),
  (25, 'chal_Score_4_name', 'chal_Score_4_desc', 17, 4000.0),
  (26, 'chal_Score_5_name', 'chal_Score_5_desc', 17, 5000.0),
  (27, 'chal_Score_6_name', 'chal_Score_6_desc', 17, 6000.0),
  (28, 'chal_Kills_Session_1_name', 'chal_Kills_Session_1_desc', 0, 10.0),
  (29, 'chal_Kills_Session_2_name', 'chal_Kills_Session_2_desc', 0, 20.0),
  (30, 'chal_Kills_Session_3_name', 'chal_Kills_Session_3_desc', 0, 30.0),
  (31, 'chal_Kills_Session_4_name', 'chal_Kills_Session_4_desc', 0, 40.0),
  (32, 'chal_Kills_Session_5_name', 'chal_Kills_Session_5_desc', 0, 50.0),
  (33, 'chal_Kills_Session_6_name', 'chal_Kills_Session_6_desc', 0, 60.0),
  (34, 'chal_Shots_Session_1_name', 'chal_Shots_Session_1_desc', 14, 50.0),
  (35, 'chal_Shots_Session_2_name', 'chal_Shots_Session_2_desc', 14, 100.0),
  (36, 'chal_Shots_Session_3_name', 'chal_Shots_Session_3_desc', 14, 150.0),
  (37, 'chal_Shots_Session_4_name', 'chal_Shots_Session_4_desc', 14, 200.0),
  (38, 'chal_Shots_Session_5_name', 'chal_Shots_Session_5_desc', 14, 250.0),
  (39, 'chal_Shots_Session_6_name', 'chal_Shots_Session_6_desc', 14, 300.0),
  (40, 'chal_Vip_Time_1_name', 'chal_Vip_Time_1_desc', 15, 30.0),
  (41, 'chal_Vip_Time_2_name', 'chal_Vip_Time_2_desc', 15, 60.0),
  (42, 'chal_Vip_Time_3_name', 'chal_Vip_Time_3_desc', 15, 90.0),
  (43, 'chal_Vip_Time_4_name', 'chal_Vip_Time_4_desc', 15, 120.0),
  (44, 'chal_Vip_Time_5_name', 'chal_Vip_Time_5_desc', 15, 150.0),
  (45, 'chal_Vip_Time_6_name', 'chal_Vip_Time_6_desc', 15, 180.0),
  (46, 'chal_Kills_Aggro_1_name', 'chal_Kills_Aggro_1_desc', 4, 5.0),
  (47, 'chal_Kills_Aggro_2_name', 'chal_Kills_Aggro_2_desc', 4, 10.0),
  (48, 'chal_Kills_Aggro_3_name', 'chal_Kills_Aggro_3_desc', 4, 15.0),
  (49, 'chal_Kills_Aggro_4_name', 'chal_Kills_Aggro_4_desc', 4, 20.0),
  (50, 'chal_Kills_Aggro_5_name', 'chal_Kills_Aggro_5_desc', 4, 25.0),
  (51, 'chal_Kills_Aggro_6_name', 'chal_Kills_Aggro_6_desc', 4, 30.0),
  (52, 'chal_Kills_Sniper_Session_1_name', 'chal_Kills_Sniper_Session_1_desc', 2, 1.0),
  (53, 'chal_Kills_Sniper_Session_2_name', 'chal_Kills_Sniper_Session_2_desc', 2, 2.0),
  (54, 'chal_Kills_Sniper_Session_3_name', 'chal_Kills_Sniper_Session_3_desc', 2, 3.0),
  (55, 'chal_Kills_Sniper_Session_4_name', 'chal_Kills_Sniper_Session_4_desc', 2, 4.0),
  (56, 'chal_Kills_Sniper_Session_5_name', 'chal_Kills_Sniper_Session_5_desc', 2, 5.0),
  (57, 'chal_Kills_Sniper_Session_6_name', 'chal_Kills_Sniper_Session_6_desc', 2, 6.0),
  (58, 'chal_Kills_Ranged_Session_1_name', 'chal_Kills_Ranged_Session_1_desc', 11, 5.0),
  (59, 'chal_Kills_Ranged_Session_2_name', 'chal_Kills_Ranged_Session_2_desc', 11, 10.0),
  (60, 'chal_Kills_Ranged_Session_3_name', 'chal_Kills_Ranged_Session_3_desc', 11, 15.0),
  (61, 'chal_Kills_Ranged_Session_4_name', 'chal_Kills_Ranged_Session_4_desc', 11, 20.0),
  (62, 'chal_Kills_Ranged_Session_5_name', 'chal_Kills_Ranged_Session_5_desc', 11, 25.0),
  (63, 'chal_Kills_Ranged_Session_6_name', 'chal_Kills_Ranged_Session_6_desc', 11, 30.0);

CREATE TABLE Missions (MissionId INTEGER, Arena INTEGER, Rank INTEGER, ChallangeId INTEGER, InGamePrice INTEGER);

INSERT INTO Missions VALUES
  (1, 0, 0, 1, 100),
  (2, 0, 0, 2, 100),
  (3, 0, 0, 3, 100),
  (4, 0, 1, 10, 200),
  (5, 0, 1, 16, 200),
  (6, 0, 1, 22, 200),
  (7, 0, 2, 11, 300),
  (8, 0, 2, 17, 300),
  (9, 0, 2, 23, 300),
  (10, 0, 3, 12, 400),
  (11, 0, 3, 18, 400),
  (12, 0, 3, 24, 400),
  (13, 0, 4, 13, 500),
  (14, 0, 4, 19, 500),
  (15, 0, 4, 25, 500),
  (16, 0, 5, 14, 600),
  (17, 0, 5, 20, 600),
  (18, 0, 5, 26, 600),
  (19, 1, 0, 28, 100),
  (20, 1, 0, 34, 100),
  (21, 1, 0, 40, 100),
  (22, 1, 1, 29, 200),
  (23, 1, 1, 35, 200),
  (24, 1, 1, 41, 200),
  (25, 1, 2, 30, 300),
  (26, 1, 2, 36, 300),
  (27, 1, 2, 42, 300),
  (28, 1, 3, 31, 400),
  (29, 1, 3, 37, 400),
  (30, 1, 3, 43, 400),
  (31, 1, 4, 32, 500),
  (32, 1, 4, 38, 500),
  (33, 1, 4, 44, 500),
  (34, 1, 5, 33, 600),
  (35, 1, 5, 39, 600),
  (36, 1, 5, 45, 600),
  (37, 2, 0, 46, 100),
  (38, 2, 0, 52, 100),
  (39, 2, 0, 58, 100),
  (40, 2, 1, 47, 200),
  (41, 2, 1, 53, 200),
  (42, 2, 1, 59, 200),
  (43, 2, 2, 48, 300),
  (44, 2, 2, 54, 300),
  (45, 2, 2, 60, 300),
  (46, 2, 3, 49, 400),
  (47, 2, 3, 55, 400),
  (48, 2, 3, 61, 400),
  (49, 2, 4, 50, 500),
  (50, 2, 4, 56, 500),
  (51, 2, 4, 62, 500),
  (52, 2, 5, 51, 600),
  (53, 2, 5, 57, 600),
  (54, 2, 5, 63, 600);

CREATE TABLE Rank (RankId INTEGER, Rank INTEGER, Arena INTEGER, RankName TEXT, RewardId INTEGER);

INSERT INTO Rank VALUES
  (1, 0, 0, 'rank_newcomer', 1),
  (2, 1, 0, 'rank_beginner', 2),
  (3, 2, 0, 'rank_amateur', 3),
  (4, 3, 0, 'rank_trainee', 4),
  (5, 4, 0, 'rank_pupil', 5),
  (6, 5, 0, 'rank_disciple', 0),
  (7, 0, 1, 'rank_recruit', 6),
  (8, 1, 1, 'rank_private', 7),
  (9, 2, 1, 'rank_corporal', 8),
  (10, 3, 1, 'rank_sergeant', 9),
  (11, 4, 1, 'rank_lieutenant', 10),
  (12, 5, 1, 'rank_captain', 0),
  (13, 0, 2, 'rank_monkey', 11),
  (14, 1, 2, 'rank_crane', 12),
  (15, 2, 2, 'rank_boar', 13),
  (16, 3, 2, 'rank_tiger', 14),
  (17, 4, 2, 'rank_dragon', 15),
  (18, 5, 2, 'rank_deity', 0);

CREATE TABLE Rewards (RewardId INTEGER, Type INTEGER, AssetInfo TEXT, Count INTEGER, ItemId INTEGER);

INSERT INTO Rewards VALUES
  (1, 1, 'Icon_Cash', 100, 0),
  (2, 0, 'Icon_Grenade', 3, 124),
  (3, 2, 'Icon_Prestige', 100, 0),
  (4, 1, 'Icon_Cash', 400, 0),
  (5, 1, 'Icon_Cash', 500, 0),
  (6, 1, 'Icon_Cash', 200, 0),
  (7, 1, 'Icon_Cash', 400, 0),
  (8, 2, 'Icon_Prestige', 200, 0),
  (9, 1, 'Icon_Cash', 800, 0),
  (10, 1, 'Icon_Cash', 1000, 0),
  (11, 1, 'Icon_Cash', 300, 0),
  (12, 1, 'Icon_Cash', 600, 0),
  (13, 2, 'Icon_Prestige', 300, 0),
  (14, 1, 'Icon_Cash', 1200, 0),
  (15, 1, 'Icon_Cash', 1500, 0);
