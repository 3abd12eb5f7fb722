/*
 * A Unity component with no fields or message methods of its own.
 */
using UnityEngine;

public class ConfirmationLevel : MonoBehaviour
{
}
