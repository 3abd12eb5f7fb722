using System;
using UnityEngine;


/// <summary>
/// Interface to handle moving things.
/// </summary>
/// <remarks>Steering and actual movement</remarks>
public interface ILocomotion
{
    event Action OnImpact;
    /// <summary>
    /// targetSpeedNormal is a normalized speed. MaxSpeed gives the scale in units per second.
    /// </summary>
    void Steer(Vector3 targetDir, float targetSpeedNormal);
    void SteerToPoint(Vector3 targetPoint, float targetSpeedNormal);

    void SetSpeed(float targetSpeedNormal);

    Vector3 Position { get; }

    /// <summary>
    /// This is a normalized value. Multiply by MaxSpeed to get units per second.
    /// </summary>
    float SpeedNormalized { get; }
    float TotalSpeedNormalized { get; }
    
    /// <summary>
    /// MaxSpeed in unit/second
    /// </summary>
    float MaxSpeed { get; }
    
    Transform Trans { get;}
    
    Vector3 Direction { get;}

    /// <summary>
    /// The parameter is a time span. The result is a distance predicted from the current movement.
    /// </summary>
    float EstemateDist(float time);

    Vector3 CalcMove(float time);

    /// <summary>
    /// The modifier is applied to MaxSpeed. Its exact effect is up to the implementation.
    /// </summary>
    void SetMaxSpeedMod(float mod);
}
