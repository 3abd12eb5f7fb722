/*
 * A Unity component with no fields or message methods; it adds no behaviour.
 */
using UnityEngine;

public class GameTip : MonoBehaviour
{
}
