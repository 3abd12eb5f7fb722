/*
 * Shows one level entry, either as a world-map node or as a list row. It keeps the entry's button,
 * its locked and unlocked objects, its animations, its high score and its badges in step with the
 * level service and the current player save. SetLevel or SetData stores the Item in m_data, fills
 * the progress label and icon from it, and then calls UpdateUnlocked; MenuShow reruns
 * UpdateUnlocked only after SetCheckUnlock has raised a flag. UpdateUnlocked ends by passing the
 * count from GetBages to UpdateBages, and both of those methods are virtual. m_data must be set
 * before LevelId, UpdateUnlocked or UpdateBages run.
 */
using UnityEngine;

public class LevelDisplay : MonoBehaviour 
{
	
	// state messages
	[SerializeField] private string m_animButtonFocus = "Button_Focus";
	[SerializeField] private string m_animNodeSet = "Node_Set";
	[SerializeField] private string m_animNodeReset = "Node_Reset";
	[SerializeField] private string m_animNodeEnter = "Node_Enter";
	[SerializeField] private string m_animSet = "WorldmapElements_Set";
	[SerializeField] private string m_animReset = "WorldmapElements_Reset";
	[SerializeField] private string m_animEnter = "WorldmapElements_Enter";
	[SerializeField] private string m_animPathSet = "Path_Set";
	[SerializeField] private string m_animPathReset = "Path_Reset";
	[SerializeField] private string m_animPathEnter = "Path_Enter";
	
	// do not change, for identification in inspector
	[SerializeField] private Animation m_animButton;
	[SerializeField] private Animation m_animNode;
	[SerializeField] private Animation m_anim;
	[SerializeField] private Animation m_animPath;
	
	[SerializeField] private GameObject[] m_locked; // objects to be activated if locked
	[SerializeField] private GameObject[] m_unlocked; // objects to be activated if unlocked
	
	[SerializeField] private UILabel m_progressDisplay;
	[SerializeField] private MenuCommand m_button; // on button click we start level
	
	[SerializeField] private UISprite m_icon; // should we display an icon
	[SerializeField] private UILabel m_highScore;
	/// <summary>
	/// Badge sprites in display order; UpdateBages gives the first n of them the earned look, where
	/// n comes from GetBages.
	/// </summary>
	[SerializeField] private UISprite[] m_bages;
	/// <summary>
	/// When true, badges change sprite name and m_levelPlayed is toggled by completion; when false,
	/// badges are tinted with the two colours below.
	/// </summary>
	[SerializeField] private bool m_worldmap;

	[SerializeField] private Color m_bagesUnlocked;
	[SerializeField] private Color m_bagesLocked;

	/// <summary>
	/// When empty, the button's Value becomes the level's TargetExt; otherwise Value takes this
	/// command and Parama takes TargetExt.
	/// </summary>
	[SerializeField] private string m_command;

	[SerializeField] private GameObject m_levelPlayed;
	/// <summary>
	/// Only read in UpdateBages on the world map: an uncompleted level with this flag plays the
	/// button focus clip.
	/// </summary>
	[SerializeField] private bool m_firstLevel;
	

	/// <summary>
	/// Raised by SetCheckUnlock and cleared by MenuShow, so one request causes at most one refresh.
	/// </summary>
	private bool m_checkUnlock = false;

	/// <summary>
	/// 获取或设置启动本关时执行的命令。
	/// </summary>
	/// <value>执行游戏的命令。</value>
	public string Command
	{
		get
		{
			return this.m_command;
		}
		set
		{
			this.m_command = value;
		}
	}

	/// <summary>
	/// 获取一个布尔值，该值表明当前显示的数据是否有效。
	/// </summary>
	/// <value>如果是有效的返回值为<c>true</c>，否则为<c>false</c>。</value>
	public bool Valid
	{
		get
		{
			// False until SetData has run with a non-null Item.
			return this.m_data != null;
		}
	}
	
	protected Item m_data;
	
	public void SetLevel(int itemId)
	{
		// Looks the Item up in the item database and goes through SetData, so the same refresh
		// path applies.
		this.SetData(DIContainer.GetItemDb().GetItem(itemId));	
	}


	public long LevelId()
	{
		// m_data is dereferenced directly, so a level must have been set first.
		return this.m_data.ItemId;
	}
	
	/// <summary>
	/// Fills the UI with the infos from a level database element.
	/// </summary>
	/// <param name="level">
	/// database element containing the data for a level
	/// <see name="Level"/>
	/// </param>
	public void SetData(Item level)
	{
		this.m_data = level;
		
		if(this.m_progressDisplay != null)
		{
			// A negative SortPosition leaves the label blank; otherwise it shows the Level number.
			if(level.SortPosition >= 0)
				this.m_progressDisplay.text = level.Level.ToString();
			else
				this.m_progressDisplay.text = string.Empty;
		}

		// AssetInfo is a semicolon-separated list whose first entry is the icon sprite name, e.g.
		// "iconA;extra" sets spriteName to iconA.
		string[] infos = level.AssetInfo.Split(new char[] {';'});

		if(infos.Length > 0 && this.m_icon != null)
		{
			this.m_icon.spriteName = infos[0];
			// Resizes the sprite to the native pixel size of the new image.
			this.m_icon.MakePixelPerfect();
		}
		
		if(infos.Length > 1)
		{
		}
		
		this.UpdateUnlocked();
	}
	
	/// <summary>
	/// Marks the unlock state to be refreshed the next time the menu is shown.
	/// </summary>
	public void SetCheckUnlock()
	{
		this.m_checkUnlock = true;
	}
	
	public void MenuShow()
	{
		if(this.m_checkUnlock == true)
		{
			this.m_checkUnlock = false;
			this.UpdateUnlocked();
		}
	}
	
	
	public void EnterAnimPath()
	{
		if(null != m_animPath)
			m_animPath.Play(this.m_animPathEnter);
	}
	
	public void EnterAnim()
	{
		if(null != m_anim)
			m_anim.Play(this.m_animEnter);
	}
	
	public void EnterNodeAnim()
	{
		if(null != m_animNode)
			m_animNode.Play(this.m_animNodeEnter);
	}
	
	
	public void UpdateUnlocked()
	{
		LevelService serv = DIContainer.GetLevelService();


		// The unlock state from the level service drives the button's enabled flag, which objects
		// are active, the node clip and the button command.
		bool unlocked = serv.IsUnlocked(this.m_data);
		
		if(this.m_button != null)
		{
			this.m_button.enabled = unlocked;
		}
		
		// Locked objects are shown only while the level is locked; the m_unlocked list below is
		// set the opposite way.
		if(this.m_locked != null)
		{
			foreach(GameObject obj in this.m_locked)
			{
				if(obj != null)
				{
					obj.SetActiveRecursively(!unlocked);
				}
			}
		}

		if(this.m_unlocked != null)
		{
			foreach(GameObject obj in this.m_unlocked)
			{
				if(obj != null)
				{
					obj.SetActiveRecursively(unlocked);
				}
			}
		}
		
		
		
		if(unlocked)
		{
			if(null != m_animNode)
				m_animNode.Play(this.m_animNodeSet);
			
			// if there is as loose command defined we use that 
			if(this.m_command == string.Empty)
			{
				if(this.m_button != null)
					this.m_button.Value = this.m_data.TargetExt;
			}
			else
			{
				// otherwise the leveldisplay evals.
				if(this.m_button != null)
				{
					this.m_button.Value = this.m_command; 
					this.m_button.Parama = this.m_data.TargetExt;
				}
			}
		}
		else
		{
			if(null != m_animNode)
				m_animNode.Play(this.m_animNodeReset);
			
			// A locked level leaves the button with an empty command.
			if(this.m_button != null)
				this.m_button.Value = string.Empty;
			
		}
		
		
		// Completion, high score and badges are all read from the current profile, keyed by the
		// level's TargetExt.
		PlayerSave save = DIContainer.GetProfileMgr().CurrentProfile;

		if(this.m_data != null)
		{
			int score =  save.GetHighScore(this.m_data.TargetExt);
			
			if(this.m_highScore != null)
			{
				this.m_highScore.text = score.ToString();
			}
			
			// A completed level plays the Set clips on the path and the elements; otherwise both
			// play their Reset clips.
			if(save.LevelCompleted(this.m_data.TargetExt))
			{
				if(null != m_animPath)
					m_animPath.Play(this.m_animPathSet);
				
				if(null != m_anim)
					m_anim.Play(this.m_animSet);
			}
			else
			{
				if(null != m_anim)
					m_anim.Play(this.m_animReset);
				
				if(null != m_animPath)
					m_animPath.Play(this.m_animPathReset);
			}
		}
		else
		{
			if(null != m_animPath)
				m_animPath.Play(this.m_animPathReset);
			
			if(null != m_anim)
				m_anim.Play(this.m_animReset);
		}
		
		// The count goes through the virtual GetBages and is then drawn by the virtual
		// UpdateBages.
		int bages = this.GetBages(save);

		this.UpdateBages(bages);
	}
	
	/// <summary>
	/// Gets the bages.
	/// </summary>
	/// <returns>
	/// The amount of bages collected for a level.
	/// </returns>
	/// <param name='save'>
	/// Save.
	/// </param>
	public virtual int GetBages(PlayerSave save)
	{
		// With no level set the count is 0.
		if(m_data == null)
		{
			return 0;
		}
		return save.GetBages(m_data.TargetExt);
	}

	/// <summary>
	/// Updates the bages.
	/// </summary>
	/// <param name='bages'>
	/// Bages.
	/// </param>
	public virtual void UpdateBages(int bages)
	{
		PlayerSave save = DIContainer.GetProfileMgr().CurrentProfile;

		if(this.m_worldmap)
		{
			int highscore =  save.GetHighScore(this.m_data.TargetExt);
			bool complete = save.LevelCompleted(this.m_data.TargetExt);
			if(!complete)
			{
				if(this.m_firstLevel && null != this.m_animButton)
				{
					m_animButton.Play(this.m_animButtonFocus);
				}
				
				if(m_levelPlayed != null)
				{
					m_levelPlayed.gameObject.SetActiveRecursively(false);
				}
			}
			else
			{
				if(m_levelPlayed != null)
				{
					m_levelPlayed.gameObject.SetActiveRecursively(true);
				}
			}
		}
		
		if(this.m_bages != null)
		{
			// Badge i counts as earned when i < bages: with 3 badges and bages = 2, indexes 0 and
			// 1 get the earned look and index 2 the unearned one.
			for(int i = 0; i < this.m_bages.Length; i++)
			{
				if(i < bages)
				{
					if(this.m_bages[i] != null)
					{
						if(this.m_worldmap == true)
						{
							// World-map badges swap sprites by name instead of being tinted.
							this.m_bages[i].spriteName = "Lotus_Red";
						}
						else
						{
							this.m_bages[i].color = this.m_bagesUnlocked;
						}
					}
				}
				else
				{
					if(this.m_bages[i] != null)
					{
						if(this.m_worldmap == true)
						{
							this.m_bages[i].spriteName = "Lotus_Black";
						}
						else
						{
							this.m_bages[i].color = this.m_bagesLocked;
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Sets the target level and changes to the challenges menu.
	/// </summary>
	private void StartArena(string levelName)
	{
		// Stores the target on a static field of Menu_Challenges before making that menu the
		// active one.
		Menu_Challenges.TargetLevelName = levelName;
		DIContainer.GetMenuManager().ActiveMenu = "Menu_Challenges";
	}
}
