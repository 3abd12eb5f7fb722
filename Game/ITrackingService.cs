using System.Collections.Generic;

/// <summary>
/// Defines a tracking service - allows for the tracking of integer values that have a track record, can be returned, and might have an additive/min/max modifier
/// </summary>
public interface ITrackingService
{
    /// <summary>
    /// Tracks a value for the track described by trackingType
    /// </summary>
    /// <args name="track">The track that the value should be tracked for</args>
    /// <args name="value">The value that needs tracking</args>
    /// <returns>True if success, false it not</returns>
    bool TrackValue(string track, float value);

    /// <summary>
    /// The tracking type tells how later values combine: added, kept if highest, or kept if lowest.
    /// </summary>
    bool DefineTrack(string track, TrackingType trackingType);

    /// <summary>
    /// The type only matters if the track does not yet exist. An existing track keeps its type.
    /// </summary>
    bool TrackAndDefineValueIfNeeded(string track, float value, TrackingType trackingType);

    /// <summary>
    /// Gets a float value for a given track
    /// </summary>
    /// <args name="track">The track to get the value for</args>
    /// <returns>The float that was tracked for a track</returns>
    float GetValue(string track);

    /// <summary>
    /// Gets a dictionary of all track strings and their float values
    /// </summary>
    /// <returns>The dictionary with all track strings and float values</returns>
    Dictionary<string, float> GetTrackDicitonary();

    /// <summary>
    /// Resets track value to 0
    /// </summary>
    /// <args name="track">The track to reset</args>
    /// <returns>True if successful, false if not</returns>
    bool ResetTrack(string track);
}
