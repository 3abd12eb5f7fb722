using UnityEngine;

/// <summary>
/// Interface for the visual gamepad
/// </summary>
public interface IGamePad
{
    /// <summary>
    /// Gets the direction that the left stick of the gamepad is pointing at.
    /// </summary>
    Vector3 Dir { get; }

    /// <summary>
    /// If true, the gamepad doesn't move and gets inserted where the user touches the screen
    /// </summary>
    bool IsStatic { get; set; }

    /// <summary>
    /// which sides is the easist for the user to reach
    /// </summary>
    bool UseRightScreenSide{get; set;}
}
