using UnityEngine;

/// <summary>
/// Asks a yes or no question and tells the answer to the target's method.
/// </summary>
public class ConfirmationPopup : MonoBehaviour
{
    public void SetCallbacks(MonoBehaviour target, string method, string yesParam, string noParam)
    {
        throw new System.NotImplementedException();
    }

    public void ShowConfirmationPopup(string title, string text, string yes, string no)
    {
        throw new System.NotImplementedException();
    }
}
