/*
 * Runs the in-match menu. The State setter plays the continue-panel show and hide animations,
 * toggles objects meant only for play, and pauses or resumes the match through UpdateTime.
 * MenuShow applies the profile's control settings and, if the match isn't running yet, waits for
 * loading to finish and then either polls for the tutorial popup or plays the intro. Finishing the
 * tutorial records the step and plays the intro; IntroDone starts the level.
 */
using System.Collections;

using UnityEngine;

public class Menu_Game : MonoBehaviour
{
    [SerializeField]
    private Animation m_continueAnim;
    [SerializeField]
    private string m_continueShow;
    [SerializeField]
    private string m_continueHide;

    [SerializeField]
    private GameObject[] m_onlyPlaying;
    [SerializeField]
    private Animation m_intro;

    private MenuGameState m_state;
    private bool m_visible;

    public MenuGameState State
    {
        get
        {
            return m_state;
        }
        set
        {
            // Returning on an unchanged state keeps the animations and broadcast from replaying.
            if (m_state == value)
            {
                return;
            }

            m_state = value;
            UpdateTime();
			BloodIncGUIUtil.StaticHideCash();

            if (m_state == MenuGameState.Continue)
            {
                Debug.Log(m_continueShow);
                m_continueAnim.Play(m_continueShow);
                BroadcastMessage("OnMenuShow");
            }
            else
            {
                Debug.Log(m_continueHide);
                m_continueAnim.Play(m_continueHide);
            }

            // Objects in m_onlyPlaying are active only in the Playing state.
            bool visible = m_state == MenuGameState.Playing;
            foreach (var item in m_onlyPlaying)
            {
                item.SetActiveRecursively(visible);
            }
        }
    }

    private void Awake()
    {
		BloodIncGUIUtil.StaticHideCash();
        DIContainer.SetMenuGame(this);
    }

    private void OnApplicationPause(bool pauseStatus)
    {
		// When the app is paused during a running match, the pause menu is made active.
		if (DIContainer.GetMatchService().GetState() == MatchState.Running && pauseStatus)
		{
			DIContainer.GetMenuManager().ActiveMenu = "Menu_GamePaused";
		}
    }
	
	public void MenuShow()
	{
		Debug.Log("----Menu_Game -----MenuShow---");
		
		var camera = DIContainer.GetPlayerCamera();
		if (camera != null)
		{
			camera.enabled = true;	
		}
		
		BloodIncGUIUtil.StaticHideBadges();
		BloodIncGUIUtil.StaticHideCash();
		BloodIncGUIUtil.StaticHideBack();
		
		m_visible = true;
		
		var service = DIContainer.GetMatchService();
		Debug.Log("--------------service.State="+service.State.ToString());
		
		// Outside a running match, the tutorial or intro has to wait until any loading is
		// finished.
		if (service.State != MatchState.Running)
		{
			var loader = DIContainer.GetSystemLoader();
			if (loader.IsLoading)
			{
				loader.LoadingDone += LoadedCallBack;
				Debug.Log("----Menu_Game -----IsLoading---");
			}
			else
			{
				Debug.Log("----Menu_Game -----not IsLoading---");
				CheckTutorial();
			}
			
		}
		else
		{
			UpdateTime();
		}
		var profile = DIContainer.GetProfileMgr().CurrentProfile;
		var flipped = base.GetComponent<FlipDisplay>();
		if (flipped != null)
		{
			// Both flip components and the gamepad take the same FlipControls value; when flipped,
			// the gamepad uses the right side of the screen.
			flipped.Fliped = profile.FlipControls;
		}
		var gpFlip = base.GetComponent<FlipControler>();
		if (gpFlip != null)
		{
			gpFlip.Fliped = profile.FlipControls;
		}
		
		var gamepad = DIContainer.GetGamePad();
		if (gamepad != null)
		{
			gamepad.IsStatic = profile.StaticDpad;
			gamepad.UseRightScreenSide = profile.FlipControls;
		}
	}
	
	private void LoadedCallBack()
	{
		// Unsubscribes first, so one subscription triggers CheckTutorial only once.
		DIContainer.GetSystemLoader().LoadingDone -= LoadedCallBack;
		
		CheckTutorial();
	}
	
	private void CheckTutorial()
	{
		if (DIContainer.GetMatchService().ShowTutorial)
		{
			Debug.Log("------CheckTutorial------ShowTutorial ==true-");
			// Stopping before starting leaves only one polling coroutine running.
			StopCoroutine("DelayCheckTutorial");
			StartCoroutine("DelayCheckTutorial");
		}
		else
		{
			Debug.Log("------CheckTutorial------ShowTutorial ==false-");
			InGameInfo.instance.DoReset();
			m_intro.Play();
		}
	}
	
	/// <summary>
	/// Yields before each lookup and keeps polling every frame until the registry returns the
	/// Tutorial object, then shows it with TutorialDone as the callback.
	/// </summary>
	private IEnumerator DelayCheckTutorial()
	{
		GameObject popup = null;
		while (popup == null)
		{
			yield return null;
			popup = DIContainer.GetObjectRegestry().GetObjectAndCast<GameObject>("Tutorial");
			Debug.Log("--------DelayCheckTutorial Tutorial --------------");
		}
		
		
		popup.GetComponent<TutorialPopUp>().Show(TutorialDone);
		Debug.Log("--------DelayCheckTutorial Tutorial show --------------");
	}
	
	private void MenuBeginHide()
	{
		// Once hidden, UpdateTime pauses the match, and any tutorial popup has its animation
		// stopped and is deactivated.
		m_visible = false;
		UpdateTime();
		var popup = DIContainer.GetObjectRegestry().GetObjectAndCast<GameObject>("Tutorial");
		
		if (popup != null)
		{
			popup.animation.Stop();
			popup.SetActiveRecursively(false);
		}
	}
	
	/// <summary>
	/// The match is paused in the Continue state or while the menu is hidden; Playing and visible
	/// is the only unpaused case.
	/// </summary>
	private void UpdateTime()
    {
        DIContainer.GetMatchService().SetPause(m_state == MenuGameState.Continue || !m_visible);
    }
    
    private void Continue_Continue()
    {
        // Challenge matches return to the challenge screen in result layout by setting IsResault
        // before loading the menu system; other modes go to Menu_Results.
        if (DIContainer.GetMatchService().Mode == GameMode.Challange)
        {
            Menu_Challenges.IsResault = true;
            DIContainer.GetMenuManager().SetTargetMenu("Menu_Challenges");
            DIContainer.GetSystemLoader().LoadToSystem(LoadingScreen.MenuSystem);
        }
        else
        {
            DIContainer.GetSystemLoader().LoadingScreen.LoadToMenu("Menu_Results");
        }
    }

    private void IntroDone()
    {
        Debug.Log("---------IntroDone-----!");
		DIContainer.GetMatchService().LevelStart();
    }
    
    private void TutorialDone()
    {
		Debug.Log("----TutorialDone----");
		DIContainer.GetProfileMgr().CurrentProfile.TutorialStep = 1;
		InGameInfo.instance.DoReset();
		m_intro.Play();
		StopCoroutine("DelayCheckTutorial");
    }
    
	void Update()
	{
		// Mute settings are read from the profile every frame, so changes apply while in the
		// match.
		var sound = SoundManager.Instance;
		if (sound != null)
		{
			sound.Mute(DIContainer.GetProfileMgr().CurrentProfile.m_MusicMute,SoundChannel.Music);
			sound.Mute(DIContainer.GetProfileMgr().CurrentProfile.m_SoundMute,SoundChannel.Sound);         
		}
	}
}
