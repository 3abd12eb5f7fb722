using UnityEngine;

/// <summary>
/// Shows a story dialog and calls back when it ends.
/// </summary>
public class DialogDisplay : MonoBehaviour
{
    public void ShowBeginDialog(SimpleDelegate callback, string dialogName, bool hideOnEnd)
    {
        throw new System.NotImplementedException();
    }
}
