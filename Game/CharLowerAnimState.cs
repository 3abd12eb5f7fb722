using UnityEngine;

/// <summary>
/// Defines the body state of the char, wich is needed to know wich animations can be be played and how
/// a shooting animation will be triggered
/// </summary>
public enum CharLowerAnimState
{
    /// <summary>
    /// Idle is 0, which makes it the default state.
    /// </summary>
    Idle,
    Walk,
    Run,
}
