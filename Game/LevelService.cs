/*
 * Looks up game levels stored as rows in the Items table and reports which levels and chapters the
 * current profile has unlocked. A chapter's ProgressGroup links it to its levels. Name lookups
 * build SQL text with quotes doubled by EscapeSql, run it through the database service and keep
 * only the first row returned. Unlock checks read the current profile's inventory, so a profile
 * must be current before they are called.
 */
using System.Collections.Generic;
using UnityEngine;

public class LevelService
{
    public LevelService()
    {

    }

    public class Chapter : IDatabaseElement
    {
        private long m_chapterId;
        public long ChapterId
        {
            get { return m_chapterId; }
        }

        private string m_nameId;
        public string NameId
        {
            get { return m_nameId; }
        }

        private string m_descriptionId;
        public string DescriptionId
        {
            get { return m_descriptionId; }
        }

        private string m_assetInfo;
        public string AssetInfo
        {
            get { return m_assetInfo; }
        }

        private int m_sortPosition;
        public int SortPosition
        {
            get { return m_sortPosition; }
        }

        private int m_progressGroup;
        public int ProgressGroup
        {
            get { return m_progressGroup; }
        }

        private string m_storyId;
        public string StoryId { get { return m_storyId; } }


        /// <summary>
        /// Columns are read by position: id, name id, description id, asset info, sort position,
        /// progress group, story id. The array therefore needs at least seven entries in that
        /// order, and a value Convert cannot turn into the target type throws.
        /// </summary>
        public void SetData(object[] data)
        {
            m_chapterId = System.Convert.ToInt64(data[0]);
            m_nameId = System.Convert.ToString(data[1]);
            m_descriptionId = System.Convert.ToString(data[2]);
            m_assetInfo = System.Convert.ToString(data[3]);
            m_sortPosition = System.Convert.ToInt32(data[4]);
            m_progressGroup = System.Convert.ToInt32(data[5]);
            m_storyId = System.Convert.ToString(data[6]);
        }
    }


    public Chapter ActiveChapter { get; set; }


    public void LoadLevels()
    {

    }

    //am I unlocked
    public bool IsUnlocked(Item level)
    {
        if (level == null ) return false;

        // The level's long item id is narrowed to int for the inventory HasItem check with an
        // amount of 1.
        return DIContainer.GetProfileMgr().CurrentProfile.Inventory.HasItem((int)level.ItemId, 1);
    }

    //check chapter lock status
    public bool IsChapterUnlocked(Chapter chapter)
    {
        if (chapter != null)
        {
            // The chapter counts as unlocked as soon as any one of its levels is, so the loop
            // stops at the first match.
            foreach (Item levelItem in ListChapterLevel(chapter))
            {
                if (IsUnlocked(levelItem))
                {
                    return true;
                }
            }
        }

        return false;
    }

    //return next playable level
    public Item GetNextLevel(string name)
    {
        // First looks for the level whose Level is one higher in the same progress group, skipping
        // rows whose SortPosition is -1.
        string query = @"SELECT Items2.* FROM Items 
                        JOIN Items as Items2 ON Items.ProgressGroup = Items2.ProgressGroup AND -1 <> Items2.SortPosition AND Items.Level+1 = Items2.Level
                        WHERE Items.Type = 14 AND Items.Target = 11 AND Items.TargetExt = '" + EscapeSql(name) + @"'";

        List<Item> results = DIContainer.GetDatabaseService().ExecuteQuery<Item>(query);

        if (results.Count > 0)
        {
            Debug.Log("Current " + name + " next " + results[0].TargetExt);
            return results[0];
        }

        // Otherwise looks in the next progress group for its row with SortPosition 1, so the last
        // level of group 3 leads to the first level of group 4.
        query = @"SELECT Items2.* FROM Items
                JOIN Items as Items2 ON Items.ProgressGroup+1 = Items2.ProgressGroup AND '1' = Items2.SortPosition
                WHERE Items.Type = 14 AND Items.Target = 11 AND Items.TargetExt = '"+EscapeSql(name)+@"'";

        results = DIContainer.GetDatabaseService().ExecuteQuery<Item>(query);

        if (results.Count > 0)
        {
            Debug.Log("Current " + name + " next " + results[0].TargetExt);
            return results[0];
        }

        Debug.Log("***************************** Unable to find next level");
        // Reached when neither query returns a row, such as after the last level of the last
        // group.
        return null;
    }

    //get level by name
    public Item GetLevelByName(string name)
    {
        string query = @"SELECT * FROM Items WHERE Type = 14 AND Target = 11 AND TargetExt = '" + EscapeSql(name) + @"'";

        List<Item> results = DIContainer.GetDatabaseService().ExecuteQuery<Item>(query);

        if (results.Count > 0)
        {
            return results[0];
        }

        return null;
    }

    public Item GetLevelByProgress(int chapterId, int levelProgress)
    {
        // For chapterId 2 and levelProgress 5 this builds Level_05_C2. The "00" format pads to at
        // least two digits, so 12 stays 12.
        string name = "Level_" + levelProgress.ToString("00") + "_C" + chapterId;

        return GetLevelByName(name);
    }

    //list levels by chapter
    public IEnumerable<Item> ListChapterLevel(int progressGroup)
    {
        string query = @"SELECT * FROM Items WHERE Type = 14 AND Target = 11 AND ProgressGroup = '" + progressGroup.ToString() + @"'";

        return DIContainer.GetDatabaseService().ExecuteQuery<Item>(query);
    }

    public IEnumerable<Item> ListChapterLevel(Chapter chapter)
    {
        if (chapter != null)
        {
            return ListChapterLevel(chapter.ProgressGroup);
        }

        // A null chapter yields null rather than an empty sequence, so callers must check before
        // enumerating.
        return null;
    }

    private static string EscapeSql(string value)
    {
        // Doubling each single quote keeps a value such as it's inside the SQL string literal as
        // it''s.
        return value == null ? null : value.Replace("'", "''");
    }
}
