/*
 * Provides one UI menu that registers itself with the menu manager and hides or shows its object
 * tree. Show plays an optional sound and animation, and a coroutine raises OnShowDone when the
 * animation stops. Hide stores a callback. If a hide animation plays, Update waits for it to end
 * before FinishHide deactivates the menu and calls the callback; otherwise FinishHide runs at
 * once. Update also turns Escape on Menu_Main into an exit confirmation or an edition-specific
 * call.
 */
using System;
using System.Collections;
using ChBgLib.Text;
using UnityEngine;

//
// A menu is the atomic block of the user interface.
//
public class Menu : MonoBehaviour
{
    // If set to null, then GetComponent<Animation> will be used to find the animation.
    //
    // Can be used if the animation is located outside of the menu tree i.e.
    // slider and so on.
    [SerializeField]
    private Animation m_animTarget;

    // Name of the show/ hide animation
    [SerializeField]
    private String m_showAnimation;
    [SerializeField]
    private String m_hideAnimation;

    /// <summary>
    /// True from an animated Hide until Update sees the animation stop; while set, further Hide
    /// calls are refused.
    /// </summary>
    private bool m_waitOnAnimEnd;
    /// <summary>
    /// Set by Hide, called once by FinishHide and then cleared.
    /// </summary>
    private SimpleDelegate m_callback;

    [SerializeField]
    private string m_showAudio;
    [SerializeField]
    private string m_hideAudio;

    [SerializeField]
    private bool m_isStartMenu;

    /// <summary>
    /// If a back menu is specified, then this menu will be activated when the player 
    /// navigates back
    /// </summary>
    [SerializeField]
    private string m_backMenu;

    //
    // Tells the manager to load the background menu
    [SerializeField]
    private bool m_requireBackground;
    [SerializeField]
    private bool m_requireBackgroundAnim;

    //
    // Tells whether this menu is the background menu
    [SerializeField]
    private bool m_isBackground;

    /// <summary>
    /// Raised only after an animated Show, once the Animation component stops playing.
    /// </summary>
    public System.Action<Menu> OnShowDone;

    public string BackMenu
    {
        get { return m_backMenu; }
    }

    public bool IsStartMenu
    {
        get { return m_isStartMenu; }
    }

    public bool RequireBackground
    {
        get { return m_requireBackground; }
    }

    public bool RequireBackgroundAnim
    {
        get { return m_requireBackgroundAnim; }
    }

    public bool IsBackground
    {
        get { return m_isBackground; }
    }

    /// <summary>
    /// Uses the Animation on this object when none is assigned, then registers; OnDestroy
    /// unregisters, so the manager only holds live menus.
    /// </summary>
    void Start()
    {
        if (m_animTarget == null)
        {
            m_animTarget = GetComponent<Animation>();
        }

        DIContainer.GetMenuManager().RegisterMenu(this);
    }

    void OnDestroy()
    {
        DIContainer.GetMenuManager().UnRegisterMenu(this);
    }

    /// <summary>
    /// The tree is activated first so the animation and the MenuShow broadcast reach children that
    /// were deactivated by a previous hide.
    /// </summary>
    public void Show()
    {
        gameObject.SetActiveRecursively(true);

        if ((!String.IsNullOrEmpty(m_showAudio)) && (SoundManager.Instance != null))
        {
            SoundManager.Instance.PlaySound(m_showAudio);
        }

        if (m_animTarget != null && !String.IsNullOrEmpty(m_showAnimation))
        {
            // Forces forward playback at normal speed, whatever speed the clip state was left at.
            m_animTarget[m_showAnimation].speed = 1;
            m_animTarget.Play(m_showAnimation);

            StartCoroutine(WatchShowAnim());

        }

        BroadcastMessage("MenuShow", SendMessageOptions.DontRequireReceiver);
    }
    
    /// <summary>
    /// Replays the clip only, without sound, broadcast or OnShowDone; m_animTarget must be set.
    /// </summary>
    public void PlayShowAnim() {
        m_animTarget.Play(m_showAnimation);
    }

    /// <summary>
    /// The first check comes after one frame. isPlaying covers any clip on the component, so
    /// another clip playing delays OnShowDone.
    /// </summary>
    private IEnumerator WatchShowAnim()
    {
        do
        {
            yield return null;

        } while (m_animTarget.isPlaying);

        if(OnShowDone != null) {
            OnShowDone(this);
        }
    }

    /// <summary>
    /// A second Hide during a pending animated hide logs an error and returns, keeping the first
    /// callback.
    /// </summary>
    public void Hide(SimpleDelegate callback)
    {
        if (m_waitOnAnimEnd)
        {
            Debug.LogError("Hide request already pending");
            return;
        }

        m_callback = callback;
        BroadcastMessage("MenuBeginHide", SendMessageOptions.DontRequireReceiver);

        // Play sounds?
        if (!String.IsNullOrEmpty(m_hideAudio))
        {
            SoundManager.Instance.PlaySound(m_hideAudio);
        }

        // With a hide animation, completion is left to Update through m_waitOnAnimEnd; without
        // one, the menu closes and the callback runs immediately.
        if (m_animTarget != null && !String.IsNullOrEmpty(m_hideAnimation))
        {
            if (m_hideAnimation != String.Empty)
            {
                m_animTarget.Play(m_hideAnimation);
            }
            else
            {
                var animState = m_animTarget[m_showAnimation];
                animState.speed = -1.5f;
                animState.time = animState.length;

                m_animTarget.Play(m_showAnimation);
            }

            m_waitOnAnimEnd = true;
        }
        else
        {
            FinishHide();
        }
    }
    //用来第一页面捕捉返回键
    bool bHandle = true;
    
    /// <summary>
    /// When no animation target is set, neither the pending-hide completion nor the Escape handling
    /// below runs for this menu.
    /// </summary>
    public void Update() {
        if( m_animTarget != null ) {
            if( m_waitOnAnimEnd && !m_animTarget.isPlaying ) {
                m_waitOnAnimEnd = false;
                FinishHide();
            }
            
            // GetKey stays true while Escape is held. bHandle goes false once the popup is shown,
            // so it appears once until OnExitGame resets the flag. The check also requires no clip
            // to be playing and skips iPhone.
            if(bHandle && !m_animTarget.isPlaying && Application.platform != RuntimePlatform.IPhonePlayer && Input.GetKey(KeyCode.Escape)) {
                if(DIContainer.GetMenuManager().ActiveMenu == "Menu_Main")
                {
                    string edition = DIContainer.ChukongType();
                    if (String.Equals(DIContainer.EDITON_CMGC, edition))
                    {
                        ThreeIAP.exitMore();
                    } 
                    else 
                    {
                        string title    = LocaHelper.Tr("exit_title", "Exit Game");
                        string msg = LocaHelper.Tr("exit_msg", "Are you sure to exit game?");
                        string yes   = LocaHelper.Tr("yes_button");
                        string no   = LocaHelper.Tr("no_button");

                        // Registers OnMenuHandle by name with the values yes and no; OnExitGame
                        // quits only on yes.
                        DIContainer.GetConfirmationPopup().SetCallbacks(this, "OnMenuHandle", "yes", "no");
                        DIContainer.GetConfirmationPopup().ShowConfirmationPopup(title, msg, yes, no);

                        bHandle = false;
                    }
                        
                }
            }
        }
    }
    
    public void OnMenuHandle(string param)
    {
        // Started by name so the single string argument is passed to the coroutine.
        StartCoroutine("OnExitGame", param);
    }
    
    IEnumerator OnExitGame(string param)
    {
        // The short wait comes before re-arming bHandle, so the Escape press that closed the popup
        // does not reopen it straight away.
        yield return new WaitForSeconds(0.3f); 
        
        bHandle = true;
        
        if(param == "yes") {
            Application.Quit();
        } 
    }

    /// <summary>
    /// m_callback must be non-null here, since it is called without a check; it is cleared
    /// afterwards so a later Hide starts fresh.
    /// </summary>
    private void FinishHide()
    {
        gameObject.SetActiveRecursively(false);

        m_callback();
        m_callback = null;

        BroadcastMessage("MenuEndHide", SendMessageOptions.DontRequireReceiver);
    }

    public void MoreGames()
    {
    }
}
