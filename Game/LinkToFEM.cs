/*
 * Handles button presses by their string parameter, and what a press does depends on the game
 * edition. In the default edition, FEM and BA open fixed web pages. EULA, PRIVACY and TERMS open a
 * legal page picked by the current profile's system language; only French, Chinese and English
 * have a page, so any other language opens nothing. In every other edition, TERMS and EULA set
 * Menu_Credits_Ope's statement flag to false or true and raise its isUpdate flag, while PRIVACY
 * calls ThreeIAP.redemCode.
 */
using UnityEngine;

public class LinkToFEM : MonoBehaviour 
{
	/// <summary>
	/// Each parameter is tested with its own if, so a string that matches none of them does
	/// nothing.
	/// </summary>
	void OnButton(string param)
	{
		if (DIContainer.game_EDITON == DIContainer.EDITON_DEFAULT) {
			if (param == "FEM") {
				Application.OpenURL ("http://www.band-site.example/");
			}
			if (param == "BA") {
				Application.OpenURL ("http://www.artist-site.example/");	
			}
			if (param == "EULA") {
				if (DIContainer.GetProfileMgr ().CurrentProfile.SysLanguage == SystemLanguage.French) {
					Application.OpenURL ("http://tos.publisher.example/legalapp/mobileeula/US/fr/OTHER/");	
				}
				if (DIContainer.GetProfileMgr ().CurrentProfile.SysLanguage == SystemLanguage.Chinese) {
					Application.OpenURL ("http://tos.publisher.example/legalapp/mobileeula/US/ch/OTHER/");	
				}
				if (DIContainer.GetProfileMgr ().CurrentProfile.SysLanguage == SystemLanguage.English) {
					Application.OpenURL ("http://tos.publisher.example/legalapp/mobileeula/US/en/OTHER/");	
				}
			}
			if (param == "PRIVACY") {
				if (DIContainer.GetProfileMgr ().CurrentProfile.SysLanguage == SystemLanguage.French) {
					Application.OpenURL ("http://tos.publisher.example/legalapp/WEBPRIVACY/US/fr/PC/");	
				}
				if (DIContainer.GetProfileMgr ().CurrentProfile.SysLanguage == SystemLanguage.Chinese) {
					Application.OpenURL ("http://tos.publisher.example/legalapp/WEBPRIVACY/US/ch/PC/");	
				}
				if (DIContainer.GetProfileMgr ().CurrentProfile.SysLanguage == SystemLanguage.English) {
					Application.OpenURL ("http://tos.publisher.example/legalapp/WEBPRIVACY/US/en/PC/");	
				}
			}
			if (param == "TERMS") {
				if (DIContainer.GetProfileMgr ().CurrentProfile.SysLanguage == SystemLanguage.French) {
					Application.OpenURL ("http://tos.publisher.example/legalapp/WEBTERMS/US/fr/PC/");	
				}
				if (DIContainer.GetProfileMgr ().CurrentProfile.SysLanguage == SystemLanguage.Chinese) {
					Application.OpenURL ("http://tos.publisher.example/legalapp/WEBTERMS/US/ch/PC/");	
				}
				if (DIContainer.GetProfileMgr ().CurrentProfile.SysLanguage == SystemLanguage.English) {
					Application.OpenURL ("http://tos.publisher.example/legalapp/WEBTERMS/US/en/PC/");	
				}
			}
		} else {
			if(param == "TERMS"){
				Menu_Credits_Ope.my_statement_button = false;
				Menu_Credits_Ope.isUpdate = true;
			}
			if(param == "PRIVACY"){
				ThreeIAP.redemCode();
			}
			if(param == "EULA"){
				Menu_Credits_Ope.my_statement_button = true;
				Menu_Credits_Ope.isUpdate = true;
			}
		}
	}
}
