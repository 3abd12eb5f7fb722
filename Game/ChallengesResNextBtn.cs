/*
 * Handles the Next button on the challenges results screen. It plays the menu's leave animation
 * and then goes one of two ways. When a dialog display exists and the profile's
 * FirstTimeAllArenasDone check passes, it hides the badge and cash overlays and shows the
 * arena-end dialog. Otherwise it switches straight to the results menu. The dialog's end callback
 * saves the profile, shows both overlays again and then switches to the results menu.
 */
using UnityEngine;

public class ChallengesResNextBtn : MonoBehaviour 
{
	/// <summary>
	/// Object whose Animation component must hold the "Menu_Challenges_Leave" clip.
	/// </summary>
	[SerializeField]
	private GameObject m_menu;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	/// <summary>
	/// Runs when the arena-end dialog closes and reverses the hiding done in NextBtnPressed. Both
	/// overlays are looked up again by their registry names.
	/// </summary>
	private void DialogEndCallback()
	{
		DIContainer.GetProfileMgr().SaveCurrentProfile();

		GameObject o = DIContainer.GetObjectRegestry().GetObject("GuiMenuBadges") as GameObject;
		HideShowDisplay hs = o.GetComponent<HideShowDisplay>();
		hs.Show();

		o = DIContainer.GetObjectRegestry().GetObject("GuiMenuCash") as GameObject;
		hs = o.GetComponent<HideShowDisplay>();
		hs.Show();

		DIContainer.GetMenuManager().ActiveMenu = "Menu_Results";
	}


	private void NextBtnPressed()
	{
		m_menu.GetComponent<Animation>().Play("Menu_Challenges_Leave");
		DialogDisplay dialogDisplay = DIContainer.GetDialogDisplay();
		PlayerSave save = DIContainer.GetProfileMgr().CurrentProfile;
		if(dialogDisplay != null && save.FirstTimeAllArenasDone())
		{
			GameObject o = DIContainer.GetObjectRegestry().GetObject("GuiMenuBadges") as GameObject;
			HideShowDisplay hs = o.GetComponent<HideShowDisplay>();
			hs.Hide();
			
			o = DIContainer.GetObjectRegestry().GetObject("GuiMenuCash") as GameObject;
			hs = o.GetComponent<HideShowDisplay>();
			hs.Hide();

			dialogDisplay.gameObject.SetActiveRecursively(true);
			dialogDisplay.ShowBeginDialog(DialogEndCallback, "Arena_end", true);

		}
		else
		{
			DIContainer.GetMenuManager().ActiveMenu = "Menu_Results";
		}

	}
}
