using UnityEngine;
using System.Collections;

public class TutorialPopUp : MonoBehaviour 
{
	[SerializeField] private string m_showAnim;
	[SerializeField] private string m_hideAnim;
	
	private System.Action m_callback;
	
	private TutorialPopUp m_instance;
	
	private System.DateTime playTime;
	
	// Use this for initialization
	void Start () 
	{
		this.gameObject.SetActiveRecursively(false);
	}
	
	public void Show(System.Action callback)
	{
		m_callback = callback;
		this.gameObject.SetActiveRecursively(true);
		
		this.animation.Play(m_showAnim);
		Debug.Log("----------TutorialPopUp-------Play-----");
		playTime=System.DateTime.Now;
	}
	
	public void Hide()
	{	
		StartCoroutine (DoHide());	
	}	
	
	IEnumerator DoHide()
	{
		Animation anim = this.animation;
		anim.Play(m_hideAnim);
		
		// Wait the hide clip's full length so it plays out before deactivating.
		yield return new WaitForSeconds(anim[m_hideAnim].length);
		
		this.gameObject.SetActiveRecursively(false);
		
		// Cleared before the call so each Show's callback fires at most once, and a Show from
		// inside the callback keeps its own.
		System.Action callback = m_callback;
		m_callback = null;
		if(callback != null)
		{
			callback();
		}
	}
	
	void OnClick()
	{
		// Taps within 800 ms of Show are ignored, so a quick accidental tap never closes the
		// pop-up.
		if((System.DateTime.Now-playTime).TotalMilliseconds<800)
		{
			return;
		}
		this.Hide();		
	}
}
