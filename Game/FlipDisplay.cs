using UnityEngine;

/// <summary>
/// Mirrors the in-match display for left-handed play.
/// </summary>
public class FlipDisplay : MonoBehaviour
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
