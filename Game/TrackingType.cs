using System;

/// <summary>
/// Math Type
/// This enum determin how a new set of data should be added to a database track
/// </summary>
public enum TrackingType
{
    /// <summary>
    /// Adds current value to Track value
    /// </summary>
    Additive, 
    /// <summary>
    /// Sets highest score to track      
    /// </summary>
    Maximum,
    /// <summary>
    /// Sets lowests score to track
    /// </summary>
    Minimum
};
