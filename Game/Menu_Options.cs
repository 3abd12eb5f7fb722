/*
 * Runs an options menu with flip-controls and static-dpad toggles, a version label and a full
 * progress reset behind a confirmation popup. Each toggle inverts a flag on the current profile,
 * shows its icon only while the flag is false, saves the profile and rewrites the label text.
 * MenuShow syncs icons and labels from the profile. The reset popup reports its answer as a string
 * to ResetConfirmed, which installs a fresh save and refreshes services.
 */
using UnityEngine;
using ChBgLib.Text;

public class Menu_Options : MonoBehaviour
{
	[SerializeField] UILabel m_labelFlipControls;
	[SerializeField] UILabel m_labelStaticDpad;
	[SerializeField] UISprite m_iconFlipControls;
	[SerializeField] UISprite m_iconStaticDpad;
	[SerializeField] UILabel m_language;
	[SerializeField] UILabel m_version;
	
	void ResetGame()
	{
		string title = LocaHelper.Tr("reset_title");
		string text = LocaHelper.Tr("reset_msg");
		string yes = LocaHelper.Tr("yes_button");
		string no = LocaHelper.Tr("no_button");
		
		// The popup is given this object and the method name "ResetConfirmed", plus the strings
		// "yes" and "no" that ResetConfirmed compares against, so renaming that method or changing
		// those strings breaks the reset.
		DIContainer.GetConfirmationPopup().SetCallbacks(this, "ResetConfirmed", "yes", "no");
		DIContainer.GetConfirmationPopup().ShowConfirmationPopup(title, text, yes, no);
	}
	
	public void ResetConfirmed(string param)
	{
		if(param == "yes")
		{
			// Mute flags are read before the profile is replaced and written back onto the fresh
			// save below, so audio settings survive the reset.
			bool music = DIContainer.GetProfileMgr().CurrentProfile.m_MusicMute;
			bool sound = DIContainer.GetProfileMgr().CurrentProfile.m_SoundMute;
			Debug.Log("Reset Game");
			PlayerSave player = new PlayerSave();
			// The fresh save takes over the system language and the device language recorded with
			// it from the old profile, so the language survives the reset and the next start.
			player.SysLanguage = DIContainer.GetProfileMgr().CurrentProfile.SysLanguage;
			player.LastSysLanguage = DIContainer.GetProfileMgr().CurrentProfile.LastSysLanguage;
			// The fresh save becomes the current profile before the achievement, challenge and
			// reward services are refreshed.
			DIContainer.GetProfileMgr().CurrentProfile = player;
			player.EnsureConsistency();
			DIContainer.GetAchievementService().ProfileChanged();
			
			DIContainer.GetChallangeService(ChallangeType.Yearly).LoadProgress(ChallangeType.Yearly);
			DIContainer.GetChallangeService(ChallangeType.Daily).LoadProgress(ChallangeType.Daily);
			DIContainer.GetChallangeService(ChallangeType.Hourly).LoadProgress(ChallangeType.Hourly);
			
			DIContainer.GetRewardService().Init();
			
			DIContainer.SetLastLevelWon(false);
			DIContainer.SetLastLevel(null);
			
			DIContainer.GetProfileMgr().CurrentProfile.m_MusicMute = music;
			DIContainer.GetProfileMgr().CurrentProfile.m_SoundMute = sound;
			
			// player was installed as CurrentProfile above, so the restored mute flags are part of
			// what gets saved.
			DIContainer.GetProfileMgr().SaveProfile(player);
		}
	}
	
	void ResetIap()
	{	
	}
	
	void ToggleFlipControls()
	{	
		PlayerSave player = DIContainer.GetProfileMgr().CurrentProfile;
		player.FlipControls = !player.FlipControls;

		// Inverted on purpose: the icon is visible while the flag is false, the same mapping
		// MenuShow uses.
		m_iconFlipControls.enabled = !player.FlipControls;
		DIContainer.GetProfileMgr().SaveCurrentProfile();
		
		UpdateToggleText();
	}
	
	void ToggleStaticDpad()
	{	
		PlayerSave player = DIContainer.GetProfileMgr().CurrentProfile;
		player.StaticDpad = !player.StaticDpad;
		m_iconStaticDpad.enabled = !player.StaticDpad;
		DIContainer.GetProfileMgr().SaveCurrentProfile();
		
		UpdateToggleText();
	}
	
	void ToggleLanguage()
	{	
		DIContainer.ToggleLanguage();
	}

	void MenuShow()
	{
		PlayerSave player = DIContainer.GetProfileMgr().CurrentProfile;
		// These widgets are null-checked here, so the menu still opens when one is unassigned.
		if(m_iconFlipControls != null)
			m_iconFlipControls.enabled = !player.FlipControls;
			
		if(m_iconStaticDpad != null)
			m_iconStaticDpad.enabled = !player.StaticDpad;

        UpdateToggleText();
		Menu_Credits_Ope.isUpdate = true;
	}
	
	void UpdateToggleText()
	{
		PlayerSave player = DIContainer.GetProfileMgr().CurrentProfile;
        if(m_labelFlipControls != null)
        {
			// The bool is appended with no separator, so a true flag gives "Flip CTRLTrue".
			m_labelFlipControls.text = "Flip CTRL" + player.FlipControls.ToString();
        }
	
        if(m_labelStaticDpad != null)
        {
			m_labelStaticDpad.text = "Static Dpad" + player.StaticDpad.ToString();
        }
	}
	
	
	void Start()
	{
		if(m_version != null)
		{
			m_version.text = "Version: " + Version.FullVersionString;
		}
	}
}
