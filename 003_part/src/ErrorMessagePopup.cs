using UnityEngine;

/// <summary>
/// Shows a message with one button.
/// </summary>
public class ErrorMessagePopup : MonoBehaviour
{
    public void ShowErrorPopup(string caption, string text, string button, SimpleDelegate callback)
    {
        throw new System.NotImplementedException();
    }
}
