/*
 * Touch abstraction that exposes finger id, phase and position, with position as a Vector3 rather
 * than the Vector2 that Unity's Touch uses.
 */
using UnityEngine;

public interface ITouch
{
    int fingerId { get; }
    TouchPhase phase { get; }
    Vector3 position { get; }
}
