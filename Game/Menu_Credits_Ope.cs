/*
 * Chooses which legal and credits panels are shown from the game edition string and fills the
 * content label with either the about text or the telecom text. Start maps the edition to ope, and
 * Update applies the matching panel layout once whenever the static isUpdate flag is true, then
 * clears the flag. Setting isUpdate (and my_statement_button) again makes the next frame reapply
 * both the panels and the label.
 */
using UnityEngine;

public class Menu_Credits_Ope : MonoBehaviour {
      
    [SerializeField]
    private GameObject m_TermsofService;
    [SerializeField]
    private GameObject m_Content_text;
    [SerializeField]
    private GameObject m_Policy;
    [SerializeField]
    private GameObject m_Policy_text;
    [SerializeField]
    private GameObject m_Eula;
    [SerializeField]
    private GameObject m_BA;
    [SerializeField]
    private GameObject m_FEM;
	
    private int ope;
    private UILabel m_Content_UIlable;
    public static  bool my_statement_button=false;
    public static bool isUpdate = true;
    void Start()
    {
        // Default maps to 0, the egame edition to 1, and any other edition string to 2.
        string edition = DIContainer.game_EDITON;
        if (string.Equals(DIContainer.EDITON_DEFAULT, edition))
        {
            ope = 0; // default
        }
        else if (string.Equals(DIContainer.EDITON_EGAME, edition))
        {
            ope = 1; //egame
        }
        else
        {
            ope = 2;
        }
		
        // Cached here; Unity runs Start before the first Update, so the label exists when Update
        // writes to it.
        m_Content_UIlable = m_Content_text.GetComponent<UILabel>();
    }
    /// <summary>
    /// Default edition: shows m_BA and m_FEM and hides the three legal panels.
    /// </summary>
    void show()
    {
        m_TermsofService.SetActiveRecursively(false);
        m_Policy.SetActiveRecursively(false);
        m_Eula.SetActiveRecursively(false);
        m_BA.SetActiveRecursively(true);
        m_FEM.SetActiveRecursively(true);
    }
    void hide()
    {
        m_TermsofService.SetActiveRecursively(true);
        m_Policy.SetActiveRecursively(true);
        m_Eula.SetActiveRecursively(false);
        m_BA.SetActiveRecursively(false);
        m_FEM.SetActiveRecursively(false);
    }
    /// <summary>
    /// Like hide but also shows m_Eula, so only this layout has all three legal panels active.
    /// </summary>
    void hideEGAME()
    {
        m_TermsofService.SetActiveRecursively(true);
        m_Policy.SetActiveRecursively(true);
        m_Eula.SetActiveRecursively(true);
        m_BA.SetActiveRecursively(false);
        m_FEM.SetActiveRecursively(false);
    }
    
	
    void Update()
    {
        if (isUpdate)
        {
            isUpdate = false;
            switch (ope)
            {
                case 0:
                    show();
                    break;
                case 1:
                    hideEGAME();
                    break;
                case 2:
                    hide();
                    break;

            }
            // The static button flag picks which text fills the content label on this pass.
            if (!my_statement_button)
            {				
                m_Content_UIlable.text = ChBgLib.Text.LocaHelper.Tr("my_about_text", "my_about_text");
            }
            else
            {
                m_Content_UIlable.text = ChBgLib.Text.LocaHelper.Tr("my_telecom_text", "my_telecom_text");
            }
        } 
		
	
    }
}
