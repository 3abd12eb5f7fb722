using System;
using UnityEngine;

/// <summary>
/// Enum NotificationType talis with the enums Imgames and Icons.
/// </summary>
public enum NotificationType
{
    /// <summary>
    /// All is 0. The other types follow in order from 1 to 4.
    /// </summary>
    All = 0,
    Melee,
    Ranged,
    Grenade,
    VIP
}
