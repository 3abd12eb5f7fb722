using System;
using UnityEngine;

/// <summary>
/// Moves a character on the ground plane.
/// </summary>
public class Locomotion : MonoBehaviour, ILocomotion
{
    public event Action OnImpact;

    public static ILocomotion Get(GameObject go)
    {
        throw new NotImplementedException();
    }

    public void Steer(Vector3 targetDir, float targetSpeedNormal)
    {
        throw new NotImplementedException();
    }

    public void SteerToPoint(Vector3 targetPoint, float targetSpeedNormal)
    {
        throw new NotImplementedException();
    }

    public void SetSpeed(float targetSpeedNormal)
    {
        throw new NotImplementedException();
    }

    public Vector3 Position
    {
        get { throw new NotImplementedException(); }
    }

    public float SpeedNormalized
    {
        get { throw new NotImplementedException(); }
    }

    public float TotalSpeedNormalized
    {
        get { throw new NotImplementedException(); }
    }

    public float MaxSpeed
    {
        get { throw new NotImplementedException(); }
    }

    public Transform Trans
    {
        get { throw new NotImplementedException(); }
    }

    public Vector3 Direction
    {
        get { throw new NotImplementedException(); }
    }

    public float EstemateDist(float time)
    {
        throw new NotImplementedException();
    }

    public Vector3 CalcMove(float time)
    {
        throw new NotImplementedException();
    }

    public void SetMaxSpeedMod(float mod)
    {
        throw new NotImplementedException();
    }
}
