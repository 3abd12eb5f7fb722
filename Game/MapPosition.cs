/*
 * Scrolls a draggable world map so that a chosen level is in view, and clamps the map's height
 * every frame. Setup records the world y of each level node per chapter along with the overall
 * minimum and maximum y. CalcPosition turns a y into a relative scroll value for the panel.
 * MenuShow passes the last level data to SetPosition, which either centres between the won level
 * and the next one or, when no level is given, goes to the highest unlocked level found by
 * FindHighestLevel. Setup runs in Start, and FindHighestLevel runs it again when the table is
 * still null.
 */
using UnityEngine;

/// <summary>
/// Map position.
/// </summary>
public class MapPosition : MonoBehaviour
{
	private const float m_mapend = -3600f;
	[SerializeField] private UIDraggablePanel m_draggablePanel;
	
	/// <summary>
	/// Indexed [chapter][level], both from zero; each row has LevelsPerChapter slots, and the last
	/// slot holds the shortcut when one exists.
	/// </summary>
	private float[][] m_chapterPosition; // store the position of each level, will be calculated in Setup().
	
	private int m_highestChapter = 1;
	private int m_highestLevel = 1;
	private float m_highestPos = 2.0f;

	/// <summary>
	/// Both bounds start at extreme values so the first node's y replaces them; a maximum still
	/// below -99999 means Setup has seen no node.
	/// </summary>
	private float m_maxPos = -100000f;
	private float m_minPos = 100000f;

	
	/// <summary>
	/// Calculates the position.
	/// </summary>
	/// <returns>
	/// The position.
	/// </returns>
	private float CalcPosition(float pos)
	{
		if(m_maxPos < -99999f)
		{
			// Before any node has been seen, every position maps to 1.
			return 1.0f;
		}

		// Maps y from max down to min onto 0..1 and adds 0.02: with min -1000 and max 0, y 0 gives
		// 0.02 and y -500 gives 0.52.
		return ((m_maxPos-m_minPos)-(pos-m_minPos))/(m_maxPos-m_minPos)+0.02f;
	}
	
	
	
	private void Setup()
	{
		ChapterItemDisplay[] chapters = this.GetComponentsInChildren<ChapterItemDisplay>();

		this.m_chapterPosition = new float[chapters.Length][];
		int i = 0;
		
		foreach(ChapterItemDisplay chapter in chapters)
		{
			this.m_chapterPosition[i] = new float[chapter.LevelsPerChapter];
			
			MenuLevel menulevel = chapter.FirstLevel;
			
			// Follows the chapter's chain of levels through NextLevel; once a shortcut is met, v
			// becomes 1, which ends the loop one slot early and leaves the last slot to the
			// shortcut.
			for(int j = 0, v = 0; menulevel != null && (j+v) < chapter.LevelsPerChapter; menulevel = menulevel.NextLevel, j++)
			{
				if(m_maxPos < menulevel.transform.position.y)
				{
					m_maxPos = menulevel.transform.position.y;
				}
				if(m_minPos >menulevel.transform.position.y)
				{
					m_minPos = menulevel.transform.position.y;
				}
				
				m_chapterPosition[i][j] = menulevel.transform.position.y;
				
				
				
				if(menulevel.Shortcut != null)
				{
					m_chapterPosition[i][chapter.LevelsPerChapter - 1] = menulevel.Shortcut.transform.position.y;
				
					v = 1;
				}
			}
			
			
			i++;
		}
	}
	
	private void Start()
	{
		Setup();
	}

	/// <summary>
	/// Each time the map's menu shows, it scrolls to the last won level or the furthest unlocked one.
	/// </summary>
	private void MenuShow()
	{
		SetPosition(DIContainer.GetLastLevel());
	}

	/// <summary>
	/// Finds the highest level.
	/// </summary>
	private void FindHighestLevel()
	{
		m_highestPos = 1.0f;
		bool findFirstUnlockLevel = false;
		string subLevelname;
		if(m_chapterPosition == null)
		{
			Setup();
		}

		// Checks chapters 5 down to 1 and levels 7 down to 1 by name, e.g. chapter 2 level 3 gives
		// Level_03_C2.
		for(int i = 5; i > 0; i--)
		{
			for(int j = 7; j > 0; j--)
			{
				subLevelname = "Level_"+j.ToString("00")+"_"+"C"+i;
				Item row = DIContainer.GetLevelService().GetLevelByName(subLevelname);

				if(DIContainer.GetLevelService().IsUnlocked(row))
				{
					// The first unlocked level met in this descending scan is recorded as the
					// highest chapter and level.
					if(findFirstUnlockLevel == false)
					{
						m_highestChapter = i;
						m_highestLevel = j;
						findFirstUnlockLevel = true;
					}
					
					// After the bounds check, the smallest relative value among unlocked levels is
					// kept, which is the node highest on the map.
					if(m_chapterPosition.Length >= i && m_chapterPosition[i-1].Length >= j)
					{
						if(CalcPosition(m_chapterPosition[i-1][j-1]) < m_highestPos)
						{
							m_highestPos = CalcPosition(m_chapterPosition[i-1][j-1]);
						}
					}
				}
			}
		}
	}
	
	public void SetPosition(DIContainer.LevelWonData levelWonData)
	{
		Vector2 pos = this.m_draggablePanel.relativePositionOnReset;
		// A level of 0 or less means no won level, so the panel goes to the highest unlocked level
		// instead.
		if(levelWonData.m_level <= 0)
		{
			this.FindHighestLevel();
			if(this.m_chapterPosition.Length > m_highestChapter-1)
			{
				pos.y = m_highestPos;
			}
		}
		else if(this.m_chapterPosition != null)
		{
			float levelpos = 1f, nextpos = 1f;
			if(levelWonData.m_chapter >= 1 && levelWonData.m_level >= 1)
			{
				levelpos = CalcPosition(this.m_chapterPosition[levelWonData.m_chapter-1][levelWonData.m_level-1]);
			}
			if(levelWonData.m_nextChapterId >= 1 && levelWonData.m_nextlevel >= 1)
			{
				nextpos = CalcPosition(this.m_chapterPosition[levelWonData.m_nextChapterId-1][levelWonData.m_nextlevel-1]);
			}
			// Midpoint of the two positions; a side with an index below 1 stays at 1, e.g.
			// levelpos 0.4 with no next level gives 0.7.
			pos.y = (levelpos + nextpos)/2f;
		}
		
		this.m_draggablePanel.relativePositionOnReset = pos;
		
		// The new relative position is applied by resetting the panel.
		this.m_draggablePanel.ResetPosition();
	}

	void Update()
	{
		// Keeps the map's y between m_mapend (-3600) and 40 every frame.
		if(gameObject.transform.position.y > 40)
		{
			Vector3 pos = gameObject.transform.position;
			pos.y = 40f;
			gameObject.transform.position = pos;
		}
		if(gameObject.transform.position.y < m_mapend)
		{
			Vector3 pos = gameObject.transform.position;
			pos.y = m_mapend;
			gameObject.transform.position = pos;
		}
	}
}
