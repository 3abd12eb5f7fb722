/*
 * Moves its transform every frame by a velocity made of the stored unit direction, the clamped
 * speed fraction and the modified maximum speed. Steer and SteerToPoint set direction and speed;
 * SetMaxSpeedMod scales the maximum without touching the fraction. CalcMove and EstemateDist
 * predict the move over any time with the same formula Update applies.
 */
using System;
using UnityEngine;

/// <summary>
/// Moves a character on the ground plane: a direction and a normalized speed, scaled by the maximum
/// speed and its modifier, applied each frame.
/// </summary>
public class Locomotion : MonoBehaviour, ILocomotion
{
    [SerializeField]
    private float m_maxSpeed = 5f;

    private Vector3 m_direction;
    private float m_speed;
    private float m_maxSpeedMod = 1f;

    public event Action OnImpact;

    public static ILocomotion Get(GameObject go)
    {
        return go.GetComponent<Locomotion>();
    }

    public void Steer(Vector3 targetDir, float targetSpeedNormal)
    {
        // A zero vector normalizes to zero in Unity, so steering at the current position stops
        // movement.
        m_direction = targetDir.normalized;
        SetSpeed(targetSpeedNormal);
    }

    public void SteerToPoint(Vector3 targetPoint, float targetSpeedNormal)
    {
        Steer(targetPoint - transform.position, targetSpeedNormal);
    }

    public void SetSpeed(float targetSpeedNormal)
    {
        // Clamps to 0..1: 1.5 stores 1, -0.2 stores 0.
        m_speed = Math.Max(0f, Math.Min(1f, targetSpeedNormal));
    }

    void Update()
    {
        transform.position = transform.position + CalcMove(Time.deltaTime);
    }

    public Vector3 Position
    {
        get { return transform.position; }
    }

    public float SpeedNormalized
    {
        get { return m_speed; }
    }

    public float TotalSpeedNormalized
    {
        get { return m_speed * m_maxSpeedMod; }
    }

    public float MaxSpeed
    {
        get { return m_maxSpeed * m_maxSpeedMod; }
    }

    public Transform Trans
    {
        get { return transform; }
    }

    public Vector3 Direction
    {
        get { return m_direction; }
    }

    /// <summary>
    /// Example: max 5, modifier 1.2, speed 0.5, time 2 gives 6 * 0.5 * 2 = 6 units.
    /// </summary>
    public float EstemateDist(float time)
    {
        return MaxSpeed * m_speed * time;
    }

    public Vector3 CalcMove(float time)
    {
        return m_direction * EstemateDist(time);
    }

    public void SetMaxSpeedMod(float mod)
    {
        m_maxSpeedMod = mod;
    }
}
