/*
 * Drives the main menu. Start applies the saved music and sound mute settings, and OnEnable marks
 * the EULA as shown. Every frame, Update hides the more-games button, refreshes the
 * edition-dependent view, and activates the offers UI once 13 seconds have passed. The edition
 * string from DIContainer.ChukongType decides whether m_ope is shown, which localized text the
 * label shows, and what the exit button does. For the EGAME edition a confirmation popup calls
 * back OnMenuHandle, which quits only on "yes".
 */
using UnityEngine;

public class MenuMainInit : MonoBehaviour {
	
	[SerializeField] private UnityEngine.GameObject m_FBButton;	
	[SerializeField] private UnityEngine.GameObject m_moreGames;
	[SerializeField] private UnityEngine.GameObject btn_moreGames;
	[SerializeField] private GameObject m_ope;
	[SerializeField] private UILabel mULable;

	private float m_startTime = -1f;
	
	/// <summary>
	/// Applies the saved music and sound mute flags to the music and sound channels as the menu starts.
	/// </summary>
	void Start ()
	{
		Debug.Log (" main menu start !");
		SoundManager soundManager = SoundManager.Instance;
		
		if (soundManager != null)
		{
			soundManager.Mute(DIContainer.GetProfileMgr().CurrentProfile.m_MusicMute, SoundChannel.Music);
			soundManager.Mute(DIContainer.GetProfileMgr().CurrentProfile.m_SoundMute, SoundChannel.Sound);
		}
		
		this.m_moreGames.SetActiveRecursively(false);
	}
	
	void OnDisable()
	{
	}
	
	void OnEnable()
	{
		// The flag is set and saved only while it is still false, so later enables skip the save.
		if(!DIContainer.GetProfileMgr().CurrentProfile.m_EULAShowen)
		{	
			DIContainer.GetProfileMgr().CurrentProfile.m_EULAShowen = true;
			DIContainer.GetProfileMgr().SaveCurrentProfile();
		}
	}
	
	void Update()
	{

		btn_moreGames.SetActiveRecursively(false);
		showOpeView ();
		// The first Update records the time, so the 13-second offer delay counts from the first
		// frame.
		if(m_startTime < 0)
		{
			m_startTime = Time.time;
		}
		
		DIContainer.m_startSplash = true;
		// An example where offers are activated on a scene without a MissionController
		if ((Time.time - m_startTime) > 13)
		{
			// Called on every frame once the delay has passed.
			Offers.activateOffersUI(Offers.OffersCornerToDisplayFrom.BottomRight);
		}
	}

	public void showOpeView(){
		string opeType = DIContainer.ChukongType ();
		if (string.Equals (DIContainer.EDITON_CMGC, opeType) ||
		    string.Equals (DIContainer.EDITON_EGAME, opeType)) {
			m_ope.SetActiveRecursively(true);
		} else {
			m_ope.SetActiveRecursively(false);
		}
		if (string.Equals (DIContainer.EDITON_DEFAULT, opeType)) {
			mULable.text = ChBgLib.Text.LocaHelper.Tr ("my_share_text", "my_share_text");
		} else {
			mULable.text = ChBgLib.Text.LocaHelper.Tr ("my_help_text", "my_help_text");
		}
	}
	
	public void onBtnMore(){
		Debug.Log ("onBtnMore");
		ThreeIAP.getMoreGame ();
	}
	
	public void onBtnExit(){
		Debug.Log ("onBtnExit");
		string opeType = DIContainer.ChukongType ();
		// CMGC hands exit to ThreeIAP, EGAME asks for confirmation, and any other edition does
		// nothing.
		if (string.Equals (DIContainer.EDITON_CMGC,opeType)) {
			ThreeIAP.exitMore ();
		} else if(string.Equals (DIContainer.EDITON_EGAME,opeType)){
			string title = ChBgLib.Text.LocaHelper.Tr("exit_title","Exit Game");
			string message = ChBgLib.Text.LocaHelper.Tr("exit_msg","Are you sure to exit game?");
			string yesLabel = ChBgLib.Text.LocaHelper.Tr("yes_button");
			string noLabel = ChBgLib.Text.LocaHelper.Tr("no_button");

			// The popup calls OnMenuHandle on this object with "yes" or "no".
			DIContainer.GetConfirmationPopup().SetCallbacks(this, "OnMenuHandle", "yes", "no");
			DIContainer.GetConfirmationPopup().ShowConfirmationPopup(title, message, yesLabel, noLabel);
		}
	}

	public void OnMenuHandle(string param)
	{
		if(param == "yes")
		{
			Application.Quit();
		}
	}
}
