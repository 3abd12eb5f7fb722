/*
 * Sets the logo sprite from the current profile's system language at start. Update applies it
 * again each time the profile's LanguageChanged flag is raised, then clears that flag, so each
 * change is handled once.
 */
using UnityEngine;

public class Logo : MonoBehaviour {

	public UISprite logoSprite;
	
	// Use this for initialization
	void Start () {
		if(logoSprite != null) 
		{
			logoSprite.spriteName = GetCurrentLogoName();
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(DIContainer.GetProfileMgr().CurrentProfile.LanguageChanged)
		{		
		
			if(logoSprite != null) logoSprite.spriteName = GetCurrentLogoName();
			
			DIContainer.GetProfileMgr().CurrentProfile.LanguageChanged = false;
		}
	}
	
	/// <summary>
	/// Only Chinese and French have their own sprite names; every other language gets Logo_en.
	/// </summary>
	private string GetCurrentLogoName()
	{
		string logoName = string.Empty;
		
		switch(DIContainer.GetProfileMgr().CurrentProfile.SysLanguage)
		{
			case SystemLanguage.Chinese:
				logoName = "logo_CN";
				break;
				
		    case SystemLanguage.French:
       			logoName = "logo_TW";
       			break;	
   			
		    default:
		        logoName = "Logo_en";
		        break;
		}
		
		return logoName;
	}
}
