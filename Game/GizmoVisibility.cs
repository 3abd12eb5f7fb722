/// <summary>
/// Define the Visibility of a Gizmo 
/// </summary>
public enum GizmoVisibility
{
    /// <summary>
    /// Never is 0, so an unset visibility hides the gizmo.
    /// </summary>
    Never,
    Selection,
    Always,
};
