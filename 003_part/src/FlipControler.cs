using UnityEngine;

/// <summary>
/// Mirrors the in-match controls for left-handed play.
/// </summary>
public class FlipControler : MonoBehaviour
{
    public bool Fliped
    {
        get { throw new System.NotImplementedException(); }
        set { throw new System.NotImplementedException(); }
    }
}
