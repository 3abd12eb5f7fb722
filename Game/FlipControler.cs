using UnityEngine;

/// <summary>
/// Mirrors the in-match controls for left-handed play.
/// </summary>
public class FlipControler : MonoBehaviour
{
    private bool m_fliped;

    public bool Fliped
    {
        get { return m_fliped; }
        set
        {
            m_fliped = value;
            Vector3 scale = transform.localScale;
            scale.x = value ? -1f : 1f;
            transform.localScale = scale;
        }
    }
}
